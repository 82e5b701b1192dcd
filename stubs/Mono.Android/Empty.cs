// Stand-in: namespaces that the app imports and calls nothing from, one empty type each, so that
// its using lines compile.
namespace Android.Content.Res
{
    public sealed class Resources
    {
    }
}

namespace Android.Graphics.Drawables
{
    public abstract class Drawable
    {
    }
}

namespace Android.Util
{
    public static class Log
    {
    }
}

namespace Android.Views.Animations
{
    public static class AnimationUtils
    {
    }
}

namespace Android.Views.InputMethods
{
    public sealed class InputMethodManager
    {
    }
}

namespace AndroidX.AppCompat.App
{
    public class AppCompatActivity
    {
    }
}
