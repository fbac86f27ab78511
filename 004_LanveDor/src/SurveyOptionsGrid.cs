/*
 * Lays out survey response options as a three-column grid of tappable icon buttons, each with a
 * caption underneath, and tracks which options are chosen. Assigning ItemsSource fires the static
 * change callback, which adds row definitions and then builds one button and one label per item.
 * Each button's Tapped handler calls OptionTapped. OptionTapped updates the shared SelectedItems
 * list and the accessible names; in single-selection mode it also updates the remembered last
 * button and option. It then runs ItemSelectedCommand with the tapped option. The three columns
 * are created once, in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LanveDor.Common;
using LanveDor.Services.Models;
using Xamarin.Forms;

namespace LanveDor
{
    public class SurveyOptionsGrid : Grid
    {
        /// <summary>
        /// The change callback rebuilds the grid's rows and buttons when a different sequence is
        /// assigned.
        /// </summary>
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(
            propertyName: "ItemsSource",
            returnType: typeof(IEnumerable<SurveyResponseOption>),
            declaringType: typeof(SurveyOptionsGrid),
            propertyChanged: ItemsSourcePropertyChanged);

        /// <summary>
        /// Its default binding mode is OneWayToSource, so the list created in the constructor is
        /// pushed to the bound source, and OptionTapped then changes that same list in place.
        /// </summary>
        public static readonly BindableProperty SelectedItemsProperty = BindableProperty.Create(
            propertyName: "ItemsSource",
            returnType: typeof(IList<SurveyResponseOption>),
            defaultBindingMode: BindingMode.OneWayToSource,
            declaringType: typeof(SurveyOptionsGrid));

        /// <summary>
        /// Defaults to true, so taps toggle options independently unless a binding sets it to
        /// false.
        /// </summary>
        public static readonly BindableProperty MultipleSelectionProperty = BindableProperty.Create(
            propertyName: "MultipleSelection",
            returnType: typeof(bool),
            defaultValue: true,
            declaringType: typeof(SurveyOptionsGrid));

        public static readonly BindableProperty ItemSelectedCommandProperty = BindableProperty.Create(
            propertyName: "ItemSelectedCommand",
            returnType: typeof(Command<SurveyResponseOption>),
            declaringType: typeof(SurveyOptionsGrid));

        public IEnumerable<SurveyResponseOption> ItemsSource
        {
            get => (IEnumerable<SurveyResponseOption>)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public IList<SurveyResponseOption> SelectedItems
        {
            get => (IList<SurveyResponseOption>)GetValue(SelectedItemsProperty);
            set => SetValue(SelectedItemsProperty, value);
        }

        public bool MultipleSelection
        {
            get => (bool)GetValue(MultipleSelectionProperty);
            set => SetValue(MultipleSelectionProperty, value);
        }

        public Command<SurveyResponseOption> ItemSelectedCommand
        {
            get => (Command<SurveyResponseOption>)GetValue(ItemSelectedCommandProperty);
            set => SetValue(ItemSelectedCommandProperty, value);
        }

        const int ITEMS_PER_ROW = 3;
        const int ICON_WIDTH = 40;
        const int ICON_HEIGHT = 40;
        const int OPTION_WIDTH = 80;
        const int OPTION_HEIGHT = 80;
        const int FONT_SIZE = 12;
        const int ROW_SPACING = 18;
        /// <summary>
        /// These two are used only in single-selection mode and are kept in step as a pair, so the
        /// previous button can be deselected and its accessible name restored from its option's
        /// Title.
        /// </summary>
        SurveyOptionButton lastSelectedOption;
        SurveyResponseOption lastSurveyResponceOption;

        public SurveyOptionsGrid()
        {
            RowSpacing = ROW_SPACING;
            // Assigned here so that OptionTapped can Add, Remove and Clear without a null check.
            SelectedItems = new List<SurveyResponseOption>();
            CreateColumns();
        }

        static void ItemsSourcePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // Compares references, so assigning the same collection again does not rebuild the
            // grid.
            if (oldValue != newValue)
            {
                var grid = bindable as SurveyOptionsGrid;
                grid.CreateRows();
                grid.CreateOptions();
            }
        }

        void CreateColumns()
        {
            for (int index = 0; index < ITEMS_PER_ROW; index++)
            {
                var columnDefinition = new ColumnDefinition { Width = GridLength.Star };
                ColumnDefinitions.Add(columnDefinition);
            }
        }

        void CreateRows()
        {
            // Each pass adds two auto-height rows, one for buttons and one for their captions. The
            // pass count is the item count divided by three using integer division, so 7 items
            // give 2 passes and 4 rows; a null source gives 0.
            for (int index = 0, count = ItemsSource?.Count() / ITEMS_PER_ROW ?? 0; index < count; index++)
            {
                var rowDefinition = new RowDefinition { Height = GridLength.Auto };
                RowDefinitions.Add(rowDefinition);
                RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            }
        }

        void CreateOptions()
        {
            try
            {
                // Item i goes in column i % 3 and row 2 * (i / 3), with its label one row below.
                // For example, index 4 lands in column 1, row 2, and its label in row 3.
                int xIndex = 0, yIndex = 0;
                for (int optionIndex = 0; optionIndex < ItemsSource.Count(); optionIndex++)
                {
                    var item = ItemsSource.ElementAt(optionIndex);

                    var optionButton = new SurveyOptionButton
                    {
                        HorizontalOptions = LayoutOptions.Fill,
                        BackgroundSvg = "qc_selector_unselected.svg",
                        SelectedBackgroundSvg = "qc_selector_selected.svg",
                        IconPlaceholderSvg = "qc_option_neutral.svg",
                        IconWidthRequest = ICON_WIDTH,
                        IconHeightRequest = ICON_HEIGHT,
                        WidthRequest = OPTION_WIDTH,
                        HeightRequest = OPTION_HEIGHT,
                        IconSvgImageUrl = item.ImageUrl,
                    };
                    // The button carries the option's title as its accessible name, and the label
                    // is taken out of the accessibility tree so the title is not read twice.
                    AutomationProperties.SetIsInAccessibleTree(optionButton, true);
                    AutomationProperties.SetName(optionButton, item.Title);

                    var label = new Label
                    {
                        Text = item.Title,
                        HorizontalOptions = LayoutOptions.Fill,
                        VerticalOptions = LayoutOptions.Fill,
                        HorizontalTextAlignment = TextAlignment.Center,
                        VerticalTextAlignment = TextAlignment.Start,
                        LineBreakMode = LineBreakMode.WordWrap,
                        TextColor = Colors.WarmGrey,
                        FontSize = FONT_SIZE
                    };
                    AutomationProperties.SetIsInAccessibleTree(label, false);

                    // The lambda captures this iteration's button and item, so each tap reports
                    // its own option.
                    optionButton.Tapped += (sender, e) => OptionTapped(optionButton, item);

                    Children.Add(optionButton, xIndex, yIndex);
                    Children.Add(label, xIndex, yIndex + 1);

                    xIndex++;
                    if (xIndex >= ITEMS_PER_ROW)
                    {
                        xIndex = 0;
                        yIndex += 2;
                    }
                }
            }
            catch (Exception e)
            {
                // A failure is logged and stops placing later items, but the buttons already added
                // stay in the grid.
                Log.Error(e);
            }
        }

        void OptionTapped(SurveyOptionButton optionButton, SurveyResponseOption option)
        {
            try
            {
                if (MultipleSelection)
                {
                    // Reads IsSelected as it stands when Tapped fires. Selected options are added
                    // to the list and "Selected" is appended to their accessible name; deselected
                    // options are removed and their name goes back to the plain title.
                    if (optionButton.IsSelected)
                    {
                        SelectedItems.Add(option);
                        AutomationProperties.SetName(optionButton, $"{option.Title} {ResourceHelper.GetString("Selected")}");
                    }
                    else
                    {
                        SelectedItems.Remove(option);
                        AutomationProperties.SetName(optionButton, option.Title);
                    }
                    ItemSelectedCommand?.Execute(option);
                }
                else
                {
                    // Tapping the button that is already current forces it to stay selected, so in
                    // this mode a choice cannot be cleared, only replaced. SelectedItems is left
                    // as it was, and the command still runs.
                    if (lastSelectedOption == optionButton)
                    {
                        optionButton.IsSelected = true;
                        ItemSelectedCommand?.Execute(option);
                    }
                    else
                    {
                        // Clearing first keeps at most one option in the list. The previous button
                        // is then deselected and its accessible name reset to its option's plain
                        // title.
                        SelectedItems.Clear();
                        if ((lastSelectedOption != null) && (lastSelectedOption != optionButton))
                        {
                            lastSelectedOption.IsSelected = false;
                            AutomationProperties.SetName(lastSelectedOption, lastSurveyResponceOption.Title);
                        }
                        if (optionButton.IsSelected)
                        {
                            SelectedItems.Add(option);
                            AutomationProperties.SetName(optionButton, $"{option.Title} {ResourceHelper.GetString("Selected")}");
                        }
                        // Updated even when the new button reports itself unselected, so the next
                        // tap on a different button still deselects this one.
                        lastSelectedOption = optionButton;
                        lastSurveyResponceOption = option;
                        ItemSelectedCommand?.Execute(option);
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }
    }
}
