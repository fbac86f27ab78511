// Stands in for Xamarin.Forms: Application, pages, INavigation with the navigation and modal stacks, toolbar/menu items.
// Hooks for a host: Application.SendStart/SendSleep/SendResume; Application.ModalStack; Application.VisiblePage (top modal or MainPage);
// NavigationPage.Pages / CurrentPage; FlyoutPage.Flyout/Detail; MultiPage.Children/CurrentPage; Page.SendBackButtonPressed;
// Page.SendAppearing/SendDisappearing (sent by the stacks themselves); alerts go out through MessagingCenter (Page.AlertSignalName).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    public interface INavigation
    {
        IReadOnlyList<Page> ModalStack { get; }
        IReadOnlyList<Page> NavigationStack { get; }
        void InsertPageBefore(Page page, Page before);
        Task<Page> PopAsync();
        Task<Page> PopAsync(bool animated);
        Task<Page> PopModalAsync();
        Task<Page> PopModalAsync(bool animated);
        Task PopToRootAsync();
        Task PopToRootAsync(bool animated);
        Task PushAsync(Page page);
        Task PushAsync(Page page, bool animated);
        Task PushModalAsync(Page page);
        Task PushModalAsync(Page page, bool animated);
        void RemovePage(Page page);
    }

    /// <summary>Element.Navigation: pushes go to the nearest NavigationPage up the tree, modals to the Application.</summary>
    internal sealed class PageNavigation : INavigation
    {
        readonly Element _owner;
        public PageNavigation(Element owner) { _owner = owner; }

        NavigationPage NavPage
        {
            get
            {
                for (var e = _owner; e != null; e = e.Parent) if (e is NavigationPage np) return np;
                return null;
            }
        }
        NavigationPage RequireNavPage => NavPage ?? throw new InvalidOperationException("PushAsync is not supported globally on Android, please use a NavigationPage.");
        Application App => _owner.FindApplication() ?? Application.Current ?? throw new InvalidOperationException("No Application");

        public IReadOnlyList<Page> ModalStack => (IReadOnlyList<Page>)_owner.FindApplication()?.ModalStack ?? Application.Current?.ModalStack ?? new List<Page>();
        public IReadOnlyList<Page> NavigationStack => (IReadOnlyList<Page>)NavPage?.Pages ?? new List<Page>();
        public void InsertPageBefore(Page page, Page before) => RequireNavPage.InsertPageBefore(page, before);
        public Task<Page> PopAsync() => RequireNavPage.PopAsync();
        public Task<Page> PopAsync(bool animated) => RequireNavPage.PopAsync(animated);
        public Task<Page> PopModalAsync() => App.PopModal();
        /// <summary>
        /// The animated flag is ignored. As with every push and pop in this stub, the returned task
        /// is already complete once the stacks have changed. In Forms the task completes only after
        /// the platform transition finishes.
        /// </summary>
        public Task<Page> PopModalAsync(bool animated) => App.PopModal();
        public Task PopToRootAsync() => RequireNavPage.PopToRootAsync();
        public Task PopToRootAsync(bool animated) => RequireNavPage.PopToRootAsync(animated);
        public Task PushAsync(Page page) => RequireNavPage.PushAsync(page);
        public Task PushAsync(Page page, bool animated) => RequireNavPage.PushAsync(page, animated);
        public Task PushModalAsync(Page page) => App.PushModal(page);
        public Task PushModalAsync(Page page, bool animated) => App.PushModal(page);
        public void RemovePage(Page page) => RequireNavPage.RemovePage(page);
    }

    public class AlertArguments
    {
        public AlertArguments(string title, string message, string accept, string cancel) { Title = title; Message = message; Accept = accept; Cancel = cancel; }
        public string Title { get; }
        public string Message { get; }
        public string Accept { get; }
        public string Cancel { get; }
        public TaskCompletionSource<bool> Result { get; } = new TaskCompletionSource<bool>();
        public void SetResult(bool result) => Result.TrySetResult(result);
    }

    public class ActionSheetArguments
    {
        public ActionSheetArguments(string title, string cancel, string destruction, IEnumerable<string> buttons)
        { Title = title; Cancel = cancel; Destruction = destruction; Buttons = buttons?.Where(b => b != null).ToList() ?? new List<string>(); }
        public string Title { get; }
        public string Cancel { get; }
        public string Destruction { get; }
        public IEnumerable<string> Buttons { get; }
        public TaskCompletionSource<string> Result { get; } = new TaskCompletionSource<string>();
        public void SetResult(string result) => Result.TrySetResult(result);
    }

    public class Page : VisualElement, IPageController
    {
        public const string AlertSignalName = "Xamarin.SendAlert";
        public const string ActionSheetSignalName = "Xamarin.ShowActionSheet";
        public const string BusySetSignalName = "Xamarin.BusySet";

        public static readonly BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(string), typeof(Page));
        public static readonly BindableProperty IconImageSourceProperty = BindableProperty.Create(nameof(IconImageSource), typeof(ImageSource), typeof(Page));
        public static readonly BindableProperty PaddingProperty = BindableProperty.Create(nameof(Padding), typeof(Thickness), typeof(Page), default(Thickness));
        /// <summary>
        /// Changing IsBusy has no side effect here, and BusySetSignalName is never sent. Forms
        /// sends that message through MessagingCenter when IsBusy changes on a shown page.
        /// </summary>
        public static readonly BindableProperty IsBusyProperty = BindableProperty.Create(nameof(IsBusy), typeof(bool), typeof(Page), false);
        public static readonly BindableProperty BackgroundImageSourceProperty = BindableProperty.Create(nameof(BackgroundImageSource), typeof(ImageSource), typeof(Page));

        IList<ToolbarItem> _toolbarItems;
        bool _hasAppeared;

        public string Title { get => (string)GetValue(TitleProperty); set => SetValue(TitleProperty, value); }
        public ImageSource IconImageSource { get => (ImageSource)GetValue(IconImageSourceProperty); set => SetValue(IconImageSourceProperty, value); }
        [Obsolete("Use IconImageSource")]
        public FileImageSource Icon { get => IconImageSource as FileImageSource; set => IconImageSource = value; }
        public ImageSource BackgroundImageSource { get => (ImageSource)GetValue(BackgroundImageSourceProperty); set => SetValue(BackgroundImageSourceProperty, value); }
        public Thickness Padding { get => (Thickness)GetValue(PaddingProperty); set => SetValue(PaddingProperty, value); }
        public bool IsBusy { get => (bool)GetValue(IsBusyProperty); set => SetValue(IsBusyProperty, value); }
        public IList<ToolbarItem> ToolbarItems => _toolbarItems ??= new HookedList<ToolbarItem>(
            t => { t.Parent = this; }, t => { if (t.Parent == this) t.Parent = null; });

        /// <summary>True between SendAppearing and SendDisappearing.</summary>
        public bool HasAppeared => _hasAppeared;

        public event EventHandler Appearing;
        public event EventHandler Disappearing;

        protected override void OnBindingContextChanged()
        {
            if (_toolbarItems != null) foreach (var t in _toolbarItems) SetInheritedBindingContext(t, BindingContext);
            base.OnBindingContextChanged();
        }

        protected virtual void OnAppearing() { }
        protected virtual void OnDisappearing() { }
        protected virtual bool OnBackButtonPressed() => false;

        /// <summary>Children that appear/disappear with this page (the shown page of a container).</summary>
        internal virtual IEnumerable<Page> ShownChildren => Enumerable.Empty<Page>();

        public void SendAppearing()
        {
            if (_hasAppeared) return;
            _hasAppeared = true;
            OnAppearing();
            Appearing?.Invoke(this, EventArgs.Empty);
            foreach (var c in ShownChildren.ToList()) c?.SendAppearing();
        }

        public void SendDisappearing()
        {
            if (!_hasAppeared) return;
            foreach (var c in ShownChildren.ToList()) c?.SendDisappearing();
            _hasAppeared = false;
            OnDisappearing();
            Disappearing?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Platform hook: the hardware back button. True when the page handled it.</summary>
        public bool SendBackButtonPressed() => OnBackButtonPressed();

        public Task DisplayAlert(string title, string message, string cancel) => DisplayAlert(title, message, null, cancel);

        /// <summary>Sent through MessagingCenter (AlertSignalName); with no subscriber it answers "cancel" (false).</summary>
        public Task<bool> DisplayAlert(string title, string message, string accept, string cancel)
        {
            var args = new AlertArguments(title, message, accept, cancel);
            // With no subscriber, the task resolves to false at once. DisplayActionSheet below
            // likewise resolves to its cancel text. In Forms, MessagingCenter.Send returns
            // nothing, and without a platform subscriber the returned task never completes.
            if (!MessagingCenter.Send(this, AlertSignalName, args)) args.SetResult(false);
            return args.Result.Task;
        }

        public Task<string> DisplayActionSheet(string title, string cancel, string destruction, params string[] buttons)
        {
            var args = new ActionSheetArguments(title, cancel, destruction, buttons);
            if (!MessagingCenter.Send(this, ActionSheetSignalName, args)) args.SetResult(cancel);
            return args.Result.Task;
        }

        /// <summary>Platform hook for a size change (no layout engine: only when a host calls VisualElement.Layout). As Forms'
        /// Page.LayoutChildren, the page's child pages (navigation stack, tabs, flyout and detail) get its size; views are not laid out.</summary>
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            foreach (var child in LogicalChildren.OfType<Page>().ToList()) child.Layout(new Rectangle(0, 0, width, height));
        }
    }

    public interface IPageController { }

    public class TemplatedPage : Page, IControlTemplated
    {
        public static readonly BindableProperty ControlTemplateProperty = BindableProperty.Create(nameof(ControlTemplate), typeof(ControlTemplate), typeof(TemplatedPage), null,
            propertyChanged: (b, o, n) => TemplateUtilities.OnControlTemplateChanged((IControlTemplated)b));
        public ControlTemplate ControlTemplate { get => (ControlTemplate)GetValue(ControlTemplateProperty); set => SetValue(ControlTemplateProperty, value); }
        Element IControlTemplated.TemplateRoot { get; set; }
        View IControlTemplated.TemplatedContent => TemplatedContent;
        internal virtual View TemplatedContent => null;
    }

    [ContentProperty("Content")]
    public class ContentPage : TemplatedPage
    {
        public static readonly BindableProperty ContentProperty = BindableProperty.Create(nameof(Content), typeof(View), typeof(ContentPage), null,
            propertyChanged: (b, o, n) => ((ContentPage)b).OnContentChanged((View)o, (View)n));
        public View Content { get => (View)GetValue(ContentProperty); set => SetValue(ContentProperty, value); }
        void OnContentChanged(View o, View n) => TemplateUtilities.OnContentChanged(this, o, n);
        internal override View TemplatedContent => Content;
    }

    public class NavigationEventArgs : EventArgs
    {
        public NavigationEventArgs(Page page) { Page = page; }
        public Page Page { get; }
    }

    public class NavigationPage : Page, IPageContainer<Page>
    {
        public static readonly BindableProperty HasNavigationBarProperty = BindableProperty.CreateAttached("HasNavigationBar", typeof(bool), typeof(NavigationPage), true);
        public static readonly BindableProperty HasBackButtonProperty = BindableProperty.CreateAttached("HasBackButton", typeof(bool), typeof(NavigationPage), true);
        public static readonly BindableProperty BackButtonTitleProperty = BindableProperty.CreateAttached("BackButtonTitle", typeof(string), typeof(NavigationPage), null);
        public static readonly BindableProperty TitleViewProperty = BindableProperty.CreateAttached("TitleView", typeof(View), typeof(NavigationPage), null,
            propertyChanged: (b, o, n) => { if (n is View v && b is Element e) { v.Parent = e; SetInheritedBindingContext(v, e.BindingContext); } });
        public static readonly BindableProperty BarBackgroundColorProperty = BindableProperty.Create(nameof(BarBackgroundColor), typeof(Color), typeof(NavigationPage), Color.Default);
        public static readonly BindableProperty BarTextColorProperty = BindableProperty.Create(nameof(BarTextColor), typeof(Color), typeof(NavigationPage), Color.Default);

        readonly List<Page> _stack = new List<Page>();

        public NavigationPage() { }
        public NavigationPage(Page root) { PushPage(root); }

        public static bool GetHasNavigationBar(BindableObject page) => (bool)page.GetValue(HasNavigationBarProperty);
        public static void SetHasNavigationBar(BindableObject page, bool value) => page.SetValue(HasNavigationBarProperty, value);
        public static bool GetHasBackButton(BindableObject page) => (bool)page.GetValue(HasBackButtonProperty);
        public static void SetHasBackButton(BindableObject page, bool value) => page.SetValue(HasBackButtonProperty, value);
        public static string GetBackButtonTitle(BindableObject page) => (string)page.GetValue(BackButtonTitleProperty);
        public static void SetBackButtonTitle(BindableObject page, string value) => page.SetValue(BackButtonTitleProperty, value);
        public static View GetTitleView(BindableObject bindable) => (View)bindable.GetValue(TitleViewProperty);
        public static void SetTitleView(BindableObject bindable, View value) => bindable.SetValue(TitleViewProperty, value);

        public Color BarBackgroundColor { get => (Color)GetValue(BarBackgroundColorProperty); set => SetValue(BarBackgroundColorProperty, value); }
        public Color BarTextColor { get => (Color)GetValue(BarTextColorProperty); set => SetValue(BarTextColorProperty, value); }

        /// <summary>The navigation stack, root first.</summary>
        public IReadOnlyList<Page> Pages => _stack;
        public Page CurrentPage => _stack.Count == 0 ? null : _stack[_stack.Count - 1];
        public Page RootPage => _stack.Count == 0 ? null : _stack[0];
        internal override IEnumerable<Page> ShownChildren { get { if (CurrentPage != null) yield return CurrentPage; } }

        public event EventHandler<NavigationEventArgs> Pushed;
        public event EventHandler<NavigationEventArgs> Popped;
        public event EventHandler<NavigationEventArgs> PoppedToRoot;

        void PushPage(Page page)
        {
            if (page == null) throw new ArgumentNullException(nameof(page));
            if (_stack.Contains(page)) throw new InvalidOperationException("Page must not already be in the stack");
            var old = CurrentPage;
            _stack.Add(page);
            AddLogicalChild(page);
            if (HasAppeared) { old?.SendDisappearing(); page.SendAppearing(); }
            OnPropertyChanged(nameof(CurrentPage));
        }

        public Task PushAsync(Page page) => PushAsync(page, true);
        public Task PushAsync(Page page, bool animated)
        {
            PushPage(page);
            Pushed?.Invoke(this, new NavigationEventArgs(page));
            return Task.CompletedTask;
        }

        public Task<Page> PopAsync() => PopAsync(true);
        public Task<Page> PopAsync(bool animated)
        {
            if (_stack.Count <= 1) return Task.FromResult<Page>(null);
            var page = CurrentPage;
            _stack.RemoveAt(_stack.Count - 1);
            if (HasAppeared) { page.SendDisappearing(); CurrentPage.SendAppearing(); }
            RemoveLogicalChild(page);
            OnPropertyChanged(nameof(CurrentPage));
            Popped?.Invoke(this, new NavigationEventArgs(page));
            return Task.FromResult(page);
        }

        public Task PopToRootAsync() => PopToRootAsync(true);
        public Task PopToRootAsync(bool animated)
        {
            if (_stack.Count <= 1) return Task.CompletedTask;
            var top = CurrentPage;
            var removed = _stack.Skip(1).ToList();
            _stack.RemoveRange(1, _stack.Count - 1);
            if (HasAppeared) { top.SendDisappearing(); RootPage.SendAppearing(); }
            foreach (var p in removed) RemoveLogicalChild(p);
            OnPropertyChanged(nameof(CurrentPage));
            PoppedToRoot?.Invoke(this, new NavigationEventArgs(RootPage));
            return Task.CompletedTask;
        }

        public void InsertPageBefore(Page page, Page before)
        {
            // Only the position of before is checked. A null page, or one already in the stack, is
            // inserted anyway. Forms throws for both.
            int i = _stack.IndexOf(before);
            if (i < 0) throw new ArgumentException("before must be in the stack");
            _stack.Insert(i, page);
            InsertLogicalChild(i, page);
        }

        public void RemovePage(Page page)
        {
            if (page == CurrentPage) { PopAsync(); return; }
            if (!_stack.Remove(page)) throw new ArgumentException("page is not in the stack");
            RemoveLogicalChild(page);
        }

        protected override bool OnBackButtonPressed()
        {
            if (CurrentPage?.SendBackButtonPressed() == true) return true;
            if (_stack.Count > 1) { PopAsync(); return true; }
            return false;
        }
    }

    public interface IPageContainer<out T> where T : Page { T CurrentPage { get; } }

    public enum FlyoutLayoutBehavior { Default, SplitOnLandscape, Split, Popover, SplitOnPortrait }
    public enum MasterBehavior { Default, SplitOnLandscape, Split, Popover, SplitOnPortrait }

    public class FlyoutPage : Page
    {
        public static readonly BindableProperty IsPresentedProperty = BindableProperty.Create(nameof(IsPresented), typeof(bool), typeof(FlyoutPage), false,
            BindingMode.TwoWay, propertyChanged: (b, o, n) => ((FlyoutPage)b).IsPresentedChanged?.Invoke(b, EventArgs.Empty));
        public static readonly BindableProperty IsGestureEnabledProperty = BindableProperty.Create(nameof(IsGestureEnabled), typeof(bool), typeof(FlyoutPage), true);
        public static readonly BindableProperty FlyoutLayoutBehaviorProperty = BindableProperty.Create(nameof(FlyoutLayoutBehavior), typeof(FlyoutLayoutBehavior), typeof(FlyoutPage), FlyoutLayoutBehavior.Default);

        Page _flyout, _detail;

        public bool IsPresented { get => (bool)GetValue(IsPresentedProperty); set => SetValue(IsPresentedProperty, value); }
        public bool IsGestureEnabled { get => (bool)GetValue(IsGestureEnabledProperty); set => SetValue(IsGestureEnabledProperty, value); }
        public FlyoutLayoutBehavior FlyoutLayoutBehavior { get => (FlyoutLayoutBehavior)GetValue(FlyoutLayoutBehaviorProperty); set => SetValue(FlyoutLayoutBehaviorProperty, value); }
        public event EventHandler IsPresentedChanged;

        public Page Flyout
        {
            get => _flyout;
            set
            {
                if (value != null && string.IsNullOrEmpty(value.Title)) throw new InvalidOperationException("Title property must be set on Flyout page");
                Swap(ref _flyout, value, nameof(Flyout));
            }
        }

        public Page Detail { get => _detail; set => Swap(ref _detail, value, nameof(Detail)); }

        void Swap(ref Page field, Page value, string name)
        {
            if (field == value) return;
            OnPropertyChanging(name);
            var old = field;
            if (HasAppeared) old?.SendDisappearing();
            RemoveLogicalChild(old);
            field = value;
            AddLogicalChild(value);
            if (HasAppeared) value?.SendAppearing();
            OnPropertyChanged(name);
        }

        internal override IEnumerable<Page> ShownChildren { get { if (_flyout != null) yield return _flyout; if (_detail != null) yield return _detail; } }

        protected override bool OnBackButtonPressed()
        {
            if (IsPresented) { IsPresented = false; return true; }
            return Detail?.SendBackButtonPressed() ?? false;
        }
    }

    public class MasterDetailPage : FlyoutPage
    {
        public Page Master { get => Flyout; set => Flyout = value; }
        public MasterBehavior MasterBehavior { get => (MasterBehavior)(int)FlyoutLayoutBehavior; set => FlyoutLayoutBehavior = (FlyoutLayoutBehavior)(int)value; }
    }

    public abstract class MultiPage<T> : Page, IPageContainer<T> where T : Page
    {
        readonly HookedList<T> _children;
        T _current;

        protected MultiPage()
        {
            _children = new HookedList<T>(p =>
            {
                AddLogicalChild(p);
                if (_current == null) CurrentPage = p;
            }, p =>
            {
                RemoveLogicalChild(p);
                if (_current == p) CurrentPage = _children.FirstOrDefault();
            });
        }

        public IList<T> Children => _children;

        public T CurrentPage
        {
            get => _current;
            set
            {
                if (_current == value) return;
                OnPropertyChanging(nameof(CurrentPage));
                var old = _current;
                if (HasAppeared) old?.SendDisappearing();
                _current = value;
                if (HasAppeared) value?.SendAppearing();
                OnPropertyChanged(nameof(CurrentPage));
                OnCurrentPageChanged();
                CurrentPageChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler CurrentPageChanged;
        protected virtual void OnCurrentPageChanged() { }
        internal override IEnumerable<Page> ShownChildren { get { if (_current != null) yield return _current; } }
        protected override bool OnBackButtonPressed() => _current?.SendBackButtonPressed() ?? false;
    }

    [ContentProperty("Children")]
    public class TabbedPage : MultiPage<Page>
    {
        public static readonly BindableProperty BarBackgroundColorProperty = BindableProperty.Create(nameof(BarBackgroundColor), typeof(Color), typeof(TabbedPage), Color.Default);
        public static readonly BindableProperty BarTextColorProperty = BindableProperty.Create(nameof(BarTextColor), typeof(Color), typeof(TabbedPage), Color.Default);
        public static readonly BindableProperty SelectedTabColorProperty = BindableProperty.Create(nameof(SelectedTabColor), typeof(Color), typeof(TabbedPage), Color.Default);
        public static readonly BindableProperty UnselectedTabColorProperty = BindableProperty.Create(nameof(UnselectedTabColor), typeof(Color), typeof(TabbedPage), Color.Default);
        public Color BarBackgroundColor { get => (Color)GetValue(BarBackgroundColorProperty); set => SetValue(BarBackgroundColorProperty, value); }
        public Color BarTextColor { get => (Color)GetValue(BarTextColorProperty); set => SetValue(BarTextColorProperty, value); }
        public Color SelectedTabColor { get => (Color)GetValue(SelectedTabColorProperty); set => SetValue(SelectedTabColorProperty, value); }
        public Color UnselectedTabColor { get => (Color)GetValue(UnselectedTabColorProperty); set => SetValue(UnselectedTabColorProperty, value); }
    }

    public class Application : Element
    {
        static Application _current;
        Page _mainPage;
        ResourceDictionary _resources;
        readonly List<Page> _modalStack = new List<Page>();
        IDictionary<string, object> _properties;

        public Application() { _current = this; }

        public static Application Current { get => _current; set => _current = value; }

        public Page MainPage
        {
            get => _mainPage;
            set
            {
                if (value == null) throw new ArgumentNullException(nameof(value));
                if (_mainPage == value) return;
                OnPropertyChanging(nameof(MainPage));
                var old = _mainPage;
                if (_modalStack.Count == 0) old?.SendDisappearing();
                RemoveLogicalChild(old);
                _mainPage = value;
                AddLogicalChild(value);
                if (_modalStack.Count == 0) value.SendAppearing();
                OnPropertyChanged(nameof(MainPage));
            }
        }

        public ResourceDictionary Resources
        {
            get => _resources ??= new ResourceDictionary();
            set { _resources = value; foreach (var d in Descendants()) (d as NavigableElement)?.ApplyImplicitStyle(); }
        }
        internal ResourceDictionary ResourcesIfAny => _resources;

        /// <summary>Kept in memory (and by SavePropertiesAsync, nowhere else).</summary>
        public IDictionary<string, object> Properties => _properties ??= new Dictionary<string, object>();
        /// <summary>
        /// Nothing is written, so values last only as long as the Application object. Forms
        /// serializes Properties to app storage here and reloads them on the next start.
        /// </summary>
        public Task SavePropertiesAsync() => Task.CompletedTask;

        /// <summary>Modal pages, bottom first.</summary>
        public IReadOnlyList<Page> ModalStack => _modalStack;

        /// <summary>What the screen shows: the top modal page, else MainPage.</summary>
        public Page VisiblePage => _modalStack.Count > 0 ? _modalStack[_modalStack.Count - 1] : _mainPage;

        public event EventHandler<ModalPushedEventArgs> ModalPushed;
        public event EventHandler<ModalPoppedEventArgs> ModalPopped;

        internal Task PushModal(Page page)
        {
            if (page == null) throw new ArgumentNullException(nameof(page));
            VisiblePage?.SendDisappearing();
            _modalStack.Add(page);
            AddLogicalChild(page);
            page.SendAppearing();
            ModalPushed?.Invoke(this, new ModalPushedEventArgs(page));
            return Task.CompletedTask;
        }

        internal Task<Page> PopModal()
        {
            if (_modalStack.Count == 0) throw new InvalidOperationException("PopModalAsync failed because the ModalStack is empty");
            var page = _modalStack[_modalStack.Count - 1];
            _modalStack.RemoveAt(_modalStack.Count - 1);
            page.SendDisappearing();
            RemoveLogicalChild(page);
            VisiblePage?.SendAppearing();
            ModalPopped?.Invoke(this, new ModalPoppedEventArgs(page));
            return Task.FromResult(page);
        }

        protected virtual void OnStart() { }
        protected virtual void OnSleep() { }
        protected virtual void OnResume() { }

        /// <summary>Host hooks for the app lifecycle.</summary>
        public void SendStart() => OnStart();
        public void SendSleep() { VisiblePage?.SendDisappearing(); OnSleep(); }
        public void SendResume() { OnResume(); VisiblePage?.SendAppearing(); }
    }

    public class ModalPushedEventArgs : EventArgs { public ModalPushedEventArgs(Page modal) { Modal = modal; } public Page Modal { get; } }
    public class ModalPoppedEventArgs : EventArgs { public ModalPoppedEventArgs(Page modal) { Modal = modal; } public Page Modal { get; } }

    public class MenuItem : Element
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(MenuItem));
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(MenuItem),
            propertyChanged: (b, o, n) => ((MenuItem)b).OnCommandChanged((ICommand)o, (ICommand)n));
        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(MenuItem),
            propertyChanged: (b, o, n) => ((MenuItem)b).OnCanExecuteChanged(b, EventArgs.Empty));
        public static readonly BindableProperty IconImageSourceProperty = BindableProperty.Create(nameof(IconImageSource), typeof(ImageSource), typeof(MenuItem));
        public static readonly BindableProperty IsDestructiveProperty = BindableProperty.Create(nameof(IsDestructive), typeof(bool), typeof(MenuItem), false);
        public static readonly BindableProperty IsEnabledProperty = BindableProperty.Create(nameof(IsEnabled), typeof(bool), typeof(MenuItem), true);

        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public ICommand Command { get => (ICommand)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }
        public object CommandParameter { get => GetValue(CommandParameterProperty); set => SetValue(CommandParameterProperty, value); }
        public ImageSource IconImageSource { get => (ImageSource)GetValue(IconImageSourceProperty); set => SetValue(IconImageSourceProperty, value); }
        public bool IsDestructive { get => (bool)GetValue(IsDestructiveProperty); set => SetValue(IsDestructiveProperty, value); }
        public bool IsEnabled { get => (bool)GetValue(IsEnabledProperty); set => SetValue(IsEnabledProperty, value); }
        public event EventHandler Clicked;

        // As Forms does: the command's CanExecute sets IsEnabled (its binding kept).
        void OnCommandChanged(ICommand o, ICommand n)
        {
            if (o != null) o.CanExecuteChanged -= OnCanExecuteChanged;
            if (n != null) n.CanExecuteChanged += OnCanExecuteChanged;
            OnCanExecuteChanged(this, EventArgs.Empty);
        }
        void OnCanExecuteChanged(object sender, EventArgs e) => SetLocal(IsEnabledProperty, Command?.CanExecute(CommandParameter) ?? true, fromBinding: true);

        /// <summary>Platform hook: the user chose this item.</summary>
        public void Activate()
        {
            if (!IsEnabled) return;
            if (Command?.CanExecute(CommandParameter) ?? true) Command?.Execute(CommandParameter);
            Clicked?.Invoke(this, EventArgs.Empty);
        }
    }

    public class ToolbarItem : MenuItem
    {
        public ToolbarItem() { }
        public ToolbarItem(string name, string icon, Action activated, ToolbarItemOrder order = ToolbarItemOrder.Default, int priority = 0)
        {
            Text = name; if (icon != null) IconImageSource = icon; Order = order; Priority = priority;
            if (activated != null) Clicked += (s, e) => activated();
        }
        /// <summary>
        /// These are plain properties, so they cannot be bound or styled. In Forms, Order and
        /// Priority are bindable properties (OrderProperty, PriorityProperty).
        /// </summary>
        public ToolbarItemOrder Order { get; set; }
        public int Priority { get; set; }
    }
}
