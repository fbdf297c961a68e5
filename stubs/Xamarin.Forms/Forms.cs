// Stand-in for Xamarin.Forms (the platform's Forms class): the main thread and what the platform shows.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace Xamarin.Forms
{
    public static class Forms
    {
        private static MainThread mainThread;
        private static readonly List<AlertArguments> alerts = new List<AlertArguments>();
        private static readonly List<Uri> openedUris = new List<Uri>();
        private static readonly List<Exception> errors = new List<Exception>();

        // Starts the app's process afresh: the calling thread becomes the main thread, nothing is left from a previous app.
        public static void Init(TargetPlatform platform)
        {
            Device.OS = platform;
            Application.Current = null;
            MessagingCenter.Reset();
            DependencyService.Reset();
            lock (alerts)
            {
                alerts.Clear();
                openedUris.Clear();
                errors.Clear();
            }
            mainThread = new MainThread();
            SynchronizationContext.SetSynchronizationContext(mainThread);
        }

        public static IReadOnlyList<AlertArguments> Alerts
        {
            get { lock (alerts) return alerts.ToArray(); }
        }

        public static IReadOnlyList<Uri> OpenedUris
        {
            get { lock (alerts) return openedUris.ToArray(); }
        }

        // Exceptions that main-thread work let out (an async void method's included).
        public static IReadOnlyList<Exception> Errors
        {
            get { lock (alerts) return errors.ToArray(); }
        }

        internal static void OpenAlert(AlertArguments alert)
        {
            lock (alerts)
                alerts.Add(alert);
        }

        internal static void CloseAlert(AlertArguments alert)
        {
            lock (alerts)
                alerts.Remove(alert);
        }

        internal static void OpenUri(Uri uri)
        {
            lock (alerts)
                openedUris.Add(uri);
        }

        internal static void Post(Action action)
        {
            if (mainThread == null)
                throw new InvalidOperationException("Forms.Init was not called.");
            mainThread.Post(state => action(), null);
        }

        // Runs main-thread work until the app is idle: nothing queued, no async void method of the app still
        // running (unless an alert waits for the user), and busy() false, for quietMilliseconds on end.
        // False when that did not happen within timeoutMilliseconds.
        public static bool RunUntilIdle(Func<bool> busy = null, int quietMilliseconds = 30, int timeoutMilliseconds = 60000)
        {
            if (mainThread == null)
                throw new InvalidOperationException("Forms.Init was not called.");
            var clock = Stopwatch.StartNew();
            long quietSince = 0;
            while (true)
            {
                // Read before the queue: work that ends by posting to the main thread is then either still busy or queued.
                bool working = (busy != null && busy()) || (mainThread.Operations > 0 && Alerts.Count == 0);
                if (mainThread.RunOne())
                {
                    quietSince = clock.ElapsedMilliseconds;
                    continue;
                }
                if (working)
                    quietSince = clock.ElapsedMilliseconds;
                else if (clock.ElapsedMilliseconds - quietSince >= quietMilliseconds)
                    return true;
                if (clock.ElapsedMilliseconds > timeoutMilliseconds)
                    return false;
                mainThread.Wait(5);
            }
        }

        // A single-threaded context: work posted to it waits in a queue that RunUntilIdle runs on the main thread.
        private sealed class MainThread : SynchronizationContext
        {
            private readonly Queue<KeyValuePair<SendOrPostCallback, object>> queue = new Queue<KeyValuePair<SendOrPostCallback, object>>();
            private int operations;

            public int Operations
            {
                get { return Volatile.Read(ref operations); }
            }

            public override void Post(SendOrPostCallback d, object state)
            {
                lock (queue)
                {
                    queue.Enqueue(new KeyValuePair<SendOrPostCallback, object>(d, state));
                    Monitor.PulseAll(queue);
                }
            }

            public override SynchronizationContext CreateCopy()
            {
                return this;
            }

            public override void OperationStarted()
            {
                Interlocked.Increment(ref operations);
            }

            public override void OperationCompleted()
            {
                Interlocked.Decrement(ref operations);
            }

            public bool RunOne()
            {
                KeyValuePair<SendOrPostCallback, object> work;
                lock (queue)
                {
                    if (queue.Count == 0)
                        return false;
                    work = queue.Dequeue();
                }
                try
                {
                    work.Key(work.Value);
                }
                catch (Exception e)
                {
                    lock (alerts)
                        errors.Add(e);
                }
                return true;
            }

            public void Wait(int milliseconds)
            {
                lock (queue)
                {
                    if (queue.Count == 0)
                        Monitor.Wait(queue, milliseconds);
                }
            }
        }
    }
}
