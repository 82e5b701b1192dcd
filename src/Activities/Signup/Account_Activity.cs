/*
 * Lets a signed-up user edit their first name, last name and avatar, then saves the changes and
 * moves on to the home screen. On creation it loads the stored account through FentefenService, or
 * hands off to Signup_Activity when no account file exists. Tapping an avatar item stores its key
 * in the model and shows that picture in the profile image. The confirm button and the back button
 * both go through OnBackPressed, which saves and leaves only when both names pass its checks.
 */
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.Widget;
using Android.OS;
using System;

using Android.Views;
using Android.Views.Animations;
using Android.Animation;
using Xamarin.Essentials;
using System.IO;
using System.Threading.Tasks;
using BrainWorkout.Activities.Home;
using Android.Content;
using BrainWorkout.Models;
using Android.Graphics;

namespace BrainWorkout.Activities.Signup
{
    [Activity(Theme = "@style/AppTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class Account_Activity : Activity
    {
        /// <summary>
        /// Loaded in FENTEFEN; name and avatar edits are written into it and saved only by a
        /// successful OnBackPressed. It stays null when no account file exists.
        /// </summary>
        UserDataModel model;
        MessageBox_ControlView msg;
        protected override void OnCreate(Bundle savedInstanceState)
        {
			base.OnCreate(savedInstanceState);
			SetContentView(Resource.Layout.Account_Activity);
            FENTEFEN();
        }
        void FENTEFEN()
        {
            // The account file decides the path: if it exists, there is an account to edit; if
            // not, the user has not signed up yet.
            if (File.Exists(Path.Combine(FileSystem.AppDataDirectory, "Account.fentefen")))
            {
                model = new FentefenService().GetData();
                FindViewById<EditText>(Resource.Id.inputName).Text = model.Name;
                FindViewById<EditText>(Resource.Id.inputLastName).Text = model.LastName;
            }
            else
            {
                StartActivity(new Intent(this, typeof(Signup_Activity)));
                Finish();
                // Returning here skips all the setup below, so no handlers are attached and model
                // stays null while the activity finishes.
                return;
            }

            var displayInfo = DeviceDisplay.MainDisplayInfo;
            // The instance is not stored; its own async loop keeps the circle rotating.
            new SignupCircle_ControlView(FindViewById<RelativeLayout>(Resource.Id.reCirclePic), (int)displayInfo.Height, (int)displayInfo.Width);
            msg = new MessageBox_ControlView(FindViewById<LinearLayout>(Resource.Id.msg));
            // Must run after model is loaded, because the picture is chosen from model.Avatar.
            SetAvatarImage();
            // CreateList is async void, so this call returns after the first item is added; the
            // rest are added while the activity is already showing.
            CreateList();

            // Flashes a translucent white background for about 20 ms, then runs the same
            // validate-and-save path as the back button.
            FindViewById<RelativeLayout>(Resource.Id.reConfirm).Click += async (o, e) =>
            {
                (o as RelativeLayout).SetBackgroundColor(Color.Argb(100, 255, 255, 255));
                await Task.Run(() => { System.Threading.Thread.Sleep(20); });
                (o as RelativeLayout).SetBackgroundColor(Color.Argb(0, 255, 255, 255));


                OnBackPressed();
            };
            
           
        }
        
        /// <summary>
        /// Replaces plain back navigation. If a name is invalid, the activity stays open and shows
        /// a message. Otherwise the model is saved and Home_Activity replaces this activity.
        /// </summary>
        public override void OnBackPressed()
        {
            // Both names are trimmed first, so spaces alone count as empty and surrounding spaces
            // are neither measured nor saved.
            string name = FindViewById<EditText>(Resource.Id.inputName).Text.Trim();
            string lastName = FindViewById<EditText>(Resource.Id.inputLastName).Text.Trim();

            // Each name needs at least 3 characters after trimming. The first name is checked
            // before the last name, and only the first failure is reported. For example, " Al "
            // becomes "Al" with length 2 and gets the too-short message.
            if (name.Length < 1)
            {
                msg.ShowMessage("Please enter your name");
                return;
            } else if (name.Length < 3)
            {
                msg.ShowMessage("Your name is too short");
                return;
            }
            if (lastName.Length < 1)
            {
                msg.ShowMessage("Please enter your last name");
                return;
            }
            else if (lastName.Length < 3)
            {
                msg.ShowMessage("Your last name is too short");
                return;
            }

            // The trimmed names go into the loaded model along with any avatar picked in this
            // session, and SetData writes the whole model.
            model.Name = name;
            model.LastName = lastName;
            new FentefenService().SetData(model);

            StartActivity(new Intent(this, typeof(Home_Activity)));
            Finish();
        }

        /// <summary>
        /// Builds the avatar list with keys a1 to a21, since index runs from 1 through 21. Each
        /// item's TransitionName holds its key, which AvatarItem_Click reads as the chosen avatar.
        /// </summary>
        async void CreateList()
        {
            for (int index = 1; index < 22; index++)
            {
                View view = LayoutInflater.From(this).Inflate(Resource.Layout.AvatarItem, null, false);
                view.FindViewById<RelativeLayout>(Resource.Id.reAvatar).TransitionName = string.Format("a{0}", index);
                // Removing before adding means the handler is attached only once; removing a
                // handler that is not attached does nothing.
                view.FindViewById<RelativeLayout>(Resource.Id.reAvatar).Click -= AvatarItem_Click;
                view.FindViewById<RelativeLayout>(Resource.Id.reAvatar).Click += AvatarItem_Click;

                SetImage(view.FindViewById<ImageView>(Resource.Id.imgAvatar), string.Format("a{0}", index));
                FindViewById<LinearLayout>(Resource.Id.ListAvatar).AddView(view);
                new AvatarItemAnimation(view.FindViewById<RelativeLayout>(Resource.Id.reAvatar));
                
                // A 70 ms pause between items staggers their appearance, so all 21 items take
                // about 1.5 seconds. The sleep runs on a pool thread, so the UI thread stays free.
                await Task.Run(() => { System.Threading.Thread.Sleep(70); });

            }

        }
        /// <summary>
        /// The tapped item's TransitionName, for example "a7", becomes model.Avatar and the profile
        /// image changes at once. The item's background then flashes for about 100 ms before going
        /// back to its normal drawable.
        /// </summary>
        async void AvatarItem_Click(object sender, EventArgs e)
        {
            RelativeLayout re = sender as RelativeLayout;
            model.Avatar = re.TransitionName;
            SetImageToMainImageView();
            re.SetBackgroundResource(Resource.Layout.AvatarItemBackgroundAnimation);
            await Task.Run(() => { System.Threading.Thread.Sleep(100); });
            re.SetBackgroundResource(Resource.Drawable.AvatarItemBackground);
        }

        /// <summary>
        /// Maps an avatar key to its drawable for a list item; any other key leaves the image
        /// unchanged.
        /// </summary>
        void SetImage(ImageView img, string imagename)
        {
            switch (imagename)
            {
                case "a1":
                    img.SetImageResource(Resource.Drawable.a1);
                    break;
                case "a2":
                    img.SetImageResource(Resource.Drawable.a2);
                    break;
                case "a3":
                    img.SetImageResource(Resource.Drawable.a3);
                    break;
                case "a4":
                    img.SetImageResource(Resource.Drawable.a4);
                    break;
                case "a5":
                    img.SetImageResource(Resource.Drawable.a5);
                    break;
                case "a6":
                    img.SetImageResource(Resource.Drawable.a6);
                    break;
                case "a7":
                    img.SetImageResource(Resource.Drawable.a7);
                    break;
                case "a8":
                    img.SetImageResource(Resource.Drawable.a8);
                    break;
                case "a9":
                    img.SetImageResource(Resource.Drawable.a9);
                    break;


                case "a10":
                    img.SetImageResource(Resource.Drawable.a10);
                    break;
                case "a11":
                    img.SetImageResource(Resource.Drawable.a11);
                    break;
                case "a12":
                    img.SetImageResource(Resource.Drawable.a12);
                    break;
                case "a13":
                    img.SetImageResource(Resource.Drawable.a13);
                    break;
                case "a14":
                    img.SetImageResource(Resource.Drawable.a14);
                    break;
                case "a15":
                    img.SetImageResource(Resource.Drawable.a15);
                    break;
                case "a16":
                    img.SetImageResource(Resource.Drawable.a16);
                    break;
                case "a17":
                    img.SetImageResource(Resource.Drawable.a17);
                    break;
                case "a18":
                    img.SetImageResource(Resource.Drawable.a18);
                    break;

                case "a19":
                    img.SetImageResource(Resource.Drawable.a19);
                    break;
                case "a20":
                    img.SetImageResource(Resource.Drawable.a20);
                    break;
                case "a21":
                    img.SetImageResource(Resource.Drawable.a21);
                    break;


            }
        }
        /// <summary>
        /// Shows model.Avatar in the profile image; if no case matches, including when the key is
        /// null, the current picture stays.
        /// </summary>
        void SetImageToMainImageView()
        {
            switch (model.Avatar)
            {
                case "a1":
                    FindViewById<ImageView>(Resource.Id.imgProfile).SetImageResource(Resource.Drawable.a1);
                    break;
                case "a2":
                    FindViewById<ImageView>(Resource.Id.imgProfile).SetImageResource(Resource.Drawable.a2);
                    break;
                case "a3":
                    FindViewById<ImageView>(Resource.Id.imgProfile).SetImageResource(Resource.Drawable.a3);
                    break;
                case "a4":
                    FindViewById<ImageView>(Resource.Id.imgProfile).SetImageResource(Resource.Drawable.a4);
                    break;
                case "a5":
                    FindViewById<ImageView>(Resource.Id.imgProfile).SetImageResource(Resource.Drawable.a5);
                    break;
                case "a6":
                    FindViewById<ImageView>(Resource.Id.imgProfile).SetImageResource(Resource.Drawable.a6);
                    break;
                case "a7":
                    FindViewById<ImageView>(Resource.Id.imgProfile).SetImageResource(Resource.Drawable.a7);
                    break;
                case "a8":
                    FindViewById<ImageView>(Resource.Id.imgProfile).SetImageResource(Resource.Drawable.a8);
                    break;
                case "a9":
                    FindViewById<ImageView>(Resource.Id.imgProfile).SetImageResource(Resource.Drawable.a9);
                    break;


                case "a10":
                    FindViewById<ImageView>(Resource.Id.imgProfile).SetImageResource(Resource.Drawable.a10);
                    break;
                case "a11":
                    FindViewById<ImageView>(Resource.Id.imgProfile).SetImageResource(Resource.Drawable.a11);
                    break;
                case "a12":
                    FindViewById<ImageView>(Resource.Id.imgProfile).SetImageResource(Resource.Drawable.a12);
                    break;
                case "a13":
                    FindViewById<ImageView>(Resource.Id.imgProfile).SetImageResource(Resource.Drawable.a13);
                    break;
                case "a14":
                    FindViewById<ImageView>(Resource.Id.imgProfile).SetImageResource(Resource.Drawable.a14);
                    break;
                case "a15":
                    FindViewById<ImageView>(Resource.Id.imgProfile).SetImageResource(Resource.Drawable.a15);
                    break;
                case "a16":
                    FindViewById<ImageView>(Resource.Id.imgProfile).SetImageResource(Resource.Drawable.a16);
                    break;
                case "a17":
                    FindViewById<ImageView>(Resource.Id.imgProfile).SetImageResource(Resource.Drawable.a17);
                    break;
                case "a18":
                    FindViewById<ImageView>(Resource.Id.imgProfile).SetImageResource(Resource.Drawable.a18);
                    break;

                case "a19":
                    FindViewById<ImageView>(Resource.Id.imgProfile).SetImageResource(Resource.Drawable.a19);
                    break;
                case "a20":
                    FindViewById<ImageView>(Resource.Id.imgProfile).SetImageResource(Resource.Drawable.a20);
                    break;
                case "a21":
                    FindViewById<ImageView>(Resource.Id.imgProfile).SetImageResource(Resource.Drawable.a21);
                    break;

            }
        }
        /// <summary>
        /// Sets the first profile picture from the loaded model. Unlike SetImageToMainImageView, it
        /// falls back to a21 when the key is null or unknown.
        /// </summary>
        void SetAvatarImage()
        {

            ImageView img = FindViewById<ImageView>(Resource.Id.imgProfile);
            switch (model.Avatar)
            {
                case "a1":
                    img.SetImageResource(Resource.Drawable.a1);
                    break;
                case "a2":
                    img.SetImageResource(Resource.Drawable.a2);
                    break;
                case "a3":
                    img.SetImageResource(Resource.Drawable.a3);
                    break;
                case "a4":
                    img.SetImageResource(Resource.Drawable.a4);
                    break;
                case "a5":
                    img.SetImageResource(Resource.Drawable.a5);
                    break;
                case "a6":
                    img.SetImageResource(Resource.Drawable.a6);
                    break;
                case "a7":
                    img.SetImageResource(Resource.Drawable.a7);
                    break;
                case "a8":
                    img.SetImageResource(Resource.Drawable.a8);
                    break;
                case "a9":
                    img.SetImageResource(Resource.Drawable.a9);
                    break;


                case "a10":
                    img.SetImageResource(Resource.Drawable.a10);
                    break;
                case "a11":
                    img.SetImageResource(Resource.Drawable.a11);
                    break;
                case "a12":
                    img.SetImageResource(Resource.Drawable.a12);
                    break;
                case "a13":
                    img.SetImageResource(Resource.Drawable.a13);
                    break;
                case "a14":
                    img.SetImageResource(Resource.Drawable.a14);
                    break;
                case "a15":
                    img.SetImageResource(Resource.Drawable.a15);
                    break;
                case "a16":
                    img.SetImageResource(Resource.Drawable.a16);
                    break;
                case "a17":
                    img.SetImageResource(Resource.Drawable.a17);
                    break;
                case "a18":
                    img.SetImageResource(Resource.Drawable.a18);
                    break;

                case "a19":
                    img.SetImageResource(Resource.Drawable.a19);
                    break;
                case "a20":
                    img.SetImageResource(Resource.Drawable.a20);
                    break;
                case "a21":
                    img.SetImageResource(Resource.Drawable.a21);
                    break;

                default:
                    img.SetImageResource(Resource.Drawable.a21);
                    break;

            }
        }
    }
}
