/*
 * Lists every key in the Akavache blob cache and lets a user open or delete an entry. Keys are
 * loaded during InitializeAsync and again after each confirmed delete. Viewing an entry reads its
 * raw bytes, decodes them as BSON into a wrapper with a single Value member, and opens the content
 * page with the resulting JSON text and the key. Navigation is posted to the main thread, whatever
 * thread the cache callback runs on.
 */
using Akavache;
using Newtonsoft.Json;
using Newtonsoft.Json.Bson;
using Prism.Commands;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;
using System.Windows.Input;
using LanveDor.Services;
using LanveDor.Services.Providers;
using Xamarin.Forms;

namespace LanveDor.ViewModels
{
    public class CacheBrowserPageViewModel : NavigationAwareViewModelBase
    {
        private readonly IBlobCache cache;
        private readonly INavigationService navigationService;
        private readonly IModalService modalService;
        private List<string> cacheItems;
        public override string Page => "Cache Browser";
        public List<string>  CacheItems
        {
            get
            {
                return cacheItems;
            }
            set
            {
                SetProperty(ref cacheItems, value);
            }
        }
        public ICommand ViewItemCacheCommand { get; set; }
        public ICommand DeleteItemCacheCommand { get; set; }

        public CacheBrowserPageViewModel(
            INavigationService navigationService,
            IUserProvider userProvider,
            IBlobCache cache,
            IModalService modalService) : base("CacheBrowserPage", navigationService, userProvider)
        {
            this.navigationService = navigationService;
            this.cache = cache;
            this.modalService = modalService;
            ViewItemCacheCommand = new DelegateCommand<string>(ViewCachedData);
            DeleteItemCacheCommand = new DelegateCommand<string>(DeleteCachedData);
        }
        public override async Task InitializeAsync(INavigationParameters parameters)
        {
            await base.InitializeAsync(parameters);
            await LoadCachedItems();
        }

        private async Task LoadCachedItems()
        {
            // Replaces CacheItems with a new list each time, so SetProperty sees a different
            // reference and the view refreshes.
            CacheItems = (await cache.GetAllKeys().ToTask()).ToList();
        }

        private void ViewCachedData(string key)
        {
            // A read error is only logged, and no page opens.
            cache.Get(key).Subscribe(data => OnDataLoaded(key, data), e => Log.Error(e));
        }

        private void OnDataLoaded(string key, byte[] data)
        {
            // Stays empty if decoding fails. The content page still opens, showing an empty body.
            string json = string.Empty;

            using (var jsonReader = new BsonReader(new MemoryStream(data)))
            {
                try
                {                
                    var jsonSerializer = JsonSerializer.Create();
                    // A missing or null Value shows as the text "null" rather than an empty page.
                    json = jsonSerializer.Deserialize<JObjectWrapper>(jsonReader).Value?.ToString() ?? "null";
                }
                catch (Exception e)
                {
                    Log.Error(e);
                }
            };

            Device.BeginInvokeOnMainThread(async () =>
            {
                // These keys must match the names CacheContentPageViewModel reads in its
                // InitializeAsync.
                await navigationService.NavigateAsync("CacheContentPage", new NavigationParameters()
                {
                    { "infoContent", json },
                    { "infoTitle", key }
                    

                });
            });
        }

        private async void DeleteCachedData(string key)
        {
            try
            {
                // The entry is removed and the list reloaded only when the modal returns true.
                // Errors from the dialog or the reload are logged.
                var confirmed = await modalService.ConfirmPurgeCacheData(key);
                if(confirmed)
                {
                    cache.Invalidate(key);
                    await LoadCachedItems();
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }

        /// <summary>
        /// Gives BSON data whose top-level document holds a Value field something to deserialize
        /// into.
        /// </summary>
        private class JObjectWrapper
        {
            public object Value { get; set;}
        }
    }
}
