/*
 * Shows a text alert in the given layout: it makes the layout visible, resets the text's scale,
 * fades the layout in, zooms the text to twice its size, then fades the layout out and hides it. A
 * single animator field is reused, so each assignment replaces the previous animator. The timing
 * relies on Task.Delay rather than on animator callbacks.
 */
using Android.Animation;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using System.Threading.Tasks;
using R = BrainWorkout.Resource;

namespace BrainWorkout.Activities.Game
{
    public class Alert_ControlView
    {
        private LinearLayout liMain;

        private ObjectAnimator animator;

        public Alert_ControlView(LinearLayout linear)
        {
            liMain = linear;
        }

        /// <summary>
        /// Takes about 1000 ms. Awaiting it keeps the next alert from overlapping this one.
        /// </summary>
        public async Task Alert(string alert)
        {
            liMain.Visibility = ViewStates.Visible;

            liMain.FindViewById<TextView>(R.Id.tvAlert).Text = alert;

            // Zero-duration animations set the scale back to 1 and the alpha to 0. Without them,
            // the 2x scale and zero alpha left by a previous alert would carry into this one.
            animator = ObjectAnimator.OfPropertyValuesHolder(liMain.FindViewById<TextView>(R.Id.tvAlert),
                PropertyValuesHolder.OfFloat("scaleX", 1),
                PropertyValuesHolder.OfFloat("scaleY", 1));
            animator.SetDuration(0);
            animator.Start();

            animator = ObjectAnimator.OfFloat(liMain, "Alpha", 0);
            animator.SetDuration(0);
            animator.Start();

            animator = ObjectAnimator.OfFloat(liMain, "Alpha", 1);
            animator.SetDuration(200);
            animator.Start();

            // The 1000 ms zoom to 2x ends as the fade-out does.
            animator = ObjectAnimator.OfPropertyValuesHolder(liMain.FindViewById<TextView>(R.Id.tvAlert),
                PropertyValuesHolder.OfFloat("scaleX", 2),
                PropertyValuesHolder.OfFloat("scaleY", 2));
            animator.SetDuration(1000);
            animator.Start();

            // The zoom is started without waiting for the 200 ms fade-in, so the two run together.
            // This 800 ms wait plus the 200 ms wait below add up to the zoom's 1000 ms.
            await Task.Delay(800);

            // The layout becomes Gone once the 200 ms fade-out has ended.
            animator = ObjectAnimator.OfFloat(liMain, "Alpha", 0);
            animator.SetDuration(200);
            animator.Start();
            await Task.Delay(200);

            liMain.Visibility = ViewStates.Gone;
        }
    }
}
