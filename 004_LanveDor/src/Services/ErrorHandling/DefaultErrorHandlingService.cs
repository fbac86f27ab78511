/*
 * Fans an exception out to every registered error handling provider, in array order.
 */
using System;

using System.Linq;

namespace LanveDor.Services.ErrorHandling
{
	public class DefaultErrorHandlingService : IErrorHandlingService
	{
        private readonly IErrorHandlingProvider[] providers;

        public DefaultErrorHandlingService(IErrorHandlingProvider[] providers)
		{
            this.providers = providers;
       }

        public void RaiseException (Exception ex)
		{
            // A null or empty array makes the call a no-op.
            if(this.providers != null && this.providers.Any())
            {
                foreach(IErrorHandlingProvider provider in this.providers)
                {
                    // A provider that throws is silenced, so the remaining providers still receive
                    // the exception.
                    try
                    {
                        provider.HandleException(ex);
                    }
                    catch
                    { 
                    }
                }
            }
		}
	}
}
