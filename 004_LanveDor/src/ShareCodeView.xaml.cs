/*
 * A Xamarin.Forms grid control that shows a code string, sends share, copy and QR-code taps to
 * commands supplied through bindable properties, and draws a dashed rounded border on a SkiaSharp
 * canvas. Each property-changed callback writes its new value straight onto a named child control
 * from the XAML, so a binding takes effect without the property getters ever being read. Tapping
 * the code label briefly fades in a confirmation label. The first size change that happens while
 * the label has text shrinks the label's font until its measured height fits under a threshold.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Plugin.DeviceInfo;
using Prism.Commands;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LanveDor
{
  [XamlCompilation(XamlCompilationOptions.Compile)]
  public partial class ShareCodeView : Grid
  {
    /// <summary>
    /// Measured label height above which the font is reduced in OnSizeChanged.
    /// </summary>
    private const int LABEL_HEIGHT_THRESHOLD = 22;
    /// <summary>
    /// Set once the font fits, after which later size changes leave the font alone.
    /// </summary>
    private bool labelResized;

    public static readonly BindableProperty ShareCommandProperty = BindableProperty.Create(
      nameof(ShareCommand), 
      typeof(ICommand), 
      typeof(ShareCodeView),
      null,
      BindingMode.OneWay,
      null,
      OnShareCommandChanged);

    public static readonly BindableProperty CopyCodeCommandProperty = BindableProperty.Create(
      nameof(CopyCodeCommand),
      typeof(ICommand),
      typeof(ShareCodeView),
      null,
      BindingMode.OneWay,
      null,
      OnCopyCodeCommandChanged);

    public static readonly BindableProperty ShowQRCodeCommandProperty = BindableProperty.Create(
      nameof(ShowQRCodeCommand),
      typeof(ICommand),
      typeof(ShareCodeView),
      null,
      BindingMode.OneWay,
      null,
      OnShowQRCodeCommandChanged);

    public static readonly BindableProperty CodeProperty = BindableProperty.Create(
      nameof(Code),
      typeof(string),
      typeof(ShareCodeView),
      null,
      BindingMode.OneWay,
      null,
      OnCodeChanged);

    public static readonly BindableProperty PageProperty = BindableProperty.Create(
      nameof(Page),
      typeof(string),
      typeof(ShareCodeView),
      null,
      BindingMode.OneWay,
      null,
      OnPageChanged);

    public static readonly BindableProperty ShareCommandParameterProperty = BindableProperty.Create(
      nameof(ShareCommandParameter),
      typeof(object),
      typeof(ShareCodeView),
      null,
      BindingMode.OneWay,
      null,
      OnShareCommandParameterChanged);

    public static readonly BindableProperty CopyCodeCommandParameterProperty = BindableProperty.Create(
      nameof(CopyCodeCommandParameter),
      typeof(object),
      typeof(ShareCodeView),
      null,
      BindingMode.OneWay,
      null,
      OnCopyCodeCommandParameterChanged);

    public ShareCodeView()
    {
      InitializeComponent();

      SizeChanged += OnSizeChanged;
    }

    public ICommand ShareCommand
    {
      get => (DelegateCommand)GetValue(ShareCommandProperty);
      set => SetValue(ShareCommandProperty, value);
    }

    public ICommand CopyCodeCommand
    {
      get => (ICommand)GetValue(CopyCodeCommandProperty);
      set => SetValue(CopyCodeCommandProperty, value);
    }

    public object ShareCommandParameter
    {
      get => GetValue(ShareCommandParameterProperty);
      set => SetValue(ShareCommandParameterProperty, value);
    }

    public object CopyCodeCommandParameter
    {
      get => GetValue(CopyCodeCommandParameterProperty);
      set => SetValue(CopyCodeCommandParameterProperty, value);
    }

    public ICommand ShowQRCodeCommand
    {
      get => (DelegateCommand)GetValue(ShowQRCodeCommandProperty);
      set => SetValue(ShowQRCodeCommandProperty, value);
    }

    public string Code
    {
      get => (string)GetValue(CodeProperty);
      set => SetValue(CodeProperty, value);
    }

    public string Page
    {
      get => (string)GetValue(PageProperty);
      set => SetValue(PageProperty, value);
    }

    private static void OnCodeChanged(BindableObject bindable, object oldValue, object newValue)
    {
      var code = newValue?.ToString();
      ((ShareCodeView)bindable).codeLabel.Text = code;
    }

    private static void OnPageChanged(BindableObject bindable, object oldValue, object newValue)
    {
      // This writes to the same CommandParameter slot as the copy-command callbacks, so whichever
      // callback ran last decides what the copy command receives.
      var page = newValue?.ToString();
      ((ShareCodeView)bindable).codeLabelTapGesture.CommandParameter = page;
    }

    private static void OnShowQRCodeCommandChanged(BindableObject bindable, object oldValue, object newValue)
    {
      var thisView = (ShareCodeView)bindable;

      // Only a non-null ICommand replaces the recognizer, so setting the property to null leaves
      // the previous command attached.
      if (newValue is ICommand showQRCodeCommand)
      {
        // Clearing first keeps a single recognizer, so a rebound command doesn't stack handlers
        // that would all fire on one tap.
        thisView.showQRCode.GestureRecognizers.Clear();
        thisView.showQRCode.GestureRecognizers.Add(new TapGestureRecognizer
        {
          Command = showQRCodeCommand
        });
      }
    }

    private static void OnShareCommandChanged(BindableObject bindable, object oldValue, object newValue)
    {
      var thisView = (ShareCodeView)bindable;

      // As with the QR command, a null value leaves the button's existing command in place.
      if (newValue is ICommand shareCommand)
      {
        thisView.shareButton.Command = shareCommand;
      }
    }

    private static void OnCopyCodeCommandChanged(BindableObject bindable, object oldValue, object newValue)
    {
      var thisView = (ShareCodeView)bindable;

      if (newValue is ICommand copyCodeCommand)
      {
        thisView.codeLabelTapGesture.Command = copyCodeCommand;
        // The current parameter is re-applied because it may have been bound before the command
        // arrived.
        thisView.codeLabelTapGesture.CommandParameter = thisView.CopyCodeCommandParameter;
      }
    }

    private static void OnCopyCodeCommandParameterChanged(BindableObject bindable, object oldValue, object newValue)
    {
      var thisView = (ShareCodeView)bindable;
      // The command is reassigned alongside the parameter so both stay in step whichever property
      // is set first.
      thisView.codeLabelTapGesture.Command = thisView.CopyCodeCommand;
      thisView.codeLabelTapGesture.CommandParameter = newValue; 
    }

    private static void OnShareCommandParameterChanged(BindableObject bindable, object oldValue, object newValue)
    {
      ((ShareCodeView)bindable).shareButton.CommandParameter = newValue;
    }

    void OnCanvasViewPaintSurface(object sender, SKPaintSurfaceEventArgs args)
    {
      SKCanvas canvas = args.Surface.Canvas;
      // Clearing removes the previous frame's dashes before redrawing at a new size.
      canvas.Clear();

      // The dash array gives 10 units drawn and 10 skipped, started at a phase of 10.
      var paint = new SKPaint
      {
        Style = SKPaintStyle.Stroke,
        Color = Colors.LightGrey.ToSKColor(),
        StrokeWidth = 3,
        StrokeCap = SKStrokeCap.Round,
        PathEffect = SKPathEffect.CreateDash(new float[] { 10, 10 }, 10),
      };

      var path = new SKPath();
      // The stroke straddles the path, so the insets keep its 3-unit width inside the clip. For
      // example, a 100 by 40 clip gives a rect from 5,5 to 96,36 with 5-unit corner radii.
      path.AddRoundRect(
        new SKRect(
          canvas.LocalClipBounds.Left + 5,
          canvas.LocalClipBounds.Top + 5,
          canvas.LocalClipBounds.Right - 4,
          canvas.LocalClipBounds.Bottom - 4),
        5,
          5);

      canvas.DrawPath(path, paint);
    }

    private async void CodeLabelTapped(object sender, EventArgs e)
    {
      // The label fades to 0.85 in 100 ms, holds for 700 ms, then fades out over 400 ms. It is in
      // the accessibility tree only while it is visible.
      await textCopiedLabel.FadeTo(0.85, 100);
      AutomationProperties.SetIsInAccessibleTree(textCopiedLabel, true);
      await Task.Delay(700);
      await textCopiedLabel.FadeTo(0, 400);
      AutomationProperties.SetIsInAccessibleTree(textCopiedLabel, false);
    }

    private void OnSizeChanged(object sender, EventArgs e)
    {
      // Width and Height are only meaningful after layout, which is why this runs on SizeChanged.
      // Empty text is skipped and retried on a later size change.
      if (!labelResized && !string.IsNullOrEmpty(codeLabel.Text))
      {
        // The font restarts from its base size on each attempt before shrinking.
        codeLabel.FontSize = VisualDesign.IsiOS ? 17 : 18;
        bool isResizing;

        do
        {
          // Example: if the label measures 26 tall at size 17, that is over 22, so the font drops
          // to 16.5 and the label is measured again. This repeats until the height is 22 or less.
          isResizing = codeLabel.Measure(codeLabel.Width, codeLabel.Height).Request.Height > LABEL_HEIGHT_THRESHOLD;

          if (isResizing)
          {
            codeLabel.FontSize -= 0.5;
          }
          else
          {
            labelResized = true;
          }
        } while (isResizing && codeLabel.FontSize > 1);
      }
    }
  }
}
