/*
 * Contract for a provider that receives and deals with a given exception.
 */
using System;

namespace LanveDor.Services.ErrorHandling
{
    public interface IErrorHandlingProvider
    {
        void HandleException(Exception ex);
    }
}
