// Stand-in for Prism.Core's Prism.Mvvm: BindableBase and ViewModelLocationProvider (view -> view model by the naming
// convention, explicit registrations, and a replaceable view model factory).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Prism.Mvvm
{
    public abstract class BindableBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(storage, value)) return false;
            storage = value;
            RaisePropertyChanged(propertyName);
            return true;
        }

        protected virtual bool SetProperty<T>(ref T storage, T value, Action onChanged, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(storage, value)) return false;
            storage = value;
            onChanged?.Invoke();
            RaisePropertyChanged(propertyName);
            return true;
        }

        protected void RaisePropertyChanged([CallerMemberName] string propertyName = null) =>
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));

        protected virtual void OnPropertyChanged(PropertyChangedEventArgs args) => PropertyChanged?.Invoke(this, args);
    }

    public static class ViewModelLocationProvider
    {
        static Func<object, Type, object> defaultViewModelFactory = (view, type) => Activator.CreateInstance(type);
        static readonly Dictionary<string, Type> typeFactories = new Dictionary<string, Type>();

        public static void SetDefaultViewModelFactory(Func<object, Type, object> viewModelFactory) =>
            defaultViewModelFactory = viewModelFactory;

        /// <summary>Registers the view model for a view, ahead of the naming convention.</summary>
        public static void Register(string viewTypeName, Type viewModelType)
        {
            lock (typeFactories) typeFactories[viewTypeName] = viewModelType;
        }

        /// <summary>Creates the view model of the view and hands it to <paramref name="setDataContextCallback"/>.</summary>
        public static void AutoWireViewModelChanged(object view, Action<object, object> setDataContextCallback)
        {
            var viewModelType = GetViewModelType(view.GetType());
            if (viewModelType == null) return;
            setDataContextCallback(view, defaultViewModelFactory(view, viewModelType));
        }

        /// <summary>X.Views.FooPage -> X.ViewModels.FooPageViewModel, then the same namespace, then "ViewModel" beside "View" endings.</summary>
        public static Type GetViewModelType(Type viewType)
        {
            lock (typeFactories)
                if (typeFactories.TryGetValue(viewType.ToString(), out var registered))
                    return registered;

            var name = viewType.FullName;
            var suffix = name.EndsWith("View") ? "Model" : "ViewModel";
            var assembly = viewType.Assembly;
            var candidates = new List<string>();
            if (name.Contains(".Views."))
                candidates.Add(name.Replace(".Views.", ".ViewModels.") + suffix);
            // Prism's default convention forms only one name, with .Views. replaced by
            // .ViewModels. where present, so this extra same-namespace candidate and the assembly
            // search below go beyond it; when that search finds two matching types it gives null.
            candidates.Add(name + suffix);
            foreach (var candidate in candidates)
            {
                var type = assembly.GetType(candidate);
                if (type != null) return type;
            }

            // Same short name in any namespace of the view's assembly (the code base keeps view models in many folders).
            var shortName = viewType.Name + suffix;
            Type match = null;
            foreach (var type in SafeTypes(assembly))
            {
                if (type.Name != shortName || type.IsAbstract) continue;
                if (match != null) return null;
                match = type;
            }
            return match;
        }

        static IEnumerable<Type> SafeTypes(Assembly assembly)
        {
            try { return assembly.GetTypes(); }
            catch (ReflectionTypeLoadException e) { return Array.FindAll(e.Types, t => t != null); }
        }
    }
}
