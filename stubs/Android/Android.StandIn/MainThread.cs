// Stand-in for the app's main (UI) thread and its looper: one thread that runs posted work in
// order and delayed work when its time comes. Handler, activities and broadcast receivers run here;
// the Forms platform stand-in runs BeginInvokeOnMainThread and its timers here too.
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Android.StandIn
{
    public static class MainThread
    {
        static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        static int pending;
        static readonly Thread thread;

        static MainThread()
        {
            thread = new Thread(Loop) { IsBackground = true, Name = "main" };
            thread.Start();
        }

        public static bool IsMainThread => Thread.CurrentThread == thread;

        public static void Post(Action action)
        {
            Interlocked.Increment(ref pending);
            queue.Add(action);
        }

        /// <summary>Posts the action after delayMillis; disposing the result cancels it.</summary>
        public static IDisposable PostDelayed(Action action, long delayMillis)
        {
            Timer timer = null;
            timer = new Timer(_ => { timer.Dispose(); Post(action); }, null, Math.Max(0, delayMillis), Timeout.Infinite);
            return timer;
        }

        /// <summary>Runs the action on the main thread and waits for it; an exception it throws comes back here.</summary>
        public static void Send(Action action)
        {
            if (IsMainThread) { action(); return; }
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                Post(() =>
                {
                    try { action(); }
                    catch (Exception ex) { error = ex; }
                    finally { done.Set(); }
                });
                done.Wait();
            }
            if (error != null) throw error;
        }

        /// <summary>Waits until everything posted so far, and all it posted in turn, has run.</summary>
        public static void WaitIdle()
        {
            do Send(() => { }); while (Volatile.Read(ref pending) > 0);
        }

        /// <summary>
        /// What Android does with an exception no code caught, on the main thread or a Java
        /// thread: the app's handler may mark it handled; otherwise the app dies.
        /// </summary>
        internal static void Uncaught(Exception ex)
        {
            var args = new Android.Runtime.RaiseThrowableEventArgs(ex);
            Android.Runtime.AndroidEnvironment.Raise(args);
            if (!args.Handled)
            {
                DeviceScreen.Add("crash: " + ex);
                DeviceScreen.Exited = true;
            }
        }

        static void Loop()
        {
            foreach (var action in queue.GetConsumingEnumerable())
            {
                try { action(); }
                catch (Exception ex) { Uncaught(ex); }
                finally { Interlocked.Decrement(ref pending); }
            }
        }
    }
}
