// Stands in for Xamarin.Forms: Device, the one UI thread (Xamarin.Forms.Internals.UiThread), DependencyService,
// MessagingCenter, Command / Command<T>, animations (complete at once) and Xamarin.Forms.Internals.
//
// UI THREAD HOOK: Device.BeginInvokeOnMainThread(action) → UiThread.Post(action). Nothing runs by itself:
// a host (the phone console, a test) calls UiThread.RunPending() to run everything queued (also what those actions queue).
// Device.StartTimer ticks on a thread-pool timer and posts each tick to the same queue. UiThread.IsMainThread is true on the
// thread that last pumped (or created) the queue. UiThread.Pump(until, timeout) pumps until a condition holds;
// UiThread.InstallSynchronizationContext() (opt-in) makes awaits on that thread resume through the queue.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Loader;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Internals
{
    public static class UiThread
    {
        static readonly ConcurrentQueue<Action> _queue = new ConcurrentQueue<Action>();
        static int _mainThreadId = Environment.CurrentManagedThreadId;

        /// <summary>Queues an action for the UI thread.</summary>
        public static void Post(Action action) { if (action != null) _queue.Enqueue(action); }

        /// <summary>Runs queued actions (and what they queue) on the calling thread, which becomes the UI thread. Returns how many ran.</summary>
        public static int RunPending()
        {
            _mainThreadId = Environment.CurrentManagedThreadId;
            int n = 0;
            while (_queue.TryDequeue(out var a)) { a(); n++; }
            return n;
        }

        public static int PendingCount => _queue.Count;

        /// <summary>Pumps the queue until <paramref name="until"/> is true or the time is up (lets awaited work finish). Returns until().</summary>
        public static bool Pump(Func<bool> until, TimeSpan timeout)
        {
            var end = DateTime.UtcNow + timeout;
            while (true)
            {
                RunPending();
                if (until()) return true;
                if (DateTime.UtcNow >= end) return false;
                Thread.Sleep(5);
            }
        }

        /// <summary>Opt-in: makes the calling thread's awaits resume through this queue, like Android's UI thread.</summary>
        public static void InstallSynchronizationContext()
        {
            _mainThreadId = Environment.CurrentManagedThreadId;
            SynchronizationContext.SetSynchronizationContext(new QueueContext());
        }

        sealed class QueueContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) => UiThread.Post(() => d(state));
            public override void Send(SendOrPostCallback d, object state) { if (IsMainThread) d(state); else { var done = new ManualResetEventSlim(); UiThread.Post(() => { d(state); done.Set(); }); done.Wait(); } }
            public override SynchronizationContext CreateCopy() => this;
        }
        public static bool IsMainThread => Environment.CurrentManagedThreadId == _mainThreadId;
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class PreserveAttribute : Attribute
    {
        public PreserveAttribute() { }
        public PreserveAttribute(bool allMembers, bool conditional) { AllMembers = allMembers; Conditional = conditional; }
        public bool AllMembers;
        public bool Conditional;
    }
}

namespace Xamarin.Forms
{
    public static class Device
    {
        public const string iOS = "iOS";
        public const string Android = "Android";
        public const string UWP = "UWP";

        /// <summary>Always "Android" here (OnPlatform picks its Android values).</summary>
        public static string RuntimePlatform { get; set; } = Android;
        public static TargetIdiom Idiom { get; set; } = TargetIdiom.Phone;
        public static bool IsInvokeRequired => !UiThread.IsMainThread;

        /// <summary>URIs the app asked the OS to open, oldest first (the phone screen reports them).</summary>
        public static IList<Uri> OpenedUris { get; } = new List<Uri>();
        public static event EventHandler<Uri> UriOpened;

        public static void BeginInvokeOnMainThread(Action action) => UiThread.Post(action);

        public static Task InvokeOnMainThreadAsync(Action action)
        {
            var tcs = new TaskCompletionSource<bool>();
            UiThread.Post(() => { try { action(); tcs.SetResult(true); } catch (Exception e) { tcs.SetException(e); } });
            return tcs.Task;
        }

