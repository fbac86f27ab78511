// Stands in for Android's intents and their data (android.content.Intent, ComponentName, android.os.Bundle,
// android.net.Uri, android.app.PendingIntent): they keep what is put in them; Intent.Describe says what the app asked the OS for.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.OS;
using Android.Runtime;

namespace Android.Content
{
    [Flags]
    public enum ActivityFlags
    {
        NoHistory = 0x40000000, SingleTop = 0x20000000, NewTask = 0x10000000, MultipleTask = 0x08000000,
        ClearTop = 0x04000000, ForwardResult = 0x02000000, ReorderToFront = 0x00020000, ClearTask = 0x00008000,
        GrantReadUriPermission = 0x00000001
    }

    public partial class Intent
    {
        public const string ActionMain = "android.intent.action.MAIN";
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionDial = "android.intent.action.DIAL";
        public const string ActionCall = "android.intent.action.CALL";
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionSendto = "android.intent.action.SENDTO";
        public const string ActionInsert = "android.intent.action.INSERT";
        public const string ActionEdit = "android.intent.action.EDIT";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string CategoryDefault = "android.intent.category.DEFAULT";
        public const string CategoryBrowsable = "android.intent.category.BROWSABLE";
        public const string CategoryLauncher = "android.intent.category.LAUNCHER";
        public const string ExtraText = "android.intent.extra.TEXT";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";
        public const string ExtraEmail = "android.intent.extra.EMAIL";
        public const string ExtraTitle = "android.intent.extra.TITLE";
        public const string ExtraIntent = "android.intent.extra.INTENT";

        readonly List<string> categories = new List<string>();
        Bundle extras;

        public Intent(string action) { Action = action; }
        public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }
        /// <summary>
        /// The context is ignored; Component later takes the package from
        /// ActivityThread.PackageName.
        /// </summary>
        public Intent(Context packageContext, Type type) { ComponentType = type; }
        public Intent(Intent o)
        {
            Action = o.Action; Data = o.Data; Type = o.Type; Flags = o.Flags; ComponentType = o.ComponentType; Package = o.Package;
            categories.AddRange(o.categories);
            if (o.extras != null) extras = new Bundle(o.extras);
        }

        public string Action { get; set; }
        public Android.Net.Uri Data { get; set; }
        public string DataString => Data?.ToString();
        public string Type { get; set; }
        public string Package { get; set; }
        public ActivityFlags Flags { get; set; }
        /// <summary>
        /// Never null here; Android's getCategories gives null when no category was added.
        /// </summary>
        public ICollection<string> Categories => categories;
        public Bundle Extras => extras;

        /// <summary>The activity class of an explicit intent.</summary>
        public Type ComponentType { get; set; }
        public ComponentName Component => ComponentType == null ? null : new ComponentName(Android.App.ActivityThread.PackageName, ComponentType.FullName);

