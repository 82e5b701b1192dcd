/*
 * Runs a tutorial overlay held in a RelativeLayout. The constructor wires touch handlers for the
 * English, Persian and Back buttons and fills the text views in English. Show slides and fades the
 * inner panel into view, and can also play a 26-frame welcome image sequence. The language buttons
 * rewrite the same text views through SetToEnglish or SetToPersian and move a purple highlight
 * between themselves. Back hides the overlay until Show is called again, and Show can run
 * repeatedly because it resets translation and alpha first.
 */
using Android.Animation;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using System;
using System.Threading.Tasks;
using R = BrainWorkout.Resource;

namespace BrainWorkout.Activities.Home
{
    public class Tutorial_ControlView
    {
        /// <summary>
        /// The overlay root. Child views are looked up from it by id each time they are used and
        /// are never cached.
        /// </summary>
        private RelativeLayout reMain;

        /// <summary>
        /// Shared by every animation in Show, so it only holds the last animator started.
        /// </summary>
        private ObjectAnimator animator;

        public Tutorial_ControlView(RelativeLayout relative)
        {
            reMain = relative;

            // Handlers and the starting English text are set up once, when the object is built.
            Start();
        }

        private void Start()
        {
            // This handler ignores every event, so touching the dimmed background triggers no
            // action.
            reMain.Touch += delegate
            {
                return;
            };

            // Black at alpha 100 of 255 is a translucent dim over whatever lies behind the
            // overlay.
            reMain.SetBackgroundColor(Color.Argb(100, 0, 0, 0));

            // Each button darkens on Down and the action runs only on Up. On Up a language button
            // is highlighted and the other goes white; Back goes white. A Cancel event leaves the
            // button darkened.
            reMain.FindViewById<RelativeLayout>(R.Id.reButton_TutorialControl_English).Touch += delegate (object o, View.TouchEventArgs e)
            {
                // Only Down and Up are handled; Move and other actions change nothing.
                switch (e.Event.Action)
                {
                    case MotionEventActions.Down:
                        (o as RelativeLayout).SetBackgroundColor(Color.Argb(100, 0, 0, 0));
                        break;
                    case MotionEventActions.Up:
                        (o as RelativeLayout).SetBackgroundColor(Color.Argb(80, 158, 87, 255));
                        // The other language button is set to opaque white, so only one of the two
                        // shows the highlight.
                        reMain.FindViewById<RelativeLayout>(R.Id.reButton_TutorialControl_Persian).SetBackgroundColor(Color.Rgb(255, 255, 255));
                        // The texts are rewritten after the colours have changed.
                        SetToEnglish();
                        break;
                }
            };

            reMain.FindViewById<RelativeLayout>(R.Id.reButton_TutorialControl_Persian).Touch += delegate (object o, View.TouchEventArgs e)
            {
                switch (e.Event.Action)
                {
                    case MotionEventActions.Down:
                        (o as RelativeLayout).SetBackgroundColor(Color.Argb(100, 0, 0, 0));
                        break;
                    case MotionEventActions.Up:
                        (o as RelativeLayout).SetBackgroundColor(Color.Argb(80, 158, 87, 255));
                        // Mirrors the English handler, with the roles of the two buttons swapped.
                        reMain.FindViewById<RelativeLayout>(R.Id.reButton_TutorialControl_English).SetBackgroundColor(Color.Rgb(255, 255, 255));
                        SetToPersian();
                        break;
                }
            };

            reMain.FindViewById<RelativeLayout>(R.Id.reButton_TutorialControl_Back).Touch += delegate (object o, View.TouchEventArgs e)
            {
                switch (e.Event.Action)
                {
                    case MotionEventActions.Down:
                        (o as RelativeLayout).SetBackgroundColor(Color.Argb(100, 0, 0, 0));
                        break;
                    case MotionEventActions.Up:
                        (o as RelativeLayout).SetBackgroundColor(Color.Rgb(255, 255, 255));
                        // The overlay disappears at once, with no animation. Nothing else is reset
                        // here; the next Show call sets visibility and restarts its animations.
                        reMain.Visibility = ViewStates.Gone;
                        break;
                }
            };

            // English is the starting language, which matches the highlight applied just below.
            // The Persian button keeps whatever background it already had until a language button
            // is released.
            SetToEnglish();

            #region Change Tutorial Control Color
            // The highlight marks the chosen language; each language button's Up moves it.
            reMain.FindViewById<RelativeLayout>(R.Id.reButton_TutorialControl_English).SetBackgroundColor(Color.Argb(80, 158, 87, 255));
            #endregion
        }

