/*
 * Holds one communication preference row with an on/off value. A real change of the value is
 * passed to a shared command.
 */
using LanveDor.Extensions;
using LanveDor.Services.Models;
using LanveDor.Services.Providers;
using Prism.Mvvm;
using Xamarin.Forms;

namespace LanveDor
{
    public class CommunicationSettingsViewModel : BindableBase
    {
        private bool preference;
        private Command onChangeCommand;

        public CommunicationSettingsViewModel(int communication, string displayText, bool preference, Command onChangeCommand)
        {
            this.Communication = communication;
            this.DisplayText = displayText;
            // Set through the field, so the starting value does not run the command.
            this.preference = preference;
            this.onChangeCommand = onChangeCommand;
        }

        public int Communication { get; private set; }

        public string DisplayText { get; private set; }

        public bool Preference
        {
            get { return this.preference; }
            set
            {
                // Assigning the same value does nothing. A change first raises property-changed
                // and then runs the command with the new bool.
                if (value != this.preference)
                {
                    this.SetProperty(ref this.preference, value);
                    this.onChangeCommand.Execute(value);
                }
            }
        }
    }
}
