using LanveDor.Common;
using Prism.Ioc;

namespace LanveDor.Features
{
	/// <summary>
	/// Brand services of a franchise brand: contact support when the branch status is unknown.
	/// </summary>
	public class FranchiseBrandTypeRegister : IBrandTypeRegister
	{
		/// <summary>
		/// Registered as a singleton, so every resolve of IStatusContactSupportFeature returns the
		/// same franchise instance.
		/// </summary>
		public void RegisterTypes(IContainerRegistry container)
		{
			container.RegisterSingleton<IStatusContactSupportFeature, FranchiseBrandStatusUnknownContactSupportFeature>();
		}
	}
}