        /// <summary>
        /// When welcome is true, the welcome section is shown and the frames are played. The task
        /// then ends after about 1000 + 26 × 30 = 1780 ms, plus handler time. When welcome is
        /// false, the task ends as soon as the animations have started, without waiting for them.
        /// </summary>
        public async Task Show(bool welcome = false)
        {
            reMain.Visibility = ViewStates.Visible;

            // These zero-duration jumps move the panel 50 px down and make it transparent. As a
            // result, the 500 ms animations below start from the same point on every call.
            animator = ObjectAnimator.OfFloat(reMain.FindViewById<LinearLayout>(R.Id.liMain_TutorialControl), "translationY", 50);
            animator.SetDuration(0);
            animator.Start();

            animator = ObjectAnimator.OfFloat(reMain.FindViewById<LinearLayout>(R.Id.liMain_TutorialControl), "Alpha", 0);
            animator.SetDuration(0);
            animator.Start();


            // The slide and the fade each last 500 ms and run together, since neither is awaited.
            animator = ObjectAnimator.OfFloat(reMain.FindViewById<LinearLayout>(R.Id.liMain_TutorialControl), "translationY", 0);
            animator.SetDuration(500);
            animator.Start();

            animator = ObjectAnimator.OfFloat(reMain.FindViewById<LinearLayout>(R.Id.liMain_TutorialControl), "Alpha", 1);
            animator.SetDuration(500);
            animator.Start();

            if (welcome)
            {
                reMain.FindViewById<LinearLayout>(R.Id.liWelcome_TutorialControl).Visibility = ViewStates.Visible;

                // The first frame is shown for 1000 ms before the sequence begins.
                reMain.FindViewById<ImageView>(R.Id.imWelcome_TutorialControl).SetImageResource(R.Drawable.e1);

                await Task.Delay(1000);

                // The loop runs i from 1 to 26, and each frame stays for 30 ms. Values 1 to 25
                // pick e1 to e25, and the default arm gives e26 for i = 26. Since e1 is set again
                // at i = 1, it stays about 1030 ms in all, and e26 remains shown once the loop
                // ends.
                for (int i = 1; i <= 26; i++)
                {
                    reMain.FindViewById<ImageView>(R.Id.imWelcome_TutorialControl).SetImageResource(i switch
                    {
                        1 => R.Drawable.e1,
                        2 => R.Drawable.e2,
                        3 => R.Drawable.e3,
                        4 => R.Drawable.e4,
                        5 => R.Drawable.e5,
                        6 => R.Drawable.e6,
                        7 => R.Drawable.e7,
                        8 => R.Drawable.e8,
                        9 => R.Drawable.e9,
                        10 => R.Drawable.e10,
                        11 => R.Drawable.e11,
                        12 => R.Drawable.e12,
                        13 => R.Drawable.e13,
                        14 => R.Drawable.e14,
                        15 => R.Drawable.e15,
                        16 => R.Drawable.e16,
                        17 => R.Drawable.e17,
                        18 => R.Drawable.e18,
                        19 => R.Drawable.e19,
                        20 => R.Drawable.e20,
                        21 => R.Drawable.e21,
                        22 => R.Drawable.e22,
                        23 => R.Drawable.e23,
                        24 => R.Drawable.e24,
                        25 => R.Drawable.e25,
                        _ => R.Drawable.e26,
                    });

                    await Task.Delay(30);
                }
            }
            else
            {
                // Hiding the section matters when an earlier welcome Show left it visible.
                reMain.FindViewById<LinearLayout>(R.Id.liWelcome_TutorialControl).Visibility = ViewStates.Gone;
            }
        }

