// Stands in for Xamarin.Forms: value types, enums and the string → value conversions XAML and bindings use.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;

namespace Xamarin.Forms
{
    /// <summary>
    /// Value types, enums, image sources and easing curves that Xamarin.Forms code and XAML use,
    /// plus TypeConversion, which turns values and XAML strings into a target type. ConvertTo
    /// handles null, values already of the type, nullable types and implicit operators, and hands
    /// strings to FromString. FromString tries a Xamarin.Forms TypeConverter attribute, then a
    /// System.ComponentModel one, then enums, numbers and each struct's own Parse method.
    /// </summary>
    public struct Color : IEquatable<Color>
    {
        readonly bool _set;
        public Color(double r, double g, double b, double a) { R = Clamp(r); G = Clamp(g); B = Clamp(b); A = Clamp(a); _set = true; }
        public Color(double r, double g, double b) : this(r, g, b, 1) { }
        static double Clamp(double v) => v < 0 ? 0 : v > 1 ? 1 : v;
        public double R { get; }
        public double G { get; }
        public double B { get; }
        public double A { get; }
        public bool IsDefault => !_set;
        /// <summary>
        /// Xamarin.Forms gives Color.Default components of -1; here it is the zero struct, so R, G,
        /// B and A read 0 and only IsDefault tells it apart from a transparent black.
        /// </summary>
        public static Color Default => default;
        public static Color FromRgba(double r, double g, double b, double a) => new Color(r, g, b, a);
        public static Color FromRgba(int r, int g, int b, int a) => new Color(r / 255.0, g / 255.0, b / 255.0, a / 255.0);
        public static Color FromRgb(int r, int g, int b) => FromRgba(r, g, b, 255);
        public static Color FromHex(string hex)
        {
            if (string.IsNullOrWhiteSpace(hex)) return Default;
            var h = hex.Trim().TrimStart('#');
            int V(int i, int n) => Convert.ToInt32(n == 1 ? new string(h[i], 2) : h.Substring(i, 2), 16);
            switch (h.Length)
            {
                case 3: return FromRgba(V(0, 1), V(1, 1), V(2, 1), 255);
                case 4: return FromRgba(V(1, 1), V(2, 1), V(3, 1), V(0, 1));
                case 6: return FromRgba(V(0, 2), V(2, 2), V(4, 2), 255);
                case 8: return FromRgba(V(2, 2), V(4, 2), V(6, 2), V(0, 2));
                default: return Default;
            }
        }
        public string ToHex() => IsDefault ? "" : $"#{(int)(A * 255):X2}{(int)(R * 255):X2}{(int)(G * 255):X2}{(int)(B * 255):X2}";
        public Color WithAlpha(double alpha) => new Color(R, G, B, alpha);
        public bool Equals(Color o) => _set == o._set && R == o.R && G == o.G && B == o.B && A == o.A;
        public override bool Equals(object obj) => obj is Color c && Equals(c);
        public override int GetHashCode() => HashCode.Combine(R, G, B, A, _set);
        public static bool operator ==(Color a, Color b) => a.Equals(b);
        public static bool operator !=(Color a, Color b) => !a.Equals(b);
        public override string ToString() => IsDefault ? "Default" : ToHex();

        /// <summary>
        /// Only these nine named colors exist here, far fewer than in Xamarin.Forms, so Parse finds
        /// no other color name and throws FormatException for it.
        /// </summary>
        public static readonly Color Transparent = FromRgba(255, 255, 255, 0);
        public static readonly Color White = FromRgb(255, 255, 255);
        public static readonly Color Black = FromRgb(0, 0, 0);
        public static readonly Color Red = FromRgb(255, 0, 0);
        public static readonly Color Green = FromRgb(0, 128, 0);
        public static readonly Color Blue = FromRgb(0, 0, 255);
        public static readonly Color Gray = FromRgb(128, 128, 128);
        public static readonly Color LightGray = FromRgb(211, 211, 211);
        public static readonly Color Accent = FromRgb(0x33, 0x99, 0xFF);

        internal static Color Parse(string s)
        {
            s = s.Trim();
            if (s.StartsWith("#")) return FromHex(s);
            var f = typeof(Color).GetField(s, BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase);
            if (f != null) return (Color)f.GetValue(null);
            var pr = typeof(Color).GetProperty(s, BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase);
            if (pr != null) return (Color)pr.GetValue(null);
            throw new FormatException($"Cannot convert \"{s}\" into Color");
        }
    }

