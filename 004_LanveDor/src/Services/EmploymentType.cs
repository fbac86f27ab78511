using LanveDor.Extensions;
using Xamarin.Forms;

namespace LanveDor.Services
{
    /// <summary>
    /// Define the type of job and hiring clasification of the person that work
    /// </summary>
    public enum EmploymentType
    {
        /// <summary>
        /// The display text differs from the member names: TempToHire shows TTH and DirectHire
        /// shows DH.
        /// </summary>
        [EnumDescription("Temp")]
        Temp,
        [EnumDescription("TTH")]
        TempToHire,
        [EnumDescription("DH")]
        DirectHire
    }
}