        /// <summary>
        /// Xamarin.Forms hands the URI to the operating system to open, but this stub opens
        /// nothing: it only appends the URI to OpenedUris and raises UriOpened.
        /// </summary>
        public static void OpenUri(Uri uri)
        {
            OpenedUris.Add(uri);
            UriOpened?.Invoke(null, uri);
        }

        /// <summary>Calls <paramref name="callback"/> on the UI queue every <paramref name="interval"/> while it returns true.</summary>
        public static void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer timer = null;
            int busy = 0;
            timer = new Timer(_ =>
            {
                if (Interlocked.Exchange(ref busy, 1) == 1) return;
                UiThread.Post(() =>
                {
                    bool again = callback();
                    if (!again) timer.Dispose();
                    Interlocked.Exchange(ref busy, 0);
                });
            }, null, interval, interval);
        }

        /// <summary>
        /// Both overloads ignore the target element or type and take the size from TypeConversion
        /// alone, whereas Xamarin.Forms can return a different size for each element type.
        /// </summary>
        public static double GetNamedSize(NamedSize size, Type targetElementType) => TypeConversion.GetNamedSize(size);
        public static double GetNamedSize(NamedSize size, Element targetElement) => TypeConversion.GetNamedSize(size);
    }

    public enum DependencyFetchTarget { GlobalInstance, NewInstance }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class DependencyAttribute : Attribute
    {
        public DependencyAttribute(Type implementorType) { Implementor = implementorType; }
        internal Type Implementor { get; }
    }

    public static class DependencyService
    {
        static readonly Dictionary<Type, Type> _types = new Dictionary<Type, Type>();
        static readonly Dictionary<Type, object> _instances = new Dictionary<Type, object>();
        static readonly object _lock = new object();
        static bool _scanned;
        static Func<Type, object[], object> _resolver;

        /// <summary>Prism (setFormsDependencyResolver) routes Resolve through its container with this.</summary>
        public static void SetResolver(Func<Type, object[], object> resolver) => _resolver = resolver;

        public static void Register<T>() where T : class => Register<T, T>();
        public static void Register<T, TImpl>() where T : class where TImpl : class, T { lock (_lock) _types[typeof(T)] = typeof(TImpl); }
        public static void RegisterSingleton<T>(T instance) where T : class { lock (_lock) { _types[typeof(T)] = instance.GetType(); _instances[typeof(T)] = instance; } }

        public static T Resolve<T>(DependencyFetchTarget fallbackFetchTarget = DependencyFetchTarget.GlobalInstance) where T : class
            => _resolver?.Invoke(typeof(T), Array.Empty<object>()) as T ?? Get<T>(fallbackFetchTarget);

        public static T Get<T>(DependencyFetchTarget fetchTarget = DependencyFetchTarget.GlobalInstance) where T : class
        {
            lock (_lock)
            {
                if (!_scanned) Scan();
                if (!_types.TryGetValue(typeof(T), out var impl))
                {
                    impl = _types.Values.FirstOrDefault(t => typeof(T).IsAssignableFrom(t));
                    if (impl == null) return null;
                    _types[typeof(T)] = impl;
                }
                if (fetchTarget == DependencyFetchTarget.NewInstance) return (T)Activator.CreateInstance(impl, true);
                if (!_instances.TryGetValue(typeof(T), out var inst)) _instances[typeof(T)] = inst = Activator.CreateInstance(impl, true);
                return (T)inst;
            }
        }

        static void Scan()
        {
            _scanned = true;
            foreach (var asm in AssemblyLoadContext.GetLoadContext(typeof(Element).Assembly).Assemblies)
            {
                object[] attrs;
                try { attrs = asm.GetCustomAttributes(typeof(DependencyAttribute), false); } catch { continue; }
                foreach (DependencyAttribute a in attrs)
                    foreach (var itf in a.Implementor.GetInterfaces().Append(a.Implementor))
                        if (!_types.ContainsKey(itf)) _types[itf] = a.Implementor;
            }
        }
    }

    public static class MessagingCenter
    {
        sealed class Sub { public WeakReference Subscriber; public Type Sender, Args; public string Message; public Delegate Callback; public object Source; }
        static readonly List<Sub> _subs = new List<Sub>();

        /// <summary>
        /// Neither overload checks its arguments here, while Xamarin.Forms throws
        /// ArgumentNullException for a null subscriber or callback.
        /// </summary>
        public static void Subscribe<TSender, TArgs>(object subscriber, string message, Action<TSender, TArgs> callback, TSender source = null) where TSender : class
            => Add(subscriber, typeof(TSender), typeof(TArgs), message, callback, source);
        public static void Subscribe<TSender>(object subscriber, string message, Action<TSender> callback, TSender source = null) where TSender : class
            => Add(subscriber, typeof(TSender), null, message, callback, source);

        static void Add(object subscriber, Type s, Type a, string message, Delegate cb, object source)
        { lock (_subs) _subs.Add(new Sub { Subscriber = new WeakReference(subscriber), Sender = s, Args = a, Message = message, Callback = cb, Source = source }); }

        public static void Unsubscribe<TSender, TArgs>(object subscriber, string message) where TSender : class => Remove(subscriber, typeof(TSender), typeof(TArgs), message);
        public static void Unsubscribe<TSender>(object subscriber, string message) where TSender : class => Remove(subscriber, typeof(TSender), null, message);
        static void Remove(object subscriber, Type s, Type a, string message)
        { lock (_subs) _subs.RemoveAll(x => x.Subscriber.Target == subscriber && x.Sender == s && x.Args == a && x.Message == message); }

        /// <summary>Delivers to every live subscriber; returns whether anyone got it (used by DisplayAlert).</summary>
        public static bool Send<TSender, TArgs>(TSender sender, string message, TArgs args) where TSender : class => Deliver(sender, typeof(TArgs), message, args, true);
        public static bool Send<TSender>(TSender sender, string message) where TSender : class => Deliver(sender, null, message, null, false);

        static bool Deliver(object sender, Type argsType, string message, object args, bool hasArgs)
        {
            List<Sub> hit;
            lock (_subs)
            {
                _subs.RemoveAll(x => !x.Subscriber.IsAlive);
                // Any subscription whose sender type the sender is an instance of gets the message
                // here, so subscribers to a base type also receive it, while Xamarin.Forms matches
                // subscriptions on the exact sender and argument types of the Send call.
                hit = _subs.Where(x => x.Message == message && x.Args == argsType && x.Sender.IsInstanceOfType(sender) && (x.Source == null || x.Source == sender)).ToList();
            }
            foreach (var s in hit) s.Callback.DynamicInvoke(hasArgs ? new[] { sender, args } : new[] { sender });
            return hit.Count > 0;
        }
    }

    public class Command : ICommand
    {
        readonly Action<object> _execute;
        readonly Func<object, bool> _canExecute;

        public Command(Action<object> execute) { _execute = execute ?? throw new ArgumentNullException(nameof(execute)); }
        public Command(Action execute) : this(o => execute()) { if (execute == null) throw new ArgumentNullException(nameof(execute)); }
        public Command(Action<object> execute, Func<object, bool> canExecute) : this(execute) { _canExecute = canExecute ?? throw new ArgumentNullException(nameof(canExecute)); }
        public Command(Action execute, Func<bool> canExecute) : this(o => execute(), o => canExecute()) { if (execute == null) throw new ArgumentNullException(nameof(execute)); }

        public bool CanExecute(object parameter) => _canExecute?.Invoke(parameter) ?? true;
        public void Execute(object parameter) => _execute(parameter);
        public event EventHandler CanExecuteChanged;
        public void ChangeCanExecute() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);
    }

    public sealed class Command<T> : Command
    {
        public Command(Action<T> execute) : base(o => execute(Cast(o))) { }
        public Command(Action<T> execute, Func<T, bool> canExecute) : base(o => execute(Cast(o)), o => IsValid(o) && canExecute(Cast(o))) { }
        /// <summary>
        /// Xamarin.Forms accepts only null (for a reference or nullable T) or a T, but this stub
        /// also accepts a string, which Cast then converts through TypeConversion.
        /// </summary>
        static bool IsValid(object o) => o == null ? !typeof(T).IsValueType || Nullable.GetUnderlyingType(typeof(T)) != null : o is T || o is string;
        static T Cast(object o) => o is T t ? t : (T)TypeConversion.ConvertTo(o, typeof(T));
    }

    /// <summary>Animations finish at once: the final values are set and the task says "not cancelled" (false).</summary>
    public static class ViewExtensions
    {
        public static Task<bool> FadeTo(this VisualElement view, double opacity, uint length = 250, Easing easing = null) { view.Opacity = opacity; return Task.FromResult(false); }
        public static Task<bool> TranslateTo(this VisualElement view, double x, double y, uint length = 250, Easing easing = null) { view.TranslationX = x; view.TranslationY = y; return Task.FromResult(false); }
        public static Task<bool> ScaleTo(this VisualElement view, double scale, uint length = 250, Easing easing = null) { view.Scale = scale; return Task.FromResult(false); }
        public static Task<bool> RotateTo(this VisualElement view, double rotation, uint length = 250, Easing easing = null) { view.Rotation = rotation; return Task.FromResult(false); }
        public static Task<bool> LayoutTo(this VisualElement view, Rectangle bounds, uint length = 250, Easing easing = null) { view.Layout(bounds); return Task.FromResult(false); }
        /// <summary>
        /// The empty body matches this stub, where every animation has already finished by the time
        /// it returns, so no animation is ever left running to cancel.
        /// </summary>
        public static void CancelAnimations(VisualElement view) { }
    }

    public interface IAnimatable { void BatchBegin(); void BatchCommit(); }

    /// <summary>An animation runs to its end when committed: callback(end), then finished(end, false).</summary>
    public class Animation
    {
        readonly Action<double> _step;
        readonly double _start, _end;
        readonly Easing _easing;
        readonly Action _finished;
        readonly List<Animation> _children = new List<Animation>();

        public Animation() { }
        public Animation(Action<double> callback, double start = 0, double end = 1, Easing easing = null, Action finished = null)
        { _step = callback; _start = start; _end = end; _easing = easing; _finished = finished; }

        public void Add(double beginAt, double finishAt, Animation animation) => _children.Add(animation);
        public Animation Insert(double beginAt, double finishAt, Animation animation) { Add(beginAt, finishAt, animation); return this; }
        public Animation WithConcurrent(Animation animation, double beginAt = 0, double finishAt = 1) { Add(beginAt, finishAt, animation); return this; }
        public IEnumerator<Animation> GetEnumerator() => _children.GetEnumerator();

        internal void RunToEnd()
        {
            _step?.Invoke(_end);
            foreach (var c in _children) c.RunToEnd();
            _finished?.Invoke();
        }

        public void Commit(IAnimatable owner, string name, uint rate = 16, uint length = 250, Easing easing = null,
            Action<double, bool> finished = null, Func<bool> repeat = null)
        {
            RunToEnd();
            finished?.Invoke(1, false);
        }
    }

    public static class AnimationExtensions
    {
        /// <summary>
        /// This always returns false because committed animations have already finished by the time
        /// their call returns, while in Xamarin.Forms this can be true when it stops an animation
        /// that is still running.
        /// </summary>
        public static bool AbortAnimation(this IAnimatable self, string handle) => false;
        public static bool AnimationIsRunning(this IAnimatable self, string handle) => false;
        /// <summary>
        /// Rate, length, easing and repeat are all ignored, so the animation runs straight to its
        /// end during this call, while Xamarin.Forms runs it over time on ticks.
        /// </summary>
        public static void Animate(this IAnimatable self, string name, Animation animation, uint rate = 16, uint length = 250, Easing easing = null,
            Action<double, bool> finished = null, Func<bool> repeat = null) => animation.Commit(self, name, rate, length, easing, finished, repeat);
        /// <summary>
        /// The callback gets only the end value, once, instead of the interpolated values from
        /// start to end that Xamarin.Forms produces over the given length.
        /// </summary>
        public static void Animate(this IAnimatable self, string name, Action<double> callback, double start, double end, uint rate = 16, uint length = 250,
            Easing easing = null, Action<double, bool> finished = null, Func<bool> repeat = null)
        { callback(end); finished?.Invoke(end, false); }
        public static void Animate(this IAnimatable self, string name, Action<double> callback, uint rate = 16, uint length = 250, Easing easing = null,
            Action<double, bool> finished = null, Func<bool> repeat = null)
        { callback(1); finished?.Invoke(1, false); }
    }
}