    public struct Thickness : IEquatable<Thickness>
    {
        public Thickness(double uniformSize) : this(uniformSize, uniformSize, uniformSize, uniformSize) { }
        public Thickness(double horizontalSize, double verticalSize) : this(horizontalSize, verticalSize, horizontalSize, verticalSize) { }
        public Thickness(double left, double top, double right, double bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
        public double Left { get; set; }
        public double Top { get; set; }
        public double Right { get; set; }
        public double Bottom { get; set; }
        public double HorizontalThickness => Left + Right;
        public double VerticalThickness => Top + Bottom;
        public static implicit operator Thickness(double uniformSize) => new Thickness(uniformSize);
        public bool Equals(Thickness o) => Left == o.Left && Top == o.Top && Right == o.Right && Bottom == o.Bottom;
        public override bool Equals(object obj) => obj is Thickness t && Equals(t);
        public override int GetHashCode() => HashCode.Combine(Left, Top, Right, Bottom);
        public static bool operator ==(Thickness a, Thickness b) => a.Equals(b);
        public static bool operator !=(Thickness a, Thickness b) => !a.Equals(b);
        internal static Thickness Parse(string s)
        {
            var p = TypeConversion.Numbers(s);
            switch (p.Length)
            {
                case 1: return new Thickness(p[0]);
                case 2: return new Thickness(p[0], p[1]);
                case 4: return new Thickness(p[0], p[1], p[2], p[3]);
                default: throw new FormatException($"Cannot convert \"{s}\" into Thickness");
            }
        }
        public override string ToString() => $"{Left},{Top},{Right},{Bottom}";
    }

    public struct Point
    {
        public Point(double x, double y) { X = x; Y = y; }
        public double X { get; set; }
        public double Y { get; set; }
        public static Point Zero => default;
        public override string ToString() => $"{X},{Y}";
    }

    public struct Size
    {
        public Size(double width, double height) { Width = width; Height = height; }
        public double Width { get; set; }
        public double Height { get; set; }
        public static readonly Size Zero = default;
        public override string ToString() => $"{Width}x{Height}";
    }

    public struct SizeRequest
    {
        public SizeRequest(Size request, Size minimum) { Request = request; Minimum = minimum; }
        public SizeRequest(Size request) : this(request, request) { }
        public Size Request { get; set; }
        public Size Minimum { get; set; }
    }

    public struct Rectangle : IEquatable<Rectangle>
    {
        public Rectangle(double x, double y, double width, double height) { X = x; Y = y; Width = width; Height = height; }
        public Rectangle(Point loc, Size sz) : this(loc.X, loc.Y, sz.Width, sz.Height) { }
        public double X { get; set; }
        public double Y { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public double Left => X;
        public double Top => Y;
        public double Right => X + Width;
        public double Bottom => Y + Height;
        public Point Location => new Point(X, Y);
        public Point Center => new Point(X + Width / 2, Y + Height / 2);
        public Size Size => new Size(Width, Height);
        public static readonly Rectangle Zero = default;
        public bool Equals(Rectangle o) => X == o.X && Y == o.Y && Width == o.Width && Height == o.Height;
        public override bool Equals(object obj) => obj is Rectangle r && Equals(r);
        public override int GetHashCode() => HashCode.Combine(X, Y, Width, Height);
        public static bool operator ==(Rectangle a, Rectangle b) => a.Equals(b);
        public static bool operator !=(Rectangle a, Rectangle b) => !a.Equals(b);
        internal static Rectangle Parse(string s)
        {
            var p = TypeConversion.Numbers(s);
            if (p.Length != 4) throw new FormatException($"Cannot convert \"{s}\" into Rectangle");
            return new Rectangle(p[0], p[1], p[2], p[3]);
        }
        public override string ToString() => $"{X},{Y},{Width},{Height}";
    }

    public enum LayoutAlignment { Start, Center, End, Fill }

