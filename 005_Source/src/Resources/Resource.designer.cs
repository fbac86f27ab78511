#pragma warning disable 1591

namespace LanveDor.Droid
{
	// The resources this library's code names; the brand apps hold them with the same ids (Resources/mipmap-*/icon.png).
	public partial class Resource
	{
		public partial class Mipmap
		{
			public static int icon = 2131623936;

			private Mipmap()
			{
			}
		}
	}
}
#pragma warning restore 1591
