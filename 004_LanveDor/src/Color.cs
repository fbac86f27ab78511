/*
 * Holds the app's palette as static Color properties built with Color.FromHex, plus role colors
 * (bars, buttons, jobs, brand, errors) that either copy a palette entry or start at
 * default(Color). Static initializers run in declaration order, so each role that reads another
 * property gets that property's value at type initialization. Because Color is a struct, later
 * reassigning the source through its public setter does not update the role. Every property is
 * publicly settable, so any code can replace a color and readers from then on see the new value.
 */
using Xamarin.Forms;

namespace LanveDor
{
    public static class Colors
    {
        /// <summary>
        /// White and Transparent reuse the framework's built-in constants; every other entry is
        /// parsed from a hex string.
        /// </summary>
        public static Color White { get; set; } = Color.White;
        public static Color WhiteShaded { get; set; } = Color.FromHex("#eeeeee");
        public static Color WhiteDark { get; set; } = Color.FromHex("#f5f5f5");
        /// <summary>
        /// Eight hex digits are read as alpha first, then red, green and blue. Here alpha dd is 221
        /// of 255, about 87 percent, over white. Six digits give a fully opaque color.
        /// </summary>
        public static Color White87 { get; set; } = Color.FromHex("#ddffffff");
        public static Color Black { get; set; } = Color.FromHex("#000000");
        public static Color Black3 { get; set; } = Color.FromHex("#030303");
        /// <summary>
        /// Alpha 1e is 30 of 255, about 12 percent black.
        /// </summary>
        public static Color Black12 { get; set; } = Color.FromHex("#1e000000");
        public static Color Black20 { get; set; } = Color.FromHex("#33000000");
        public static Color Black25 { get; set; } = Color.FromHex("#2020203f");
        public static Color Black38 { get; set; } = Color.FromHex("#60000000");
        public static Color Black40 { get; set; } = Color.FromHex("#66000000");
        public static Color Black32 { get; set; } = Color.FromHex("#51000000");
        /// <summary>
        /// Alpha 80 is 128 of 255, roughly 50 percent, applied to the dark grey 323232 rather than
        /// to pure black.
        /// </summary>
        public static Color Black50 { get; set; } = Color.FromHex("#80323232");
        /// <summary>
        /// Alpha 8a is 138 of 255, about 54 percent black.
        /// </summary>
        public static Color Black54 { get; set; } = Color.FromHex("#8a000000");
        public static Color Black60 { get; set; } = Color.FromHex("#99000000");
        public static Color Black70 { get; set; } = Color.FromHex("#b2000000");
        public static Color Black80 { get; set; } = Color.FromHex("#cc000000");
        public static Color Black87 { get; set; } = Color.FromHex("#dd000000");
        public static Color BlackTwo { get; set; } = Color.FromHex("#111111");
        public static Color BlackTwo54 { get; set; } = Color.FromHex("#89000000");
        public static Color AlmostBlack { get; set; } = Color.FromHex("#535353");
        public static Color AlmostBlack87 { get; set; } = Color.FromHex("#dd535353");
        public static Color DarkerBlack { get; set; } = Color.FromHex("#323232");
        public static Color Purple { get; set; } = Color.FromHex("#573192");
        public static Color LightPurple { get; set; } = Color.FromHex("#5a4289");
        public static Color GreyishBrown26 { get; set; } = Color.FromHex("#4f4f4f42");
        public static Color BrownishGrey { get; set; } = Color.FromHex("#666666");
        public static Color BrownGrey { get; set; } = Color.FromHex("#a9a9a9");
        public static Color DarkGrey { get; set; } = Color.FromHex("#a4a4a4");
        public static Color WarmGrey { get; set; } = Color.FromHex("#9b9b9b");
        public static Color WarmGreyLight { get; set; } = Color.FromHex("#8c8c8c");
        public static Color WarmGreyDark { get; set; } = Color.FromHex("#757575");
        public static Color WarmGrey4 { get; set; } = Color.FromHex("#9e9e9e");
        public static Color WarmGreyLighter { get; set; } = Color.FromHex("#d9d9d9");
        public static Color SeafoamBlue { get; set; } = Color.FromHex("#5ecddd");
        public static Color SolidRed { get; set; } = Color.FromHex("#ff0000");
        public static Color Red { get; set; } = Color.FromHex("#d50000");
        public static Color Teal { get; set; } = Color.FromHex("#00A690");
        /// <summary>
        /// Alpha 14 is 20 of 255, about 8 percent, over the same red, green and blue as Tealish on
        /// the next line.
        /// </summary>
        public static Color Tealish08 { get; set; } = Color.FromHex("#1447bed0");
        public static Color Tealish { get; set; } = Color.FromHex("#47bed0");
        public static Color Orangeish { get; set; } = Color.FromHex("#ff8c47");
        public static Color GreenishTeal { get; set; } = Color.FromHex("#47d0a6");
        public static Color CoolBlue { get; set; } = Color.FromHex("#4f8bc9");
        public static Color SnotGreen { get; set; } = Color.FromHex("#a8c300");
        public static Color DuskyBlue { get; set; } = Color.FromHex("#495d92");
        public static Color Silver { get; set; } = Color.FromHex("#fafafa");
        public static Color Silver2 { get; set; } = Color.FromHex("#c8c7cc");
        public static Color Green { get; set; } = Color.FromHex("#005d55");
        public static Color Blue { get; set; } = Color.FromHex("#004a80");
        public static Color Marigold { get; set; } = Color.FromHex("#fbd476");
        public static Color FrenchBlue { get; set; } = Color.FromHex("#6493b5");
        public static Color Sage { get; set; } = Color.FromHex("#9eb28f");
        public static Color GreyishBrown { get; set; } = Color.FromHex("#545454");
        public static Color SicklyYellow { get; set; } = Color.FromHex("#CBDB2A");
        public static Color PrussianBlue { get; set; } = Color.FromHex("#004A7F");
        public static Color DodgersBlue { get; set; } = Color.FromHex("#005A9C");
        public static Color FadedOrange { get; set; } = Color.FromHex("#F18951");
        public static Color DarkishBlue { get; set; } = Color.FromHex("#003E7E");
        public static Color LightGold { get; set; } = Color.FromHex("#FFD457");
        public static Color Azure { get; set; } = Color.FromHex("#00AEEF");
        public static Color Apple { get; set; } = Color.FromHex("#88CF53");
        public static Color Lavender { get; set; } = Color.FromHex("#E5AFF2");
        public static Color LightBlueGrey { get; set; } = Color.FromHex("#A3C5E8");
        public static Color PaleTeal { get; set; } = Color.FromHex("#79C6BF");
        public static Color FadedBlue { get; set; } = Color.FromHex("#6D9CCF");
        public static Color MarineBlue { get; set; } = Color.FromHex("#003A70");
        public static Color AppleGreen { get; set; } = Color.FromHex("#7ED321");
        public static Color Bluish { get; set; } = Color.FromHex("#2C8DD4");
        public static Color CoolGrey { get; set; } = Color.FromHex("#A4A9AC");
        public static Color PerryWinkle { get; set; } = Color.FromHex("#8DBEE1");
        public static Color PerryWinkle2 { get; set; } = Color.FromHex("#8cbcea");
        /// <summary>
        /// FromHex accepts the string with or without a leading '#', so these entries parse the
        /// same way as the ones that have it.
        /// </summary>
        public static Color WhiteGrey { get; set; } = Color.FromHex("eaeaea");
        public static Color WhiteFaded { get; set; } = Color.FromHex("fbfbfb");
        public static Color VeryLightPink { get; set; } = Color.FromHex("#ebebeb");
        public static Color Lilliac { get; set; } = Color.FromHex("BC90FF");
        /// <summary>
        /// Eight digits with alpha FF, so this grey is fully opaque.
        /// </summary>
        public static Color LightGrey { get; set; } = Color.FromHex("FFD2D2D2");
        public static Color Transparent { get; set; } = Color.Transparent;
        /// <summary>
        /// Alpha a6 is 166 of 255, about 65 percent black.
        /// </summary>
        public static Color DarkTransparent { get; set; } = Color.FromHex("#a6000000");
        public static Color Maroon { get; set; } = Color.FromHex("#ae0725");
        public static Color DarkRed { get; set; } = Color.FromHex("#731A2A");
        public static Color BrickRed { get; set; } = Color.FromHex("#A03535");
        public static Color Yellow { get; set; } = Color.FromHex("#F1B51C");
        public static Color Violet { get; set; } = Color.FromHex("#6950A1");
        public static Color LightGreen { get; set; } = Color.FromHex("#99BB56");
        public static Color LightRed { get; set; } = Color.FromHex("#D87979");
        public static Color BottleGreen { get; set; } = Color.FromHex("#006A4E");
        public static Color RedLeatherRed { get; set; } = Color.FromHex("#AA4A44");

