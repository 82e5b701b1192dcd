/*
 * Drives the home screen through Phone, which starts the app with its own data folder and a saved
 * profile, and checks the welcome tutorial, the language keys, the circle and swing animations,
 * and the Fesgheli overlay. The first test leaves FirstLogin unset and sees the welcome, while the
 * others set it false before start. Each Phone is disposed at the end of its test, and disposal
 * fails the test if the host recorded a crash.
 */
using System.Threading;
using Android.Views;
using Android.Widget;
using BrainWorkout.Models;
using Xunit;

namespace BrainWorkout.Tests
{
    public class HomeTests
    {
        [Fact]
        public void WelcomeComesOnceAndTheTutorialKeyShowsTheOverlayWithoutIt()
        {
            using Phone phone = new Phone(new UserDataModel { Name = "John", LastName = "Smith" });
            // The overlay and its welcome part are both visible right after start, before any
            // click.
            Assert.True(phone.Visible(Resource.Id.reTutorialControl));
            Assert.True(phone.Visible(Resource.Id.liWelcome_TutorialControl));
            // The welcome runs frame by frame; waiting for drawable e26 lets the sequence finish
            // before the stored profile is read.
            phone.Until(() => phone.View<ImageView>(Resource.Id.imWelcome_TutorialControl).ImageResource == Resource.Drawable.e26, "the last welcome frame");
            // After the welcome has played, the saved profile has FirstLogin cleared, so a later
            // start would not show it again.
            Assert.False(new FentefenService().GetData().FirstLogin);
            RelativeLayout circles = phone.View<RelativeLayout>(Resource.Id.reMain);
            // The first child of reMain holds an imgCircle, so the circle list is filled once the
            // welcome is over.
            Assert.NotNull(phone.Run(() => circles.GetChildAt(0).FindViewById<ImageView>(Resource.Id.imgCircle)));

            // Going to Account and back rebuilds Home, and the overlay stays hidden because
            // FirstLogin is now false.
            phone.Click(Resource.Id.reAccount);
            phone.Back();
            Assert.Equal("Home_Activity", phone.Screen);
            Assert.False(phone.Visible(Resource.Id.reTutorialControl));

            // The tutorial key brings back the overlay but not its welcome part.
            phone.Click(Resource.Id.reTutorial);
            Assert.True(phone.Visible(Resource.Id.reTutorialControl));
            Assert.False(phone.Visible(Resource.Id.liWelcome_TutorialControl));
        }

        [Fact]
        public void LanguageKeysSwitchTheTextsAndBackHidesTheOverlay()
        {
            using Phone phone = new Phone(new UserDataModel { Name = "John", LastName = "Smith", FirstLogin = false });
            phone.Click(Resource.Id.reTutorial);
            Assert.Equal("How to use", phone.Text(Resource.Id.tvHU_TutorialControl));

            // A Down touch alone leaves the heading in English; the language changes only when the
            // Up action arrives.
            phone.Touch(Resource.Id.reButton_TutorialControl_Persian, MotionEventActions.Down);
            Assert.Equal("How to use", phone.Text(Resource.Id.tvHU_TutorialControl));
            phone.Touch(Resource.Id.reButton_TutorialControl_Persian, MotionEventActions.Up);
            Assert.Equal("آموزش", phone.Text(Resource.Id.tvHU_TutorialControl));
            phone.Touch(Resource.Id.reButton_TutorialControl_English, MotionEventActions.Up);
            Assert.Equal("How to use", phone.Text(Resource.Id.tvHU_TutorialControl));

            // Back also acts on Up and hides the whole overlay.
            phone.Touch(Resource.Id.reButton_TutorialControl_Back, MotionEventActions.Up);
            Assert.False(phone.Visible(Resource.Id.reTutorialControl));
        }

        [Fact]
        public void CirclesRiseAboveTheTopAndTheSwingStopsWhenHomeCloses()
        {
            using Phone phone = new Phone(new UserDataModel { Name = "John", LastName = "Smith", FirstLogin = false });
            RelativeLayout circles = phone.View<RelativeLayout>(Resource.Id.reMain);
            RelativeLayout circle = phone.Run(() => circles.GetChildAt(0).FindViewById<RelativeLayout>(Resource.Id.reItem));
            // Each circle starts shifted up by exactly its own height, so it sits just above the
            // top of reMain.
            Assert.Equal(-circle.LayoutParameters.Height, phone.Run(() => circle.TranslationY));

            RelativeLayout swing = phone.View<RelativeLayout>(Resource.Id.reCircle);
            // Opening Account closes Home, which should stop the swing loop.
            phone.Click(Resource.Id.reAccount);
            // The swing moves every 2 s and checks its screen after each move up.
            phone.Until(() => phone.Run(() => swing.TranslationY) == 900, "the move up");
            // -1 is a marker that no move of the swing produces.
            phone.Run(() => swing.TranslationY = -1);
            // Sleeping 3 s covers more than one 2 s step, so a swing still running would have
            // overwritten the marker.
            Thread.Sleep(3000);
            Assert.Equal(-1, phone.Run(() => swing.TranslationY));
        }

        [Fact]
        public void FesgheliPlaysForMirelaOnly()
        {
            // A profile with a different name never shows the Fesgheli overlay.
            using (Phone john = new Phone(new UserDataModel { Name = "John", LastName = "Smith", FirstLogin = false }))
            {
                Assert.False(john.Visible(Resource.Id.reFesgheliControl));
            }
            using Phone mirela = new Phone(new UserDataModel { Name = "mirela", LastName = "Smith", FirstLogin = false });
            Assert.True(mirela.Visible(Resource.Id.reFesgheliControl));
            // The text begins at "I" and changes word by word up to "💜A💜".
            Assert.Equal("I", mirela.Text(Resource.Id.reFesgheliText));
            // More than one child in reAj means hearts have been added beyond its first child.
            mirela.Until(() => mirela.View<RelativeLayout>(Resource.Id.reAj).ChildCount > 1, "hearts");
            mirela.Until(() => mirela.Text(Resource.Id.reFesgheliText) == "💜A💜", "the last word");
            // The whole sequence takes longer than the default 20 s, so the wait is raised to 40
            // s.
            mirela.Until(() => !mirela.Visible(Resource.Id.reFesgheliControl), "the overlay to hide", 40);
        }
    }
}
