// Stand-in for Android.Content, Android.Content.PM and Android.OS: only what the app calls.
using System;

namespace Android.Content
{
    public class Context
    {
    }

    public class Intent
    {
        public Intent(Context packageContext, Type type) => Type = type;

        internal Type Type { get; }
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation
    {
        Portrait = 1,
    }
}

namespace Android.OS
{
    public sealed class Bundle
    {
    }
}
