/*
 * Holds the display state of one selectable interview type: its name, accessibility label, icon,
 * and a normal and a selected pair of text and background colours, each raising change
 * notification through SetProperty. Changing IsSelected swaps the colours. Selecting saves the
 * current TextColor and BackgroundColor and applies the selected pair. Deselecting puts the saved
 * pair back. For this to work, SelectedTextColor and SelectedBackgroundColor must be set before
 * IsSelected first becomes true.
 */
namespace LanveDor.ViewModels
{
    using System.Windows.Input;
    using Xamarin.Forms;

    public class InterviewTypeViewModel : ViewModelBase
    {
        #region Properties

        private string interviewTypeName;

        private string interviewTypeNameAccessibility;

        private Color textColor;

        private Color backgroundColor;

        private string icon;

        private bool isSelected;

        private Color selectedTextColor;

        private Color selectedBackgroundColor;

        private string selectedIcon;

        /// <summary>
        /// Captured only at the moment of selection so that deselecting can restore them; before
        /// the first selection they hold default Color values.
        /// </summary>
        private Color originalTextColor;

        private Color originalBackgroundColor;

        public ICommand OnInterviewTypeTappedCommand
        {
            get;
            set;
        }

        public string InterviewTypeName
        {
            get { return interviewTypeName; }
            set { SetProperty(ref interviewTypeName, value); }
        }

        public string InterviewTypeNameAccessibility
        {
            get { return interviewTypeNameAccessibility; }
            set { SetProperty(ref interviewTypeNameAccessibility, value); }
        }

        public Color TextColor
        {
            get { return textColor; }
            set { SetProperty(ref textColor, value); }
        }

        public Color BackgroundColor
        {
            get { return backgroundColor; }
            set { SetProperty(ref backgroundColor, value); }
        }

        public string Icon
        {
            get { return icon; }
            set { SetProperty(ref icon, value); }
        }

        public Color SelectedTextColor
        {
            get { return selectedTextColor; }
            set { SetProperty(ref selectedTextColor, value); }
        }

        public Color SelectedBackgroundColor
        {
            get { return selectedBackgroundColor; }
            set { SetProperty(ref selectedBackgroundColor, value); }
        }

        public string SelectedIcon
        {
            get { return selectedIcon; }
            set { SetProperty(ref selectedIcon, value); }
        }

        /// <summary>
        /// Computed from Icon on each read.
        /// </summary>
        public bool IsIconAvailable => Icon != null;

        public bool IsSelected
        {
            get
            { return isSelected;
            }
            set
            {
                // Returning on an unchanged value matters. Selecting twice would otherwise
                // overwrite the saved originals with the selected colours and lose the restore
                // values.
                if (value == isSelected)
                {
                    return;
                }

                // The field still holds the old state here, so true means the item is being
                // deselected.
                if (isSelected)
               {
                    TextColor = originalTextColor;
                    BackgroundColor = originalBackgroundColor;
                }
                else
                {
                    originalTextColor = TextColor;
                    originalBackgroundColor = BackgroundColor;
                    TextColor = SelectedTextColor;
                    BackgroundColor = SelectedBackgroundColor;
                }
                
                // The field is stored only after the colours change, so colour notifications fire
                // before the IsSelected notification.
                SetProperty(ref isSelected, value);
            }
        }

        #endregion
    }
}
