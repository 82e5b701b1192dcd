/*
 * Shows a text in a banner: it is made visible, fades in while sliding down 50 pixels, stays for
 * about four seconds, fades out while sliding back, and is then hidden.
 */
using Android.Animation;
using Android.Widget;
using System;
using System.Threading.Tasks;

namespace BrainWorkout.Activities
{
    public class MessageBox_ControlView
    {
        LinearLayout liMain;
        ObjectAnimator animator;
        public MessageBox_ControlView(LinearLayout linear)
        {
            liMain = linear;
        }
        public async void ShowMessage(string message = "")
        {
            liMain.FindViewById<TextView>(Resource.Id.tbMessage).Text = message;
            liMain.Visibility = Android.Views.ViewStates.Visible;
            animator = ObjectAnimator.OfFloat(liMain, "Alpha", 0f);
            // Zero-length animators snap alpha and translation to their start values, so each call
            // begins from a hidden, unshifted banner.
            animator.SetDuration(0);
            animator.Start();

            animator = ObjectAnimator.OfFloat(liMain, "translationY", 0f);
            animator.SetDuration(0);
            animator.Start();


            animator = ObjectAnimator.OfFloat(liMain, "Alpha", 1f);
            animator.SetDuration(500);
            animator.Start();

            animator = ObjectAnimator.OfFloat(liMain, "translationY", 50);
            animator.SetDuration(500);
            animator.Start();
            // The sleep runs on a pool thread and the await resumes afterwards, so the UI thread
            // is not blocked while the banner is held.
            await Task.Run(() => { System.Threading.Thread.Sleep(4000); });

            animator = ObjectAnimator.OfFloat(liMain, "Alpha", 0f);
            animator.SetDuration(1000);
            animator.Start();

            animator = ObjectAnimator.OfFloat(liMain, "translationY", 0f);
            animator.SetDuration(1000);
            animator.Start();
            await Task.Run(() => { System.Threading.Thread.Sleep(1000); });

            liMain.Visibility = Android.Views.ViewStates.Gone;
        }
    }
}
