// Stands in for Xamarin.Forms: the controls (text, input, buttons, images, web view) and the item views
// (ListView with cells, CollectionView, CarouselView). Item views realise their items through the item template:
// ListView.RealizedItems (cells), ItemsView.RealizedItems (views), each with BindingContext = item and in LogicalChildren.
// Platform hooks a host calls for user input: Button.SendClicked, ImageButton.SendClicked, Entry.SendCompleted,
// ListView.NotifyRowTapped, SelectableItemsView.SelectedItem, Picker.SelectedIndex, Switch.IsToggled, WebView.SendNavigating / ShownUrl.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Xamarin.Forms
{
    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(string oldTextValue, string newTextValue) { OldTextValue = oldTextValue; NewTextValue = newTextValue; }
        public string OldTextValue { get; }
        public string NewTextValue { get; }
    }

    public class ToggledEventArgs : EventArgs { public ToggledEventArgs(bool value) { Value = value; } public bool Value { get; } }
    public class CheckedChangedEventArgs : EventArgs { public CheckedChangedEventArgs(bool value) { Value = value; } public bool Value { get; } }

    internal static class Bp
    {
        public static BindableProperty Of<TOwner, T>(string name, T def = default, BindingMode mode = BindingMode.OneWay, BindableProperty.BindingPropertyChangedDelegate changed = null)
            => BindableProperty.Create(name, typeof(T), typeof(TOwner), def, mode, propertyChanged: changed);
    }

    [ContentProperty("Text")]
    public class Label : View
    {
        public static readonly BindableProperty TextProperty = Bp.Of<Label, string>(nameof(Text));
        public static readonly BindableProperty FormattedTextProperty = Bp.Of<Label, FormattedString>(nameof(FormattedText), changed: (b, o, n) =>
        {
            if (o is FormattedString of) of.Parent = null;
            if (n is FormattedString nf) { nf.Parent = (Element)b; SetInheritedBindingContext(nf, b.BindingContext); }
        });
        public static readonly BindableProperty TextColorProperty = Bp.Of<Label, Color>(nameof(TextColor), Color.Default);
        /// <summary>
        /// Fixed at 14 here, as are the other FontSize defaults in this file. In Xamarin.Forms the
        /// default font size comes from the platform's default named size.
        /// </summary>
        public static readonly BindableProperty FontSizeProperty = Bp.Of<Label, double>(nameof(FontSize), 14d);
        public static readonly BindableProperty FontFamilyProperty = Bp.Of<Label, string>(nameof(FontFamily));
        public static readonly BindableProperty FontAttributesProperty = Bp.Of<Label, FontAttributes>(nameof(FontAttributes));
        public static readonly BindableProperty HorizontalTextAlignmentProperty = Bp.Of<Label, TextAlignment>(nameof(HorizontalTextAlignment));
        [Obsolete] public static readonly BindableProperty XAlignProperty = HorizontalTextAlignmentProperty;
        public static readonly BindableProperty VerticalTextAlignmentProperty = Bp.Of<Label, TextAlignment>(nameof(VerticalTextAlignment));
        public static readonly BindableProperty LineBreakModeProperty = Bp.Of<Label, LineBreakMode>(nameof(LineBreakMode), LineBreakMode.WordWrap);
        public static readonly BindableProperty LineHeightProperty = Bp.Of<Label, double>(nameof(LineHeight), -1d);
        public static readonly BindableProperty MaxLinesProperty = Bp.Of<Label, int>(nameof(MaxLines), -1);
        public static readonly BindableProperty TextDecorationsProperty = Bp.Of<Label, TextDecorations>(nameof(TextDecorations));
        public static readonly BindableProperty PaddingProperty = Bp.Of<Label, Thickness>(nameof(Padding));

        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public FormattedString FormattedText { get => (FormattedString)GetValue(FormattedTextProperty); set => SetValue(FormattedTextProperty, value); }
        public Color TextColor { get => (Color)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }
        public double FontSize { get => (double)GetValue(FontSizeProperty); set => SetValue(FontSizeProperty, value); }
        public string FontFamily { get => (string)GetValue(FontFamilyProperty); set => SetValue(FontFamilyProperty, value); }
        public FontAttributes FontAttributes { get => (FontAttributes)GetValue(FontAttributesProperty); set => SetValue(FontAttributesProperty, value); }
        public TextAlignment HorizontalTextAlignment { get => (TextAlignment)GetValue(HorizontalTextAlignmentProperty); set => SetValue(HorizontalTextAlignmentProperty, value); }
        [Obsolete] public TextAlignment XAlign { get => HorizontalTextAlignment; set => HorizontalTextAlignment = value; }
        public TextAlignment VerticalTextAlignment { get => (TextAlignment)GetValue(VerticalTextAlignmentProperty); set => SetValue(VerticalTextAlignmentProperty, value); }
        public LineBreakMode LineBreakMode { get => (LineBreakMode)GetValue(LineBreakModeProperty); set => SetValue(LineBreakModeProperty, value); }
        public double LineHeight { get => (double)GetValue(LineHeightProperty); set => SetValue(LineHeightProperty, value); }
        public int MaxLines { get => (int)GetValue(MaxLinesProperty); set => SetValue(MaxLinesProperty, value); }
        public TextDecorations TextDecorations { get => (TextDecorations)GetValue(TextDecorationsProperty); set => SetValue(TextDecorationsProperty, value); }
        public Thickness Padding { get => (Thickness)GetValue(PaddingProperty); set => SetValue(PaddingProperty, value); }

        protected override void OnBindingContextChanged()
        {
            if (FormattedText != null) SetInheritedBindingContext(FormattedText, BindingContext);
            base.OnBindingContextChanged();
        }
    }

    [ContentProperty("Spans")]
    public class FormattedString : Element
    {
        readonly HookedList<Span> _spans;
        public FormattedString() { _spans = new HookedList<Span>(s => { s.Parent = this; SetInheritedBindingContext(s, BindingContext); }, s => s.Parent = null); }
        public IList<Span> Spans => _spans;
        protected override void OnBindingContextChanged() { foreach (var s in _spans) SetInheritedBindingContext(s, BindingContext); base.OnBindingContextChanged(); }
        public static implicit operator FormattedString(string text) => new FormattedString { Spans = { new Span { Text = text } } };
        public static explicit operator string(FormattedString formatted) => formatted?.ToString();
        public override string ToString() => string.Concat(_spans.Select(s => s.Text));
    }

    [ContentProperty("Text")]
    public class Span : NavigableElement
    {
        public static readonly BindableProperty TextProperty = Bp.Of<Span, string>(nameof(Text), "");
        public static readonly BindableProperty TextColorProperty = Bp.Of<Span, Color>(nameof(TextColor), Color.Default);
        public static readonly BindableProperty BackgroundColorProperty = Bp.Of<Span, Color>(nameof(BackgroundColor), Color.Default);
        public static readonly BindableProperty FontSizeProperty = Bp.Of<Span, double>(nameof(FontSize), 14d);
        public static readonly BindableProperty FontFamilyProperty = Bp.Of<Span, string>(nameof(FontFamily));
        public static readonly BindableProperty FontAttributesProperty = Bp.Of<Span, FontAttributes>(nameof(FontAttributes));
        public static readonly BindableProperty TextDecorationsProperty = Bp.Of<Span, TextDecorations>(nameof(TextDecorations));
        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public Color TextColor { get => (Color)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }
        public Color BackgroundColor { get => (Color)GetValue(BackgroundColorProperty); set => SetValue(BackgroundColorProperty, value); }
        public double FontSize { get => (double)GetValue(FontSizeProperty); set => SetValue(FontSizeProperty, value); }
        public string FontFamily { get => (string)GetValue(FontFamilyProperty); set => SetValue(FontFamilyProperty, value); }
        public FontAttributes FontAttributes { get => (FontAttributes)GetValue(FontAttributesProperty); set => SetValue(FontAttributesProperty, value); }
        public TextDecorations TextDecorations { get => (TextDecorations)GetValue(TextDecorationsProperty); set => SetValue(TextDecorationsProperty, value); }
        IList<IGestureRecognizer> _gestures;
        public IList<IGestureRecognizer> GestureRecognizers => _gestures ??= new HookedList<IGestureRecognizer>(g => { if (g is Element e) { e.Parent = this; SetInheritedBindingContext(e, BindingContext); } }, null);
    }

    public class Button : View
    {
        /// <summary>
        /// Nested directly in Button here. In Xamarin.Forms the enum is
        /// Button.ButtonContentLayout.ImagePosition, so code that names that path does not compile
        /// against this stub.
        /// </summary>
        public enum ImagePosition { Left, Top, Right, Bottom }

        [TypeConverter(typeof(ButtonContentTypeConverter))]
        public sealed class ButtonContentLayout
        {
            public ButtonContentLayout(ImagePosition position, double spacing) { Position = position; Spacing = spacing; }
            public ImagePosition Position { get; }
            public double Spacing { get; }
            public override string ToString() => $"{Position}, {Spacing}";
        }

        public sealed class ButtonContentTypeConverter : TypeConverter
        {
            public override object ConvertFromInvariantString(string value)
            {
                var parts = value.Split(',');
                var pos = (ImagePosition)Enum.Parse(typeof(ImagePosition), parts[0].Trim(), true);
                return new ButtonContentLayout(pos, parts.Length > 1 ? double.Parse(parts[1].Trim(), System.Globalization.CultureInfo.InvariantCulture) : 10);
            }
        }

        public static readonly BindableProperty TextProperty = Bp.Of<Button, string>(nameof(Text));
        public static readonly BindableProperty CommandProperty = Bp.Of<Button, ICommand>(nameof(Command), changed: (b, o, n) => ((Button)b).OnCommandChanged((ICommand)o, (ICommand)n));
        public static readonly BindableProperty CommandParameterProperty = Bp.Of<Button, object>(nameof(CommandParameter), changed: (b, o, n) => ((Button)b).RefreshCanExecute());
        public static readonly BindableProperty TextColorProperty = Bp.Of<Button, Color>(nameof(TextColor), Color.Default);
        public static readonly BindableProperty FontSizeProperty = Bp.Of<Button, double>(nameof(FontSize), 14d);
        public static readonly BindableProperty FontFamilyProperty = Bp.Of<Button, string>(nameof(FontFamily));
        public static readonly BindableProperty FontAttributesProperty = Bp.Of<Button, FontAttributes>(nameof(FontAttributes));
        public static readonly BindableProperty BorderColorProperty = Bp.Of<Button, Color>(nameof(BorderColor), Color.Default);
        public static readonly BindableProperty BorderWidthProperty = Bp.Of<Button, double>(nameof(BorderWidth), -1d);
        public static readonly BindableProperty CornerRadiusProperty = Bp.Of<Button, int>(nameof(CornerRadius), -1);
        [Obsolete] public static readonly BindableProperty BorderRadiusProperty = CornerRadiusProperty;
        public static readonly BindableProperty PaddingProperty = Bp.Of<Button, Thickness>(nameof(Padding));
        public static readonly BindableProperty ImageSourceProperty = Bp.Of<Button, ImageSource>(nameof(ImageSource));
        [Obsolete] public static readonly BindableProperty ImageProperty = ImageSourceProperty;
        public static readonly BindableProperty ContentLayoutProperty = Bp.Of<Button, ButtonContentLayout>(nameof(ContentLayout), new ButtonContentLayout(ImagePosition.Left, 10));

        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public ICommand Command { get => (ICommand)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }
        public object CommandParameter { get => GetValue(CommandParameterProperty); set => SetValue(CommandParameterProperty, value); }
        public Color TextColor { get => (Color)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }
        public double FontSize { get => (double)GetValue(FontSizeProperty); set => SetValue(FontSizeProperty, value); }
        public string FontFamily { get => (string)GetValue(FontFamilyProperty); set => SetValue(FontFamilyProperty, value); }
        public FontAttributes FontAttributes { get => (FontAttributes)GetValue(FontAttributesProperty); set => SetValue(FontAttributesProperty, value); }
        public Color BorderColor { get => (Color)GetValue(BorderColorProperty); set => SetValue(BorderColorProperty, value); }
        public double BorderWidth { get => (double)GetValue(BorderWidthProperty); set => SetValue(BorderWidthProperty, value); }
        public int CornerRadius { get => (int)GetValue(CornerRadiusProperty); set => SetValue(CornerRadiusProperty, value); }
        [Obsolete] public int BorderRadius { get => CornerRadius; set => CornerRadius = value; }
        public Thickness Padding { get => (Thickness)GetValue(PaddingProperty); set => SetValue(PaddingProperty, value); }
        public ImageSource ImageSource { get => (ImageSource)GetValue(ImageSourceProperty); set => SetValue(ImageSourceProperty, value); }
        [Obsolete] public FileImageSource Image { get => ImageSource as FileImageSource; set => ImageSource = value; }
        public ButtonContentLayout ContentLayout { get => (ButtonContentLayout)GetValue(ContentLayoutProperty); set => SetValue(ContentLayoutProperty, value); }

        public event EventHandler Clicked;
        public event EventHandler Pressed;
        public event EventHandler Released;

        /// <summary>False while the bound command says it can't execute.</summary>
        public bool CanExecute { get; private set; } = true;

        void OnCommandChanged(ICommand o, ICommand n)
        {
            if (o != null) o.CanExecuteChanged -= OnCanExecuteChanged;
            if (n != null) n.CanExecuteChanged += OnCanExecuteChanged;
            RefreshCanExecute();
        }
        // As Forms 4.8 does (IButtonElement.IsEnabledCore): a change of the command's CanExecute sets IsEnabled, its binding kept.
        void OnCanExecuteChanged(object sender, EventArgs e) { RefreshCanExecute(); SetLocal(IsEnabledProperty, CanExecute, fromBinding: true); }
        void RefreshCanExecute() { CanExecute = Command?.CanExecute(CommandParameter) ?? true; OnPropertyChanged(nameof(CanExecute)); }

        /// <summary>Platform hook: the user clicked (ignored when disabled or the command can't execute).</summary>
        public void SendClicked()
        {
            if (!IsEnabled || !CanExecute) return;
            Command?.Execute(CommandParameter);
            Clicked?.Invoke(this, EventArgs.Empty);
        }
        public void SendPressed() => Pressed?.Invoke(this, EventArgs.Empty);
        public void SendReleased() => Released?.Invoke(this, EventArgs.Empty);
    }

    public class ImageButton : View
    {
        public static readonly BindableProperty SourceProperty = Bp.Of<ImageButton, ImageSource>(nameof(Source));
        public static readonly BindableProperty CommandProperty = Bp.Of<ImageButton, ICommand>(nameof(Command));
        public static readonly BindableProperty CommandParameterProperty = Bp.Of<ImageButton, object>(nameof(CommandParameter));
        public static readonly BindableProperty AspectProperty = Bp.Of<ImageButton, Aspect>(nameof(Aspect));
        public static readonly BindableProperty PaddingProperty = Bp.Of<ImageButton, Thickness>(nameof(Padding));
        public static readonly BindableProperty CornerRadiusProperty = Bp.Of<ImageButton, int>(nameof(CornerRadius));
        public static readonly BindableProperty BorderColorProperty = Bp.Of<ImageButton, Color>(nameof(BorderColor), Color.Default);
        public static readonly BindableProperty BorderWidthProperty = Bp.Of<ImageButton, double>(nameof(BorderWidth));
        public ImageSource Source { get => (ImageSource)GetValue(SourceProperty); set => SetValue(SourceProperty, value); }
        public ICommand Command { get => (ICommand)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }
        public object CommandParameter { get => GetValue(CommandParameterProperty); set => SetValue(CommandParameterProperty, value); }
        public Aspect Aspect { get => (Aspect)GetValue(AspectProperty); set => SetValue(AspectProperty, value); }
        public Thickness Padding { get => (Thickness)GetValue(PaddingProperty); set => SetValue(PaddingProperty, value); }
        public int CornerRadius { get => (int)GetValue(CornerRadiusProperty); set => SetValue(CornerRadiusProperty, value); }
        public Color BorderColor { get => (Color)GetValue(BorderColorProperty); set => SetValue(BorderColorProperty, value); }
        public double BorderWidth { get => (double)GetValue(BorderWidthProperty); set => SetValue(BorderWidthProperty, value); }
        public event EventHandler Clicked;

        /// <summary>Platform hook: the user clicked.</summary>
        public void SendClicked()
        {
            if (!IsEnabled) return;
            // Clicked is still raised when the command cannot execute. In Xamarin.Forms a command
            // that cannot execute disables the ImageButton, so the click runs neither the command
            // nor Clicked.
            if (Command?.CanExecute(CommandParameter) ?? true) Command?.Execute(CommandParameter);
            Clicked?.Invoke(this, EventArgs.Empty);
        }
    }

    public class Image : View
    {
        public static readonly BindableProperty SourceProperty = Bp.Of<Image, ImageSource>(nameof(Source));
        public static readonly BindableProperty AspectProperty = Bp.Of<Image, Aspect>(nameof(Aspect));
        public static readonly BindableProperty IsLoadingProperty = Bp.Of<Image, bool>(nameof(IsLoading));
        public ImageSource Source { get => (ImageSource)GetValue(SourceProperty); set => SetValue(SourceProperty, value); }
        public Aspect Aspect { get => (Aspect)GetValue(AspectProperty); set => SetValue(AspectProperty, value); }
        public bool IsLoading => (bool)GetValue(IsLoadingProperty);
    }

    public class BoxView : View
    {
        public static readonly BindableProperty ColorProperty = Bp.Of<BoxView, Color>(nameof(Color), Color.Default);
        public static readonly BindableProperty CornerRadiusProperty = Bp.Of<BoxView, CornerRadius>(nameof(CornerRadius));
        public Color Color { get => (Color)GetValue(ColorProperty); set => SetValue(ColorProperty, value); }
        public CornerRadius CornerRadius { get => (CornerRadius)GetValue(CornerRadiusProperty); set => SetValue(CornerRadiusProperty, value); }
    }

    public struct CornerRadius
    {
        public CornerRadius(double uniformRadius) : this(uniformRadius, uniformRadius, uniformRadius, uniformRadius) { }
        public CornerRadius(double topLeft, double topRight, double bottomLeft, double bottomRight) { TopLeft = topLeft; TopRight = topRight; BottomLeft = bottomLeft; BottomRight = bottomRight; }
        public double TopLeft { get; }
        public double TopRight { get; }
        public double BottomLeft { get; }
        public double BottomRight { get; }
        public static implicit operator CornerRadius(double uniformRadius) => new CornerRadius(uniformRadius);
    }

    public class ActivityIndicator : View
    {
        public static readonly BindableProperty IsRunningProperty = Bp.Of<ActivityIndicator, bool>(nameof(IsRunning));
        public static readonly BindableProperty ColorProperty = Bp.Of<ActivityIndicator, Color>(nameof(Color), Color.Default);
        public bool IsRunning { get => (bool)GetValue(IsRunningProperty); set => SetValue(IsRunningProperty, value); }
        public Color Color { get => (Color)GetValue(ColorProperty); set => SetValue(ColorProperty, value); }
    }

    public class InputView : View
    {
        public static readonly BindableProperty TextProperty = Bp.Of<InputView, string>(nameof(Text), null, BindingMode.TwoWay,
            (b, o, n) => ((InputView)b).TextChanged?.Invoke(b, new TextChangedEventArgs((string)o, (string)n)));
        public static readonly BindableProperty PlaceholderProperty = Bp.Of<InputView, string>(nameof(Placeholder));
        public static readonly BindableProperty PlaceholderColorProperty = Bp.Of<InputView, Color>(nameof(PlaceholderColor), Color.Default);
        public static readonly BindableProperty TextColorProperty = Bp.Of<InputView, Color>(nameof(TextColor), Color.Default);
        public static readonly BindableProperty KeyboardProperty = Bp.Of<InputView, Keyboard>(nameof(Keyboard), Keyboard.Default);
        public static readonly BindableProperty MaxLengthProperty = Bp.Of<InputView, int>(nameof(MaxLength), int.MaxValue);
        public static readonly BindableProperty IsReadOnlyProperty = Bp.Of<InputView, bool>(nameof(IsReadOnly));
        public static readonly BindableProperty IsSpellCheckEnabledProperty = Bp.Of<InputView, bool>(nameof(IsSpellCheckEnabled), true);
        public static readonly BindableProperty FontSizeProperty = Bp.Of<InputView, double>(nameof(FontSize), 14d);
        public static readonly BindableProperty FontFamilyProperty = Bp.Of<InputView, string>(nameof(FontFamily));
        public static readonly BindableProperty FontAttributesProperty = Bp.Of<InputView, FontAttributes>(nameof(FontAttributes));

        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public string Placeholder { get => (string)GetValue(PlaceholderProperty); set => SetValue(PlaceholderProperty, value); }
        public Color PlaceholderColor { get => (Color)GetValue(PlaceholderColorProperty); set => SetValue(PlaceholderColorProperty, value); }
        public Color TextColor { get => (Color)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }
        public Keyboard Keyboard { get => (Keyboard)GetValue(KeyboardProperty); set => SetValue(KeyboardProperty, value); }
        public int MaxLength { get => (int)GetValue(MaxLengthProperty); set => SetValue(MaxLengthProperty, value); }
        public bool IsReadOnly { get => (bool)GetValue(IsReadOnlyProperty); set => SetValue(IsReadOnlyProperty, value); }
        public bool IsSpellCheckEnabled { get => (bool)GetValue(IsSpellCheckEnabledProperty); set => SetValue(IsSpellCheckEnabledProperty, value); }
        public double FontSize { get => (double)GetValue(FontSizeProperty); set => SetValue(FontSizeProperty, value); }
        public string FontFamily { get => (string)GetValue(FontFamilyProperty); set => SetValue(FontFamilyProperty, value); }
        public FontAttributes FontAttributes { get => (FontAttributes)GetValue(FontAttributesProperty); set => SetValue(FontAttributesProperty, value); }
        public event EventHandler<TextChangedEventArgs> TextChanged;
    }

    public class Entry : InputView
    {
        public static readonly BindableProperty IsPasswordProperty = Bp.Of<Entry, bool>(nameof(IsPassword));
        public static readonly BindableProperty ReturnTypeProperty = Bp.Of<Entry, ReturnType>(nameof(ReturnType));
        public static readonly BindableProperty ReturnCommandProperty = Bp.Of<Entry, ICommand>(nameof(ReturnCommand));
        public static readonly BindableProperty ReturnCommandParameterProperty = Bp.Of<Entry, object>(nameof(ReturnCommandParameter));
        /// <summary>
        /// No range check on CursorPosition or SelectionLength here. Xamarin.Forms rejects a
        /// negative value for either with an ArgumentException.
        /// </summary>
        public static readonly BindableProperty CursorPositionProperty = Bp.Of<Entry, int>(nameof(CursorPosition));
        public static readonly BindableProperty SelectionLengthProperty = Bp.Of<Entry, int>(nameof(SelectionLength));
        public static readonly BindableProperty HorizontalTextAlignmentProperty = Bp.Of<Entry, TextAlignment>(nameof(HorizontalTextAlignment));
        public static readonly BindableProperty IsTextPredictionEnabledProperty = Bp.Of<Entry, bool>(nameof(IsTextPredictionEnabled), true);
        public bool IsPassword { get => (bool)GetValue(IsPasswordProperty); set => SetValue(IsPasswordProperty, value); }
        public ReturnType ReturnType { get => (ReturnType)GetValue(ReturnTypeProperty); set => SetValue(ReturnTypeProperty, value); }
        public ICommand ReturnCommand { get => (ICommand)GetValue(ReturnCommandProperty); set => SetValue(ReturnCommandProperty, value); }
        public object ReturnCommandParameter { get => GetValue(ReturnCommandParameterProperty); set => SetValue(ReturnCommandParameterProperty, value); }
        public int CursorPosition { get => (int)GetValue(CursorPositionProperty); set => SetValue(CursorPositionProperty, value); }
        public int SelectionLength { get => (int)GetValue(SelectionLengthProperty); set => SetValue(SelectionLengthProperty, value); }
        public TextAlignment HorizontalTextAlignment { get => (TextAlignment)GetValue(HorizontalTextAlignmentProperty); set => SetValue(HorizontalTextAlignmentProperty, value); }
        public bool IsTextPredictionEnabled { get => (bool)GetValue(IsTextPredictionEnabledProperty); set => SetValue(IsTextPredictionEnabledProperty, value); }
        public event EventHandler Completed;

        /// <summary>Platform hook: the user pressed the return key.</summary>
        public void SendCompleted()
        {
            if (!IsEnabled) return;
            Completed?.Invoke(this, EventArgs.Empty);
            if (ReturnCommand?.CanExecute(ReturnCommandParameter) ?? false) ReturnCommand.Execute(ReturnCommandParameter);
        }
    }

    public class Editor : InputView
    {
        public event EventHandler Completed;
        public void SendCompleted() => Completed?.Invoke(this, EventArgs.Empty);
    }

    public class Picker : View
    {
        public static readonly BindableProperty TitleProperty = Bp.Of<Picker, string>(nameof(Title));
        public static readonly BindableProperty TitleColorProperty = Bp.Of<Picker, Color>(nameof(TitleColor), Color.Default);
        public static readonly BindableProperty TextColorProperty = Bp.Of<Picker, Color>(nameof(TextColor), Color.Default);
        public static readonly BindableProperty FontSizeProperty = Bp.Of<Picker, double>(nameof(FontSize), 14d);
        public static readonly BindableProperty FontFamilyProperty = Bp.Of<Picker, string>(nameof(FontFamily));
        public static readonly BindableProperty FontAttributesProperty = Bp.Of<Picker, FontAttributes>(nameof(FontAttributes));
        public static readonly BindableProperty HorizontalTextAlignmentProperty = Bp.Of<Picker, TextAlignment>(nameof(HorizontalTextAlignment));
        public static readonly BindableProperty ItemsSourceProperty = Bp.Of<Picker, IList>(nameof(ItemsSource), changed: (b, o, n) => ((Picker)b).OnItemsSourceChanged((IList)o, (IList)n));
        public static readonly BindableProperty SelectedIndexProperty = BindableProperty.Create(nameof(SelectedIndex), typeof(int), typeof(Picker), -1, BindingMode.TwoWay,
            coerceValue: (b, v) => { var p = (Picker)b; int i = (int)v; return p.Items.Count == 0 ? -1 : Math.Max(-1, Math.Min(i, p.Items.Count - 1)); },
            propertyChanged: (b, o, n) => ((Picker)b).OnSelectedIndexChanged());
        public static readonly BindableProperty SelectedItemProperty = Bp.Of<Picker, object>(nameof(SelectedItem), null, BindingMode.TwoWay, (b, o, n) => ((Picker)b).OnSelectedItemChanged(n));

        /// <summary>
        /// A plain writable collection. Xamarin.Forms locks Items while ItemsSource is set and
        /// throws InvalidOperationException on a direct change. Here such changes go through and
        /// are overwritten at the next ResetItems.
        /// </summary>
        readonly ObservableCollection<string> _items = new ObservableCollection<string>();
        BindingBase _itemDisplayBinding;

        public string Title { get => (string)GetValue(TitleProperty); set => SetValue(TitleProperty, value); }
        public Color TitleColor { get => (Color)GetValue(TitleColorProperty); set => SetValue(TitleColorProperty, value); }
        public Color TextColor { get => (Color)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }
        public double FontSize { get => (double)GetValue(FontSizeProperty); set => SetValue(FontSizeProperty, value); }
        public string FontFamily { get => (string)GetValue(FontFamilyProperty); set => SetValue(FontFamilyProperty, value); }
        public FontAttributes FontAttributes { get => (FontAttributes)GetValue(FontAttributesProperty); set => SetValue(FontAttributesProperty, value); }
        public TextAlignment HorizontalTextAlignment { get => (TextAlignment)GetValue(HorizontalTextAlignmentProperty); set => SetValue(HorizontalTextAlignmentProperty, value); }
        /// <summary>The display strings (from ItemsSource through ItemDisplayBinding, or added directly).</summary>
        public IList<string> Items => _items;
        public IList ItemsSource { get => (IList)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public int SelectedIndex { get => (int)GetValue(SelectedIndexProperty); set => SetValue(SelectedIndexProperty, value); }
        public object SelectedItem { get => GetValue(SelectedItemProperty); set => SetValue(SelectedItemProperty, value); }
        public BindingBase ItemDisplayBinding { get => _itemDisplayBinding; set { _itemDisplayBinding = value; ResetItems(); } }
        public event EventHandler SelectedIndexChanged;

        void OnItemsSourceChanged(IList o, IList n)
        {
            if (o is INotifyCollectionChanged oc) oc.CollectionChanged -= OnCollectionChanged;
            if (n is INotifyCollectionChanged nc) nc.CollectionChanged += OnCollectionChanged;
            ResetItems();
        }
        void OnCollectionChanged(object s, NotifyCollectionChangedEventArgs e) => ResetItems();

        void ResetItems()
        {
            // Setting ItemsSource to null leaves the old display strings in Items and
            // SelectedIndex untouched. Xamarin.Forms clears Items in that case.
            if (ItemsSource == null) return;
            _items.Clear();
            foreach (var item in ItemsSource) _items.Add(DisplayOf(item));
            var sel = SelectedItem;
            SelectedIndex = sel == null ? -1 : ItemsSource.IndexOf(sel);
        }

        string DisplayOf(object item)
        {
            if (item == null) return null;
            if (_itemDisplayBinding is Binding b && !string.IsNullOrEmpty(b.Path) && b.Path != ".")
            {
                object cur = item;
                foreach (var part in BindingExpression.Split(b.Path)) if (!BindingExpression.TryGet(cur, part, out cur)) return item.ToString();
                if (b.Converter != null) cur = b.Converter.Convert(cur, typeof(string), b.ConverterParameter, System.Globalization.CultureInfo.CurrentUICulture);
                return b.StringFormat != null ? string.Format(b.StringFormat, cur) : cur?.ToString();
            }
            return item.ToString();
        }

        bool _syncing;
        void OnSelectedIndexChanged()
        {
            if (!_syncing)
            {
                _syncing = true;
                int i = SelectedIndex;
                SelectedItem = ItemsSource != null && i >= 0 && i < ItemsSource.Count ? ItemsSource[i] : ItemsSource == null && i >= 0 ? _items[i] : null;
                _syncing = false;
            }
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }

        void OnSelectedItemChanged(object item)
        {
            if (_syncing) return;
            _syncing = true;
            SelectedIndex = ItemsSource != null ? ItemsSource.IndexOf(item) : _items.IndexOf(item as string);
            _syncing = false;
        }
    }

    public class TimePicker : View
    {
        public static readonly BindableProperty TimeProperty = Bp.Of<TimePicker, TimeSpan>(nameof(Time), TimeSpan.Zero, BindingMode.TwoWay);
        public static readonly BindableProperty FormatProperty = Bp.Of<TimePicker, string>(nameof(Format), "t");
        public static readonly BindableProperty TextColorProperty = Bp.Of<TimePicker, Color>(nameof(TextColor), Color.Default);
        public static readonly BindableProperty FontSizeProperty = Bp.Of<TimePicker, double>(nameof(FontSize), 14d);
        public static readonly BindableProperty FontFamilyProperty = Bp.Of<TimePicker, string>(nameof(FontFamily));
        public TimeSpan Time { get => (TimeSpan)GetValue(TimeProperty); set => SetValue(TimeProperty, value); }
        public string Format { get => (string)GetValue(FormatProperty); set => SetValue(FormatProperty, value); }
        public Color TextColor { get => (Color)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }
        public double FontSize { get => (double)GetValue(FontSizeProperty); set => SetValue(FontSizeProperty, value); }
        public string FontFamily { get => (string)GetValue(FontFamilyProperty); set => SetValue(FontFamilyProperty, value); }
    }

    public class Switch : View
    {
        public static readonly BindableProperty IsToggledProperty = Bp.Of<Switch, bool>(nameof(IsToggled), false, BindingMode.TwoWay,
            (b, o, n) => ((Switch)b).Toggled?.Invoke(b, new ToggledEventArgs((bool)n)));
        public static readonly BindableProperty OnColorProperty = Bp.Of<Switch, Color>(nameof(OnColor), Color.Default);
        public static readonly BindableProperty ThumbColorProperty = Bp.Of<Switch, Color>(nameof(ThumbColor), Color.Default);
        public bool IsToggled { get => (bool)GetValue(IsToggledProperty); set => SetValue(IsToggledProperty, value); }
        public Color OnColor { get => (Color)GetValue(OnColorProperty); set => SetValue(OnColorProperty, value); }
        public Color ThumbColor { get => (Color)GetValue(ThumbColorProperty); set => SetValue(ThumbColorProperty, value); }
        public event EventHandler<ToggledEventArgs> Toggled;
    }

    public class CheckBox : View
    {
        public static readonly BindableProperty IsCheckedProperty = Bp.Of<CheckBox, bool>(nameof(IsChecked), false, BindingMode.TwoWay,
            (b, o, n) => ((CheckBox)b).CheckedChanged?.Invoke(b, new CheckedChangedEventArgs((bool)n)));
        public static readonly BindableProperty ColorProperty = Bp.Of<CheckBox, Color>(nameof(Color), Color.Default);
        public bool IsChecked { get => (bool)GetValue(IsCheckedProperty); set => SetValue(IsCheckedProperty, value); }
        public Color Color { get => (Color)GetValue(ColorProperty); set => SetValue(ColorProperty, value); }
        public event EventHandler<CheckedChangedEventArgs> CheckedChanged;
    }

    [TypeConverter(typeof(WebViewSourceTypeConverter))]
    public abstract class WebViewSource : BindableObject
    {
        public static implicit operator WebViewSource(string url) => new UrlWebViewSource { Url = url };
        public static implicit operator WebViewSource(Uri url) => new UrlWebViewSource { Url = url?.AbsoluteUri };
    }

    public sealed class WebViewSourceTypeConverter : TypeConverter
    {
        public override object ConvertFromInvariantString(string value) => new UrlWebViewSource { Url = value };
    }

    public class UrlWebViewSource : WebViewSource
    {
        public static readonly BindableProperty UrlProperty = Bp.Of<UrlWebViewSource, string>(nameof(Url));
        public string Url { get => (string)GetValue(UrlProperty); set => SetValue(UrlProperty, value); }
    }

    public class HtmlWebViewSource : WebViewSource
    {
        public static readonly BindableProperty HtmlProperty = Bp.Of<HtmlWebViewSource, string>(nameof(Html));
        public static readonly BindableProperty BaseUrlProperty = Bp.Of<HtmlWebViewSource, string>(nameof(BaseUrl));
        public string Html { get => (string)GetValue(HtmlProperty); set => SetValue(HtmlProperty, value); }
        public string BaseUrl { get => (string)GetValue(BaseUrlProperty); set => SetValue(BaseUrlProperty, value); }
    }

    public enum WebNavigationEvent { Back = 1, Forward = 2, NewPage = 3, Refresh = 4 }
    public enum WebNavigationResult { Success = 1, Cancel = 2, Timeout = 3, Failure = 4 }

    public class WebNavigationEventArgs : EventArgs
    {
        protected WebNavigationEventArgs(WebNavigationEvent navigationEvent, WebViewSource source, string url) { NavigationEvent = navigationEvent; Source = source; Url = url; }
        public WebNavigationEvent NavigationEvent { get; }
        public WebViewSource Source { get; }
        public string Url { get; }
    }

    public class WebNavigatingEventArgs : WebNavigationEventArgs
    {
        public WebNavigatingEventArgs(WebNavigationEvent navigationEvent, WebViewSource source, string url) : base(navigationEvent, source, url) { }
        public bool Cancel { get; set; }
    }

    public class WebNavigatedEventArgs : WebNavigationEventArgs
    {
        public WebNavigatedEventArgs(WebNavigationEvent navigationEvent, WebViewSource source, string url, WebNavigationResult result) : base(navigationEvent, source, url) { Result = result; }
        public WebNavigationResult Result { get; }
    }

    /// <summary>No browser: navigation events are raised by SendNavigating/SendNavigated; scripts evaluate to null.</summary>
    public class WebView : View
    {
        public static readonly BindableProperty SourceProperty = Bp.Of<WebView, WebViewSource>(nameof(Source), changed: (b, o, n) =>
        {
            var w = (WebView)b;
            if (n is WebViewSource s) SetInheritedBindingContext(s, b.BindingContext);
            // A URL source raises Navigating at once and, unless a handler cancels, Navigated with
            // Success, all inside the property change. In Xamarin.Forms the platform view raises
            // these while it loads the page.
            if (n is UrlWebViewSource u && u.Url != null && w.SendNavigating(u.Url, WebNavigationEvent.NewPage)) w.SendNavigated(u.Url, WebNavigationEvent.NewPage);
        });
        readonly List<string> _history = new List<string>();
        public WebViewSource Source { get => (WebViewSource)GetValue(SourceProperty); set => SetValue(SourceProperty, value); }
        public bool CanGoBack => _history.Count > 1;
        public bool CanGoForward => false;
        /// <summary>Platform hook: the address of the page shown (the last one navigated to), null before any.</summary>
        public string ShownUrl => _history.LastOrDefault();
        public event EventHandler<WebNavigatingEventArgs> Navigating;
        public event EventHandler<WebNavigatedEventArgs> Navigated;
        /// <summary>Scripts handed to EvaluateJavaScriptAsync, oldest first.</summary>
        public IList<string> EvaluatedScripts { get; } = new List<string>();

        public Task<string> EvaluateJavaScriptAsync(string script) { EvaluatedScripts.Add(script); return Task.FromResult<string>(null); }
        public void Eval(string script) => EvaluatedScripts.Add(script);
        public void GoBack()
        {
            if (!CanGoBack) return;
            _history.RemoveAt(_history.Count - 1);
            var url = _history[_history.Count - 1];
            if (SendNavigating(url, WebNavigationEvent.Back, record: false)) SendNavigated(url, WebNavigationEvent.Back);
        }
        /// <summary>
        /// Does nothing, and CanGoForward is always false, because no forward history is kept. In
        /// Xamarin.Forms the platform web view tracks forward navigation.
        /// </summary>
        public void GoForward() { }
        public void Reload() { var url = _history.LastOrDefault(); if (url != null) SendNavigated(url, WebNavigationEvent.Refresh); }

        /// <summary>Platform hook: the page asks to go to <paramref name="url"/>; false when a handler cancelled.</summary>
        public bool SendNavigating(string url, WebNavigationEvent navigationEvent = WebNavigationEvent.NewPage, bool record = true)
        {
            var args = new WebNavigatingEventArgs(navigationEvent, Source, url);
            Navigating?.Invoke(this, args);
            if (!args.Cancel && record) _history.Add(url);
            return !args.Cancel;
        }
        public void SendNavigated(string url, WebNavigationEvent navigationEvent = WebNavigationEvent.NewPage, WebNavigationResult result = WebNavigationResult.Success)
            => Navigated?.Invoke(this, new WebNavigatedEventArgs(navigationEvent, Source, url, result));
        protected override void OnBindingContextChanged() { base.OnBindingContextChanged(); if (Source != null) SetInheritedBindingContext(Source, BindingContext); }
    }

    // ---------------- cells and ListView ----------------

    public abstract class Cell : Element
    {
        public static readonly BindableProperty IsEnabledProperty = Bp.Of<Cell, bool>(nameof(IsEnabled), true);
        readonly HookedList<MenuItem> _contextActions;
        protected Cell() { _contextActions = new HookedList<MenuItem>(m => { m.Parent = this; SetInheritedBindingContext(m, BindingContext); }, m => m.Parent = null); }
        public IList<MenuItem> ContextActions => _contextActions;
        public bool HasContextActions => _contextActions.Count > 0;
        public double Height { get; set; } = -1;
        public bool IsEnabled { get => (bool)GetValue(IsEnabledProperty); set => SetValue(IsEnabledProperty, value); }
        public event EventHandler Tapped;
        public event EventHandler Appearing;
        public event EventHandler Disappearing;
        protected virtual void OnTapped() => Tapped?.Invoke(this, EventArgs.Empty);
        protected virtual void OnAppearing() => Appearing?.Invoke(this, EventArgs.Empty);
        protected virtual void OnDisappearing() => Disappearing?.Invoke(this, EventArgs.Empty);
        internal void SendTapped() => OnTapped();
        internal void SendAppearing() => OnAppearing();
        protected override void OnBindingContextChanged() { foreach (var m in _contextActions) SetInheritedBindingContext(m, BindingContext); base.OnBindingContextChanged(); }
    }

    [ContentProperty("View")]
    public class ViewCell : Cell
    {
        View _view;
        public View View
        {
            get => _view;
            set { if (_view == value) return; OnPropertyChanging(); RemoveLogicalChild(_view); _view = value; AddLogicalChild(value); OnPropertyChanged(); }
        }
    }

    public class TextCell : Cell
    {
        public static readonly BindableProperty TextProperty = Bp.Of<TextCell, string>(nameof(Text));
        public static readonly BindableProperty DetailProperty = Bp.Of<TextCell, string>(nameof(Detail));
        public static readonly BindableProperty CommandProperty = Bp.Of<TextCell, ICommand>(nameof(Command));
        public static readonly BindableProperty CommandParameterProperty = Bp.Of<TextCell, object>(nameof(CommandParameter));
        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public string Detail { get => (string)GetValue(DetailProperty); set => SetValue(DetailProperty, value); }
        public ICommand Command { get => (ICommand)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }
        public object CommandParameter { get => GetValue(CommandParameterProperty); set => SetValue(CommandParameterProperty, value); }
        protected override void OnTapped() { base.OnTapped(); if (Command?.CanExecute(CommandParameter) ?? false) Command.Execute(CommandParameter); }
    }

    /// <summary>Realises one visual per item of ItemsSource through the template and keeps them in step with collection changes.</summary>
    internal sealed class ItemRealizer<TVisual> where TVisual : Element
    {
        readonly Element _owner;
        readonly Func<object, TVisual> _create;
        readonly List<TVisual> _visuals = new List<TVisual>();
        IEnumerable _source;
        public ItemRealizer(Element owner, Func<object, TVisual> create) { _owner = owner; _create = create; }
        public IReadOnlyList<TVisual> Visuals => _visuals;
        public IEnumerable Source => _source;

        public void SetSource(IEnumerable source)
        {
            if (_source is INotifyCollectionChanged o) o.CollectionChanged -= OnChanged;
            _source = source;
            if (_source is INotifyCollectionChanged n) n.CollectionChanged += OnChanged;
            Reset();
        }

        void OnChanged(object sender, NotifyCollectionChangedEventArgs e) => Reset();

        public void Reset()
        {
            foreach (var v in _visuals) _owner.RemoveLogicalChild(v);
            _visuals.Clear();
            if (_source == null) return;
            foreach (var item in _source.Cast<object>().ToList())
            {
                var v = _create(item);
                if (v == null) continue;
                _visuals.Add(v);
                _owner.AddLogicalChild(v);
                if (!ReferenceEquals(v.BindingContext, item)) v.BindingContext = item;
            }
        }
    }

    public abstract class ItemsView<TVisual> : View where TVisual : BindableObject
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(ItemsView<TVisual>), null,
            propertyChanged: (b, o, n) => ((ItemsView<TVisual>)b).OnItemsChanged());
        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(ItemsView<TVisual>), null,
            propertyChanged: (b, o, n) => ((ItemsView<TVisual>)b).OnItemsChanged());
        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public DataTemplate ItemTemplate { get => (DataTemplate)GetValue(ItemTemplateProperty); set => SetValue(ItemTemplateProperty, value); }
        internal abstract void OnItemsChanged();
    }

    public class SelectedItemChangedEventArgs : EventArgs
    {
        public SelectedItemChangedEventArgs(object selectedItem, int selectedItemIndex) { SelectedItem = selectedItem; SelectedItemIndex = selectedItemIndex; }
        public object SelectedItem { get; }
        public int SelectedItemIndex { get; }
    }

    public class ItemTappedEventArgs : EventArgs
    {
        public ItemTappedEventArgs(object group, object item, int itemIndex) { Group = group; Item = item; ItemIndex = itemIndex; }
        public object Group { get; }
        public object Item { get; }
        public int ItemIndex { get; }
    }

    public class ListView : ItemsView<Cell>
    {
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(ListView), null, BindingMode.OneWayToSource,
            propertyChanged: (b, o, n) => ((ListView)b).OnSelectedItemChanged(n));
        public static readonly BindableProperty HasUnevenRowsProperty = Bp.Of<ListView, bool>(nameof(HasUnevenRows));
        public static readonly BindableProperty RowHeightProperty = Bp.Of<ListView, int>(nameof(RowHeight), -1);
        public static readonly BindableProperty SeparatorColorProperty = Bp.Of<ListView, Color>(nameof(SeparatorColor), Color.Default);
        public static readonly BindableProperty SeparatorVisibilityProperty = Bp.Of<ListView, SeparatorVisibility>(nameof(SeparatorVisibility));
        public static readonly BindableProperty IsPullToRefreshEnabledProperty = Bp.Of<ListView, bool>(nameof(IsPullToRefreshEnabled));
        public static readonly BindableProperty IsRefreshingProperty = Bp.Of<ListView, bool>(nameof(IsRefreshing), false, BindingMode.TwoWay);
        public static readonly BindableProperty RefreshCommandProperty = Bp.Of<ListView, ICommand>(nameof(RefreshCommand));
        public static readonly BindableProperty HeaderProperty = Bp.Of<ListView, object>(nameof(Header));
        public static readonly BindableProperty FooterProperty = Bp.Of<ListView, object>(nameof(Footer));

        readonly ItemRealizer<Cell> _realizer;

        public ListView() : this(ListViewCachingStrategy.RetainElement) { }
        public ListView(ListViewCachingStrategy strategy)
        {
            CachingStrategy = strategy;
            _realizer = new ItemRealizer<Cell>(this, CreateCell);
        }

        public ListViewCachingStrategy CachingStrategy { get; set; }
        public object SelectedItem { get => GetValue(SelectedItemProperty); set => SetValue(SelectedItemProperty, value); }
        public bool HasUnevenRows { get => (bool)GetValue(HasUnevenRowsProperty); set => SetValue(HasUnevenRowsProperty, value); }
        public int RowHeight { get => (int)GetValue(RowHeightProperty); set => SetValue(RowHeightProperty, value); }
        public Color SeparatorColor { get => (Color)GetValue(SeparatorColorProperty); set => SetValue(SeparatorColorProperty, value); }
        public SeparatorVisibility SeparatorVisibility { get => (SeparatorVisibility)GetValue(SeparatorVisibilityProperty); set => SetValue(SeparatorVisibilityProperty, value); }
        public bool IsPullToRefreshEnabled { get => (bool)GetValue(IsPullToRefreshEnabledProperty); set => SetValue(IsPullToRefreshEnabledProperty, value); }
        public bool IsRefreshing { get => (bool)GetValue(IsRefreshingProperty); set => SetValue(IsRefreshingProperty, value); }
        public ICommand RefreshCommand { get => (ICommand)GetValue(RefreshCommandProperty); set => SetValue(RefreshCommandProperty, value); }
        public object Header { get => GetValue(HeaderProperty); set => SetValue(HeaderProperty, value); }
        public object Footer { get => GetValue(FooterProperty); set => SetValue(FooterProperty, value); }

        /// <summary>One realised cell per item, in ItemsSource order (BindingContext = the item).</summary>
        public IReadOnlyList<Cell> RealizedItems => _realizer.Visuals;

        public event EventHandler<SelectedItemChangedEventArgs> ItemSelected;
        public event EventHandler<ItemTappedEventArgs> ItemTapped;
        public event EventHandler<ScrollToRequestedEventArgs> ScrollToRequested;
        public event EventHandler<ItemVisibilityEventArgs> ItemAppearing;
        public event EventHandler<ItemVisibilityEventArgs> ItemDisappearing;

        /// <summary>Platform hook: the row at <paramref name="index"/> came into view (a screen that shows it calls this).</summary>
        public void NotifyItemAppearing(int index)
        {
            var items = ItemsSource?.Cast<object>().ToList();
            if (items == null || index < 0 || index >= items.Count) return;
            ItemAppearing?.Invoke(this, new ItemVisibilityEventArgs(items[index], index));
        }

        public void NotifyItemDisappearing(int index)
        {
            var items = ItemsSource?.Cast<object>().ToList();
            if (items == null || index < 0 || index >= items.Count) return;
            ItemDisappearing?.Invoke(this, new ItemVisibilityEventArgs(items[index], index));
        }

        internal override void OnItemsChanged() => _realizer.SetSource(ItemsSource);

        Cell CreateCell(object item)
        {
            if (ItemTemplate == null) return new TextCell { Text = item?.ToString() };
            var content = ItemTemplate.CreateContent(item, this);
            return content as Cell ?? (content is View v ? new ViewCell { View = v } : null);
        }

        void OnSelectedItemChanged(object item)
        {
            int i = _realizer.Source == null ? -1 : _realizer.Source.Cast<object>().ToList().IndexOf(item);
            ItemSelected?.Invoke(this, new SelectedItemChangedEventArgs(item, i));
        }

        /// <summary>Platform hook: the user tapped the row at <paramref name="index"/> (selects it, raises ItemTapped, the cell's Tapped).</summary>
        public void NotifyRowTapped(int index, Cell cell = null)
        {
            var items = ItemsSource?.Cast<object>().ToList() ?? new List<object>();
            if (index < 0 || index >= items.Count) return;
            cell ??= index < RealizedItems.Count ? RealizedItems[index] : null;
            if (cell != null && !cell.IsEnabled) return;
            var item = items[index];
            if (!Equals(SelectedItem, item)) SelectedItem = item;
            else ItemSelected?.Invoke(this, new SelectedItemChangedEventArgs(item, index));
            ItemTapped?.Invoke(this, new ItemTappedEventArgs(null, item, index));
            cell?.SendTapped();
        }

        public void ScrollTo(object item, ScrollToPosition position, bool animated)
            => ScrollToRequested?.Invoke(this, new ScrollToRequestedEventArgs(item, position, animated));
    }

    public sealed class ItemVisibilityEventArgs : EventArgs
    {
        public ItemVisibilityEventArgs(object item, int itemIndex) { Item = item; ItemIndex = itemIndex; }
        public object Item { get; }
        public int ItemIndex { get; }
    }

    public class ScrollToRequestedEventArgs : EventArgs
    {
        public ScrollToRequestedEventArgs(object item, ScrollToPosition position, bool animated) { Item = item; Position = position; ShouldAnimate = animated; }
        public object Item { get; }
        public ScrollToPosition Position { get; }
        public bool ShouldAnimate { get; }
    }

    // ---------------- CollectionView / CarouselView ----------------

    public interface IItemsLayout { }

    [TypeConverter(typeof(ItemsLayoutTypeConverter))]
    public abstract class ItemsLayout : BindableObject, IItemsLayout
    {
        public static readonly BindableProperty SnapPointsTypeProperty = BindableProperty.Create("SnapPointsType", typeof(int), typeof(ItemsLayout), 0);
        protected ItemsLayout(ItemsLayoutOrientation orientation) { Orientation = orientation; }
        public ItemsLayoutOrientation Orientation { get; set; }
    }

    public sealed class ItemsLayoutTypeConverter : TypeConverter
    {
        public override object ConvertFromInvariantString(string value)
        {
            var parts = value.Split(',');
            var kind = parts[0].Trim();
            if (kind == "HorizontalList") return LinearItemsLayout.Horizontal;
            if (kind == "VerticalList") return LinearItemsLayout.Vertical;
            // "VerticalGrid" / "HorizontalGrid", with the span after a comma ("VerticalGrid,2")
            var span = parts.Length > 1 && int.TryParse(parts[1].Trim(), out var n) ? n : 1;
            if (kind == "VerticalGrid") return new GridItemsLayout(span, ItemsLayoutOrientation.Vertical);
            if (kind == "HorizontalGrid") return new GridItemsLayout(span, ItemsLayoutOrientation.Horizontal);
            // This stub throws FormatException for an unknown layout name, where the Xamarin.Forms
            // converter throws InvalidOperationException.
            throw new FormatException($"Cannot convert \"{value}\" into IItemsLayout");
        }
    }

    public class GridItemsLayout : ItemsLayout
    {
        public GridItemsLayout(int span, ItemsLayoutOrientation orientation) : base(orientation) { Span = span; }
        /// <summary>
        /// A plain property with no check here. In Xamarin.Forms Span is a bindable property that
        /// rejects values below 1.
        /// </summary>
        public int Span { get; set; }
    }

    public class LinearItemsLayout : ItemsLayout
    {
        public static readonly BindableProperty ItemSpacingProperty = Bp.Of<LinearItemsLayout, double>(nameof(ItemSpacing));
        public LinearItemsLayout() : base(ItemsLayoutOrientation.Vertical) { }
        public LinearItemsLayout(ItemsLayoutOrientation orientation) : base(orientation) { }
        public static readonly IItemsLayout Vertical = new LinearItemsLayout(ItemsLayoutOrientation.Vertical);
        public static readonly IItemsLayout Horizontal = new LinearItemsLayout(ItemsLayoutOrientation.Horizontal);
        public static readonly IItemsLayout CarouselDefault = new LinearItemsLayout(ItemsLayoutOrientation.Horizontal);
        public double ItemSpacing { get => (double)GetValue(ItemSpacingProperty); set => SetValue(ItemSpacingProperty, value); }
    }

    public class ItemsView : View
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(ItemsView), null,
            propertyChanged: (b, o, n) => ((ItemsView)b)._realizer.SetSource((IEnumerable)n));
        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(ItemsView), null,
            propertyChanged: (b, o, n) => ((ItemsView)b)._realizer.Reset());
        public static readonly BindableProperty EmptyViewProperty = Bp.Of<ItemsView, object>(nameof(EmptyView));
        public static readonly BindableProperty HorizontalScrollBarVisibilityProperty = Bp.Of<ItemsView, ScrollBarVisibility>(nameof(HorizontalScrollBarVisibility));
        public static readonly BindableProperty VerticalScrollBarVisibilityProperty = Bp.Of<ItemsView, ScrollBarVisibility>(nameof(VerticalScrollBarVisibility));
        public static readonly BindableProperty RemainingItemsThresholdProperty = Bp.Of<ItemsView, int>(nameof(RemainingItemsThreshold), -1);

        readonly ItemRealizer<View> _realizer;
        internal ItemsView() { _realizer = new ItemRealizer<View>(this, CreateView); }

        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public DataTemplate ItemTemplate { get => (DataTemplate)GetValue(ItemTemplateProperty); set => SetValue(ItemTemplateProperty, value); }
        public object EmptyView { get => GetValue(EmptyViewProperty); set => SetValue(EmptyViewProperty, value); }
        public ScrollBarVisibility HorizontalScrollBarVisibility { get => (ScrollBarVisibility)GetValue(HorizontalScrollBarVisibilityProperty); set => SetValue(HorizontalScrollBarVisibilityProperty, value); }
        public ScrollBarVisibility VerticalScrollBarVisibility { get => (ScrollBarVisibility)GetValue(VerticalScrollBarVisibilityProperty); set => SetValue(VerticalScrollBarVisibilityProperty, value); }
        public int RemainingItemsThreshold { get => (int)GetValue(RemainingItemsThresholdProperty); set => SetValue(RemainingItemsThresholdProperty, value); }

        /// <summary>One realised view per item, in ItemsSource order (BindingContext = the item).</summary>
        public IReadOnlyList<View> RealizedItems => _realizer.Visuals;

        public event EventHandler<ScrollToRequestedEventArgs> ScrollToRequested;
        public void ScrollTo(object item, object group = null, ScrollToPosition position = ScrollToPosition.MakeVisible, bool animate = true)
            => ScrollToRequested?.Invoke(this, new ScrollToRequestedEventArgs(item, position, animate));

        View CreateView(object item)
        {
            if (ItemTemplate == null) return new Label { Text = item?.ToString() };
            var content = ItemTemplate.CreateContent(item, this);
            return content as View ?? (content as ViewCell)?.View;
        }
    }

    public class StructuredItemsView : ItemsView
    {
        public static readonly BindableProperty ItemsLayoutProperty = Bp.Of<StructuredItemsView, IItemsLayout>(nameof(ItemsLayout), LinearItemsLayout.Vertical);
        public static readonly BindableProperty HeaderProperty = Bp.Of<StructuredItemsView, object>(nameof(Header));
        public static readonly BindableProperty FooterProperty = Bp.Of<StructuredItemsView, object>(nameof(Footer));
        [TypeConverter(typeof(ItemsLayoutTypeConverter))]
        public IItemsLayout ItemsLayout { get => (IItemsLayout)GetValue(ItemsLayoutProperty); set => SetValue(ItemsLayoutProperty, value); }
        public object Header { get => GetValue(HeaderProperty); set => SetValue(HeaderProperty, value); }
        public object Footer { get => GetValue(FooterProperty); set => SetValue(FooterProperty, value); }
    }

    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs(IReadOnlyList<object> previousSelection, IReadOnlyList<object> currentSelection) { PreviousSelection = previousSelection; CurrentSelection = currentSelection; }
        public IReadOnlyList<object> PreviousSelection { get; }
        public IReadOnlyList<object> CurrentSelection { get; }
    }

    public class SelectableItemsView : StructuredItemsView
    {
        public static readonly BindableProperty SelectionModeProperty = Bp.Of<SelectableItemsView, SelectionMode>(nameof(SelectionMode), SelectionMode.None);
        /// <summary>
        /// Only single selection exists here. Xamarin.Forms' SelectableItemsView also has
        /// SelectedItems for multiple selection, reported through the same SelectionChanged event.
        /// </summary>
        public static readonly BindableProperty SelectedItemProperty = Bp.Of<SelectableItemsView, object>(nameof(SelectedItem), null, BindingMode.TwoWay, (b, o, n) =>
        {
            var v = (SelectableItemsView)b;
            var prev = o == null ? new object[0] : new[] { o };
            var cur = n == null ? new object[0] : new[] { n };
            v.SelectionChanged?.Invoke(v, new SelectionChangedEventArgs(prev, cur));
            var cmd = v.SelectionChangedCommand;
            if (cmd?.CanExecute(v.SelectionChangedCommandParameter) ?? false) cmd.Execute(v.SelectionChangedCommandParameter);
        });
        public static readonly BindableProperty SelectionChangedCommandProperty = Bp.Of<SelectableItemsView, ICommand>(nameof(SelectionChangedCommand));
        public static readonly BindableProperty SelectionChangedCommandParameterProperty = Bp.Of<SelectableItemsView, object>(nameof(SelectionChangedCommandParameter));
        public SelectionMode SelectionMode { get => (SelectionMode)GetValue(SelectionModeProperty); set => SetValue(SelectionModeProperty, value); }
        public object SelectedItem { get => GetValue(SelectedItemProperty); set => SetValue(SelectedItemProperty, value); }
        public ICommand SelectionChangedCommand { get => (ICommand)GetValue(SelectionChangedCommandProperty); set => SetValue(SelectionChangedCommandProperty, value); }
        public object SelectionChangedCommandParameter { get => GetValue(SelectionChangedCommandParameterProperty); set => SetValue(SelectionChangedCommandParameterProperty, value); }
        public event EventHandler<SelectionChangedEventArgs> SelectionChanged;
    }

    public class GroupableItemsView : SelectableItemsView { }
    public class CollectionView : GroupableItemsView { }

    public class PositionChangedEventArgs : EventArgs
    {
        public PositionChangedEventArgs(int previousPosition, int currentPosition) { PreviousPosition = previousPosition; CurrentPosition = currentPosition; }
        public int PreviousPosition { get; }
        public int CurrentPosition { get; }
    }

    public class CarouselView : ItemsView
    {
        /// <summary>
        /// There is no CurrentItem here, so Position stands alone. Xamarin.Forms' CarouselView
        /// keeps CurrentItem in step with Position and raises CurrentItemChanged as well.
        /// </summary>
        public static readonly BindableProperty PositionProperty = Bp.Of<CarouselView, int>(nameof(Position), 0, BindingMode.TwoWay,
            (b, o, n) => ((CarouselView)b).PositionChanged?.Invoke(b, new PositionChangedEventArgs((int)o, (int)n)));
        public static readonly BindableProperty LoopProperty = Bp.Of<CarouselView, bool>(nameof(Loop), true);
        public static readonly BindableProperty PeekAreaInsetsProperty = Bp.Of<CarouselView, Thickness>(nameof(PeekAreaInsets));
        public static readonly BindableProperty IsBounceEnabledProperty = Bp.Of<CarouselView, bool>(nameof(IsBounceEnabled), true);
        public static readonly BindableProperty IsScrollAnimatedProperty = Bp.Of<CarouselView, bool>(nameof(IsScrollAnimated), true);
        public static readonly BindableProperty IsSwipeEnabledProperty = Bp.Of<CarouselView, bool>(nameof(IsSwipeEnabled), true);
        public static readonly BindableProperty ItemsLayoutProperty = Bp.Of<CarouselView, IItemsLayout>(nameof(ItemsLayout), LinearItemsLayout.CarouselDefault);
        public int Position { get => (int)GetValue(PositionProperty); set => SetValue(PositionProperty, value); }
        public bool Loop { get => (bool)GetValue(LoopProperty); set => SetValue(LoopProperty, value); }
        public Thickness PeekAreaInsets { get => (Thickness)GetValue(PeekAreaInsetsProperty); set => SetValue(PeekAreaInsetsProperty, value); }
        public bool IsBounceEnabled { get => (bool)GetValue(IsBounceEnabledProperty); set => SetValue(IsBounceEnabledProperty, value); }
        public bool IsScrollAnimated { get => (bool)GetValue(IsScrollAnimatedProperty); set => SetValue(IsScrollAnimatedProperty, value); }
        public bool IsSwipeEnabled { get => (bool)GetValue(IsSwipeEnabledProperty); set => SetValue(IsSwipeEnabledProperty, value); }
        public IItemsLayout ItemsLayout { get => (IItemsLayout)GetValue(ItemsLayoutProperty); set => SetValue(ItemsLayoutProperty, value); }
        public event EventHandler<PositionChangedEventArgs> PositionChanged;
    }
}
