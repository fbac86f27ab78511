// Stand-in for Segment's analytics-csharp (Segment.Analytics) and its Compat layer: keeps every call it is sent, in order, in
// Analytics.Messages (for the tests) and writes it, one line, to logcat (tag Segment) as the SDK's debug logging does; nothing
// leaves the phone.
using System.Collections.Generic;
using System.Linq;

namespace Segment
{
    // The app imports this namespace in a few files without using a member of it.
    static class NamespaceMarker { }
}

namespace Segment.Analytics.Compat
{
    public class Properties : Dictionary<string, object>
    {
    }
}

namespace Segment.Analytics
{
    using Segment.Analytics.Compat;

    public class Configuration
    {
        /// <summary>
        /// These settings are only stored. Nothing is batched or sent, unlike the SDK, which
        /// uploads events in batches.
        /// </summary>
        public Configuration(string writeKey, int flushAt, int flushInterval)
        {
            WriteKey = writeKey;
            FlushAt = flushAt;
            FlushInterval = flushInterval;
        }

        public string WriteKey { get; }

        public int FlushAt { get; }

        public int FlushInterval { get; }
    }

    // One call the app made: Type is "track", "identify" or "screen"; Name the event or screen; UserId who it was for (null: anonymous).
    public class Message
    {
        public string Type { get; set; }

        public string Name { get; set; }

        public string UserId { get; set; }

        public Properties Properties { get; set; }
    }

    public class Analytics
    {
        public Analytics(Configuration configuration)
        {
            Configuration = configuration;
        }

        public Configuration Configuration { get; }

        // Set by Identify with a user id; later calls are for that user.
        public string UserId { get; private set; }

        public List<Message> Messages { get; } = new List<Message>();

        void Keep(string type, string name, Properties properties)
        {
            lock (Messages)
                Messages.Add(new Message { Type = type, Name = name, UserId = UserId, Properties = properties });
            Android.Util.Log.Debug("Segment", $"{type} {name} userId={UserId} {Format(properties)}".Replace('\n', ' '));
        }

        static string Format(Properties properties) =>
            "{" + string.Join(", ", (properties ?? new Properties()).Select(p => $"{p.Key}={(p.Value is Properties inner ? Format(inner) : p.Value)}")) + "}";

        public void Track(string name, Properties properties) => Keep("track", name, properties);

        public void Screen(string title, Properties properties) => Keep("screen", title, properties);

        public void Identify(string userId, Properties traits)
        {
            if (userId != null)
                UserId = userId;
            Keep("identify", null, traits);
        }
    }
}
