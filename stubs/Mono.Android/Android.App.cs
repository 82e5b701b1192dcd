// Stand-in for Android.App: activities, their attribute, and the host that runs them on one UI
// thread with a back stack, in place of Android itself.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Theme { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
        public bool MainLauncher { get; set; }
    }

    public class Activity : Context
    {
        internal Host host;

        /// <summary>
        /// The stand-in's own: the root of the view tree that SetContentView built.
        /// </summary>
        public View ContentView { get; private set; }

        public bool IsDestroyed { get; internal set; }

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        internal void Create() => OnCreate(null);

        public void SetContentView(int layoutResID) => ContentView = LayoutInflater.From(this).Inflate(layoutResID, null, false);

        public T FindViewById<T>(int id) where T : View => ContentView?.FindViewById<T>(id);

        public void StartActivity(Intent intent) => host.Open(intent.Type);

        public void Finish() => host.Close(this);

        public virtual void OnBackPressed() => Finish();
    }

    /// <summary>
    /// The stand-in's own driver. One thread runs all app code; its SynchronizationContext brings
    /// every await back to it. An exception that reaches it stops the app, as a crash does.
    /// </summary>
    public sealed class Host : IDisposable
    {
        readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        readonly List<Activity> stack = new List<Activity>();
        int starting;
        volatile bool ended;

        public Exception Crash { get; private set; }

        /// <summary>
        /// The screen: the top of the back stack. Read it on the UI thread, through Run.
        /// </summary>
        public Activity Top => stack.LastOrDefault();

        public bool Ended => ended;

        public static Host Start(Assembly app) => Start(app.GetTypes().Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true));

        public static Host Start(Type activity)
        {
            // The app sleeps on pool threads (up to 30 s at a time), so sleepers must not starve the rest.
            ThreadPool.SetMinThreads(64, 64);
            Host host = new Host();
            host.Open(activity);
            new Thread(host.Loop) { IsBackground = true, Name = "UI" }.Start();
            return host;
        }

        void Loop()
        {
            SynchronizationContext.SetSynchronizationContext(new UiContext(this));
            try
            {
                foreach (Action action in queue.GetConsumingEnumerable())
                {
                    action();
                }
            }
            catch (Exception e)
            {
                Crash = e;
            }
            ended = true;
        }

        public void Post(Action action)
        {
            try
            {
                queue.Add(action);
            }
            catch (InvalidOperationException)
            {
                // The app has closed: nothing runs any more.
            }
        }

        /// <summary>
        /// Runs work on the UI thread, once the screens that are being started are up, and waits
        /// for it. An exception in it crashes the app.
        /// </summary>
        public T Run<T>(Func<T> work)
        {
            TaskCompletionSource<T> done = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
            void Attempt()
            {
                if (starting > 0)
                    Post(Attempt);
                else
                    done.SetResult(work());
            }
            Post(Attempt);
            while (!done.Task.Wait(20))
            {
                if (ended)
                    throw new InvalidOperationException(Crash == null ? "The app has closed" : "The app has crashed", Crash);
            }
            return done.Task.Result;
        }

        public void Run(Action work) => Run(() => { work(); return 0; });

        internal void Open(Type type)
        {
            starting++;
            Post(() =>
            {
                starting--;
                Activity activity = (Activity)Activator.CreateInstance(type);
                activity.host = this;
                stack.Add(activity);
                activity.Create();
            });
        }

        internal void Close(Activity activity)
        {
            stack.Remove(activity);
            activity.IsDestroyed = true;
            if (stack.Count == 0 && starting == 0)
                queue.CompleteAdding();
        }

        public void Dispose() => queue.CompleteAdding();

        sealed class UiContext : SynchronizationContext
        {
            readonly Host host;

            public UiContext(Host host) => this.host = host;

            public override void Post(SendOrPostCallback d, object state) => host.Post(() => d(state));

            public override SynchronizationContext CreateCopy() => this;
        }
    }
}
