/*
 * Shows a localized status line while a startup flow runs. Each navigation to the page subscribes
 * to step-change events and then starts the flow, and every event with a non-empty description key
 * replaces the status text. Leaving the page disposes the subscription.
 */
using System;
using LanveDor.Common;
using LanveDor.Events;
using LanveDor.Extensions;
using Prism.Events;
using Prism.Mvvm;
using Prism.Navigation;

namespace LanveDor
{
	public class InitializationSeguePageViewModel : BindableBase, INavigatedAware
	{
		private readonly IStartupFlow startupFlow;
		private readonly IEventAggregator eventAggregator;

		private string status;
		public string Status
		{
			get { return status; }
			set { SetProperty(ref status, value); }
		}
		
		private SubscriptionToken subscription;

		public InitializationSeguePageViewModel(IStartupFlow startupFlow, IEventAggregator eventAggregator)
		{
			this.startupFlow = startupFlow;
			this.eventAggregator = eventAggregator;

            this.Status = ResourceHelper.GetString("CheckingAuthentication");
        }

        public void OnNavigatedFrom(INavigationParameters parameters)
		{
			Log.Trace(this);
			this.subscription?.Dispose();
		}

		public void OnNavigatedTo(INavigationParameters parameters)
		{
			Log.Trace(this);
			// Disposing any earlier token first stops repeated navigations from stacking duplicate
			// handlers.
			this.subscription?.Dispose();
			this.subscription = this.eventAggregator.GetEvent<StartupStepChangedEvent>().Subscribe(this.OnStartupStepChanged);

			this.BeginFlow();
		}

		/// <summary>
		/// This is fire-and-forget, so OnNavigatedTo returns without waiting for the flow to
		/// finish.
		/// </summary>
		private async void BeginFlow()
		{
			await this.startupFlow.Begin();
		}

		private void OnStartupStepChanged(StartupStepChangedEventArgs args)
		{
			if (args.StepDescriptionKey.IsNotEmpty())
				this.Status = ResourceHelper.GetString(args.StepDescriptionKey);
		}
	}
}
