// Stands in for Xamarin.Forms.Xaml: markup extension contracts, the built-in extensions ({x:Static}, {StaticResource}, {Binding}, ...),
// OnPlatform / OnIdiom, and the [XamlCompilation] / [XamlFilePath] attributes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Xamarin.Forms.Xaml;

namespace Xamarin.Forms.Xaml
{
    /// <summary>
    /// Declares the XAML markup-extension contracts and built-in extensions, each of which turns
    /// its settings into a value in ProvideValue. Several of them ask the service provider for a
    /// type resolver, resource lookup or name reference, and throw XamlParseException when that
    /// yields nothing. StaticResource and DynamicResource fall back to the application's resources.
    /// The platform and idiom helpers pick a value from Device.RuntimePlatform or Device.Idiom.
    /// </summary>
    public interface IMarkupExtension { object ProvideValue(IServiceProvider serviceProvider); }
    public interface IMarkupExtension<out T> : IMarkupExtension { new T ProvideValue(IServiceProvider serviceProvider); }
    public interface IValueProvider { object ProvideValue(IServiceProvider serviceProvider); }

    public interface IProvideValueTarget
    {
        object TargetObject { get; }
        object TargetProperty { get; }
    }

    public interface IRootObjectProvider { object RootObject { get; } }
    public interface IXamlTypeResolver { Type Resolve(string qualifiedTypeName, IServiceProvider serviceProvider = null); bool TryResolve(string qualifiedTypeName, out Type type); }
    public interface IReferenceProvider { object FindByName(string name); }

    [Flags]
    public enum XamlCompilationOptions { Skip = 1 << 0, Compile = 1 << 1 }

    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Module | AttributeTargets.Class, Inherited = false)]
    public sealed class XamlCompilationAttribute : Attribute
    {
        public XamlCompilationAttribute(XamlCompilationOptions xamlCompilationOptions) { XamlCompilationOptions = xamlCompilationOptions; }
        public XamlCompilationOptions XamlCompilationOptions { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class XamlFilePathAttribute : Attribute
    {
        /// <summary>
        /// This parameter carries no CallerFilePath attribute here, so FilePath stays empty unless
        /// it is passed; in Xamarin.Forms the compiler fills in the caller's source file path.
        /// </summary>
        public XamlFilePathAttribute(string filePath = "") { FilePath = filePath; }
        public string FilePath { get; }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class XamlResourceIdAttribute : Attribute
    {
        public XamlResourceIdAttribute(string resourceId, string path, Type type) { ResourceId = resourceId; Path = path; Type = type; }
        public string ResourceId { get; set; }
        public string Path { get; set; }
        public Type Type { get; set; }
    }

    public class XamlParseException : Exception
    {
        public XamlParseException(string message, Exception inner = null) : base(message, inner) { }
    }

    [ContentProperty("Member")]
    public sealed class StaticExtension : IMarkupExtension
    {
        public string Member { get; set; }
        internal Type ResolvedType;
        public object ProvideValue(IServiceProvider serviceProvider)
        {
            var type = ResolvedType;
            var name = Member;
            if (type == null)
            {
                int dot = Member.LastIndexOf('.');
                var resolver = serviceProvider?.GetService(typeof(IXamlTypeResolver)) as IXamlTypeResolver;
                type = resolver?.Resolve(Member.Substring(0, dot), serviceProvider) ?? throw new XamlParseException($"x:Static: cannot resolve {Member}");
                name = Member.Substring(dot + 1);
            }
            else name = Member.Substring(Member.LastIndexOf('.') + 1);
            const BindingFlags F = BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy;
            var f = type.GetField(name, F);
            if (f != null) return f.GetValue(null);
            var p = type.GetProperty(name, F);
            if (p != null) return p.GetValue(null);
            throw new XamlParseException($"x:Static: no static member {name} on {type.FullName}");
        }
    }

    [ContentProperty("Key")]
    public sealed class StaticResourceExtension : IMarkupExtension
    {
        public string Key { get; set; }
        public object ProvideValue(IServiceProvider serviceProvider)
        {
            if (serviceProvider?.GetService(typeof(IResourceLookup)) is IResourceLookup lookup && lookup.TryLookup(Key, out var found)) return found;
            if (Application.Current?.ResourcesIfAny is ResourceDictionary rd && rd.TryGetValue(Key, out var v)) return v;
            throw new XamlParseException($"StaticResource not found for key {Key}");
        }
    }

    /// <summary>DynamicResource resolves once at load (no later updates).</summary>
    [ContentProperty("Key")]
    public sealed class DynamicResourceExtension : IMarkupExtension
    {
        public string Key { get; set; }
        public object ProvideValue(IServiceProvider serviceProvider) => new StaticResourceExtension { Key = Key }.ProvideValue(serviceProvider);
    }

    internal interface IResourceLookup { bool TryLookup(string key, out object value); }

    [ContentProperty("Name")]
    public sealed class ReferenceExtension : IMarkupExtension
    {
        public string Name { get; set; }
        public object ProvideValue(IServiceProvider serviceProvider)
            => (serviceProvider?.GetService(typeof(IReferenceProvider)) as IReferenceProvider)?.FindByName(Name)
               ?? throw new XamlParseException($"Can not find the object referenced by `{Name}`");
    }

    [ContentProperty("TypeName")]
    public sealed class TypeExtension : IMarkupExtension<Type>
    {
        public string TypeName { get; set; }
        public Type ProvideValue(IServiceProvider serviceProvider)
            => (serviceProvider?.GetService(typeof(IXamlTypeResolver)) as IXamlTypeResolver)?.Resolve(TypeName, serviceProvider) ?? throw new XamlParseException($"x:Type: cannot resolve {TypeName}");
        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) => ProvideValue(serviceProvider);
    }

    public sealed class NullExtension : IMarkupExtension
    {
        public object ProvideValue(IServiceProvider serviceProvider) => null;
    }

    [ContentProperty("Path")]
    public sealed class BindingExtension : IMarkupExtension<BindingBase>
    {
        public string Path { get; set; } = Binding.SelfPath;
        public BindingMode Mode { get; set; }
        public IValueConverter Converter { get; set; }
        public object ConverterParameter { get; set; }
        public string StringFormat { get; set; }
        public object Source { get; set; }
        public object FallbackValue { get; set; }
        public object TargetNullValue { get; set; }
        public BindingBase ProvideValue(IServiceProvider serviceProvider)
            => new Binding(Path, Mode, Converter, ConverterParameter, StringFormat, Source) { FallbackValue = FallbackValue, TargetNullValue = TargetNullValue };
        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) => ProvideValue(serviceProvider);
    }

    [ContentProperty("Path")]
    public sealed class TemplateBindingExtension : IMarkupExtension<BindingBase>
    {
        public string Path { get; set; } = Binding.SelfPath;
        public BindingMode Mode { get; set; }
        public IValueConverter Converter { get; set; }
        public object ConverterParameter { get; set; }
        public string StringFormat { get; set; }
        public BindingBase ProvideValue(IServiceProvider serviceProvider) => new TemplateBinding(Path, Mode, Converter, ConverterParameter, StringFormat);
        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) => ProvideValue(serviceProvider);
    }

    /// <summary>{OnPlatform iOS=…, Android=…, Default=…}: the Android value (converted to the target's type by the loader).</summary>
    public sealed class OnPlatformExtension : IMarkupExtension
    {
        public object Default { get; set; }
        public object Android { get; set; }
        public object iOS { get; set; }
        public object UWP { get; set; }
        public IValueConverter Converter { get; set; }
        public object ConverterParameter { get; set; }
        public object ProvideValue(IServiceProvider serviceProvider)
        {
            // The UWP value is never chosen here, and UWP falls through to Default; Xamarin.Forms
            // returns the UWP value when running on UWP.
            var v = Device.RuntimePlatform == Device.Android ? Android ?? Default : Device.RuntimePlatform == Device.iOS ? iOS ?? Default : Default;
            return Converter != null ? Converter.Convert(v, typeof(object), ConverterParameter, System.Globalization.CultureInfo.CurrentUICulture) : v;
        }
    }

    public sealed class OnIdiomExtension : IMarkupExtension
    {
        public object Default { get; set; }
        public object Phone { get; set; }
        public object Tablet { get; set; }
        public object Desktop { get; set; }
        public object ProvideValue(IServiceProvider serviceProvider)
            => Device.Idiom == TargetIdiom.Phone ? Phone ?? Default : Device.Idiom == TargetIdiom.Tablet ? Tablet ?? Default : Desktop ?? Default;
    }
}