        public Intent SetAction(string action) { Action = action; return this; }
        public Intent SetData(Android.Net.Uri data) { Data = data; return this; }
        public Intent SetType(string type) { Type = type; return this; }
        public Intent SetPackage(string packageName) { Package = packageName; return this; }
        public Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }
        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
        public Intent AddCategory(string category) { if (!categories.Contains(category)) categories.Add(category); return this; }
        public bool HasCategory(string category) => categories.Contains(category);
        public Intent SetClass(Context packageContext, Type type) { ComponentType = type; return this; }

        Bundle X => extras ??= new Bundle();
        public Intent PutExtra(string name, string value) { X.PutString(name, value); return this; }
        public Intent PutExtra(string name, int value) { X.PutInt(name, value); return this; }
        public Intent PutExtra(string name, long value) { X.PutLong(name, value); return this; }
        public Intent PutExtra(string name, bool value) { X.PutBoolean(name, value); return this; }
        public Intent PutExtra(string name, double value) { X.PutDouble(name, value); return this; }
        public Intent PutExtra(string name, string[] value) { X.Put(name, value); return this; }
        public Intent PutExtra(string name, Bundle value) { X.PutBundle(name, value); return this; }
        public Intent PutExtra(string name, Intent value) { X.Put(name, value); return this; }
        public Intent PutExtras(Bundle bundle) { X.PutAll(bundle); return this; }
        public void RemoveExtra(string name) => extras?.Remove(name);
        public bool HasExtra(string name) => extras?.ContainsKey(name) ?? false;
        public string GetStringExtra(string name) => extras?.GetString(name);
        public int GetIntExtra(string name, int defaultValue) => extras?.GetInt(name, defaultValue) ?? defaultValue;
        public long GetLongExtra(string name, long defaultValue) => extras?.GetLong(name, defaultValue) ?? defaultValue;
        public bool GetBooleanExtra(string name, bool defaultValue) => extras?.GetBoolean(name, defaultValue) ?? defaultValue;
        public double GetDoubleExtra(string name, double defaultValue) => extras?.GetDouble(name, defaultValue) ?? defaultValue;
        public string[] GetStringArrayExtra(string name) => extras?.Get(name) as string[];
        public Bundle GetBundleExtra(string name) => extras?.GetBundle(name);

        public static Intent CreateChooser(Intent target, string title)
        {
            var chooser = new Intent(ActionChooser);
            chooser.PutExtra(ExtraIntent, target);
            if (title != null) chooser.PutExtra(ExtraTitle, title);
            return chooser;
        }

        public static Intent CreateChooser(Intent target, Java.Lang.ICharSequence title) => CreateChooser(target, title?.ToString());

        /// <summary>What this intent asks the OS for, in words: "open https://…", "dial tel:…", "share: …", "send to mailto:…".</summary>
        public string Describe()
        {
            // Not an Android member. The stripped prefix in Short is 21 characters, so
            // "android.intent.extra.TEXT" shows as "text"; a chooser titled "Share" around a send
            // intent with text "hi" describes as: share: text=hi (chooser "Share").
            if (Action == ActionChooser && extras?.Get(ExtraIntent) is Intent inner)
                return inner.Describe() + (GetStringExtra(ExtraTitle) is string t ? $" (chooser \"{t}\")" : "");
            var verb = Action switch
            {
                ActionView => "open",
                ActionDial => "dial",
                ActionCall => "call",
                ActionSend => "share",
                ActionSendto => "send to",
                ActionInsert => "insert",
                ActionEdit => "edit",
                null => "start",
                _ => Action,
            };
            var sb = new StringBuilder(verb);
            if (Data != null) sb.Append(' ').Append(Data);
            if (Type != null) sb.Append(" [").Append(Type).Append(']');
            if (extras != null && extras.Size() > 0)
                sb.Append(": ").Append(string.Join(", ", extras.KeySet().Select(k => $"{Short(k)}={Show(extras.Get(k))}")));
            return sb.ToString();
        }

        static string Short(string key) => key.StartsWith("android.intent.extra.", StringComparison.Ordinal) ? key.Substring(21).ToLowerInvariant() : key;
        static string Show(object v) => v is string[] a ? string.Join(";", a) : v is Intent i ? i.Describe() : v?.ToString();

        public override string ToString() => $"Intent {{ {Describe()} }}";
    }

    public sealed class ComponentName : Java.Lang.Object
    {
        public ComponentName(string pkg, string cls) { PackageName = pkg; ClassName = cls; }
        public ComponentName(Context pkg, Type cls) : this(Android.App.ActivityThread.PackageName, cls.FullName) { }
        public string PackageName { get; }
        public string ClassName { get; }
    }
}

namespace Android.OS
{
    public sealed partial class Bundle
    {
        readonly Dictionary<string, object> map = new Dictionary<string, object>();

        public Bundle(Bundle b) { if (b != null) PutAll(b); }

        internal void Put(string key, object value) => map[key] = value;
        public object Get(string key) => map.TryGetValue(key, out var v) ? v : null;
        T Get<T>(string key, T d) => map.TryGetValue(key, out var v) && v is T t ? t : d;

        public void PutString(string key, string value) => map[key] = value;
        public void PutInt(string key, int value) => map[key] = value;
        public void PutLong(string key, long value) => map[key] = value;
        public void PutBoolean(string key, bool value) => map[key] = value;
        public void PutDouble(string key, double value) => map[key] = value;
        public void PutBundle(string key, Bundle value) => map[key] = value;
        public void PutStringArray(string key, string[] value) => map[key] = value;
        public void PutAll(Bundle bundle) { foreach (var kv in bundle.map) map[kv.Key] = kv.Value; }

        public string GetString(string key) => Get<string>(key, null);
        public string GetString(string key, string defaultValue) => Get(key, defaultValue);
        public int GetInt(string key) => Get(key, 0);
        public int GetInt(string key, int defaultValue) => Get(key, defaultValue);
        public long GetLong(string key) => Get(key, 0L);
        public long GetLong(string key, long defaultValue) => Get(key, defaultValue);
        public bool GetBoolean(string key) => Get(key, false);
        public bool GetBoolean(string key, bool defaultValue) => Get(key, defaultValue);
        public double GetDouble(string key) => Get(key, 0d);
        public double GetDouble(string key, double defaultValue) => Get(key, defaultValue);
        public Bundle GetBundle(string key) => Get<Bundle>(key, null);
        public string[] GetStringArray(string key) => Get<string[]>(key, null);

        public bool ContainsKey(string key) => map.ContainsKey(key);
        /// <summary>
        /// Returns a copy, so removing keys from it leaves the bundle unchanged, unlike Android's
        /// keySet, which is backed by the bundle's map.
        /// </summary>
        public ICollection<string> KeySet() => map.Keys.ToList();
        public void Remove(string key) => map.Remove(key);
        public void Clear() => map.Clear();
        public int Size() => map.Count;
        public bool IsEmpty => map.Count == 0;
    }
}

