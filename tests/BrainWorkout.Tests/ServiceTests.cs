/*
 * Calls FentefenService directly, with no screens, to check the profile round trip, the arithmetic
 * questions for each level and the number lists for Game2. Test parallelization is off for the
 * assembly, so the data folder set through the environment variable is not shared while a test
 * runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using BrainWorkout.Models;
using Xunit;

namespace BrainWorkout.Tests
{
    public class ServiceTests
    {
        [Fact]
        public void ProfileRoundTripsWithFormattedNames()
        {
            // A new empty folder makes GetData return null before the first save.
            Environment.SetEnvironmentVariable("APP_DATA_DIRECTORY", Path.Combine(Path.GetTempPath(), "brainworkout-" + Guid.NewGuid()));
            FentefenService service = new FentefenService();
            Assert.Null(service.GetData());

            // Names are trimmed and cased on save, while Avatar, FirstLogin, Level and Time come
            // back as given.
            service.SetData(new UserDataModel { Name = "  jOHN ", LastName = "sMITH", Avatar = "a5", FirstLogin = false, Level = 7, Time = 42 });
            UserDataModel saved = service.GetData();
            Assert.Equal(("John", "Smith", "a5", false, 7, 42), (saved.Name, saved.LastName, saved.Avatar, saved.FirstLogin, saved.Level, saved.Time));
        }

        /// <summary>
        /// Each row is level, question count and operand range: 10 questions from 1 to 19 at level
        /// 0, 15 at level 1, and 20 from 30 to 59 at level 3.
        /// </summary>
        [Theory]
        [InlineData(0, 10, 1, 19)]
        [InlineData(1, 15, 1, 19)]
        [InlineData(3, 20, 30, 59)]
        public void QuestionsFollowTheLevelRules(int level, int count, int min, int max)
        {
            List<GameQuestionDataModel> questions = new FentefenService().GetQuestion(level);
            Assert.Equal(count, questions.Count);
            Assert.Equal(count, questions.Select(question => question.Question).Distinct().Count());
            foreach (GameQuestionDataModel question in questions)
            {
                // A question has the form "a op b", so its parts are split on single spaces.
                string[] parts = question.Question.Split(' ');
                int first = int.Parse(parts[0]), second = int.Parse(parts[2]);
                Assert.InRange(first, min, max);
                Assert.InRange(second, min, max);
                // Division is done in double, so a quotient such as 7 / 2 = 3.5 fails the check
                // below.
                double result = parts[1] switch { "+" => first + second, "-" => first - second, "*" => first * second, _ => (double)first / second };
                Assert.Equal(result, question.Answer);
                // Every answer must be a non-negative whole number; "5 - 9" or "7 / 2" would fail.
                Assert.True(result >= 0 && result == Math.Floor(result), question.Question);
            }
        }

        [Fact]
        public async Task Game2DatasAreDistinctAndNumberedInOrder()
        {
            for (int count = 2; count <= 10; count++)
            {
                for (int run = 0; run < 30; run++)
                {
                    // The delay of 5 s turns a call that never returns into a failed assertion
                    // instead of a hung test.
                    Task<List<Game2DataModel>> datas = Task.Run(() => new FentefenService().GetGame2Datas(count));
                    Assert.True(datas == await Task.WhenAny(datas, Task.Delay(5000)), $"GetGame2Datas({count}) never returns");
                    List<Game2DataModel> models = await datas;
                    // The values are distinct and at least 1, and the Ids run 0 to count-1 in list
                    // order.
                    Assert.Equal(count, models.Select(model => model.Value).Distinct().Count());
                    Assert.All(models, model => Assert.True(model.Value >= 1));
                    Assert.Equal(Enumerable.Range(0, count), models.Select(model => model.Id));
                    // The first value always falls between 4 and 9.
                    Assert.InRange(models[0].Value, 4, 9);
                }
            }
        }

        [Fact]
        public async Task Game2NewNumbersStayBelowTheSumOfTheTwoLargestLessTwo()
        {
            for (int run = 0; run < 300; run++)
            {
                // With three numbers the shuffle leaves them as [s, d, x].
                List<Game2DataModel> models = await new FentefenService().GetGame2Datas(3);
                // The third value is at most the sum of the first two less 2; with 5 and 7 it can
                // be 10 at most.
                Assert.True(models[2].Value <= models[0].Value + models[1].Value - 2, string.Join(", ", models.Select(model => model.Value)));
            }
        }
    }
}
