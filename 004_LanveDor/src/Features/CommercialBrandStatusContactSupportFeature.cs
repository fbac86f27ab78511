/*
 * Supplies the status screen's contact-support texts and call action for a commercial brand: a
 * localized "call support" button label, a "coming soon" title and a brand-formatted subtitle,
 * both shown. ContactSupportAction records a call-contact event in Segment analytics and an
 * outbound call in the activity repository, then dials the SAS phone number from the current
 * configuration. CallSupport only delegates to it, so both entry points behave identically.
 */
using LanveDor.Common;
using LanveDor.Environment;
using LanveDor.Services.Analytics;
using LanveDor.Services.Providers;
using LanveDor.Services.Repositories;
using System;

namespace LanveDor.Features
{
	public class CommercialBrandStatusContactSupportFeature : IStatusContactSupportFeature
	{
		private readonly IActivityRepository activityRepository;
		private readonly IPhoneCallTask phoneCallTask;
		private readonly IConfigProvider configProvider;
		private readonly IBrand brand;
		private readonly IUserProvider _userProvider;
		private readonly ISegmentAnalytics _segmentAnalytics;


		public CommercialBrandStatusContactSupportFeature(IActivityRepository activityRepository, IPhoneCallTask phoneCallTask, IConfigProvider configProvider, IBrand brand, IUserProvider userProvider, ISegmentAnalytics segmentAnalytics)
		{
			this.brand = brand;
			this.configProvider = configProvider;
			this.activityRepository = activityRepository;
			this.phoneCallTask = phoneCallTask;
			_userProvider = userProvider;
			_segmentAnalytics = segmentAnalytics;
		}

		public string ButtonText
		{
			get
			{
				return ResourceHelper.GetString("CallSupport", VisualDesign.IsAndroid);
			}
		}

		public string BranchNotAllowedTitleText
		{
			get { return ResourceHelper.GetString("ComingSoon"); }
		}

		public string BranchNotAllowedSubtitleText
		{
			get { return ResourceHelper.GetFormattedString("BranchNotAllowedFormat", brand.Name); }
		}

		public bool BranchNotAllowedSubtitleVisible
		{
			get { return true; }
		}

		public bool BranchNotAllowedTitleVisible
		{
			get { return true; }
		}

		public void ContactSupportAction()
		{
			try
			{
				// A missing user provider or current user passes null into Convert.ToString
				// instead of throwing, so tracking still runs for signed-out users.
				var userId = Convert.ToString(_userProvider?.CurrentUser?.OaeUserId);
				_segmentAnalytics.TrackCallContact(userId, "Application Status", CallContactCTA.Button, ContactType.SAS);
				activityRepository.TrackOutboundCall(brand.Name);
				// The two tracking calls come before dialing, and any exception in them is caught
				// below, so a tracking failure means no call is placed.
				phoneCallTask.MakePhoneCall(configProvider.CurrentConfiguration.SasPhoneNumber);
			}
			catch (Exception ex)
			{
				Log.Error(ex);
			}
		}
		
		public void CallSupport()
		{
			ContactSupportAction();
		}
	}
}