    public struct LayoutOptions : IEquatable<LayoutOptions>
    {
        public LayoutOptions(LayoutAlignment alignment, bool expands) { Alignment = alignment; Expands = expands; }
        public LayoutAlignment Alignment { get; set; }
        public bool Expands { get; set; }
        public static readonly LayoutOptions Start = new LayoutOptions(LayoutAlignment.Start, false);
        public static readonly LayoutOptions Center = new LayoutOptions(LayoutAlignment.Center, false);
        public static readonly LayoutOptions End = new LayoutOptions(LayoutAlignment.End, false);
        public static readonly LayoutOptions Fill = new LayoutOptions(LayoutAlignment.Fill, false);
        public static readonly LayoutOptions StartAndExpand = new LayoutOptions(LayoutAlignment.Start, true);
        public static readonly LayoutOptions CenterAndExpand = new LayoutOptions(LayoutAlignment.Center, true);
        public static readonly LayoutOptions EndAndExpand = new LayoutOptions(LayoutAlignment.End, true);
        public static readonly LayoutOptions FillAndExpand = new LayoutOptions(LayoutAlignment.Fill, true);
        public bool Equals(LayoutOptions o) => Alignment == o.Alignment && Expands == o.Expands;
        public override bool Equals(object obj) => obj is LayoutOptions l && Equals(l);
        public override int GetHashCode() => HashCode.Combine(Alignment, Expands);
        internal static LayoutOptions Parse(string s)
        {
            var f = typeof(LayoutOptions).GetField(s.Trim().Replace("LayoutOptions.", ""), BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase);
            if (f == null) throw new FormatException($"Cannot convert \"{s}\" into LayoutOptions");
            return (LayoutOptions)f.GetValue(null);
        }
    }

    public enum GridUnitType { Absolute, Star, Auto }

    public struct GridLength : IEquatable<GridLength>
    {
        public GridLength(double value) : this(value, GridUnitType.Absolute) { }
        public GridLength(double value, GridUnitType type) { Value = value; GridUnitType = type; }
        public double Value { get; }
        public GridUnitType GridUnitType { get; }
        public bool IsAbsolute => GridUnitType == GridUnitType.Absolute;
        public bool IsAuto => GridUnitType == GridUnitType.Auto;
        public bool IsStar => GridUnitType == GridUnitType.Star;
        public static GridLength Auto => new GridLength(1, GridUnitType.Auto);
        public static GridLength Star => new GridLength(1, GridUnitType.Star);
        public static implicit operator GridLength(double absoluteValue) => new GridLength(absoluteValue);
        public bool Equals(GridLength o) => Value == o.Value && GridUnitType == o.GridUnitType;
        public override bool Equals(object obj) => obj is GridLength g && Equals(g);
        public override int GetHashCode() => HashCode.Combine(Value, GridUnitType);
        internal static GridLength Parse(string s)
        {
            s = s.Trim();
            if (s.Equals("auto", StringComparison.OrdinalIgnoreCase)) return Auto;
            if (s.EndsWith("*")) return new GridLength(s.Length == 1 ? 1 : double.Parse(s.TrimEnd('*'), CultureInfo.InvariantCulture), GridUnitType.Star);
            return new GridLength(double.Parse(s, CultureInfo.InvariantCulture));
        }
        public override string ToString() => IsAuto ? "Auto" : IsStar ? Value + "*" : Value.ToString(CultureInfo.InvariantCulture);
    }

    public enum TextAlignment { Start, Center, End }
    public enum StackOrientation { Vertical, Horizontal }
    [Flags] public enum FontAttributes { None = 0, Bold = 1, Italic = 2 }
    [Flags] public enum TextDecorations { None = 0, Underline = 1, Strikethrough = 2 }
    public enum LineBreakMode { NoWrap, WordWrap, CharacterWrap, HeadTruncation, TailTruncation, MiddleTruncation }
    public enum NamedSize { Default, Micro, Small, Medium, Large, Body, Header, Title, Subtitle, Caption }
    public enum TargetIdiom { Unsupported, Phone, Tablet, Desktop, TV, Watch }
    public enum Aspect { AspectFit, AspectFill, Fill }
    public enum ScrollOrientation { Vertical, Horizontal, Both, Neither }
    public enum ScrollBarVisibility { Default, Always, Never }
    public enum ScrollToPosition { MakeVisible, Start, Center, End }
    public enum SeparatorVisibility { Default, None }
    public enum ListViewCachingStrategy { RetainElement = 0, RecycleElement = 1, RecycleElementAndDataTemplate = 3 }
    public enum ToolbarItemOrder { Default, Primary, Secondary }
    public enum ItemsLayoutOrientation { Vertical, Horizontal }
    public enum SelectionMode { None, Single, Multiple }
    public enum ReturnType { Default, Done, Go, Next, Search, Send }

