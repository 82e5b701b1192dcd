/*
 * Runs the signup and account screens through Phone and checks where the app goes without a
 * profile, how saved names are formatted, which message each bad input gets, and that edits on
 * Account are saved when leaving it. Stored data is read back with FentefenService from the folder
 * the current Phone set.
 */
using System;
using BrainWorkout.Activities.Home;
using BrainWorkout.Activities.Signup;
using BrainWorkout.Models;
using Android.Widget;
using Xunit;

namespace BrainWorkout.Tests
{
    public class ProfileTests
    {
        /// <summary>
        /// A new model is built on every access, so no test can change the profile another one
        /// saves.
        /// </summary>
        static UserDataModel John => new UserDataModel { Name = "John", LastName = "Smith", Avatar = "a3", FirstLogin = false };

        [Theory]
        [InlineData(typeof(Home_Activity))]
        [InlineData(typeof(Account_Activity))]
        public void WithoutProfileOpensSignupWithAllAvatars(Type start)
        {
            using Phone phone = new Phone(null, start == typeof(Home_Activity) ? null : start);
            phone.Until(() => phone.Screen == "Signup_Activity", "Sign up");
            // The avatar list is filled after the screen opens, so its count of 21 is polled
            // rather than asserted once.
            phone.Until(() => phone.View<LinearLayout>(Resource.Id.signup_list_linear).ChildCount == 21, "21 avatars");
        }

        [Fact]
        public void SignupSavesFormattedProfileAndOpensHome()
        {
            using Phone phone = new Phone();
            phone.Until(() => phone.View<LinearLayout>(Resource.Id.signup_list_linear).ChildCount == 21, "21 avatars");
            // Mixed case and leading spaces are typed on purpose to check the formatting applied
            // on save.
            phone.Type(Resource.Id.signup_name_et, "jOHN");
            phone.Type(Resource.Id.signup_lastname_et, "  smith");
            LinearLayout list = phone.View<LinearLayout>(Resource.Id.signup_list_linear);
            // Clicking the child at index 6 selects drawable a7, so child i maps to avatar a(i+1).
            phone.Run(() => list.GetChildAt(6).PerformClick());
            Assert.Equal(Resource.Drawable.a7, phone.View<ImageView>(Resource.Id.signup_avatar_image).ImageResource);

            phone.Click(Resource.Id.signup_save_relative);
            phone.Until(() => phone.Screen == "Home_Activity", "Home");
            // A fresh profile starts Home at level "0".
            Assert.Equal("0", phone.Text(Resource.Id.tvLevel));
            UserDataModel saved = new FentefenService().GetData();
            // "jOHN" is saved as "John" and "  smith" as "Smith": trimmed, with only the first
            // letter in capitals.
            Assert.Equal(("John", "Smith", "a7"), (saved.Name, saved.LastName, saved.Avatar));
        }

        /// <summary>
        /// Input made only of spaces counts as empty, and " ab " counts as two letters after
        /// trimming, which is too short.
        /// </summary>
        [Theory]
        [InlineData("", "Smith", "Please enter your name")]
        [InlineData("   ", "Smith", "Please enter your name")]
        [InlineData(" ab ", "Smith", "Your name is too short")]
        [InlineData("John", "", "Please enter your last name")]
        [InlineData("John", "   ", "Please enter your last name")]
        [InlineData("John", " ab ", "Your last name is too short")]
        public void MistakesShowTheirMessageAndSaveNothing(string name, string lastName, string message)
        {
            // On Signup a bad form saves nothing, so GetData still returns null.
            using (Phone signup = new Phone())
            {
                Expect(signup, Resource.Id.signup_name_et, Resource.Id.signup_lastname_et, name, lastName, message, () => signup.Click(Resource.Id.signup_save_relative));
                Assert.Null(new FentefenService().GetData());
            }
            // On Account the Back key is the confirm action, and a bad form leaves the saved names
            // unchanged.
            using (Phone account = new Phone(John, typeof(Account_Activity)))
            {
                Expect(account, Resource.Id.inputName, Resource.Id.inputLastName, name, lastName, message, account.Back);
                Assert.Equal(("John", "Smith"), (new FentefenService().GetData().Name, new FentefenService().GetData().LastName));
            }
        }

        /// <summary>
        /// Fills both fields, runs the confirm action, then waits until the shared message view
        /// shows the expected text.
        /// </summary>
        static void Expect(Phone phone, int nameId, int lastNameId, string name, string lastName, string message, Action confirm)
        {
            // The message view may not exist until the screen has been laid out, so the fields are
            // typed only after it appears.
            phone.Until(() => phone.View<TextView>(Resource.Id.tbMessage) != null, "the form");
            phone.Type(nameId, name);
            phone.Type(lastNameId, lastName);
            confirm();
            phone.Until(() => phone.Text(Resource.Id.tbMessage) == message, message);
        }

        [Fact]
        public void AccountShowsSavedProfileAndSavesChangesOnBack()
        {
            using Phone phone = new Phone(John);
            phone.Click(Resource.Id.reAccount);
            Assert.Equal("Account_Activity", phone.Screen);
            Assert.Equal(("John", "Smith"), (phone.Text(Resource.Id.inputName), phone.Text(Resource.Id.inputLastName)));
            Assert.Equal(Resource.Drawable.a3, phone.View<ImageView>(Resource.Id.imgProfile).ImageResource);

            phone.Type(Resource.Id.inputName, "jack");
            phone.Back();
            Assert.Equal("Home_Activity", phone.Screen);
            // Back saves the edit and formats "jack" as "Jack".
            Assert.Equal("Jack", new FentefenService().GetData().Name);
        }
    }
}
