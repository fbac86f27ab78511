using LanveDor.Droid.Effects;
using Xamarin.Forms;

// The platform side of the app's routing effects ("LanveDor.<name>").
[assembly: ResolutionGroupName("LanveDor")]
[assembly: ExportEffect(typeof(BorderlessEffect), nameof(BorderlessEffect))]
[assembly: ExportEffect(typeof(LineSpacingEffect), nameof(LineSpacingEffect))]
[assembly: ExportEffect(typeof(LottieEffect), nameof(LottieEffect))]
[assembly: ExportEffect(typeof(PhoneMaskEffect), nameof(PhoneMaskEffect))]
[assembly: ExportEffect(typeof(ShadowEffect), nameof(ShadowEffect))]
[assembly: ExportEffect(typeof(UXCamHiddenEffect), nameof(UXCamHiddenEffect))]
