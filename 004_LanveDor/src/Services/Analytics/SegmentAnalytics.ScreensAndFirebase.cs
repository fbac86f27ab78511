/*
 * Covers screen-view tracking and the helpers shared by SegmentAnalytics. When the remote UI
 * configuration enables Segment, TRACK_SCREEN_VIEW sends a Segment screen event with nested app,
 * os, device, screen and network context. It then sends the same data, flattened into underscore
 * keys with string values lowercased, to Firebase as "screen_current_view". ParseUrl reduces
 * single sign-on URLs to the configured SSO URL and pulls out their redirect parameter.
 * generateAnnonymousID keeps one GUID in device preferences.
 */
using Segment.Analytics.Compat;
using System;
using Newtonsoft.Json;
using Segment.Analytics;
using LanveDor.Services.Models;
using LanveDor.Services.Providers;
using System.Linq;
using Xamarin.Essentials;

namespace LanveDor.Services.Analytics
{
	public partial class SegmentAnalytics : ISegmentAnalytics
	{
		/// <summary>
		/// Exposed class-level method to track a screen view in Segment
		/// </summary>
		/// <param name="user_ID">Authenticated user id</param>
		/// <param name="screenName">The name of the screen</param>
		public void TRACK_SCREEN_VIEW(string user_ID, string screenName)
		{
			try
			{
				// If the UI config provider or its current configuration is missing, or
				// TrackInSegment is false, nothing is sent to either Segment or Firebase.
				if (CheckIfSegmentIsEnabled())
				{
					var properties = new Properties
						{
							{
								"app", new Properties
								{
									{"build", AppInfo.BuildString},
									{"name", AppInfo.Name},
									{"namespace", AppInfo.PackageName},
									{"version", AppInfo.VersionString}
								}
							},
							{
								"os", new Properties
								{
									{"name", DeviceInfo.Platform.ToString()},
									{"version", DeviceInfo.VersionString}
								}
							},
							{
								"device", new Properties
								{
									{"device ID", deviceInfoService.DeviceID},
									{"manufacturer", DeviceInfo.Manufacturer},
									{"model", DeviceInfo.Model},
									{"type", DeviceInfo.Platform.ToString()}
								}
							},
							{
								"screen", new Properties
								{
									{"height", DeviceDisplay.MainDisplayInfo.Height},
									{"width", DeviceDisplay.MainDisplayInfo.Width}
								}
							},
							{
								"network", Connectivity.ConnectionProfiles.Contains(ConnectionProfile.WiFi) ? "wifi" : "cellular"
							}
						};

					App.Analytics.Screen(screenName, properties);
					var firebaseProperties = new Properties
						{
							{
								"app_build", AppInfo.BuildString
							},
							{
								"app_name", AppInfo.Name
							},
							{
								"app_namespace", AppInfo.PackageName
							},
							{
								"app_version", AppInfo.VersionString
							},
							{
								"os_name", DeviceInfo.Platform.ToString()
							},
							{
								"os_version", DeviceInfo.VersionString
							},
							{
								"device ID", deviceInfoService.DeviceID
							},
							{
								"device_manufacturer", DeviceInfo.Manufacturer
							},
							{
								"device_model", DeviceInfo.Model
							},
							{
								"device_type", DeviceInfo.Platform.ToString()
							},
							{
								"screen_height", DeviceDisplay.MainDisplayInfo.Height
							},
							{
								"screen_width", DeviceDisplay.MainDisplayInfo.Width
							},
							{
								"network", Connectivity.ConnectionProfiles.Contains(ConnectionProfile.WiFi) ?
										"wifi" : "cellular"
							},
							{"screen_name", FirebaseEventFormat(screenName)}
						};
					// Keys are normalized here, so "device ID" becomes "device_id". screen_name
					// has already been formatted, so "Application Status" arrives as
					// "application_status".
					firebaseProperties = FirebasePropertiesFormat(firebaseProperties);
					App.CurrentApp.Resolve<IFirebaseAnalyticsService>().LogEvent("screen_current_view",
																			 firebaseProperties);
				}
			}
			catch (Exception e)
			{
				// Exceptions are logged and swallowed. A failure after the Segment Screen call
				// leaves Segment with the event while Firebase never receives it.
				Log.Error(e);
			}
		}

