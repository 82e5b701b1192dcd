using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Android.App;
using Android.Views;
using Android.Widget;
using BrainWorkout.Models;
using Xunit;

// Each phone sets APP_DATA_DIRECTORY for the whole process, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BrainWorkout.Tests
{
    /// <summary>
    /// Runs the app on the stand-in host as the launcher does, with a data folder of its own.
    /// </summary>
    sealed class Phone : IDisposable
    {
        readonly string data = Path.Combine(Path.GetTempPath(), "brainworkout-" + Guid.NewGuid());
        readonly Host host;

        /// <summary>
        /// Saves the profile, if any, then starts the activity, by default the launcher one.
        /// </summary>
        public Phone(UserDataModel profile = null, Type activity = null)
        {
            Environment.SetEnvironmentVariable("APP_DATA_DIRECTORY", data);
            if (profile != null)
                new FentefenService().SetData(profile);
            host = activity == null ? Host.Start(typeof(Resource).Assembly) : Host.Start(activity);
        }

        public string Screen => host.Run(() => host.Top?.GetType().Name);

        public T Run<T>(Func<T> work) => host.Run(work);

        public T View<T>(int id) where T : View => host.Run(() => host.Top.FindViewById<T>(id));

        public bool Visible(int id) => host.Run(() => host.Top.FindViewById<View>(id).Visibility == ViewStates.Visible);

        public string Text(int id) => host.Run(() => host.Top.FindViewById<TextView>(id).Text);

        public void Type(int id, string text) => host.Run(() => host.Top.FindViewById<EditText>(id).Text = text);

        public void Click(int id) => host.Run(() => host.Top.FindViewById<View>(id).PerformClick());

        public void Touch(int id, MotionEventActions action) => host.Run(() => host.Top.FindViewById<View>(id).DispatchTouchEvent(new MotionEvent(action)));

        public void Back() => host.Run(() => host.Top.OnBackPressed());

        /// <summary>
        /// Polls the state until it holds, for 20 s at most by default.
        /// </summary>
        public void Until(Func<bool> state, string what, int seconds = 20)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!state())
            {
                Assert.True(watch.ElapsedMilliseconds < seconds * 1000, "Timed out waiting for " + what);
                Thread.Sleep(20);
            }
        }

        public void Dispose()
        {
            host.Dispose();
            Assert.Null(host.Crash);
        }
    }
}