    [TypeConverter(typeof(KeyboardTypeConverter))]
    public class Keyboard
    {
        readonly string _name;
        Keyboard(string name) { _name = name; }
        public static Keyboard Default { get; } = new Keyboard("Default");
        public static Keyboard Chat { get; } = new Keyboard("Chat");
        public static Keyboard Email { get; } = new Keyboard("Email");
        public static Keyboard Numeric { get; } = new Keyboard("Numeric");
        public static Keyboard Plain { get; } = new Keyboard("Plain");
        public static Keyboard Telephone { get; } = new Keyboard("Telephone");
        public static Keyboard Text { get; } = new Keyboard("Text");
        public static Keyboard Url { get; } = new Keyboard("Url");
        public override string ToString() => _name;
    }

    public sealed class KeyboardTypeConverter : TypeConverter
    {
        public override object ConvertFromInvariantString(string value)
            => typeof(Keyboard).GetProperty(value.Trim().Replace("Keyboard.", ""), BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase)?.GetValue(null)
               ?? throw new FormatException($"Cannot convert \"{value}\" into Keyboard");
    }

    /// <summary>Xamarin.Forms' own string converter base (also accepted: System.ComponentModel.TypeConverter).</summary>
    public abstract class TypeConverter
    {
        public virtual bool CanConvertFrom(Type sourceType) => sourceType == typeof(string);
        public virtual object ConvertFromInvariantString(string value) => throw new NotSupportedException();
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class TypeConverterAttribute : Attribute
    {
        public TypeConverterAttribute(Type type) { ConverterTypeName = type.AssemblyQualifiedName; ConverterType = type; }
        public TypeConverterAttribute(string typeName) { ConverterTypeName = typeName; ConverterType = Type.GetType(typeName); }
        public string ConverterTypeName { get; }
        internal Type ConverterType { get; }
    }

    public class Easing
    {
        readonly Func<double, double> _f;
        public Easing(Func<double, double> easingFunc) { _f = easingFunc; }
        public double Ease(double v) => _f(v);
        public static readonly Easing Linear = new Easing(x => x);
        public static readonly Easing SinOut = new Easing(x => Math.Sin(x * Math.PI * 0.5));
        public static readonly Easing SinIn = new Easing(x => 1.0 - Math.Cos(x * Math.PI * 0.5));
        public static readonly Easing SinInOut = new Easing(x => -Math.Cos(Math.PI * x) / 2.0 + 0.5);
        public static readonly Easing CubicIn = new Easing(x => x * x * x);
        public static readonly Easing CubicOut = new Easing(x => Math.Pow(x - 1.0, 3.0) + 1.0);
        public static readonly Easing CubicInOut = new Easing(x => x < 0.5 ? Math.Pow(x * 2.0, 3.0) / 2.0 : (Math.Pow((x - 1) * 2.0, 3.0) + 2.0) / 2.0);
        public static readonly Easing BounceOut = new Easing(x => x < 1 / 2.75 ? 7.5625 * x * x : x < 2 / 2.75 ? 7.5625 * (x -= 1.5 / 2.75) * x + .75 : x < 2.5 / 2.75 ? 7.5625 * (x -= 2.25 / 2.75) * x + .9375 : 7.5625 * (x -= 2.625 / 2.75) * x + .984375);
        public static readonly Easing BounceIn = new Easing(x => 1.0 - BounceOut.Ease(1.0 - x));
        public static readonly Easing SpringIn = new Easing(x => x * x * ((1.70158 + 1) * x - 1.70158));
        public static readonly Easing SpringOut = new Easing(x => (x - 1) * (x - 1) * ((1.70158 + 1) * (x - 1) + 1.70158) + 1);
        public static implicit operator Easing(Func<double, double> func) => new Easing(func);
        internal static Easing Parse(string s)
            => typeof(Easing).GetField(s.Trim().Replace("Easing.", ""), BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase)?.GetValue(null) as Easing
               ?? throw new FormatException($"Cannot convert \"{s}\" into Easing");
    }