namespace Xamarin.Forms
{
    [ContentProperty("Value")]
    public sealed class On
    {
        [TypeConverter(typeof(ListStringTypeConverter))]
        public IList<string> Platform { get; set; }
        public object Value { get; set; }
    }

    /// <summary>Picks the value for Device.RuntimePlatform (Android here), else Default.</summary>
    [ContentProperty("Platforms")]
    public class OnPlatform<T> : IOnPlatform
    {
        public OnPlatform() { Platforms = new List<On>(); }
        public IList<On> Platforms { get; private set; }
        bool _hasDefault; T _default;
        public T Default { get => _default; set { _hasDefault = true; _default = value; } }
        T _android, _ios;
        bool _androidSet, _iosSet;
        [Obsolete] public T Android { get => _android; set { _android = value; _androidSet = true; } }
        [Obsolete] public T iOS { get => _ios; set { _ios = value; _iosSet = true; } }
        [Obsolete] public T WinPhone { get; set; }

        public T Value
        {
            get
            {
                foreach (var on in Platforms)
                    if (on.Platform != null && on.Platform.Contains(Device.RuntimePlatform)) return (T)TypeConversion.ConvertTo(on.Value, typeof(T));
                if (Device.RuntimePlatform == Device.Android && _androidSet) return _android;
                if (Device.RuntimePlatform == Device.iOS && _iosSet) return _ios;
                return _hasDefault ? _default : default;
            }
        }
        object IOnPlatform.BoxedValue => Value;
        public static implicit operator T(OnPlatform<T> onPlatform) => onPlatform == null ? default : onPlatform.Value;
    }

    public sealed class ListStringTypeConverter : TypeConverter
    {
        public override object ConvertFromInvariantString(string value) => value?.Split(',').Select(v => v.Trim()).ToList();
    }

    internal interface IOnPlatform { object BoxedValue { get; } }

    public sealed class OnIdiom<T>
    {
        public T Phone { get; set; }
        public T Tablet { get; set; }
        public T Desktop { get; set; }
        public T Default { get; set; }
        /// <summary>
        /// Only Tablet and Phone are ever returned here: every other idiom gets Phone, and Desktop
        /// and Default are ignored. Xamarin.Forms returns the value for the current idiom and falls
        /// back to Default when that value is unset.
        /// </summary>
        public static implicit operator T(OnIdiom<T> onIdiom) => Device.Idiom == TargetIdiom.Tablet ? onIdiom.Tablet : onIdiom.Phone;
    }
}
