// Stands in for TinyPubSub's static TinyPubSub: a channel is a name; a publish runs, on the
// publisher's thread, every action subscribed to that name.
using System;
using System.Collections.Generic;

namespace TinyPubSubLib
{
    public static class TinyPubSub
    {
        private static readonly Dictionary<string, List<Action>> subscriptions = new Dictionary<string, List<Action>>();

        /// <summary>
        /// Runs <paramref name="action"/> on each later publish to <paramref name="channel"/>.
        /// </summary>
        public static void Subscribe(string channel, Action action)
        {
            lock (subscriptions)
            {
                if (!subscriptions.TryGetValue(channel, out var actions))
                {
                    subscriptions[channel] = actions = new List<Action>();
                }
                actions.Add(action);
            }
        }

        /// <summary>
        /// Runs the channel's subscribers in the order they subscribed; a channel nobody subscribed
        /// to is a no-op.
        /// </summary>
        public static void Publish(string channel)
        {
            Action[] actions;
            lock (subscriptions)
            {
                actions = subscriptions.TryGetValue(channel, out var list) ? list.ToArray() : Array.Empty<Action>();
            }
            foreach (var action in actions)
            {
                action();
            }
        }
    }
}