        private void SetToPersian()
        {
            reMain.FindViewById<TextView>(R.Id.tvWelcome_TutorialControl).Text = "دوست عزیزم خوش اومدی\nاین برنامه در واقع یک بازی بسیار ساده است و به اینصورت عمل میکنه که یکسری سوالات ساده ریاضی از شما می\u200Cپرسه و باید اونا رو پاسخ بدید\nفایده این کار اینه که شما دارید از مغزتون کار میکشید و اون رو مجبور به انجام محاسبات می\u200Cکنید و از اونجایی که مغز هم یک ماهیچه است، با تکرار و تمرین قدرت این ماهیچه را افزایش می\u200Cدید\nامیدوارم که زندگی پر از موفقیت و همراه با سلامتی داشته باشید";
            reMain.FindViewById<TextView>(R.Id.tvFrom_TutorialControl).Text = "از طرف اشکان";
            reMain.FindViewById<TextView>(R.Id.tvHU_TutorialControl).Text = "آموزش";
            reMain.FindViewById<TextView>(R.Id.tvAccount_TutorialControl).Text = "با زدن کلید Account می\u200Cتوانید تصویر آواتار و همچنین نام و نام خانوادگی خود را تغییر دهید";
            reMain.FindViewById<TextView>(R.Id.tvTutorial_TutorialControl).Text = "با زدن این کلید می\u200Cتوانید صفحه آموزش را باز کنید";
            // The blank line between paragraphs comes from the extra "\n" that is concatenated in.
            reMain.FindViewById<TextView>(R.Id.tvPlayGame_TutorialControl).Text = "سطح شما در این جا نمایش داده می\u200Cشود\nدر طول بازی هرچقدر سطح شما بیشتر شود سوالات سخت تری پرسیده خواهد شد\nبالاترین سطح در این بازی فعلا 99 است\n" + "\n" + "با زدن کلید Play game وارد بازی می\u200Cشوید و بازی شروع می\u200Cشود";
            reMain.FindViewById<TextView>(R.Id.tvIntro_TutorialControl).Text = "زمانی که وارد بازی شدید\nدر گوشه بالا سمت راست کلید توقف بازی وجود دارد که با لمس کردن آن بازی متوقف می\u200Cشود و به صفحه اصلی باز می\u200Cگردید\nدر سمت چپ و مقابل کلید توقف، ثانیه شمار وجود دارد که زمان طی شده را نشان میدها\nدر وسط صفحه سوالات بازی نمایش داده می\u200Cشوند\nدر بالای صفحه کلید سطح شما را نشان می\u200Cدهد که در ابتدا با سطح 0 شروع می\u200Cکنید\n" + "\n" + "ذهن و مغزتون رو به چالش بکشید😉\nامیدوارم لذت ببرید";
        }

        /// <summary>
        /// Called from the constructor and from the English button. Any new text view must be set
        /// both here and in SetToPersian. Otherwise, switching languages would leave it in the
        /// previous language.
        /// </summary>
        private void SetToEnglish()
        {
            reMain.FindViewById<TextView>(R.Id.tvWelcome_TutorialControl).Text = "Welcome my dear friend\nThis program is actually a very simple game and it works in such a way that a series of simple math questions are asked of you and you have to answer them\nThe benefit of this is that you are working on your brain and forcing it to do calculations, and since the brain is also a muscle, you increase the strength of this muscle by repetition and practice.\nI hope you have a successful and healthy life";
            reMain.FindViewById<TextView>(R.Id.tvFrom_TutorialControl).Text = "From Qualavel";
            reMain.FindViewById<TextView>(R.Id.tvHU_TutorialControl).Text = "How to use";
            reMain.FindViewById<TextView>(R.Id.tvAccount_TutorialControl).Text = "By pressing the Account key, you can change your avatar image as well as your first and last name";
            reMain.FindViewById<TextView>(R.Id.tvTutorial_TutorialControl).Text = "You can open the tutorial page by pressing this key";
            // As in the Persian version, the extra "\n" separates the level paragraph from the
            // Play game paragraph with a blank line.
            reMain.FindViewById<TextView>(R.Id.tvPlayGame_TutorialControl).Text = "Your level will display here\nThe higher your level during the game, the harder the questions will be asked\nThe highest level in this game is currently 99\n" + "\n" + "Press the Play game key to enter the game and the game starts";
            reMain.FindViewById<TextView>(R.Id.tvIntro_TutorialControl).Text = "When you enter the game\nIn the upper right corner there is a stop key which, when touched, stops the game and returns you to the main screen.\nOn the left and in front of the stop key, there is a timer that shows the elapsed time\nGame questions are displayed in the middle of the page\nAt the top of the keyboard, it shows your level, starting with level 0\n" + "\n" + "Challenge your mind and brain😉\nHope you enjoy";
        }

    }
}
