/*
 * Refit contract for the pay stub list and a single stub's details. The id parameter fills the
 * {id} route segment, so id "5" requests paystubs/5.
 */
using System;
using System.Collections.Generic;
using LanveDor.Services.Models;
using Refit;

namespace LanveDor.Services
{
    public interface IPayStubService
    {
        [Get("/mobile/api/paystubs")]
        IObservable<IEnumerable<PayStub>> GetPayStubs();

        [Get("/mobile/api/paystubs/{id}")]
        IObservable<PayStubDetails> GetPayStubDetails(string id);
    }
}
