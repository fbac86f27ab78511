// Stand-in for Prism.Forms' Prism.Behaviors: BehaviorBase<T> (follows the attached object's BindingContext),
// EventToCommandBehavior (an event of the view, by name, runs a command) and the page behaviors Prism adds to every page
// it navigates to (IPageBehaviorFactory): a NavigationPage popped by the back key tells its pages (INavigatedAware,
// IDestructible), and a TabbedPage sets IActiveAware.IsActive on its tabs (page and view model) as the current tab changes.
using System;
using System.Reflection;
using System.Windows.Input;
using Prism.Common;
using Xamarin.Forms;

namespace Prism.Behaviors
{
    public class BehaviorBase<T> : Behavior<T> where T : BindableObject
    {
        public T AssociatedObject { get; private set; }

        protected override void OnAttachedTo(T bindable)
        {
            base.OnAttachedTo(bindable);
            AssociatedObject = bindable;
            BindingContext = bindable.BindingContext;
            bindable.BindingContextChanged += OnBindingContextChanged;
        }

        protected override void OnDetachingFrom(T bindable)
        {
            bindable.BindingContextChanged -= OnBindingContextChanged;
            AssociatedObject = null;
            base.OnDetachingFrom(bindable);
        }

        void OnBindingContextChanged(object sender, EventArgs e) => BindingContext = AssociatedObject.BindingContext;
    }

    public class EventToCommandBehavior : BehaviorBase<BindableObject>
    {
        public static readonly BindableProperty EventNameProperty =
            BindableProperty.Create(nameof(EventName), typeof(string), typeof(EventToCommandBehavior));

        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(EventToCommandBehavior));

        public static readonly BindableProperty CommandParameterProperty =
            BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(EventToCommandBehavior));

        EventInfo eventInfo;
        Delegate handler;

        public string EventName { get => (string)GetValue(EventNameProperty); set => SetValue(EventNameProperty, value); }
        public ICommand Command { get => (ICommand)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }
        public object CommandParameter { get => GetValue(CommandParameterProperty); set => SetValue(CommandParameterProperty, value); }

        protected override void OnAttachedTo(BindableObject bindable)
        {
            base.OnAttachedTo(bindable);
            eventInfo = bindable.GetType().GetRuntimeEvent(EventName)
                        ?? throw new ArgumentException($"EventToCommandBehavior: can't find an event named '{EventName}' on {bindable.GetType().Name}");
            handler = typeof(EventToCommandBehavior).GetTypeInfo().GetDeclaredMethod(nameof(OnEventRaised))
                .CreateDelegate(eventInfo.EventHandlerType, this);
            eventInfo.AddEventHandler(bindable, handler);
        }

        protected override void OnDetachingFrom(BindableObject bindable)
        {
            eventInfo?.RemoveEventHandler(bindable, handler);
            eventInfo = null;
            handler = null;
            base.OnDetachingFrom(bindable);
        }

        /// <summary>
        /// Passes CommandParameter alone, whereas Prism's behavior also has EventArgsConverter and
        /// EventArgsParameterPath to build the parameter from the event's arguments, which this
        /// stub lacks.
        /// </summary>
        void OnEventRaised(object sender, EventArgs eventArgs)
        {
            var parameter = CommandParameter;
            if (Command != null && Command.CanExecute(parameter))
                Command.Execute(parameter);
        }
    }

    public interface IPageBehaviorFactory
    {
        void ApplyPageBehaviors(Page page);
    }

    public class PageBehaviorFactory : IPageBehaviorFactory
    {
        /// <summary>
        /// Only navigation and tabbed pages get anything here, as event handlers rather than
        /// entries in page.Behaviors, whereas Prism adds behaviors to every page, among them one
        /// that calls IPageLifecycleAware on appearing and disappearing.
        /// </summary>
        public virtual void ApplyPageBehaviors(Page page)
        {
            switch (page)
            {
                case NavigationPage navigationPage:
                    navigationPage.Popped += (s, e) =>
                    {
                        if (!Prism.Navigation.PageNavigationService.IsNavigating)
                            PageUtilities.HandleSystemGoBack(e.Page, navigationPage.CurrentPage);
                    };
                    break;
                case TabbedPage tabbedPage:
                    var current = tabbedPage.CurrentPage;
                    tabbedPage.CurrentPageChanged += (s, e) =>
                    {
                        SetIsActive(current, false);
                        current = tabbedPage.CurrentPage;
                        SetIsActive(current, true);
                    };
                    break;
            }
        }

        internal static void SetIsActive(Page page, bool isActive)
        {
            if (page is NavigationPage navigationPage)
                page = navigationPage.CurrentPage;
            PageUtilities.InvokeViewAndViewModelAction<IActiveAware>(page, a => a.IsActive = isActive);
        }
    }
}
