/*
 * Holds one reason shown in a selectable list cell; a click toggles IsSelected only while
 * IsEnabled and reports the new value through IsSelectedChanged.
 */
using System;
using System.Windows.Input;
using LanveDor.Services.Models;
using Xamarin.Forms;

namespace LanveDor.ViewModels
{
    public class ReasonListCellViewModel : ViewModelBase
    {
        ValueTextPair reason;
        public ValueTextPair Reason
        {
            get => reason;
            set => SetProperty(ref reason, value);
        }

        bool isSelected;
        public bool IsSelected
        {
            get => isSelected;
            set => SetProperty(ref isSelected, value);
        }

        public bool IsEnabled { get; set; }
        public string TabIndex { get; set; }

        public ICommand ClickedCommand { get; set; }

        public ReasonListCellViewModel()
        {
            ClickedCommand = new Command(OnClicked);
            IsEnabled = true;
        }

        public event EventHandler<bool> IsSelectedChanged;

        /// <summary>
        /// Only clicks raise IsSelectedChanged; setting IsSelected directly notifies bindings but
        /// not this event.
        /// </summary>
        void OnClicked()
        {
            if (IsEnabled)
            {
                IsSelected = !IsSelected;
                IsSelectedChanged?.Invoke(this, IsSelected);
            }
        }
    }
}
