// Stand-in for Prism.Core's Prism.Events: EventAggregator, PubSubEvent(<T>) and SubscriptionToken.
// Subscribers are called on the publisher's thread; like Prism's default (keepSubscriberReferenceAlive: false) a
// subscriber is held weakly, so a collected subscriber stops receiving.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Prism.Events
{
    public interface IEventAggregator
    {
        TEventType GetEvent<TEventType>() where TEventType : EventBase, new();
    }

    public class EventAggregator : IEventAggregator
    {
        readonly Dictionary<Type, EventBase> events = new Dictionary<Type, EventBase>();

        public TEventType GetEvent<TEventType>() where TEventType : EventBase, new()
        {
            lock (events)
            {
                if (!events.TryGetValue(typeof(TEventType), out var e))
                    events[typeof(TEventType)] = e = new TEventType();
                return (TEventType)e;
            }
        }
    }

    public sealed class SubscriptionToken : IDisposable
    {
        readonly Action<SubscriptionToken> unsubscribe;

        internal SubscriptionToken(Action<SubscriptionToken> unsubscribe)
        {
            this.unsubscribe = unsubscribe;
        }

        public void Dispose() => unsubscribe(this);
    }

    /// <summary>
    /// Unlike Prism's EventBase, this keeps no SynchronizationContext and has no Contains or
    /// Unsubscribe taking a token, so disposing the token is the only way to drop a subscription by
    /// token.
    /// </summary>
    public abstract class EventBase
    {
        sealed class Subscription
        {
            public SubscriptionToken Token;
            public WeakReference Target;
            public MethodInfo Method;
        }

        readonly List<Subscription> subscriptions = new List<Subscription>();

        protected SubscriptionToken InternalSubscribe(Delegate action)
        {
            if (action == null) throw new ArgumentNullException(nameof(action));
            var subscription = new Subscription
            {
                Target = action.Target == null ? null : new WeakReference(action.Target),
                Method = action.Method
            };
            subscription.Token = new SubscriptionToken(t => { lock (subscriptions) subscriptions.RemoveAll(s => s.Token == t); });
            lock (subscriptions) subscriptions.Add(subscription);
            return subscription.Token;
        }

        protected void InternalUnsubscribe(Delegate action)
        {
            lock (subscriptions)
            {
                var found = subscriptions.FirstOrDefault(s => s.Method == action.Method && s.Target?.Target == action.Target);
                if (found != null) subscriptions.Remove(found);
            }
        }

        protected void InternalPublish(params object[] arguments)
        {
            Subscription[] current;
            lock (subscriptions)
            {
                subscriptions.RemoveAll(s => s.Target != null && !s.Target.IsAlive);
                current = subscriptions.ToArray();
            }
            foreach (var s in current)
            {
                var target = s.Target?.Target;
                if (s.Target != null && target == null) continue;
                try
                {
                    s.Method.Invoke(target, arguments);
                }
                catch (TargetInvocationException e) when (e.InnerException != null)
                {
                    System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                }
            }
        }
    }

    public class PubSubEvent : EventBase
    {
        /// <summary>
        /// Prism's PubSubEvent also has Subscribe overloads taking a ThreadOption,
        /// keepSubscriberReferenceAlive and, for the generic event, a filter, plus Contains, but
        /// only the plain overload exists here.
        /// </summary>
        public SubscriptionToken Subscribe(Action action) => InternalSubscribe(action);

        public void Unsubscribe(Action subscriber) => InternalUnsubscribe(subscriber);

        public void Publish() => InternalPublish();
    }

    public class PubSubEvent<TPayload> : EventBase
    {
        public SubscriptionToken Subscribe(Action<TPayload> action) => InternalSubscribe(action);

        public void Unsubscribe(Action<TPayload> subscriber) => InternalUnsubscribe(subscriber);

        public void Publish(TPayload payload) => InternalPublish(payload);
    }
}
