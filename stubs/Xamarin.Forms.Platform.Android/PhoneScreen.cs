// Stands in for the Android screen Xamarin.Forms draws on: PhoneScreen prints the shown page as text and carries out a
// user's commands (tap, type, pick, toggle, back, open <uri>, intent, home, launch, screen) on the one UI thread, then lets the
// app settle; it also shows the notification shade. Each page it shows gets the screen's size (no layout of the views in it).
// Tests use Execute(command) / Screen(); examples/Phone hands it standard input through Run.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Xamarin.Forms.Internals;
using AActivity = global::Android.App.Activity;
using AActivityThread = global::Android.App.ActivityThread;
using AIntent = global::Android.Content.Intent;

namespace Xamarin.Forms.Platform.Android
{
    public sealed class PhoneScreen
    {
        public static PhoneScreen Instance { get; } = new PhoneScreen();

        /// <summary>The open popups, bottom first (set by the popup library's Init).</summary>
        public static Func<IReadOnlyList<Page>> PopupStack { get; set; }

        /// <summary>Longest wait for the app to settle after a command.</summary>
        public TimeSpan SettleTimeout { get; set; } = TimeSpan.FromSeconds(8);

        /// <summary>How long the UI queue must stay empty, with no async command running, to count as settled.</summary>
        public TimeSpan QuietTime { get; set; } = TimeSpan.FromMilliseconds(200);

        readonly UiContext ui = new UiContext();
        readonly List<object> dialogs = new List<object>();
        readonly List<string> opened = new List<string>();
        readonly List<string> crashes = new List<string>();
        int openedShown, rendererErrorsShown;
        FormsAppCompatActivity activity;
        Application app;
        List<Target> targets = new List<Target>();

