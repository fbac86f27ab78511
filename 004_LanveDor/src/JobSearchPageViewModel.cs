/*
 * Backs a job search screen whose search text starts as the postal code of the device's last known
 * location. Once InitializeAsync has run the base setup and recorded the screen view, it awaits
 * GetUserLocation. That method reverse-geocodes the location and writes the first placemark's
 * postal code through SearchText, so bound views update. ClearTextCommand empties the same
 * property.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Prism.Commands;
using Prism.Navigation;
using Xamarin.Essentials;
using Xamarin.Forms;
using LanveDor.Services.Providers;
using LanveDor.ViewModels;

namespace LanveDor
{
    public class JobSearchPageViewModel : NavigationAwareViewModelBase
    {
        #region Private Fields

        string searchText;

        #endregion

        #region Constructor

        public JobSearchPageViewModel(INavigationService navigationService,
                                      IUserProvider userProvider)
            : base(navigationService, userProvider)
        {
            ClearTextCommand = new Command(ClearText);
        }

        #endregion



        #region Public Command Properties

        public Command ClearTextCommand { get; private set; }

        #endregion

        #region Public Properties
        public override string Page => "Job Serach";

        /// <summary>
        /// Raises change notification through SetProperty, so both the location lookup and
        /// ClearText reach the bound entry.
        /// </summary>
        public string SearchText {
            get => searchText; 
            set => SetProperty(ref searchText, value);
        }

      
        #endregion

        #region Public Override Functions

        public override async Task InitializeAsync(INavigationParameters parameters)
        {
            await base.InitializeAsync(parameters);

            IsBusy = false;

            // Reads CurrentUser without a null check, so a user must already be loaded before this
            // page initializes.
            SegmentAnalytics.TRACK_SCREEN_VIEW(UserProvider.CurrentUser.OaeUserId.ToString(), Page);

            await GetUserLocation(); 
        }
        #endregion

        #region Private Functions

        void ClearText()
        {
            SearchText = string.Empty;
        }

        async Task GetUserLocation()
        {
            try
            {
                // Uses the cached fix rather than requesting a new one; when no fix is cached the
                // result is null and SearchText keeps its value.
                var location = await Geolocation.GetLastKnownLocationAsync();

                if (location != null)
                {
                    Console.WriteLine($"Latitude: {location.Latitude}, Longitude: {location.Longitude}, Altitude: {location.Altitude}");
                    var placemarks = await Geocoding.GetPlacemarksAsync(location.Latitude, location.Longitude);

                    // Only the first placemark is used; a null or empty result leaves SearchText
                    // untouched.
                    var placemark = placemarks?.FirstOrDefault();
                    if(placemark != null)
                    {
                        SearchText = placemark.PostalCode;
                    }
                }
            }
            catch (FeatureNotSupportedException notSupportedException)
            {
                Log.Error(notSupportedException);
            }
            catch (FeatureNotEnabledException notEnabledException)
            {
                Log.Error(notEnabledException);
            }
            catch (PermissionException permissionException)
            {	
                Log.Error(permissionException);
            }
            catch (Exception ex)
            {
                // Every failure, including the three specific Essentials cases above, is only
                // logged, so initialization completes without a location.
                Log.Error(ex);
            }
        }

        #endregion

    }
}
