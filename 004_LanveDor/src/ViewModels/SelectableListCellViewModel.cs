/*
 * Base class for a list cell wrapping one item of type T. A tap raises IsSelectedChanged carrying
 * the item. The cell does not set IsSelected itself, so whoever handles the event must update
 * selection. Subclasses supply Text.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace LanveDor.ViewModels
{
    public abstract class SelectableListCellViewModel<T> : ViewModelBase
    {
        public event EventHandler<T> IsSelectedChanged;

        private T item;
        public T Item
        {
            get => item;
            set => SetProperty(ref item, value);
        }

        private bool isSelected;
        public bool IsSelected
        {
            get => isSelected;
            set => SetProperty(ref isSelected, value);
        }

        public bool IsEnabled { get; set; }

        private string cellTabIndex;
        public string CellTabIndex
        {
            get => cellTabIndex;
            set => SetProperty(ref cellTabIndex, value);
        }

        public abstract string Text { get; }

        public ICommand ClickedCommand { get; set; }

        public SelectableListCellViewModel()
        {
            // The command's CanExecute reads IsEnabled, a plain auto-property that raises no
            // notification, so it should be set before the command is bound.
            ClickedCommand = new Command(OnClicked, () => IsEnabled);
        }

        public SelectableListCellViewModel(T item) : this()
        {
            Item = item;
        }

        private void OnClicked()
        {
            // Tapping an already selected cell does nothing, so a tap can select a cell but never
            // deselect it.
            if (!IsSelected)
            {
                IsSelectedChanged?.Invoke(this, Item);
            }
        }
    }
}
