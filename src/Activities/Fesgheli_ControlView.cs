/*
 * Plays a one-off celebration overlay inside a RelativeLayout. The constructor stores the layout,
 * its size and the context, then starts FENTEFEN without awaiting it, so it returns while the
 * animation runs. FENTEFEN fades in an image, then runs a word-by-word text animation and a burst
 * of floating hearts at the same time, and hides the overlay once both finish. Every animation is
 * assigned to the one shared animator field, which holds only the latest; earlier animators keep
 * running after being replaced.
 */
using Android.Animation;
using Android.Content;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace BrainWorkout.Activities
{
    public class Fesgheli_ControlView
    {
        RelativeLayout reMain;

        int myHeight;
        int myWidth;
        Context _context;
        public Fesgheli_ControlView(RelativeLayout relative , int height, int width, Context context)
        {
            reMain = relative;
            myHeight = height;
            myWidth = width;
            _context = context;

            FENTEFEN();
        }
        ObjectAnimator animator;

        /// <summary>
        /// TextAnimation shows these words in order, about one second each, so twelve words take
        /// roughly twelve seconds.
        /// </summary>
        string[] text = new string[] { "I", "L❣ve", "you", "AND", "this", "is", "for", "you", "my", "lovely", "Mirela", "💜A💜" };
        private async Task FENTEFEN()
        {
            reMain.Visibility = ViewStates.Visible;
            reMain.FindViewById<ImageView>(Resource.Id.reFesgheli).Visibility = ViewStates.Visible;

             // A zero-duration animation to alpha 0 makes the image transparent at once, so the
             // 500 ms fade below always starts from invisible.
             animator = ObjectAnimator.OfFloat(reMain.FindViewById<ImageView>(Resource.Id.reFesgheli), "Alpha", 0);
            animator.SetDuration(0);
            animator.Start();
            animator = ObjectAnimator.OfFloat(reMain.FindViewById<ImageView>(Resource.Id.reFesgheli), "Alpha", 1);
            animator.SetDuration(500);
            animator.Start();

            // Both tasks start here, before any await, so text and hearts run interleaved rather
            // than one after the other.
            List<Task> tasks = new List<Task>();
            tasks.Add(TextAnimation());
            tasks.Add(Animation());

            // The tasks are already running, so this delay does not postpone them; WhenAll then
            // waits for the longer of the two.
            await Task.Delay(500);
            await Task.WhenAll(tasks);
            // TextAnimation has already hidden the image; this hides the whole overlay after the
            // hearts are cleared too.
            reMain.Visibility = ViewStates.Gone;
        }
        private async Task Animation()
        {
            Random random = new Random();
            // The upper bound is drawn again on every check, from 30 to 44, so indices 0 to 30
            // always pass and between 31 and 45 hearts appear.
            for (int i = 0; i <= random.Next(30,45); i++)
            {
                View view = LayoutInflater.From(_context).Inflate(Resource.Layout.heart_animation, null, false);
                reMain.FindViewById<RelativeLayout>(Resource.Id.reAj).AddView(view);

                // Each heart starts at a random x in [0, myWidth) on the bottom edge, with equal
                // width and height between 50 and 249.
                view.FindViewById<RelativeLayout>(Resource.Id.rwHart).SetX(random.Next(0, myWidth));
                view.FindViewById<RelativeLayout>(Resource.Id.rwHart).SetY(myHeight);
                view.FindViewById<RelativeLayout>(Resource.Id.rwHart).LayoutParameters.Width =
                view.FindViewById<RelativeLayout>(Resource.Id.rwHart).LayoutParameters.Height = random.Next(50, 250);

                // SetY stored the offset in translationY, so animating it to 0 moves the heart up
                // to its laid-out position over 1 to 2 seconds.
                animator = ObjectAnimator.OfFloat(view.FindViewById<RelativeLayout>(Resource.Id.rwHart), "translationY", 0);
                animator.SetDuration(random.Next(1000, 2000));
                animator.Start();

                // About half the hearts also spin once, for 10 to 1999 ms.
                if (random.Next(0,2) == 0)
                {
                    animator = ObjectAnimator.OfFloat(view.FindViewById<RelativeLayout>(Resource.Id.rwHart), "rotation", 0, 360);
                    animator.SetDuration(random.Next(10, 2000));
                    animator.Start();
                }
                // This pause, 10 to 599 ms, delays this heart's fade and also spaces out the next
                // heart.
                await Task.Delay(random.Next(10, 600));
                animator = ObjectAnimator.OfFloat(view.FindViewById<RelativeLayout>(Resource.Id.rwHart), "Alpha", 0);
                animator.SetDuration(random.Next(800, 1100));
                animator.Start();
            }
            // Two seconds outlasts the longest fade of 1100 ms, so the last hearts are gone before
            // all views are removed.
            await Task.Delay(2000);
            reMain.FindViewById<RelativeLayout>(Resource.Id.reAj).RemoveAllViews();
        }
        /// <summary>
        /// Each word snaps to alpha 0 and scale 1, then grows to 1.5 over 1000 ms while fading in
        /// over 200 ms. After the last word it holds 1.5 s, then shrinks to 0.8 and fades out over
        /// 1 s, about 14.5 s in all.
        /// </summary>
        private async Task TextAnimation()
        {
            foreach (var item in text)
            {
                reMain.FindViewById<TextView>(Resource.Id.reFesgheliText).Text = item;
                animator = ObjectAnimator.OfFloat(reMain.FindViewById<TextView>(Resource.Id.reFesgheliText), "Alpha", 0);
                animator.SetDuration(0);
                animator.Start();
                animator = ObjectAnimator.OfPropertyValuesHolder(reMain.FindViewById<TextView>(Resource.Id.reFesgheliText)
                    , PropertyValuesHolder.OfFloat("scaleX", 1),
                    PropertyValuesHolder.OfFloat("scaleY", 1));
                animator.SetDuration(0);
                animator.Start();
                animator = ObjectAnimator.OfPropertyValuesHolder(reMain.FindViewById<TextView>(Resource.Id.reFesgheliText)
                , PropertyValuesHolder.OfFloat("scaleX", 1.5f),
                PropertyValuesHolder.OfFloat("scaleY", 1.5f));
                animator.SetDuration(1000);
                animator.Start();
                animator = ObjectAnimator.OfFloat(reMain.FindViewById<TextView>(Resource.Id.reFesgheliText), "Alpha", 1);
                animator.SetDuration(200);
                animator.Start();
                await Task.Delay(1000);
            }
            await Task.Delay(1500);
            animator = ObjectAnimator.OfPropertyValuesHolder(reMain.FindViewById<TextView>(Resource.Id.reFesgheliText)
               , PropertyValuesHolder.OfFloat("scaleX", 0.8f),
               PropertyValuesHolder.OfFloat("scaleY", 0.8f));
            animator.SetDuration(1000);
            animator.Start();
            animator = ObjectAnimator.OfFloat(reMain.FindViewById<TextView>(Resource.Id.reFesgheliText), "Alpha", 0);
            animator.SetDuration(1000);
            animator.Start();
            await Task.Delay(1000);
            reMain.FindViewById<ImageView>(Resource.Id.reFesgheli).Visibility = ViewStates.Gone;
        }
    }
}
