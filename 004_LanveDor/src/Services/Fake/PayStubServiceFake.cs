/*
 * Serves pay stub data for demo mode from demo storage instead of a remote service. Both methods
 * return the storage observable with each notification shifted by the storage latency, so demo
 * screens see a delay like a network call would cause. The id is passed to storage unchanged.
 */
using System;
using LanveDor.Services.Models;
using LanveDor.DemoMode;
using Newtonsoft.Json.Linq;
using System.Reactive.Linq;
using LanveDor.Services.Analytics;
using LanveDor.Environment;
using System.Runtime.CompilerServices;

namespace LanveDor.Services.Fake
{
    public class PayStubServiceFake : IPayStubService
    {
        readonly IDemoModeStorage storage;

        public PayStubServiceFake(
            IDemoModeStorage storage)
        {
            this.storage = storage;
        }

        public IObservable<PayStubDetails> GetPayStubDetails(string id)
        {
            return storage.GetPayStubDetails(id).Delay(storage.Latency);
        }

        public IObservable<System.Collections.Generic.IEnumerable<PayStub>> GetPayStubs()
        {
            return storage.GetPayStubs().Delay(storage.Latency);
        }
    }
}
