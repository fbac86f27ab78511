/*
 * Declares an internal SupportedOSPlatformAttribute that takes a platform name and does not store
 * it.
 */
namespace System.Runtime.Versioning
{
	/// <summary>
	/// Uses of this attribute are kept only where the symbol NEVER is defined.
	/// </summary>
	[System.Diagnostics.Conditional ("NEVER")]
	[AttributeUsage (AttributeTargets.Assembly | AttributeTargets.Module | AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Event, AllowMultiple = true, Inherited = false)]
	internal sealed class SupportedOSPlatformAttribute : Attribute {

		public SupportedOSPlatformAttribute (string platformName)
		{
		}
	}
}
