using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using BrainWorkout.Activities.Signup;
using BrainWorkout.Models;

namespace BrainWorkout.Activities.Home
{
    /// <summary>
    /// The launcher screen: the saved level and the keys to the other screens.
    /// </summary>
    [Activity(Theme = "@style/AppTheme", ScreenOrientation = ScreenOrientation.Portrait, MainLauncher = true)]
    public class Home_Activity : Activity
    {
        UserDataModel model;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Home_Activity);
            FENTEFEN();
        }

        /// <summary>
        /// Without a saved profile it sends the user to signup instead, as Account_Activity does.
        /// </summary>
        void FENTEFEN()
        {
            model = new FentefenService().GetData();
            if (model == null)
            {
                StartActivity(new Intent(this, typeof(Signup_Activity)));
                Finish();
                return;
            }

            FindViewById<TextView>(Resource.Id.tvLevel).Text = model.Level.ToString();

            FindViewById<RelativeLayout>(Resource.Id.reAccount).Click += (o, e) =>
            {
                StartActivity(new Intent(this, typeof(Account_Activity)));
                Finish();
            };
        }
    }
}
