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
    public class UIConfigServiceFake : IUIConfigService
    {
        public UIConfigServiceFake()
        {
        }

        public IObservable<UIConfig> GetUIConfig()
        {
            // Returns null rather than an observable, so a caller must check for null before
            // subscribing.
            return null;
        }
    }
}
