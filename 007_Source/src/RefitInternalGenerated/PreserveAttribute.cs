/*
 * Declares a Preserve marker attribute that fits nearly every kind of code element and carries two
 * flags with no logic of its own.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace LanveDor.Droid.BrameLix.RefitInternalGenerated
{
    /// <summary>
    /// Keeps this attribute out of code coverage measurement.
    /// </summary>
    [ExcludeFromCodeCoverage]
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Interface | AttributeTargets.Delegate)]
    sealed class PreserveAttribute : Attribute
    {
        /// <summary>
        /// Both flags stay false unless set where applied, as in [Preserve(AllMembers = true)].
        /// </summary>
        public bool AllMembers;
        public bool Conditional;
    }
}