        /// <summary>
        /// Properties without an initializer hold default(Color) until some code assigns them, and
        /// any read before that gets the default.
        /// </summary>
        public static Color BarBackground { get; set; }
        public static Color DefaultForeground { get; set; }

        public static Color ButtonBackground { get; set; }
        /// <summary>
        /// This runs after GreyishBrown26 because it is declared later. Moving it above its source
        /// would copy a value that has not been set yet.
        /// </summary>
        public static Color ButtonDisabledBackground { get; set; } = GreyishBrown26;

        public static Color GreyPageBackground { get; set; } = Silver;
        public static Color ProfileBackground { get; set; } = Color.FromHex("#f6f6f6");

        /// <summary>
        /// These three job colors, like the brand and survey colors below, have no initializer and
        /// stay at default(Color) until set.
        /// </summary>
        public static Color MatchedJob { get; set; }
        public static Color JobOffer { get; set; }
        public static Color AssignedJob { get; set; }

        public static Color PrimaryBrand { get; set; }
        public static Color SecondaryBrand { get; set; }

        /// <summary>
        /// Alpha 00 makes the start fully transparent, while the end is black at alpha 7f (127 of
        /// 255, just under half). A gradient between them fades from clear to semi-opaque black.
        /// </summary>
        public static Color GradientStart { get; set; } = Color.FromHex("#00284750");
        public static Color GradientEnd { get; set; } = Color.FromHex("#7f000000");
        public static Color SnackbarButton { get; set; } = SeafoamBlue;

        public static Color SurveyBackground { get; set; }

        /// <summary>
        /// Error copies Red's value once at initialization, so changing Red later leaves Error as
        /// it was.
        /// </summary>
        public static Color Error { get; set; } = Red;

        public static Color BarText { get; set; } = White;
        public static Color DisabledForeground { get; set; } = WarmGrey;
        public static Color PastJob { get; set; } = GreyishBrown;
    }
}
