/*
 * Sizes a layout to the given height and twice the given width, places it near the vertical
 * middle, then keeps moving it 50 pixels down and back up, two seconds each way, until its
 * activity is destroyed. The constructor starts the loop without awaiting it, so it returns at
 * once while the animation carries on.
 */
using System;
using System.Threading.Tasks;

using Android.Animation;
using Android.App;
using Android.Content;
using Android.OS;

using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace BrainWorkout.Activities.Home
{
    public class HomeCircle_ControlView
    {
        public HomeCircle_ControlView (RelativeLayout relative, int height, int width)
        {
            relative.LayoutParameters.Height = height;
            relative.LayoutParameters.Width = width * 2;

            relative.SetX (0);
            relative.SetY ((height / 2) - 60);

            FENTEFEN (relative, height);
        }

        async void FENTEFEN (RelativeLayout relative, int height)
        {
            ObjectAnimator animator;

            // With a height of 1920 this gives 900, the same Y the constructor set, so the loop
            // moves translationY between 950 and 900.
            height = (height / 2) - 60;

            // Runs until the screen is destroyed. Each 2 s sleep matches the animation length, so
            // one move ends before the next starts.
            while (!(relative.Context as Activity).IsDestroyed)
            {
                animator = ObjectAnimator.OfFloat (relative, "translationY", height + 50);
                animator.SetDuration (2000);
                animator.Start ();

                Task down = new Task (() => { System.Threading.Thread.Sleep (2000); });
                down.Start ();
                await down;

                animator = ObjectAnimator.OfFloat (relative, "translationY", height);
                animator.SetDuration (2000);
                animator.Start ();

                Task up = new Task (() => { System.Threading.Thread.Sleep (2000); });
                up.Start ();
                await up;
            }
        }
    }
}
