using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using Server.Events;
using Xunit;
using Xunit.Abstractions;

[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: TestCollectionOrderer("Server.Tests.CollectionsByName", "Server.Tests")]

namespace Server.Tests
{
    /// <summary>Records every event that Publisher raises, for the tests to wait on.</summary>
    public static class Events
    {
        /// <summary>
        /// Guarded by its own lock, which is also the monitor that Wait sleeps on. The marks are
        /// indices into it.
        /// </summary>
        private static readonly List<BaseEventArgs> seen = new List<BaseEventArgs>();

        static Events()
        {
            // Only events raised after Events is first touched are recorded, so event positions
            // count from that moment.
            Publisher.Instance.Raise_custom_event += (sender, e) =>
            {
                lock (seen)
                {
                    seen.Add(e);
                    // Wakes every waiter, and each one rescans for its own match.
                    Monitor.PulseAll(seen);
                }
            };
        }

        /// <summary>
        /// Not locked; it is enough because test parallelization is disabled.
        /// </summary>
        private static bool client_up;

        /// <summary>The client's first call, once: Robotools comes up and its background thread loads the servers.</summary>
        public static void Client_up()
        {
            if (!client_up)
                Manager.Client_up(GlobalVariables.ProjectType.Robotools, "Robotools", "test");
            client_up = true;
        }

        /// <summary>Where the next event will stand: wait from here for what a call causes.</summary>
        public static int Mark()
        {
            lock (seen)
                return seen.Count;
        }

        /// <summary>
        /// Waits until the background thread has finished its walk: its network renewal and a client's
        /// Check_network_connection, run at once, replace each other's Database_api.
        /// </summary>
        public static void Background_idle()
        {
            FieldInfo state = typeof(Manager).GetField("Background_thread_state", BindingFlags.NonPublic | BindingFlags.Static);
            // Gives up after 60 s without failing, and the caller goes on either way.
            for (DateTime end = DateTime.Now.AddSeconds(60); DateTime.Now < end; Thread.Sleep(100))
                if (state.GetValue(null).Equals(GlobalVariables.BackgroundThreadState.Finish))
                    return;
        }

        public static List<T> All<T>(int from) where T : BaseEventArgs
        {
            lock (seen)
                return seen.Skip(from).OfType<T>().ToList();
        }

        public static T Wait<T>(int from, Func<T, bool> match = null, int timeout = 20000) where T : BaseEventArgs
        {
            DateTime deadline = DateTime.Now.AddMilliseconds(timeout);
            lock (seen)
            {
                while (true)
                {
                    // Rescans from the mark on every wake and returns the earliest match in raise
                    // order.
                    T found = seen.Skip(from).OfType<T>().FirstOrDefault(e => match == null || match(e));
                    TimeSpan left = deadline - DateTime.Now;
                    // Null on timeout; callers assert on it.
                    if (found != null || left <= TimeSpan.Zero)
                        return found;
                    // Wait releases the lock, so the handler can add events while this waits.
                    Monitor.Wait(seen, left);
                }
            }
        }
    }

    /// <summary>Manager is static: the test collections run one after the other, in the order of their names.</summary>
    public class CollectionsByName : ITestCollectionOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> collections)
        {
            // Ordinal order puts "2 Relay robot" before "3 Database" before "4 File servers".
            return collections.OrderBy(collection => collection.DisplayName, StringComparer.Ordinal);
        }
    }
}
