#pragma warning disable 1591

namespace LanveDor.Droid.BrameLix
{
	public partial class Resource
	{
		public partial class Styleable
		{
			private Styleable()
			{
			}
		}

		public class Xml
		{
			public const int image_share_filepaths = 2132017152;
			public const int ua_automation_actions = 2132017153;
			public const int ua_default_actions = 2132017154;
			public const int ua_default_channels = 2132017155;
			public const int ua_message_center_actions = 2132017156;
			public const int ua_notification_buttons = 2132017158;
			public const int ua_notification_button_overrides = 2132017157;
			public const int xamarin_essentials_fileprovider_file_paths = 2132017159;

			static Xml()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Xml()
			{
			}
		}
	}
}
#pragma warning restore 1591
