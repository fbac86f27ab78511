/*
 * Franchise-brand version of the status contact-support feature: the title is empty and hidden,
 * and only the franchise-formatted subtitle is shown. The two actions differ. ContactSupportAction
 * tracks an external-webview event and opens the brand's locations page in the browser.
 * CallSupport tracks a call contact and an outbound call, then dials the current user's branch
 * phone number. Only CallSupport catches and logs exceptions; a failure in ContactSupportAction
 * reaches its caller.
 */
using LanveDor.Common;
using LanveDor.Environment;
using LanveDor.Services.Analytics;
using LanveDor.Services.Providers;
using LanveDor.Services.Repositories;
using System;

namespace LanveDor.Features
{
	public class FranchiseBrandStatusUnknownContactSupportFeature : IStatusContactSupportFeature
	{
		private readonly IActivityRepository activityRepository;
		private readonly IPhoneCallTask phoneCallTask;
		private readonly IConfigProvider configProvider;
		private readonly IUserProvider userProvider;
		private readonly IBrand brand;
		private readonly IBrowser browser;
		private readonly ISegmentAnalytics _segmentAnalytics;

		public FranchiseBrandStatusUnknownContactSupportFeature(IActivityRepository activityRepository, IPhoneCallTask phoneCallTask, IConfigProvider configProvider, IBrand brand, IBrowser browser, IUserProvider userProvider, ISegmentAnalytics segmentAnalytics)
		{
			this.brand = brand;
			this.configProvider = configProvider;
			this.activityRepository = activityRepository;
			this.phoneCallTask = phoneCallTask;
			this.browser = browser;
			this.userProvider = userProvider;
			_segmentAnalytics = segmentAnalytics;
		}

		public string ButtonText
		{
			get
			{
				return ResourceHelper.GetString("CallLocalOffice", VisualDesign.IsAndroid);
			}
		}

		public string BranchNotAllowedTitleText
		{
			get { return string.Empty; }
		}

		public string BranchNotAllowedSubtitleText
		{
			get { return ResourceHelper.GetFormattedString("FranchiseBranchNotAllowedFormat", brand.Name); }
		}

		public bool BranchNotAllowedSubtitleVisible
		{
			get { return true; }
		}

		public bool BranchNotAllowedTitleVisible
		{
			get { return false; }
		}

		public void ContactSupportAction()
		{
			var userId = Convert.ToString(userProvider?.CurrentUser?.OaeUserId);
			_segmentAnalytics.TrackOpenExternalWebview(userId, brand.LocationsUrl, "Application Status");
			browser.OpenUrlInBrowser(brand.LocationsUrl);
		}

		public void CallSupport()
		{
			try
			{
				var userId = Convert.ToString(userProvider?.CurrentUser?.OaeUserId);
				_segmentAnalytics.TrackCallContact(userId, "Application Status", CallContactCTA.Button, ContactType.SAS);
				activityRepository.TrackOutboundCall(brand.Name);
				// Here the user provider and current user are dereferenced directly, so if either
				// is null the NullReferenceException is caught and logged and no call is made,
				// after both tracking calls have already run.
				phoneCallTask.MakePhoneCall(userProvider.CurrentUser.BranchPhoneNumber);
			}
			catch (Exception ex)
			{
				Log.Error(ex);
			}
		}
	}
}