    [TypeConverter(typeof(ImageSourceConverter))]
    public abstract class ImageSource : Element
    {
        public static ImageSource FromFile(string file) => new FileImageSource { File = file };
        public static ImageSource FromUri(Uri uri) => new UriImageSource { Uri = uri };
        /// <summary>
        /// With no assembly given, Xamarin.Forms reads the resource from the calling assembly; this
        /// stub instead yields a task whose stream is null.
        /// </summary>
        public static ImageSource FromResource(string resource, Assembly sourceAssembly = null) => new StreamImageSource { Stream = _ => Task.FromResult<Stream>(sourceAssembly?.GetManifestResourceStream(resource)) };
        public static ImageSource FromStream(Func<Stream> stream) => new StreamImageSource { Stream = _ => Task.FromResult(stream()) };
        /// <summary>
        /// Xamarin.Forms turns any absolute URI whose scheme is not file into a UriImageSource;
        /// here only schemes starting with http do, so an ftp URI becomes a FileImageSource.
        /// </summary>
        public static implicit operator ImageSource(string source)
            => source == null ? null : Uri.TryCreate(source, UriKind.Absolute, out var u) && u.Scheme.StartsWith("http") ? FromUri(u) : FromFile(source);
        public static implicit operator ImageSource(Uri uri) => uri == null ? null : FromUri(uri);
        public virtual bool IsEmpty => false;
    }

    public sealed class ImageSourceConverter : TypeConverter
    {
        public override object ConvertFromInvariantString(string value) => (ImageSource)value;
    }

    [TypeConverter(typeof(FileImageSourceConverter))]
    public sealed class FileImageSource : ImageSource
    {
        public static readonly BindableProperty FileProperty = BindableProperty.Create(nameof(File), typeof(string), typeof(FileImageSource));
        public string File { get => (string)GetValue(FileProperty); set => SetValue(FileProperty, value); }
        public override bool IsEmpty => string.IsNullOrEmpty(File);
        public static implicit operator FileImageSource(string file) => file == null ? null : new FileImageSource { File = file };
        public static implicit operator string(FileImageSource file) => file?.File;
        public override string ToString() => File;
    }

    public sealed class FileImageSourceConverter : TypeConverter
    {
        public override object ConvertFromInvariantString(string value) => (FileImageSource)value;
    }

    public sealed class UriImageSource : ImageSource
    {
        public static readonly BindableProperty UriProperty = BindableProperty.Create(nameof(Uri), typeof(Uri), typeof(UriImageSource));
        public Uri Uri { get => (Uri)GetValue(UriProperty); set => SetValue(UriProperty, value); }
        public override bool IsEmpty => Uri == null;
        public override string ToString() => Uri?.ToString();
    }

    public class StreamImageSource : ImageSource
    {
        public virtual Func<CancellationToken, Task<Stream>> Stream { get; set; }
    }

    /// <summary>The conversions the binding engine, setters and the XAML loader share.</summary>
    public static class TypeConversion
    {
        internal static double[] Numbers(string s)
            => s.Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(x => x.Trim().Equals("AutoSize", StringComparison.OrdinalIgnoreCase) ? -1 : double.Parse(x.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture)).ToArray();

        /// <summary>
        /// Xamarin.Forms asks the platform for named font sizes; these values are fixed for every
        /// device, so a XAML double such as Large becomes 22.
        /// </summary>
        static readonly Dictionary<NamedSize, double> NamedSizes = new Dictionary<NamedSize, double>
        {
            [NamedSize.Default] = 14, [NamedSize.Micro] = 10, [NamedSize.Small] = 14, [NamedSize.Medium] = 17, [NamedSize.Large] = 22,
            [NamedSize.Body] = 16, [NamedSize.Header] = 96, [NamedSize.Title] = 24, [NamedSize.Subtitle] = 16, [NamedSize.Caption] = 12,
        };

        public static double GetNamedSize(NamedSize size) => NamedSizes[size];

