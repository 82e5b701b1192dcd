/*
 * Turns a layout into a large square, places it half past the left edge and spins it slowly for as
 * long as its activity is alive.
 */
using Android.Animation;
using Android.App;
using System;
using Android.Widget;
using System.Threading.Tasks;

namespace BrainWorkout.Activities.Signup
{
    public class SignupCircle_ControlView
    {

        public SignupCircle_ControlView(RelativeLayout relative, int height, int width)
        {

            relative.LayoutParameters.Height = height;
            relative.LayoutParameters.Width = height;


            // Both sides were set from height, so shifting left by half of it centres the square
            // on the left edge; for example, 1920 gives x = -960.
            relative.SetX(-(height / 2));
            relative.SetY(100);

            FENTEFEN(relative);
        }
        /// <summary>
        /// Keeps rotating until the activity is destroyed.
        /// </summary>
        async void FENTEFEN(RelativeLayout relative)
        {
            while (!(relative.Context as Activity).IsDestroyed)
            {
                ObjectAnimator animator;
                animator = ObjectAnimator.OfFloat(relative, "rotation", 0F, 360F);
                animator.SetDuration(30000);
                animator.Start();
                // Each pass starts a 30-second full turn and waits the same time, so destruction
                // is noticed only at the end of a turn.
                await Task.Run(() => { System.Threading.Thread.Sleep(30000); });

            }
        }

    }
}