		private string FirebaseEventFormat(string eventName)
		{
			// Spaces become underscores before Trim runs, so the result is "Application Status" to
			// "application_status".
			return eventName.ToLower()
							.Replace(' ', '_')
							.Trim();
		}

		private Properties FirebasePropertiesFormat(Properties keyValuePairs)
		{
			var dictionary = new Properties();
			try
			{
				foreach (var properties in keyValuePairs)
				{
					var key = properties.Key.ToLower()
							   .Replace(' ', '_')
							   .Trim();

					var val = string.Empty;
					if (properties.Value != null)
					{
						// String values are lowercased and trimmed. Nested Properties are
						// serialized to JSON and then lowercased. Other values, such as the
						// numeric screen size, are kept as they are.
						if (properties.Value is string) //case 1 - If the value type us string
						{
							val = Convert.ToString(properties.Value);
							val = val.ToLower()
											 .Trim();
						}
						else if (properties.Value.GetType() == typeof(Properties))
						{
							val = JsonConvert.SerializeObject(properties.Value);
							val = val.ToLower()
											 .Trim();
						}
					}

					// A null or empty value leaves val empty, so the original value is stored
					// unchanged.
					dictionary.Add(key, string.IsNullOrEmpty(val) ? properties.Value : val);
				}
			}
			catch (Exception ex)
			{
				// Any exception stops the loop, and the entries added so far are returned.
				Console.WriteLine(ex.StackTrace);
			}

			return dictionary;
		}

		/// <summary>
		/// Check if Segment is enabled in Remote parameter
		/// </summary>
		bool CheckIfSegmentIsEnabled()
		{
			var uiConfig = App.CurrentApp.Resolve<IUIConfigProvider>();

			var enableAnalytics = false;
			if ((uiConfig != null) && (uiConfig.CurrentUIConfiguration != null)
				 && uiConfig.CurrentUIConfiguration.TrackInSegment)
			{
				enableAnalytics = true;
			}

			return enableAnalytics;
		}

		/// <summary>
		/// Parse the URL and handle/tracking SSO()
		/// </summary>
		string ParseUrl(string url,
						out string redirectUrl)
		{
			redirectUrl = null;

			// Both URLs must be absolute; new Uri throws on relative or malformed strings.
			var uri = new Uri(url);
			var ssoUri = new Uri(brand.Value.SingleSignOnUrl);

			//is this sso?
			if ((uri.Host == ssoUri.Host) && (uri.AbsolutePath == ssoUri.AbsolutePath))
			{
				redirectUrl = Common.DeeplinkHandler.GetParam(url, REDIRECT_QUERY_STRING);

				return brand.Value.SingleSignOnUrl;
			}

			return url;
		}

		string GetAnalyticsPreferredName(User user)
		{
			// A null, empty or whitespace preferred name falls back to FirstName.
			if (!string.IsNullOrWhiteSpace(user.PreferredFirstName))
			{
				return user.PreferredFirstName;
			}

			return user.FirstName;
		}

		string generateAnnonymousID()
		{
			// The first call creates a GUID and stores it in preferences; later calls, including
			// after app restarts, return that same value.
			var anonID = Xamarin.Essentials.Preferences.Get("anonymousID", string.Empty);
			if (string.IsNullOrEmpty(anonID))
			{
				anonID = Guid.NewGuid()
								 .ToString();
				Xamarin.Essentials.Preferences.Set("anonymousID", anonID);
			}

			return anonID;
		}
	}
}