namespace Android.Net
{
    public abstract partial class Uri
    {
        // scheme:[//authority]path[?query][#fragment]
        string text, scheme, authority, path, query, fragment;

        public static Uri Parse(string uriString)
        {
            if (uriString == null) throw new ArgumentNullException(nameof(uriString));
            var u = new StringUri { text = uriString };
            var rest = uriString;
            int hash = rest.IndexOf('#');
            if (hash >= 0) { u.fragment = rest.Substring(hash + 1); rest = rest.Substring(0, hash); }
            int colon = rest.IndexOf(':');
            int firstSep = rest.IndexOfAny(new[] { '/', '?' });
            if (colon > 0 && (firstSep < 0 || colon < firstSep)) { u.scheme = rest.Substring(0, colon); rest = rest.Substring(colon + 1); }
            int q = rest.IndexOf('?');
            if (q >= 0) { u.query = rest.Substring(q + 1); rest = rest.Substring(0, q); }
            if (rest.StartsWith("//", StringComparison.Ordinal))
            {
                int slash = rest.IndexOf('/', 2);
                u.authority = slash < 0 ? rest.Substring(2) : rest.Substring(2, slash - 2);
                rest = slash < 0 ? "" : rest.Substring(slash);
            }
            // Opaque URIs such as mailto:a@b still get a path here (the decoded text after the
            // colon); Android gives null for them.
            u.path = Decode(rest, false);
            return u;
        }

        public static Uri FromParts(string scheme, string ssp, string fragment)
            => Parse(scheme + ":" + System.Uri.EscapeDataString(ssp ?? "") + (fragment == null ? "" : "#" + System.Uri.EscapeDataString(fragment)));

        public virtual string Scheme => scheme;
        public virtual string Authority => authority;
        public virtual string Host
        {
            get
            {
                if (authority == null) return null;
                var h = authority.Substring(authority.IndexOf('@') + 1);
                int port = h.LastIndexOf(':');
                return port >= 0 && !h.EndsWith("]", StringComparison.Ordinal) ? h.Substring(0, port) : h;
            }
        }
        public virtual string Path => path;
        public virtual string Query => query == null ? null : Decode(query, false);
        public virtual string EncodedQuery => query;
        /// <summary>
        /// Fragment, Authority and SchemeSpecificPart come back still encoded here, while Android's
        /// getters decode them.
        /// </summary>
        public virtual string Fragment => fragment;
        public virtual string SchemeSpecificPart => text.Substring(scheme == null ? 0 : scheme.Length + 1).Split('#')[0];
        public virtual IList<string> PathSegments => (path ?? "").Split('/', StringSplitOptions.RemoveEmptyEntries).ToList();
        public virtual string LastPathSegment => PathSegments.LastOrDefault();
        public virtual ICollection<string> QueryParameterNames
            => query == null ? new List<string>() : query.Split('&').Select(p => Decode(p.Split('=')[0], true)).Distinct().ToList();

        /// <summary>The first value of the query parameter (decoded, '+' read as a space), or null.</summary>
        public virtual string GetQueryParameter(string key)
        {
            if (query == null) return null;
            foreach (var pair in query.Split('&'))
            {
                int eq = pair.IndexOf('=');
                var name = Decode(eq < 0 ? pair : pair.Substring(0, eq), true);
                if (name == key) return eq < 0 ? "" : Decode(pair.Substring(eq + 1), true);
            }
            return null;
        }

        static string Decode(string s, bool plusIsSpace) => System.Uri.UnescapeDataString(plusIsSpace ? s.Replace('+', ' ') : s);

        public override string ToString() => text;
        public override bool Equals(object obj) => obj is Uri u && u.text == text;
        public override int GetHashCode() => text?.GetHashCode() ?? 0;

        sealed class StringUri : Uri
        {
            public StringUri() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { }
        }
    }
}

namespace Android.App
{
    [Flags]
    public enum PendingIntentFlags { OneShot = 0x40000000, NoCreate = 0x20000000, CancelCurrent = 0x10000000, UpdateCurrent = 0x08000000, Immutable = 0x04000000, Mutable = 0x02000000 }

    /// <summary>An intent the OS sends later on the app's behalf (a notification's tap).</summary>
    public sealed class PendingIntent : Java.Lang.Object
    {
        PendingIntent(Android.Content.Intent intent) { Intent = intent; }
        internal Android.Content.Intent Intent { get; }
        /// <summary>
        /// Request code and flags are ignored, and every call makes a new PendingIntent around a
        /// copy of the intent; Android reuses a matching one and honors flags such as NoCreate,
        /// which can give null.
        /// </summary>
        public static PendingIntent GetActivity(Android.Content.Context context, int requestCode, Android.Content.Intent intent, PendingIntentFlags flags)
            => new PendingIntent(new Android.Content.Intent(intent));
        public void Send() => ActivityThread.Deliver(Intent);
    }
}
