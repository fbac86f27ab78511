/*
 * Describes one brand of the app: its names, URLs, store and push settings, colours, and hooks to
 * register its own types and switch environment. IBrandColors groups the brand's colours and
 * IBrandTypeRegister offers only type registration.
 */
using LanveDor.Features;
using Prism.Ioc;
using Xamarin.Forms;

namespace LanveDor.Common
{
    public interface IBrand
    {
        string ShortName { get; }
        string Name { get; }
        PushNotificationConstants PushConstants { get; }
        IBrandColors BrandColors { get; }
        string ForgotPasswordHeaderUrl { get; }
        string ApplyUrl { get; }
        string ApplyAIOUrl { get; }
        string AboutBrandUrl { get; }
        string TermsOfUseUrl { get; }
        string ContactUsEmail { get; }
        string PrivacyPolicyUrl { get; }
        string OpenPaystubUrl { get; }
        StoreConfig StoreConfig { get; }
        /// <summary>
        /// HockeyAppId is the only member with a setter, so it is the only brand value that callers
        /// can change through this interface.
        /// </summary>
        string HockeyAppId { get; set; }
        string SingleSignOnUrl { get; }
        string DeeplinkScheme { get; }
        string LocationsUrl { get; }
        string AppId { get; }
        string TeamId { get; }
        string BrandUrl { get; }
        SolviTroConstants SolviTroConstants { get; }

        void InitializeColors();

        void RegisterTypes(IContainerRegistry container);

        /// <summary>
        /// Takes a prefix string, and a method returning void reports nothing back to the caller.
        /// </summary>
        void SwitchEnvironment(string prefix);
    }

    public interface IBrandColors
    {
        Color BarBackground { get; }
        Color DefaultForeground { get; }
        Color ButtonBackground { get; }
        Color MatchedJob { get; }
        Color JobOffer { get; }
        Color AssignedJob { get; }
        Color PrimaryBrand { get; }
        Color SecondaryBrand { get; }
        Color SurveyBackground { get; }
    }

    /// <summary>
    /// Has the same RegisterTypes signature as IBrand, so a registrar can be supplied on its own
    /// without a full brand.
    /// </summary>
    public interface IBrandTypeRegister
    {
        void RegisterTypes(IContainerRegistry container);
    }
}
