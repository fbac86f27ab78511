/*
 * A fixed lookup from two-letter postal code to state name, with 51 entries: the fifty states plus
 * DC.
 */
using System.Collections.Generic;

namespace LanveDor.Common
{
    /// <summary>
    /// The US states (and DC) the address pickers offer: postal code → name, in alphabetical order of the names.
    /// </summary>
    public static class States
    {
        /// <summary>
        /// Built once, when the class is first used. The collection initializer calls Add, so a
        /// repeated code would make the type's initialization fail. Keys are upper case and the
        /// default comparer is case-sensitive, so All["CA"] gives California but All["ca"] throws
        /// KeyNotFoundException.
        /// </summary>
        public static IDictionary<string, string> All { get; } = new Dictionary<string, string>
        {
            { "AL", "Alabama" }, { "AK", "Alaska" }, { "AZ", "Arizona" }, { "AR", "Arkansas" }, { "CA", "California" },
            { "CO", "Colorado" }, { "CT", "Connecticut" }, { "DE", "Delaware" }, { "DC", "District of Columbia" },
            { "FL", "Florida" }, { "GA", "Georgia" }, { "HI", "Hawaii" }, { "ID", "Idaho" }, { "IL", "Illinois" },
            { "IN", "Indiana" }, { "IA", "Iowa" }, { "KS", "Kansas" }, { "KY", "Kentucky" }, { "LA", "Louisiana" },
            { "ME", "Maine" }, { "MD", "Maryland" }, { "MA", "Massachusetts" }, { "MI", "Michigan" }, { "MN", "Minnesota" },
            { "MS", "Mississippi" }, { "MO", "Missouri" }, { "MT", "Montana" }, { "NE", "Nebraska" }, { "NV", "Nevada" },
            { "NH", "New Hampshire" }, { "NJ", "New Jersey" }, { "NM", "New Mexico" }, { "NY", "New York" },
            { "NC", "North Carolina" }, { "ND", "North Dakota" }, { "OH", "Ohio" }, { "OK", "Oklahoma" }, { "OR", "Oregon" },
            { "PA", "Pennsylvania" }, { "RI", "Rhode Island" }, { "SC", "South Carolina" }, { "SD", "South Dakota" },
            { "TN", "Tennessee" }, { "TX", "Texas" }, { "UT", "Utah" }, { "VT", "Vermont" }, { "VA", "Virginia" },
            { "WA", "Washington" }, { "WV", "West Virginia" }, { "WI", "Wisconsin" }, { "WY", "Wyoming" }
        };
    }
}
