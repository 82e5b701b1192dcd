/*
 * Builds the signup screen. It starts the background circle view and fills a list with 21 avatar
 * items that fade in one after another. Tapping an avatar makes it the chosen one and shows it in
 * the large image. The save button flashes, then checks the first and last name. When both pass,
 * the trimmed names go into the model, the model is passed to FentefenService.SetData, and the
 * home activity replaces this one. The model and message box are created in FENTEFEN before any
 * handler can use them.
 */
using System;
using System.Threading.Tasks;

using Android.Animation;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

using AndroidX.AppCompat.App;

using Xamarin.Essentials;

using BrainWorkout.Models;

using BrainWorkout.Activities.Home;

namespace BrainWorkout.Activities.Signup
{
    /// <summary>
    /// Portrait-only activity for entering a name and last name and picking an avatar; its layout
    /// is activity_signup.
    /// </summary>
    [Activity (Theme = "@style/AppTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class Signup_Activity : Activity
    {
        /// <summary>
        /// Holds the avatar key set on each tap and the names set only after validation passes;
        /// validation never looks at Avatar, so signup can go ahead without one.
        /// </summary>
        UserDataModel model;

        /// <summary>
        /// Shows the validation messages; built in FENTEFEN from messagebox_linear.
        /// </summary>
        MessageBox_ControlView msg;

        protected override void OnCreate (Bundle savedInstanceState)
        {
            base.OnCreate (savedInstanceState);
            SetContentView (Resource.Layout.activity_signup);

            // Runs after SetContentView because every FindViewById in setup needs the inflated
            // layout.
            FENTEFEN ();
        }

        void FENTEFEN ()
        {
            // The casts drop any fraction from the display size before it is passed to the circle
            // view.
            DisplayInfo dinfo = DeviceDisplay.MainDisplayInfo;

            new SignupCircle_ControlView (FindViewById<RelativeLayout> (Resource.Id.signup_back_relative), (int)dinfo.Height, (int)dinfo.Width);

            model = new UserDataModel ();

            msg = new MessageBox_ControlView (FindViewById<LinearLayout> (Resource.Id.messagebox_linear));

            // CreateList is async void and is not awaited, so avatars keep appearing after setup
            // returns and the save handler below is attached at once.
            CreateList ();

            // Tap feedback: the button turns translucent white (alpha 90 of 255, about 35 percent)
            // for about 20 ms, then clear, and only then does validation run.
            FindViewById<RelativeLayout> (Resource.Id.signup_save_relative).Click += async (o, e) =>
            {
                (o as RelativeLayout).SetBackgroundColor (Color.Argb (90, 255, 255, 255));

                Task s = new Task (() => { System.Threading.Thread.Sleep (20); });
                s.Start ();
                await s;

                (o as RelativeLayout).SetBackgroundColor (Color.Argb (0, 255, 255, 255));

                OnSignupClick ();
            };
        }

        void OnSignupClick ()
        {
            // Both fields are read again on each tap, so edits made after a failed attempt are
            // picked up.
            string name = FindViewById<EditText> (Resource.Id.signup_name_et).Text.Trim ();
            string last = FindViewById<EditText> (Resource.Id.signup_lastname_et).Text.Trim ();

            // Checks run in order and stop at the first failure, so only one message shows at a
            // time. Surrounding spaces are not counted.
            if (name.Length < 1)
            {
                msg.ShowMessage ("Please enter your name"); 
                return;
            }
            // A name passes at three or more characters after trimming; for example, "  Al " trims
            // to "Al", which has two characters and gets this message, while an all-space field
            // gets the message above.
            if (name.Length < 3)
            {
                msg.ShowMessage ("Your name is too short");
                return;
            }
            if (last.Length < 1)
            {
                msg.ShowMessage ("Please enter your last name"); 
                return;
            }
            
            if (last.Length < 3)
            {
                msg.ShowMessage ("Your last name is too short");
                return;
            }

            // Only here are the names written to the model, and only after all four checks pass.
            model.Name = name;
            model.LastName = last;

            new FentefenService ().SetData (model);

            StartActivity (new Intent (this, typeof (Home_Activity)));

            // Finishing removes signup from the back stack, so pressing Back on the home screen
            // does not return here.
            Finish ();
        }

        /// <summary>
        /// Adds avatars a1 to a21 one at a time. Each item is inflated, tagged with its key, given
        /// its image and tap handler, added to signup_list_linear and faded in. The 70 ms wait
        /// between items makes them appear in sequence, about 1.5 s for all 21 (21 × 70 ms).
        /// </summary>
        async void CreateList ()
        {
            // i runs from 1 through 21, matching the 21 keys that SetImage and
            // SetImageToMainImageView handle.
            for (int i = 1; i < 22; i++)
            {
                View view = LayoutInflater.From (this).Inflate (Resource.Layout.imageItem, null, false);

                // The key is kept in TransitionName so AvatarItem_Click can tell which avatar was
                // tapped straight from the sender.
                view.FindViewById<RelativeLayout> (Resource.Id.imageitem_relative).TransitionName = $"a{i}";
                // Removing the handler before adding it keeps it attached exactly once to this
                // item.
                view.FindViewById<RelativeLayout> (Resource.Id.imageitem_relative).Click -= AvatarItem_Click;
                view.FindViewById<RelativeLayout> (Resource.Id.imageitem_relative).Click += AvatarItem_Click;

                SetImage (view.FindViewById<ImageView> (Resource.Id.imageitem_image), $"a{i}");

                FindViewById<LinearLayout> (Resource.Id.signup_list_linear).AddView (view);

                // Started after AddView, so the item is already in the list when its fade runs.
                new AvatarItemAnimation (view.FindViewById<RelativeLayout> (Resource.Id.imageitem_relative));

                Task wait = new Task (() => { System.Threading.Thread.Sleep (70); });
                wait.Start ();
                await wait;
            }
        }

        /// <summary>
        /// Each tap overwrites the stored key, so only the last avatar tapped is kept. The item
        /// then flashes roundcolor for about 100 ms before going back to roundborder.
        /// </summary>
        async void AvatarItem_Click (object sender, EventArgs e)
        {
            RelativeLayout relative = sender as RelativeLayout;

            model.Avatar = relative.TransitionName;

            // Reads model.Avatar, so it must come after the key is stored above.
            SetImageToMainImageView ();

            relative.SetBackgroundResource (Resource.Drawable.roundcolor);

            Task wait = new Task (() => { System.Threading.Thread.Sleep (100); });
            wait.Start ();
            await wait;

            relative.SetBackgroundResource (Resource.Drawable.roundborder);
        }

        /// <summary>
        /// Maps a key from a1 to a21 to its drawable; any other key leaves the image as it was.
        /// </summary>
        void SetImage (ImageView img, string imagename)
        {
            switch (imagename)
            {
                case "a1":
                    img.SetImageResource (Resource.Drawable.a1);
                    break;
                case "a2":
                    img.SetImageResource (Resource.Drawable.a2);
                    break;
                case "a3":
                    img.SetImageResource (Resource.Drawable.a3);
                    break;
                case "a4":
                    img.SetImageResource (Resource.Drawable.a4);
                    break;
                case "a5":
                    img.SetImageResource (Resource.Drawable.a5);
                    break;
                case "a6":
                    img.SetImageResource (Resource.Drawable.a6);
                    break;
                case "a7":
                    img.SetImageResource (Resource.Drawable.a7);
                    break;
                case "a8":
                    img.SetImageResource (Resource.Drawable.a8);
                    break;
                case "a9":
                    img.SetImageResource (Resource.Drawable.a9);
                    break;
                case "a10":
                    img.SetImageResource (Resource.Drawable.a10);
                    break;
                case "a11":
                    img.SetImageResource (Resource.Drawable.a11);
                    break;
                case "a12":
                    img.SetImageResource (Resource.Drawable.a12);
                    break;
                case "a13":
                    img.SetImageResource (Resource.Drawable.a13);
                    break;
                case "a14":
                    img.SetImageResource (Resource.Drawable.a14);
                    break;
                case "a15":
                    img.SetImageResource (Resource.Drawable.a15);
                    break;
                case "a16":
                    img.SetImageResource (Resource.Drawable.a16);
                    break;
                case "a17":
                    img.SetImageResource (Resource.Drawable.a17);
                    break;
                case "a18":
                    img.SetImageResource (Resource.Drawable.a18);
                    break;
                case "a19":
                    img.SetImageResource (Resource.Drawable.a19);
                    break;
                case "a20":
                    img.SetImageResource (Resource.Drawable.a20);
                    break;
                case "a21":
                    img.SetImageResource (Resource.Drawable.a21);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Uses the same key-to-drawable mapping as SetImage, applied to signup_avatar_image from
        /// model.Avatar. A null or unknown key falls to default and leaves the large image
        /// unchanged.
        /// </summary>
        void SetImageToMainImageView ()
        {
            switch (model.Avatar)
            {
                case "a1":
                    FindViewById<ImageView> (Resource.Id.signup_avatar_image).SetImageResource (Resource.Drawable.a1);
                    break;
                case "a2":
                    FindViewById<ImageView> (Resource.Id.signup_avatar_image).SetImageResource (Resource.Drawable.a2);
                    break;
                case "a3":
                    FindViewById<ImageView> (Resource.Id.signup_avatar_image).SetImageResource (Resource.Drawable.a3);
                    break;
                case "a4":
                    FindViewById<ImageView> (Resource.Id.signup_avatar_image).SetImageResource (Resource.Drawable.a4);
                    break;
                case "a5":
                    FindViewById<ImageView> (Resource.Id.signup_avatar_image).SetImageResource (Resource.Drawable.a5);
                    break;
                case "a6":
                    FindViewById<ImageView> (Resource.Id.signup_avatar_image).SetImageResource (Resource.Drawable.a6);
                    break;
                case "a7":
                    FindViewById<ImageView> (Resource.Id.signup_avatar_image).SetImageResource (Resource.Drawable.a7);
                    break;
                case "a8":
                    FindViewById<ImageView> (Resource.Id.signup_avatar_image).SetImageResource (Resource.Drawable.a8);
                    break;
                case "a9":
                    FindViewById<ImageView> (Resource.Id.signup_avatar_image).SetImageResource (Resource.Drawable.a9);
                    break;
                case "a10":
                    FindViewById<ImageView> (Resource.Id.signup_avatar_image).SetImageResource (Resource.Drawable.a10);
                    break;
                case "a11":
                    FindViewById<ImageView> (Resource.Id.signup_avatar_image).SetImageResource (Resource.Drawable.a11);
                    break;
                case "a12":
                    FindViewById<ImageView> (Resource.Id.signup_avatar_image).SetImageResource (Resource.Drawable.a12);
                    break;
                case "a13":
                    FindViewById<ImageView> (Resource.Id.signup_avatar_image).SetImageResource (Resource.Drawable.a13);
                    break;
                case "a14":
                    FindViewById<ImageView> (Resource.Id.signup_avatar_image).SetImageResource (Resource.Drawable.a14);
                    break;
                case "a15":
                    FindViewById<ImageView> (Resource.Id.signup_avatar_image).SetImageResource (Resource.Drawable.a15);
                    break;
                case "a16":
                    FindViewById<ImageView> (Resource.Id.signup_avatar_image).SetImageResource (Resource.Drawable.a16);
                    break;
                case "a17":
                    FindViewById<ImageView> (Resource.Id.signup_avatar_image).SetImageResource (Resource.Drawable.a17);
                    break;
                case "a18":
                    FindViewById<ImageView> (Resource.Id.signup_avatar_image).SetImageResource (Resource.Drawable.a18);
                    break;
                case "a19":
                    FindViewById<ImageView> (Resource.Id.signup_avatar_image).SetImageResource (Resource.Drawable.a19);
                    break;
                case "a20":
                    FindViewById<ImageView> (Resource.Id.signup_avatar_image).SetImageResource (Resource.Drawable.a20);
                    break;
                case "a21":
                    FindViewById<ImageView> (Resource.Id.signup_avatar_image).SetImageResource (Resource.Drawable.a21);
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// Fades an avatar item in over 500 ms. The first animator sets Alpha to 0 with zero duration,
    /// and the second raises it to 1.
    /// </summary>
    public class AvatarItemAnimation
    {
        public AvatarItemAnimation (RelativeLayout relative)
        {
            ObjectAnimator animator = ObjectAnimator.OfFloat (relative, "Alpha", 0f);
            animator.SetDuration (0);
            animator.Start ();

            animator = ObjectAnimator.OfFloat (relative, "Alpha", 1f);
            animator.SetDuration (500);
            animator.Start ();
        }
    }
}
