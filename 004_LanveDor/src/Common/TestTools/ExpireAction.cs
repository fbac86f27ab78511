/*
 * Expiry choices for test tools. None sits at zero and has no description.
 */
using LanveDor.Extensions;
using Xamarin.Forms;

namespace LanveDor.Common.TestTools
{
    public enum ExpireAction
    {
        None,
        [EnumDescription("Expire Now")]
        Now,
        [EnumDescription("Expire in 30s")]
        In30s
    }
}