        /// <summary>Converts a value (often a XAML string) to <paramref name="type"/>; throws FormatException / InvalidCastException when it can't.</summary>
        public static object ConvertTo(object value, Type type)
        {
            if (type == null || type == typeof(object)) return value;
            if (value == null)
                return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
            if (type.IsInstanceOfType(value)) return value;
            var under = Nullable.GetUnderlyingType(type);
            if (under != null) return ConvertTo(value, under);
            if (value is string s) return FromString(s, type);
            if (type == typeof(string)) return value.ToString();
            var op = FindImplicit(value.GetType(), type);
            if (op != null) return op.Invoke(null, new[] { value });
            if (type.IsEnum) return Enum.ToObject(type, value);
            if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(type)) return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
            throw new InvalidCastException($"Cannot convert {value.GetType().Name} to {type.Name}");
        }

        static MethodInfo FindImplicit(Type from, Type to)
        {
            foreach (var t in new[] { to, from })
                for (var c = t; c != null; c = c.BaseType)
                    foreach (var m in c.GetMethods(BindingFlags.Public | BindingFlags.Static))
                        if (m.Name == "op_Implicit" && to.IsAssignableFrom(m.ReturnType) && m.GetParameters()[0].ParameterType.IsAssignableFrom(from)) return m;
            return null;
        }

        public static object FromString(string s, Type type)
        {
            if (type == typeof(string) || type == typeof(object)) return s;
            var under = Nullable.GetUnderlyingType(type);
            if (under != null) return string.IsNullOrEmpty(s) ? null : FromString(s, under);
            var inv = CultureInfo.InvariantCulture;
            var conv = type.GetCustomAttribute<TypeConverterAttribute>()?.ConverterType;
            if (conv != null && Activator.CreateInstance(conv) is TypeConverter xc) return xc.ConvertFromInvariantString(s);
            var sysConv = type.GetCustomAttribute<System.ComponentModel.TypeConverterAttribute>();
            if (sysConv != null && Type.GetType(sysConv.ConverterTypeName) is Type sct && Activator.CreateInstance(sct) is System.ComponentModel.TypeConverter sc && sc.CanConvertFrom(typeof(string)))
                return sc.ConvertFromInvariantString(s);
            if (type.IsEnum)
                return Enum.Parse(type, s.Replace("|", ",").Replace(type.Name + ".", ""), true);
            if (type == typeof(double))
            {
                if (double.TryParse(s, NumberStyles.Float, inv, out var d)) return d;
                if (Enum.TryParse<NamedSize>(s.Trim(), true, out var ns)) return NamedSizes[ns];
                throw new FormatException($"Cannot convert \"{s}\" into Double");
            }
            if (type == typeof(float)) return float.Parse(s, NumberStyles.Float, inv);
            if (type == typeof(int)) return int.Parse(s, NumberStyles.Integer, inv);
            if (type == typeof(long)) return long.Parse(s, NumberStyles.Integer, inv);
            if (type == typeof(bool)) return bool.Parse(s.Trim());
            if (type == typeof(decimal)) return decimal.Parse(s, inv);
            if (type == typeof(char)) return s[0];
            if (type == typeof(Color)) return Color.Parse(s);
            if (type == typeof(Thickness)) return Thickness.Parse(s);
            if (type == typeof(LayoutOptions)) return LayoutOptions.Parse(s);
            if (type == typeof(GridLength)) return GridLength.Parse(s);
            if (type == typeof(Rectangle)) return Rectangle.Parse(s);
            if (type == typeof(Point)) { var p = Numbers(s); return new Point(p[0], p[1]); }
            if (type == typeof(Size)) { var p = Numbers(s); return new Size(p[0], p[1]); }
            if (type == typeof(TimeSpan)) return TimeSpan.Parse(s, inv);
            if (type == typeof(DateTime)) return DateTime.Parse(s, inv);
            if (type == typeof(Uri)) return new Uri(s, UriKind.RelativeOrAbsolute);
            if (type == typeof(Easing)) return Easing.Parse(s);
            if (typeof(ImageSource).IsAssignableFrom(type)) return ConvertTo((ImageSource)s, type);
            if (type == typeof(Type)) return Type.GetType(s, true);
            var op = FindImplicit(typeof(string), type);
            if (op != null) return op.Invoke(null, new object[] { s });
            if (typeof(IConvertible).IsAssignableFrom(type)) return Convert.ChangeType(s, type, inv);
            throw new InvalidCastException($"Cannot convert \"{s}\" into {type.Name}");
        }
    }
}
