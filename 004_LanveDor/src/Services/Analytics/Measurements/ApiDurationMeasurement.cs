/*
 * Times a single API call and reports it to Segment with a templated endpoint. SetUrl splits the
 * URL after the first "/api" and replaces id-like path segments with "id". Start and Stop from the
 * base class fill the timing fields. TrackMeasurement resolves the analytics service and user
 * provider from the app container and sends everything in one ApiDurationParams.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace LanveDor.Services.Analytics.Measurements
{
	public class ApiDurationMeasurement : BaseDurationMeasurement, IApiDurationMeasurement
	{
		const string API = "/api";

		public string BaseUrl { get; private set; } = string.Empty;
		public string Endpoint { get; private set; } = string.Empty;
		public string UniqueId { get; private set; } = string.Empty;
		public string Url { get; private set; }
		public string Method { get; set; }
		public int StatusCode { get; set; }

		public override void TrackMeasurement()
		{
			var segmentAnalytics = App.CurrentApp.Resolve<Services.Analytics.ISegmentAnalytics>();
			var user = App.CurrentApp.Resolve<Providers.IUserProvider>();
			var userId = Convert.ToString(user.CurrentUser?.OaeUserId);
			segmentAnalytics.TrackApiDuration(new Models.Segment.ApiDurationParams
			{
				user_ID = userId,
				url = Url,
				endpoint = Endpoint,
				uniqueID = UniqueId,
				method = Method,
				statusCode = StatusCode,
				start = StartTime,
				end = EndTime,
				duration = Duration.TotalMilliseconds
			});
		}

		public void SetUrl(string url)
		{
			Url = url;
			var index = url.IndexOf(API, StringComparison.InvariantCulture);
			// When the URL has no "/api", only Url is updated, and BaseUrl, Endpoint and UniqueId
			// keep their earlier values, which start out empty.
			if (index < 0)
			{
				return;
			}

			BaseUrl = url.Substring(0, index + API.Length);
			string endpointTemplate = url.Replace(BaseUrl, string.Empty);

			var templateSegments = new List<string>();
			foreach (string segment in endpointTemplate.Split('/'))
			{
				// Both checks are unanchored matches, so any segment that contains a digit
				// anywhere is templated as "id".
				if (IsGuid(segment) || IsNumericID(segment))
				{
					templateSegments.Add("id");
					// When several segments look like ids, the last one becomes UniqueId.
					UniqueId = segment;
				}
				else
				{
					templateSegments.Add(segment);
				}
			}
			Endpoint = string.Join("/", templateSegments);
		}

		private bool IsGuid(string strGuid)
		{
			string guid = "([a-z0-9]{8}[-][a-z0-9]{4}[-][a-z0-9]{4}[-][a-z0-9]{4}[-][a-z0-9]{12})";
			return Regex.Match(strGuid, guid).Success;
		}

		private bool IsNumericID(string id)
		{
			Regex numRegex = new Regex(@"\d+");
			return numRegex.Match(id).Success;
		}
	}
}
