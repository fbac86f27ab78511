/*
 * Contract for raising an exception so that error handling can act on it.
 */
using System;
namespace LanveDor.Services.ErrorHandling
{
    public interface IErrorHandlingService
    {
        void RaiseException(Exception ex);
    }
}
