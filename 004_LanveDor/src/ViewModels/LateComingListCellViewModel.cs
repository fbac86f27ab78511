/*
 * Represents one tappable lateness option, measured in minutes, for a list. GeneratePickerOptions
 * builds the option cells, and Default stands for no choice. A tap toggles IsSelected and raises
 * IsSelectedChanged with the new state, but only while IsEnabled is true.
 */
namespace LanveDor.ViewModels
{
    using System.Collections.Generic;
    using System.Windows.Input;
    using Common;
    using Xamarin.Forms;

    public class LateComingListCellViewModel : ViewModelBase
    {
        #region Properties

        /// <summary>
        /// Null only for Default. A value greater than MaxTime comes only from the final option
        /// that GeneratePickerOptions generates.
        /// </summary>
        public int? Time { get; set; }

        public int MaxTime { get; set; }

        private string text;

        public string Text
        {
            get { return text; }
            set { SetProperty(ref text, value); }
        }

        private bool isSelected;

        public bool IsSelected
        {
            get { return isSelected; }
            set { SetProperty(ref isSelected, value); }
        }

        public bool IsEnabled { get; set; }

        public string TabIndex { get; set; }

        public ICommand ClickedCommand { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// IsEnabled starts true, so cells made by GeneratePickerOptions respond to taps unless
        /// they are disabled later.
        /// </summary>
        public LateComingListCellViewModel()
        {
            this.ClickedCommand = new Command(this.OnClicked);
            this.IsEnabled = true;
        }

        #endregion

        #region Events

        public event System.EventHandler<bool> IsSelectedChanged;
        #endregion

        #region Event handler

        private void OnClicked()
        {
            // When the cell is disabled, the tap changes nothing and no event is raised.
            if (this.IsEnabled)
            {
                this.IsSelected = !this.IsSelected;
                this.IsSelectedChanged?.Invoke(this, this.IsSelected);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Yields 5-minute steps up to maxTime and then maxTime + 1. For maxTime 15 that gives 5,
        /// 10, 15, 16; for maxTime 12, 5, 10, 13; for maxTime below 5, only maxTime + 1. Unlike
        /// LatePickerViewModel, Default is not included.
        /// </summary>
        public static IEnumerable<LateComingListCellViewModel> GeneratePickerOptions(int maxTime)
        {
          
            for (int minutes = 5; minutes <= maxTime; minutes += 5)
            {
                yield return new LateComingListCellViewModel {Time = minutes, MaxTime = maxTime};
            }

            yield return new LateComingListCellViewModel {Time = maxTime + 1, MaxTime = maxTime};
        }
        #endregion

        #region Statics Members

        /// <summary>
        /// A single shared instance with Time null and MaxTime 0.
        /// </summary>
        public static LateComingListCellViewModel Default { get; } = new LateComingListCellViewModel
        {
            Time = null

        };

        #endregion
    }
}
