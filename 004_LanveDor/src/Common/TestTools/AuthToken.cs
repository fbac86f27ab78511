/*
 * Lists token choices for test tools. EnumDescription gives the display text, and None, at zero,
 * has no description.
 */
using LanveDor.Extensions;
using Xamarin.Forms;

namespace LanveDor.Common.TestTools
{
    public enum AuthToken
    {
        None,
        [EnumDescription("Mobile API Token")]
        MobileAPI,
        [EnumDescription("Referral API Token")]
        ReferralAPI,
        [EnumDescription("Scheduling API Token")]
        SchedulingAPI,
        [EnumDescription("All Tokens")]
        AllTokens
    }
}
