using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using BrainWorkout.Activities.Game;
using BrainWorkout.Activities.Signup;
using BrainWorkout.Models;
using Xamarin.Essentials;

namespace BrainWorkout.Activities.Home
{
    /// <summary>
    /// The launcher screen: the saved level, the keys to the other screens, the tutorial overlay
    /// and the background animations.
    /// </summary>
    [Activity(Theme = "@style/AppTheme", ScreenOrientation = ScreenOrientation.Portrait, MainLauncher = true)]
    public class Home_Activity : Activity
    {
        UserDataModel model;

        HomeAnimation_ControlView animation;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Home_Activity);
            FENTEFEN();
        }

        /// <summary>
        /// Without a saved profile it sends the user to signup instead, as Account_Activity does.
        /// </summary>
        async void FENTEFEN()
        {
            model = new FentefenService().GetData();
            if (model == null)
            {
                StartActivity(new Intent(this, typeof(Signup_Activity)));
                Finish();
                return;
            }

            FindViewById<TextView>(Resource.Id.tvLevel).Text = model.Level.ToString();

            DisplayInfo dinfo = DeviceDisplay.MainDisplayInfo;

            new HomeCircle_ControlView(FindViewById<RelativeLayout>(Resource.Id.reCircle), (int)dinfo.Height, (int)dinfo.Width);

            // reMain holds nothing else, because the animation clears all its children after each
            // batch.
            animation = new HomeAnimation_ControlView(FindViewById<RelativeLayout>(Resource.Id.reMain), (int)dinfo.Height, (int)dinfo.Width, this);
            Task animating = animation.StartAnimation();

            Tutorial_ControlView tutorial = new Tutorial_ControlView(FindViewById<RelativeLayout>(Resource.Id.reTutorialControl));

            FindViewById<RelativeLayout>(Resource.Id.reTutorial).Click += async (o, e) => await tutorial.Show();

            FindViewById<RelativeLayout>(Resource.Id.reAccount).Click += (o, e) =>
            {
                animation.StopAnimation();
                StartActivity(new Intent(this, typeof(Account_Activity)));
                Finish();
            };

            FindViewById<RelativeLayout>(Resource.Id.rePlayGame).Click += (o, e) =>
            {
                animation.StopAnimation();
                StartActivity(new Intent(this, typeof(Game_Activity)));
                Finish();
            };

            // The overlay's words are addressed to Mirela.
            if (model.Name == "Mirela")
            {
                new Fesgheli_ControlView(FindViewById<RelativeLayout>(Resource.Id.reFesgheliControl), (int)dinfo.Height, (int)dinfo.Width, this);
            }

            // The welcome comes once: the flag is saved as false as soon as it shows.
            if (model.FirstLogin)
            {
                Task welcome = tutorial.Show(true);
                model.FirstLogin = false;
                new FentefenService().SetData(model);
                await welcome;
            }

            // Runs until StopAnimation; awaiting it lets its errors surface.
            await animating;
        }

        public override void OnBackPressed()
        {
            animation.StopAnimation();
            base.OnBackPressed();
        }
    }
}