        PhoneScreen()
        {
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (p, a) => { lock (dialogs) dialogs.Add(a); });
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName, (p, a) => { lock (dialogs) dialogs.Add(a); });
            global::Android.App.Application.OsRequested += Opened;
            Xamarin.Essentials.Platform.OpenRequested += Opened;
            Device.UriOpened += (s, uri) => Opened("open " + uri);
            AActivityThread.Dispatcher = UiThread.Post;
            Xamarin.Essentials.Platform.MainThreadDispatcher = UiThread.Post;
        }

        void Opened(string what) { lock (opened) opened.Add(what); }

        /// <summary>Everything the app asked the phone to open or show, oldest first.</summary>
        public IReadOnlyList<string> OpenedSoFar { get { lock (opened) return opened.ToList(); } }

        public Application Application => app;

        internal void Show(FormsAppCompatActivity activity, Application application)
        {
            this.activity = activity;
            app = application;
        }

        /// <summary>Runs <paramref name="start"/> (e.g. the process and launcher start) on the UI thread, lets the app settle, returns the screen.</summary>
        public string Launch(Action start)
        {
            OnUi(start);
            return Render(null, true);
        }

        public string Screen() => Execute("screen");

        /// <summary>Carries out one command line and returns the screen after it.</summary>
        public string Execute(string command)
        {
            string problem = null;
            OnUi(() => problem = Do((command ?? "").Trim()));
            return Render(problem, true);
        }

        /// <summary>Prints the screen, then one screen per command line read, until "quit" or the end of the input.</summary>
        /// While it waits for a line, the UI thread keeps running the app's queued work, as Android's does.
        public void Run(System.IO.TextReader input, System.IO.TextWriter output)
        {
            output.WriteLine(Screen());
            var lines = new System.Collections.Concurrent.BlockingCollection<string>();
            new Thread(() => { string l; while ((l = input.ReadLine()) != null) lines.Add(l); lines.CompleteAdding(); }) { IsBackground = true }.Start();
            while (!lines.IsCompleted)
            {
                if (!lines.TryTake(out var line, 50))
                {
                    OnUi(() => { });
                    continue;
                }
                line = line.Trim();
                if (line.Length == 0) continue;
                if (line == "quit") break;
                output.WriteLine();
                output.WriteLine(Execute(line));
            }
        }

        // ---------------- the UI thread ----------------

        void OnUi(Action action)
        {
            var previous = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(ui);
            try
            {
                Guard(action);
                Settle();
                // The app's renderers for what is now shown are made here, on the UI thread; what they start settles too. A page
                // laid out for the first time settles longer: what the app starts then may wait for the first paint (BasePage: 200 ms).
                for (int round = 0; round < 3; round++)
                {
                    Guard(() => Render(null, false));
                    if (!laidOut) break;
                    laidOut = false;
                    Settle(QuietTime + TimeSpan.FromMilliseconds(200));
                }
                if (UiThread.PendingCount > 0) Settle();
            }
            finally { SynchronizationContext.SetSynchronizationContext(previous); }
        }

        void Guard(Action action)
        {
            try { action(); }
            catch (Exception e) { Crash(e); }
        }

        void Crash(Exception e)
        {
            while (e is System.Reflection.TargetInvocationException && e.InnerException != null) e = e.InnerException;
            lock (crashes) crashes.Add($"{e.GetType().Name}: {e.Message}");
        }

        // Pumps the UI queue until it has stayed empty, with no async void command running, for quietTime (default QuietTime), or SettleTimeout passes.
        void Settle(TimeSpan? quietTime = null)
        {
            var clock = System.Diagnostics.Stopwatch.StartNew();
            var quietSince = TimeSpan.Zero;
            while (clock.Elapsed < SettleTimeout)
            {
                int ran = 0;
                try { ran = UiThread.RunPending() + AActivityThread.RunPending(); }
                catch (Exception e) { Crash(e); ran = 1; }
                // An async command that awaits the user's answer to a dialog is settled.
                if (ran > 0 || ui.Running > 0 && TopDialog() == null) quietSince = clock.Elapsed;
                else if (clock.Elapsed - quietSince >= (quietTime ?? QuietTime)) return;
                if (ran == 0) Thread.Sleep(5);
            }
        }

        sealed class UiContext : SynchronizationContext
        {
            int running;
            public int Running => Volatile.Read(ref running);
            public override void Post(SendOrPostCallback d, object state) => UiThread.Post(() => d(state));
            public override void Send(SendOrPostCallback d, object state)
            {
                if (UiThread.IsMainThread) { d(state); return; }
                using var done = new ManualResetEventSlim();
                UiThread.Post(() => { try { d(state); } finally { done.Set(); } });
                done.Wait();
            }
            public override void OperationStarted() => Interlocked.Increment(ref running);
            public override void OperationCompleted() => Interlocked.Decrement(ref running);
            public override SynchronizationContext CreateCopy() => this;
        }

        // ---------------- commands ----------------

        string Do(string command)
        {
            int space = command.IndexOf(' ');
            var verb = space < 0 ? command : command.Substring(0, space);
            var arg = space < 0 ? "" : command.Substring(space + 1).Trim();
            switch (verb)
            {
                case "screen": return null;
                case "back": return Back();
                case "open": return Open(arg);
                case "tap": return Tap(arg);
                case "type": return Input(arg, t => t.Kind == "entry", (t, rest) => t.Set(rest));
                case "pick": return Input(arg, t => t.Kind == "picker", (t, rest) => t.Set(rest));
                case "toggle": return Input(arg + " ", t => t.Kind == "switch", (t, rest) => t.Set(null));
                case "intent": return Intent(arg);
                case "home": AActivityThread.HomePressed(); return null;
                case "launch": AActivityThread.Launch(); return null;
                default: return $"unknown command \"{verb}\" (tap, type, pick, toggle, back, open, intent, home, launch, screen, quit)";
            }
        }

        string Back()
        {
            var dialog = TopDialog();
            if (dialog != null)
            {
                Answer(dialog, null);
                return null;
            }
            if (FocusedTimePicker(app?.VisiblePage) is TimePicker picker)
            {
                timeShown = null;
                picker.Unfocus();
                return null;
            }
            AActivityThread.BackPressed();
            return null;
        }

        // A link the phone hands to the app, as a tapped link in a browser would.
        string Open(string uri)
        {
            if (uri.Length == 0) return "open what? (open <uri>)";
            var intent = new AIntent(AIntent.ActionView, global::Android.Net.Uri.Parse(uri));
            intent.AddCategory(AIntent.CategoryBrowsable);
            AActivityThread.Deliver(intent);
            return null;
        }

        // "intent <action> [<data>]", as "am start -a <action> -d <data>": the OS hands it to the activity whose filter takes it.
        string Intent(string arg)
        {
            var parts = arg.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0) return "which intent? (intent <action> <data>)";
            AActivityThread.Deliver(new AIntent(parts[0], parts.Length > 1 ? global::Android.Net.Uri.Parse(parts[1]) : null));
            return null;
        }

        string Tap(string text)
        {
            Render(null, false);
            var hit = Find(targets.Where(t => t.Tap != null), text);
            if (hit == null) return $"nothing to tap shows \"{text}\"";
            if (!hit.Enabled) return $"\"{text}\" is disabled";
            hit.Tap();
            return null;
        }

        // "type <entry> <text>", "pick <picker> <item>", "toggle <switch>": the longest leading words that name a control.
        string Input(string arg, Func<Target, bool> kind, Action<Target, string> act)
        {
            Render(null, false);
            var words = arg.Split(' ');
            for (int n = words.Length; n >= 1; n--)
            {
                var name = string.Join(" ", words.Take(n)).Trim();
                if (name.Length == 0) continue;
                var hit = targets.Where(kind).FirstOrDefault(t => t.Names.Any(x => Same(x, name)) || t.Element != null && RootsFind(name) == t.Element);
                if (hit == null) continue;
                if (!hit.Enabled) return $"\"{name}\" is disabled";
                act(hit, string.Join(" ", words.Skip(n)).TrimEnd());
                return hit.Problem;
            }
            return $"no such control on the screen: \"{arg.Trim()}\"";
        }

        object RootsFind(string name)
        {
            foreach (var root in shownRoots)
                if (root.FindByName(name) is object o) return o;
            return null;
        }

        static bool Same(string a, string b) => a != null && string.Equals(a.Trim(), b.Trim(), StringComparison.OrdinalIgnoreCase);

        static Target Find(IEnumerable<Target> all, string text)
        {
            var list = all.ToList();
            return list.FirstOrDefault(t => t.Names.Any(n => Same(n, text)))
                ?? list.FirstOrDefault(t => t.Names.Any(n => n != null && n.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0));
        }

        object TopDialog()
        {
            lock (dialogs) if (dialogs.Count > 0) return dialogs.Last();
            lock (global::Android.App.AlertDialog.Showing) return global::Android.App.AlertDialog.Showing.LastOrDefault();
        }

        void Answer(object dialog, string button)
        {
            lock (dialogs) dialogs.Remove(dialog);
            if (dialog is AlertArguments a) a.SetResult(button != null && button == a.Accept);
            else if (dialog is ActionSheetArguments s) s.SetResult(button ?? s.Cancel);
            else if (dialog is global::Android.App.AlertDialog native)
            {
                if (button == null) native.Dismiss(); else native.Click(button);
            }
        }

        /// <summary>Hardware back on the shown page: its own handling (navigation pop, closing the flyout), else a modal page closes.</summary>
        internal static bool SendBackButtonPressed(Application application)
        {
            var root = application.VisiblePage;
            if (root == null) return false;
            if (root.SendBackButtonPressed()) return true;
            if (application.ModalStack.Count > 0)
            {
                root.Navigation.PopModalAsync();
                return true;
            }
            return false;
        }

        // ---------------- the screen ----------------

        sealed class Target
        {
            public string Kind;
            public Element Element;
            public List<string> Names = new List<string>();
            public Action Tap;
            public Action<string> Set;
            public bool Enabled = true;
            public string Problem;
        }

        StringBuilder sb;
        List<Element> shownRoots = new List<Element>();
        bool collect, finalRender, laidOut;
        string lastLabel;
        readonly System.Runtime.CompilerServices.ConditionalWeakTable<Element, object> appeared = new System.Runtime.CompilerServices.ConditionalWeakTable<Element, object>();

        // Draws the screen and collects what can be tapped, typed into, picked or toggled; a final render also reports
        // (once) what the app asked the phone to open, renderer errors and crashes since the last final render.
        string Render(string problem, bool final)
        {
            finalRender = final;
            sb = new StringBuilder();
            targets = new List<Target>();
            shownRoots = new List<Element>();
            collect = true;
            var fg = AActivityThread.Foreground;
            var dialog = TopDialog();
            var popups = PopupStack?.Invoke()?.Where(p => p != null).ToList() ?? new List<Page>();

            if (fg == null) Line("(the app is not on the screen)");
            else if (fg != activity || app == null) Line($"({fg.GetType().Name} is on the screen)");
            else
            {
                var timeDialog = dialog == null ? FocusedTimePicker(app.VisiblePage) : null;
                collect = dialog == null && timeDialog == null && popups.Count == 0;
                ShowPage(app.VisiblePage);
                foreach (var popup in popups)
                {
                    collect = dialog == null && timeDialog == null && popup == popups.Last();
                    Line("--- popup ---");
                    shownRoots.Add(popup);
                    LayOut(popup);
                    Visit(popup is ContentPage cp ? cp.Content : popup, 0);
                }
                collect = true;
                if (dialog != null) ShowDialog(dialog);
                else if (timeDialog != null) ShowTimeDialog(timeDialog);
            }

            // The notification shade: what the app posted, each tapped by its title.
            List<KeyValuePair<int, global::Android.App.Notification>> posted;
            lock (global::Android.App.NotificationManager.Posted) posted = global::Android.App.NotificationManager.Posted.ToList();
            if (posted.Count > 0) Line("--- notifications ---");
            foreach (var (id, n) in posted)
            {
                Line($"<{n.Title}> {n.Text}");
                Add("notification", null, n.Title).Tap = () => global::Android.App.NotificationManager.Tap(id);
            }

            if (!final) return null;
            List<string> news;
            lock (opened) { news = opened.Skip(openedShown).ToList(); openedShown = opened.Count; }
            if (news.Count > 0)
            {
                Line("--- the app asked the phone to open ---");
                foreach (var n in news) Line(n);
            }
            List<string> errors;
            lock (Renderers.Errors) { errors = Renderers.Errors.Skip(rendererErrorsShown).ToList(); rendererErrorsShown = Renderers.Errors.Count; }
            lock (crashes) { errors.AddRange(crashes.Select(c => "crash: " + c)); crashes.Clear(); }
            foreach (var e in errors) Line("! " + e);
            if (problem != null) Line("? " + problem);
            return sb.ToString().TrimEnd('\n');
        }

        void Line(string s) => sb.Append(s).Append('\n');

        Target Add(string kind, Element e, params string[] names)
        {
            var t = new Target { Kind = kind, Element = e };
            t.Names.AddRange(names.Where(n => !string.IsNullOrWhiteSpace(n)));
            if (e is VisualElement ve) t.Enabled = ve.IsEnabled;
            if (collect) targets.Add(t);
            return t;
        }

        void ShowPage(Page page)
        {
            if (page == null) { Line("(no page)"); return; }
            var chain = new List<Page>();
            for (var p = page; p != null;)
            {
                chain.Add(p);
                p = p is NavigationPage n ? n.CurrentPage
                  : p is FlyoutPage f ? (f.IsPresented ? null : f.Detail)
                  : p is TabbedPage t ? t.CurrentPage
                  : null;
            }
            var shown = chain.Last();
            foreach (var p in chain) LayOut(p);
            var flyout = chain.OfType<FlyoutPage>().LastOrDefault();
            var nav = chain.OfType<NavigationPage>().LastOrDefault();
            bool hasBar = nav == null || NavigationPage.GetHasNavigationBar(shown);

            var head = new StringBuilder();
            if (flyout != null && !flyout.IsPresented)
            {
                head.Append("[≡] ");
                var menu = Add("menu", flyout, "≡", "menu");
                menu.Tap = () => flyout.IsPresented = true;
            }
            if (nav != null && nav.Pages.Count > 1 && hasBar) head.Append("< ");
            var title = flyout != null && flyout.IsPresented ? flyout.Flyout?.Title : shown.Title;
            if (hasBar && !string.IsNullOrEmpty(title)) head.Append("== ").Append(title).Append(" ==");
            // An icon-only item is read out by its accessibility name (else its AutomationId).
            static string ToolText(ToolbarItem t) => !string.IsNullOrEmpty(t.Text) ? t.Text : AutomationProperties.GetName(t) ?? t.AutomationId;
            var tools = chain.SelectMany(p => p.ToolbarItems).Where(t => !string.IsNullOrEmpty(ToolText(t))).ToList();
            foreach (var tool in tools)
            {
                head.Append("  [").Append(ToolText(tool)).Append(tool.IsEnabled ? "" : ", disabled").Append(']');
                var t = Add("toolbar", tool, ToolText(tool), tool.AutomationId);
                t.Enabled = tool.IsEnabled;
                t.Tap = tool.Activate;
            }
            if (head.Length > 0) Line(head.ToString().TrimEnd());
            if (hasBar && NavigationPage.GetTitleView(shown) is View titleView) Visit(titleView, 0);

            foreach (var tabs in chain.OfType<TabbedPage>())
            {
                Line("tabs: " + string.Join(" | ", tabs.Children.Select(c => c == tabs.CurrentPage ? $"*{c.Title}*" : c.Title)));
                foreach (var child in tabs.Children)
                {
                    var tab = Add("tab", child, child.Title);
                    tab.Tap = () => tabs.CurrentPage = child;
                }
            }

            if (flyout != null && flyout.IsPresented)
            {
                Line("--- menu ---");
                shown = flyout.Flyout;
                LayOut(shown);
            }
            if (shown == null) return;
            shownRoots.Add(shown);
            if (shown.IsBusy) Line("(busy…)");
            Visit(shown, 0);
        }

        // Android lays out what comes on the screen: a page gets the screen's size (in dp) once, so OnSizeAllocated runs. Only
        // on the UI thread's render; the layout of the views inside a page is not done.
        void LayOut(Page page)
        {
            var m = global::Android.Content.Res.Resources.System.DisplayMetrics;
            var screen = new Rectangle(0, 0, m.WidthPixels / m.Density, m.HeightPixels / m.Density);
            if (finalRender || page == null || page.Bounds == screen) return;
            page.Layout(screen);
            laidOut = true;
        }

        void ShowDialog(object dialog)
        {
            Line("--- alert ---");
            var buttons = new List<string>();
            if (dialog is AlertArguments a)
            {
                if (!string.IsNullOrEmpty(a.Title)) Line(a.Title);
                if (!string.IsNullOrEmpty(a.Message)) Line(a.Message);
                if (a.Cancel != null) buttons.Add(a.Cancel);
                if (a.Accept != null) buttons.Add(a.Accept);
            }
            else if (dialog is ActionSheetArguments s)
            {
                if (!string.IsNullOrEmpty(s.Title)) Line(s.Title);
                buttons.AddRange(s.Buttons);
                if (s.Destruction != null) buttons.Add(s.Destruction);
                if (s.Cancel != null) buttons.Add(s.Cancel);
            }
            else if (dialog is global::Android.App.AlertDialog native)
            {
                if (!string.IsNullOrEmpty(native.Title)) Line(native.Title);
                if (!string.IsNullOrEmpty(native.Message)) Line(native.Message);
                buttons.AddRange(native.Buttons);
            }
            Line(string.Join(" ", buttons.Select(b => $"({b})")));
            foreach (var b in buttons)
            {
                var t = Add("alert", null, b);
                t.Tap = () => Answer(dialog, b);
            }
        }

        // Android shows a focused time picker (the view itself may be hidden) as its time dialog: "type time 8:30 AM", then OK.
        static TimePicker FocusedTimePicker(Element e)
        {
            if (e is TimePicker picker && picker.IsFocused) return picker;
            foreach (var child in e?.LogicalChildren.ToList() ?? new List<Element>())
                if (FocusedTimePicker(child) is TimePicker found) return found;
            return null;
        }

        TimePicker timeShown;
        TimeSpan timeChosen;

        void ShowTimeDialog(TimePicker picker)
        {
            if (picker != timeShown) { timeShown = picker; timeChosen = picker.Time; }
            Line("--- time picker ---");
            Line($"[time: {DateTime.Today.Add(timeChosen).ToString("h:mm tt", System.Globalization.CultureInfo.InvariantCulture)}]");
            Line("(Cancel) (OK)");
            var entry = Add("entry", picker, "time");
            entry.Set = v =>
            {
                if (DateTime.TryParse(v, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.NoCurrentDateDefault, out var time))
                    timeChosen = time.TimeOfDay;
                else entry.Problem = $"\"{v}\" is not a time (e.g. 8:30 AM)";
            };
            Add("alert", null, "Cancel").Tap = () => { timeShown = null; picker.Unfocus(); };
            Add("alert", null, "OK").Tap = () => { timeShown = null; picker.Time = timeChosen; picker.Unfocus(); };
        }

        // Depth first through the shown tree; item views carry their row's tap.
        void Visit(Element e, int depth, Action rowTap = null)
        {
            if (e == null) return;
            if (e is VisualElement ve)
            {
                if (!ve.IsVisible) return;
                if (activity != null) Renderers.Ensure(ve, activity);
            }
            var pad = new string(' ', depth * 2);
            switch (e)
            {
                case Label label:
                    {
                        var text = LabelText(label);
                        if (string.IsNullOrWhiteSpace(text) || label.Opacity <= 0) return; // no text, or faded out
                        var tap = TapOf(label) ?? SpanTap(label);
                        Line(pad + (tap != null ? $"<{text}>" : text));
                        lastLabel = text;
                        var t = Add("label", label, text, label.AutomationId);
                        t.Tap = tap ?? rowTap;
                        return;
                    }
                case Button button:
                    {
                        var text = button.Text;
                        // A button with no text (an icon) is read out by its accessibility name.
                        if (string.IsNullOrEmpty(text))
                            text = new[] { AutomationProperties.GetName(button), button.AutomationId }.FirstOrDefault(n => !string.IsNullOrEmpty(n)) ?? "button";
                        Line(pad + $"({text}{(button.IsEnabled && button.CanExecute ? "" : ", disabled")})");
                        var t = Add("button", button, text, button.AutomationId);
                        t.Enabled = button.IsEnabled && button.CanExecute;
                        t.Tap = button.SendClicked;
                        return;
                    }
                case ImageButton ib:
                    {
                        var name = ib.AutomationId ?? AutomationProperties.GetName(ib) ?? "image button";
                        var enabled = ib.IsEnabled && (ib.Command?.CanExecute(ib.CommandParameter) ?? true);
                        Line(pad + $"({name}{(enabled ? "" : ", disabled")})");
                        var t = Add("button", ib, name);
                        t.Enabled = enabled;
                        t.Tap = ib.SendClicked;
                        return;
                    }
                case View clickable when ClickOf(clickable) is Action click
                                         && (AutomationProperties.GetName(clickable) ?? ((clickable as Image)?.Source as FileImageSource)?.File) is string named:
                    {
                        // A tappable view with no text of its own (an icon tile, an icon, Lottie's animation view), read out by its
                        // accessibility name, else by its image's name.
                        Line(pad + $"<{named}>");
                        var t = Add("label", clickable, named);
                        t.Tap = click;
                        return;
                    }
                case Image image when AutomationProperties.GetIsInAccessibleTree(image) == true && !string.IsNullOrEmpty(AutomationProperties.GetName(image)):
                    // An icon that means something (an alert mark), read out by its accessibility name.
                    Line(pad + $"[image: {AutomationProperties.GetName(image)}]");
                    return;
                case InputView input:
                    {
                        var ph = input.Placeholder;
                        var value = input.Text ?? "";
                        if (input is Entry en && en.IsPassword) value = new string('•', value.Length);
                        Line(pad + $"[{ph ?? input.AutomationId ?? "entry"}: {value}]");
                        var t = Add("entry", input, ph, input.AutomationId);
                        t.Enabled = input.IsEnabled && !input.IsReadOnly;
                        t.Set = v => Type(input, v);
                        return;
                    }
                case Picker picker:
                    {
                        var sel = picker.SelectedIndex >= 0 && picker.SelectedIndex < picker.Items.Count ? picker.Items[picker.SelectedIndex] : "—";
                        Line(pad + $"picker {picker.Title ?? picker.AutomationId}: {sel}  ({string.Join(" | ", picker.Items)})");
                        var t = Add("picker", picker, picker.Title, picker.AutomationId);
                        t.Set = v =>
                        {
                            int i = picker.Items.ToList().FindIndex(x => Same(x, v));
                            if (i < 0) t.Problem = $"\"{v}\" is not an item of that picker";
                            else picker.SelectedIndex = i;
                        };
                        return;
                    }
                case Switch sw:
                    {
                        var name = sw.AutomationId ?? lastLabel;
                        Line(pad + $"switch {name}: {(sw.IsToggled ? "on" : "off")}");
                        var t = Add("switch", sw, sw.AutomationId, lastLabel);
                        t.Set = _ => sw.IsToggled = !sw.IsToggled;
                        return;
                    }
                case CheckBox cb:
                    {
                        var name = cb.AutomationId ?? lastLabel;
                        Line(pad + $"[{(cb.IsChecked ? "x" : " ")}] {name}");
                        var t = Add("switch", cb, cb.AutomationId, lastLabel);
                        t.Set = _ => cb.IsChecked = !cb.IsChecked;
                        return;
                    }
                case ActivityIndicator ai:
                    if (ai.IsRunning) Line(pad + "(loading…)");
                    return;
                case WebView web:
                    {
                        // The page shown; a local (file:) page is read from its file, as the web view loads it.
                        var url = web.Source is HtmlWebViewSource ? null : web.ShownUrl ?? (web.Source as UrlWebViewSource)?.Url;
                        Line(pad + $"[web page {url ?? "(html)"}]");
                        var file = url != null && url.StartsWith("file:", StringComparison.OrdinalIgnoreCase) ? "/" + url.Substring(5).TrimStart('/') : null;
                        var html = (web.Source as HtmlWebViewSource)?.Html ?? (System.IO.File.Exists(file) ? System.IO.File.ReadAllText(file) : null);
                        if (!string.IsNullOrWhiteSpace(html)) Line(pad + "  " + PageText(web, html, file != null ? url : null));
                        return;
                    }
                case ListView list:
                    {
                        var cells = list.RealizedItems.Cast<Element>().ToList();
                        ShowItems(list, cells, depth, ItemsOf(list.ItemsSource), (i, cell) => list.NotifyRowTapped(i, (Cell)cell), list.Header, list.Footer);
                        // The screen shows every row: a row realised since the last look comes into view (on the UI thread's render).
                        if (!finalRender)
                            for (int i = 0; i < cells.Count; i++)
                                if (appeared.TryAdd(cells[i], null)) list.NotifyItemAppearing(i);
                        return;
                    }
                case CarouselView carousel:
                    {
                        var items = carousel.RealizedItems;
                        if (carousel.Position >= 0 && carousel.Position < items.Count) Visit(items[carousel.Position], depth, rowTap);
                        return;
                    }
                case ItemsView items:
                    {
                        var sv = items as SelectableItemsView;
                        var src = ItemsOf(items.ItemsSource);
                        if (items.RealizedItems.Count == 0 && items.EmptyView != null)
                        {
                            if (items.EmptyView is View empty) Visit(empty, depth); else Line(pad + items.EmptyView);
                            return;
                        }
                        ShowItems(items, items.RealizedItems.Cast<Element>().ToList(), depth, src,
                            sv == null || sv.SelectionMode == SelectionMode.None ? null : (i, v) => sv.SelectedItem = src[i],
                            (items as StructuredItemsView)?.Header, (items as StructuredItemsView)?.Footer);
                        return;
                    }
                case TextCell tc:
                    {
                        Line(pad + tc.Text + (string.IsNullOrEmpty(tc.Detail) ? "" : " · " + tc.Detail));
                        var t = Add("item", tc, tc.Text, tc.Detail);
                        t.Enabled = tc.IsEnabled;
                        t.Tap = rowTap;
                        return;
                    }
            }
            foreach (var child in e.LogicalChildren.ToList())
                Visit(child, depth, rowTap);
        }

        void ShowItems(Element owner, List<Element> rows, int depth, IList source, Action<int, Element> tapRow, object header, object footer)
        {
            var pad = new string(' ', depth * 2);
            if (header is View hv) Visit(hv, depth); else if (header is string hs) Line(pad + hs);
            for (int i = 0; i < rows.Count; i++)
            {
                int index = i;
                var row = rows[i];
                int start = sb.Length;
                Visit(row, depth, tapRow == null ? null : () => tapRow(index, row));
                // One item: "- " before its first line, its other lines indented under it.
                var lines = sb.ToString(start, sb.Length - start).Split('\n', StringSplitOptions.RemoveEmptyEntries);
                sb.Length = start;
                Line(pad + "- " + (lines.Length == 0 ? "(item)" : lines[0].TrimStart()));
                foreach (var l in lines.Skip(1)) Line(pad + "  " + l.TrimStart());
            }
            if (footer is View fv) Visit(fv, depth); else if (footer is string fs) Line(pad + fs);
        }

        static IList ItemsOf(IEnumerable source) => source?.Cast<object>().ToList() ?? new List<object>();

        string LabelText(Label label)
        {
            // What the app's renderer put in its native text view (e.g. HTML made text), else the Forms text.
            if (Renderers.GetRenderer(label) is IVisualElementRenderer r && r.View is global::Android.Views.ViewGroup g
                && g.ChildCount > 0 && g.GetChildAt(0) is global::Android.Widget.TextView tv && !string.IsNullOrEmpty(tv.Text))
                return tv.Text;
            return label.FormattedText != null ? string.Concat(label.FormattedText.Spans.Select(s => s.Text)) : label.Text;
        }

        // A tap on a view reaches the nearest tap gesture recognizer on it or on a view around it.
        static Action TapOf(View view)
        {
            for (Element e = view; e is View v; e = e.Parent)
            {
                var tap = v.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault();
                if (tap != null) return () => tap.SendTapped(v);
                if (e is ItemsView || e is ListView) break;
            }
            return null;
        }

        static Action ClickOf(View view)
        {
            if (view.GetType().GetMethod("InvokeClick", System.Type.EmptyTypes) is System.Reflection.MethodInfo click)
                return () => click.Invoke(view, null);
            var tap = view.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault();
            bool hasText(Element e) => e is Label || e is Button || e is InputView || e is Picker || e is Switch || e is CheckBox
                                       || e is ItemsView || e is ListView || e is WebView || e.LogicalChildren.Any(hasText);
            return tap != null && !hasText(view) ? () => tap.SendTapped(view) : null;
        }

        static Action SpanTap(Label label)
        {
            var span = label.FormattedText?.Spans.FirstOrDefault(s => s.GestureRecognizers.OfType<TapGestureRecognizer>().Any());
            if (span == null) return null;
            var tap = span.GestureRecognizers.OfType<TapGestureRecognizer>().First();
            return () => tap.SendTapped(label);
        }

        // A web page's text. On a local page each link (<a href>) shows as a tappable <text>: a tap navigates the web view as a tap
        // in the page does (Navigating with the link's address, then the page unless a handler cancelled).
        string PageText(WebView web, string html, string localUrl)
        {
            const RegexOptions o = RegexOptions.Singleline | RegexOptions.IgnoreCase;
            static string Text(string h) => WebUtility.HtmlDecode(Regex.Replace(Regex.Replace(h, @"<(head|style|script)\b.*?</\1>|<[^>]*>", " ", o), @"\s+", " ")).Trim();
            if (localUrl == null) return Text(html);
            var links = new List<string>();
            html = Regex.Replace(html, @"<a\b[^>]*?\bhref\s*=\s*[""']([^""']*)[""'][^>]*>(.*?)</a>", m =>
            {
                var href = WebUtility.HtmlDecode(m.Groups[1].Value);
                var target = href.Contains(':') ? href : localUrl.Substring(0, localUrl.LastIndexOf('/') + 1) + href;
                links.Add(Text(m.Groups[2].Value));
                Add("label", web, links.Last()).Tap = () => { if (web.SendNavigating(target)) web.SendNavigated(target); };
                return $" \u0001{links.Count - 1}\u0002 ";
            }, o);
            return Regex.Replace(Text(html), "\u0001(\\d+)\u0002", m => $"<{links[int.Parse(m.Groups[1].Value)]}>");
        }

        // As a user types: focus the entry, enter the text, then leave it with the keyboard's action key (Completed, then unfocus).
        void Type(InputView input, string text)
        {
            foreach (var other in targets.Where(t => t.Kind == "entry" && t.Element != input).Select(t => t.Element).OfType<VisualElement>())
                if (other.IsFocused) other.Unfocus();
            input.Focus();
            // Typed into the native text box when there is one (its listeners, e.g. a phone mask, see the typing), else into the entry.
            if (Renderers.GetNativeView(input) is global::Android.Widget.EditText edit) edit.Text = text;
            else input.Text = text;
            (input as Entry)?.SendCompleted();
            input.Unfocus();
            (input as Editor)?.SendCompleted(); // an editor completes when it loses focus
        }
    }
}
