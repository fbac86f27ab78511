/*
 * Fulfils the error handling provider contract by discarding every exception it receives.
 */
using System;

namespace LanveDor.Services.ErrorHandling
{
	public class DebugErrorHandlingProvider : IErrorHandlingProvider
	{
		public void HandleException (Exception ex)
		{
		}
	}
}
