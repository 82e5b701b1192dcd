/*
 * Spawns waves of half-transparent coloured circles that rise from the bottom of a layout while
 * spinning and fading, until a flag is cleared. StartAnimation loops in rounds: it adds circles
 * and starts their animators, waits out the round, then removes every child of the container.
 * StopAnimation only clears the flag, so the loop stops after the current round's waits.
 */
using Android.Animation;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using System;
using System.Threading.Tasks;
using Android.Content;

namespace BrainWorkout.Activities
{
    public class HomeAnimation_ControlView
    {
        private RelativeLayout reMain;
        private int myHeight;
        private int myWidth;
        private Context _context;
        ObjectAnimator animator;
        /// <summary>
        /// Set true by each StartAnimation call and read only at the top of each round.
        /// </summary>
        bool animation = true;
        public HomeAnimation_ControlView(RelativeLayout relative, int height, int width, Context context)
        {
            reMain = relative;
            myHeight = height;
            myWidth = width;
            _context = context;
        }
        public async Task StartAnimation()
        {
            animation = true;
            while (animation)
            {
                Random random = new Random();
                // Rise duration for every circle in this round, 5000 to 9999 ms; it is also the
                // wait before the round's views are removed, and the upper bound of each fade.
                int time = random.Next(5000, 10000);
                // The bound is drawn again on every check, so the number of circles per round
                // varies.
                for (int i = 0; i <= random.Next(1, 15); i++)
                {
                    View view = LayoutInflater.From(_context).Inflate(Resource.Layout.AnimationCircleItem, null, false);
                    reMain.FindViewById<RelativeLayout>(Resource.Id.reMain).AddView(view);
                    ImageView img = view.FindViewById<ImageView>(Resource.Id.imgCircle);
                    int j;
                    switch (new Random().Next(0, 4))
                    {
                        case 0:
                            j = Resource.Drawable.CircleAnimationBlue;
                            break;
                        case 1:
                            j = Resource.Drawable.CircleAnimationGray;
                            break;
                        case 2:
                            j = Resource.Drawable.CircleAnimationGreen;
                            break;
                        default:
                            j = Resource.Drawable.CircleAnimationRed;
                            break;
                    }
                    img.SetImageResource(j);

                    // Starts at a random x in [0, myWidth) with its top at y = myHeight.
                    view.FindViewById<RelativeLayout>(Resource.Id.reItem).SetX(random.Next(0, myWidth));
                    view.FindViewById<RelativeLayout>(Resource.Id.reItem).SetY(myHeight);
                    ViewGroup.LayoutParams layoutParams = view.FindViewById<RelativeLayout>(Resource.Id.reItem).LayoutParameters;
                    // Side length is 30 to 99. layoutParams is the same object as
                    // LayoutParameters, so width and height both become j and the circle stays
                    // round.
                    j = random.Next(30, 100);
                    view.FindViewById<RelativeLayout>(Resource.Id.reItem).LayoutParameters.Width = j;
                    layoutParams.Height = j;
                    view.FindViewById<RelativeLayout>(Resource.Id.reItem).Alpha = 0.5F;
                    // Rises until it is just above the top edge. The size j is used, because the
                    // view's Height stays 0 until layout has run.
                    animator = ObjectAnimator.OfFloat(view.FindViewById<RelativeLayout>(Resource.Id.reItem), "translationY", -j);
                    animator.SetDuration(time);
                    animator.Start();


                    animator = ObjectAnimator.OfFloat(view.FindViewById<RelativeLayout>(Resource.Id.reItem), "rotation", 0F, 360F);
                    animator.SetDuration(random.Next(5000, 10000));
                    animator.Start();

                 

                    // A random gap of 10 to 1999 ms staggers the circles; awaiting keeps the UI
                    // thread free meanwhile.
                    await Task.Delay(random.Next(10, 2000));
                    animator = ObjectAnimator.OfFloat(view.FindViewById<RelativeLayout>(Resource.Id.reItem), "Alpha", 0F);
                    // The fade lasts at least 4000 ms and less than time; since time is at least
                    // 5000 the range is never empty. For example, time 6000 gives a fade of 4000
                    // to 5999 ms from alpha 0.5.
                    animator.SetDuration(random.Next(4000, time));
                    animator.Start();
                }
                await Task.Delay(time);
                reMain.FindViewById<RelativeLayout>(Resource.Id.reMain).RemoveAllViews();

            }
            
            reMain.FindViewById<RelativeLayout>(Resource.Id.reMain).RemoveAllViews();
        }
       public void StopAnimation()
        {
            animation = false;
            
        }
    }
}
