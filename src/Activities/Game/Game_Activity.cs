using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Widget;

using BrainWorkout.Activities.Home;
using BrainWorkout.Models;

namespace BrainWorkout.Activities.Game
{
    /// <summary>
    /// Asks the saved level's questions one at a time. After the last one the level goes up, to 99
    /// at most, and is saved with the timer's seconds.
    /// </summary>
    [Activity(Theme = "@style/AppTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class Game_Activity : Activity
    {
        UserDataModel model;
        List<GameQuestionDataModel> questions;
        int index;
        int seconds;
        bool timer;
        Alert_ControlView alert;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Game_Activity);
            FENTEFEN();
        }

        void FENTEFEN()
        {
            model = new FentefenService().GetData();
            alert = new Alert_ControlView(FindViewById<LinearLayout>(Resource.Id.liAlert));
            NewLevel();

            FindViewById<RelativeLayout>(Resource.Id.reConfirm).Click += async (o, e) => await OnConfirmClick();

            FindViewById<RelativeLayout>(Resource.Id.reStop).Click += (o, e) =>
            {
                timer = false;
                StartActivity(new Intent(this, typeof(Home_Activity)));
                Finish();
            };

            Timer();
        }

        /// <summary>
        /// Counts whole seconds from 0 until the stop key is pressed.
        /// </summary>
        async void Timer()
        {
            timer = true;
            while (timer)
            {
                FindViewById<TextView>(Resource.Id.tvTimer).Text = seconds.ToString();
                await Task.Delay(1000);
                seconds++;
            }
        }

        /// <summary>
        /// A number equal to the answer moves on; anything else, an empty field too, is wrong and
        /// the question stays. The field is cleared either way.
        /// </summary>
        async Task OnConfirmClick()
        {
            EditText input = FindViewById<EditText>(Resource.Id.inputAnswer);
            bool correct = double.TryParse(input.Text, out double answer) && answer == questions[index].Answer;
            input.Text = "";
            if (!correct)
            {
                await alert.Alert("Wrong");
                return;
            }

            index++;
            if (index < questions.Count)
            {
                FindViewById<TextView>(Resource.Id.tvQuestion).Text = questions[index].Question;
                await alert.Alert("Correct");
                return;
            }

            model.Level = Math.Min(model.Level + 1, 99);
            model.Time = seconds;
            new FentefenService().SetData(model);
            NewLevel();
            await alert.Alert($"Level {model.Level}");
        }

        void NewLevel()
        {
            questions = new FentefenService().GetQuestion(model.Level);
            index = 0;
            FindViewById<TextView>(Resource.Id.tvLevel).Text = model.Level.ToString();
            FindViewById<TextView>(Resource.Id.tvQuestion).Text = questions[index].Question;
        }
    }
}
