// Stand-in for Android.Animation: no frames are drawn, so an animator sets its property to its
// last value when it starts.
using Android.Views;

namespace Android.Animation
{
    public sealed class PropertyValuesHolder
    {
        internal string name;
        internal float[] values;

        public static PropertyValuesHolder OfFloat(string propertyName, params float[] values) => new PropertyValuesHolder { name = propertyName, values = values };
    }

    public class ObjectAnimator
    {
        object target;
        PropertyValuesHolder[] holders = new PropertyValuesHolder[0];

        public static ObjectAnimator OfFloat(object target, string propertyName, params float[] values) => OfPropertyValuesHolder(target, PropertyValuesHolder.OfFloat(propertyName, values));

        public static ObjectAnimator OfPropertyValuesHolder(object target, params PropertyValuesHolder[] values) => new ObjectAnimator { target = target, holders = values };

        /// <summary>
        /// The duration is ignored here, unlike Android, which keeps it as the animation's length.
        /// </summary>
        public ObjectAnimator SetDuration(long duration) => this;

        public void Start()
        {
            View view = (View)target;
            foreach (PropertyValuesHolder holder in holders)
            {
                float value = holder.values[holder.values.Length - 1];
                // Only these five names take effect; Android also sets others that have a setter,
                // such as translationX.
                switch (holder.name.ToLowerInvariant())
                {
                    case "alpha":
                        view.Alpha = value;
                        break;
                    case "translationy":
                        view.TranslationY = value;
                        break;
                    case "rotation":
                        view.Rotation = value;
                        break;
                    case "scalex":
                        view.ScaleX = value;
                        break;
                    case "scaley":
                        view.ScaleY = value;
                        break;
                }
            }
        }
    }
}
