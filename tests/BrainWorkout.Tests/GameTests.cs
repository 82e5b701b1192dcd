/*
 * Plays level 0 through Phone, starting from a saved profile whose level is left unset. Two wrong
 * answers, a negative number and an empty field, must each show Wrong, keep the question and clear
 * the field. Ten right answers must then raise the shown and saved level to 1, and the stop key
 * must return home still showing 1.
 */
using System;
using System.Data;
using Android.Widget;
using BrainWorkout.Models;
using Xunit;

namespace BrainWorkout.Tests
{
    public class GameTests
    {
        [Fact]
        public void WrongAnswersKeepTheQuestionAndTenRightOnesSaveLevelOne()
        {
            using Phone phone = new Phone(new UserDataModel { Name = "John", LastName = "Smith", FirstLogin = false });
            phone.Click(Resource.Id.rePlayGame);
            Assert.Equal("Game_Activity", phone.Screen);
            Assert.Equal("0", phone.Text(Resource.Id.tvLevel));
            string question = phone.Text(Resource.Id.tvQuestion);
            TextView alert = phone.View<TextView>(Resource.Id.tvAlert);

            foreach (string wrong in new[] { "-1", "" })
            {
                // Clearing the alert first means a Wrong read after the click can only come from
                // this answer.
                phone.Run(() => alert.Text = "");
                phone.Type(Resource.Id.inputAnswer, wrong);
                phone.Click(Resource.Id.reConfirm);
                Assert.Equal(("Wrong", question, ""), (phone.Text(Resource.Id.tvAlert), phone.Text(Resource.Id.tvQuestion), phone.Text(Resource.Id.inputAnswer)));
            }

            // Waiting for the timer to show 1 makes the saved Time at least 1 when the tenth
            // answer ends the level.
            phone.Until(() => phone.Text(Resource.Id.tvTimer) == "1", "the timer");
            for (int i = 0; i < 10; i++)
            {
                Assert.Equal("0", phone.Text(Resource.Id.tvLevel));
                question = phone.Text(Resource.Id.tvQuestion);
                // The question is evaluated as an arithmetic expression, so "2*3" becomes 6 and
                // "6" is typed.
                phone.Type(Resource.Id.inputAnswer, Convert.ToDouble(new DataTable().Compute(question, null)).ToString());
                phone.Click(Resource.Id.reConfirm);
                Assert.NotEqual(question, phone.Text(Resource.Id.tvQuestion));
            }
            Assert.Equal(("1", "Level 1"), (phone.Text(Resource.Id.tvLevel), phone.Text(Resource.Id.tvAlert)));
            UserDataModel saved = new FentefenService().GetData();
            Assert.Equal(1, saved.Level);
            Assert.True(saved.Time >= 1);

            phone.Click(Resource.Id.reStop);
            Assert.Equal("Home_Activity", phone.Screen);
            Assert.Equal("1", phone.Text(Resource.Id.tvLevel));
        }
    }
}
