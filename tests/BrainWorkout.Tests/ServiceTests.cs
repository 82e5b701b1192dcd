using System;
using System.IO;
using BrainWorkout.Models;
using Xunit;

namespace BrainWorkout.Tests
{
    public class ServiceTests
    {
        [Fact]
        public void ProfileRoundTripsWithFormattedNames()
        {
            Environment.SetEnvironmentVariable("APP_DATA_DIRECTORY", Path.Combine(Path.GetTempPath(), "brainworkout-" + Guid.NewGuid()));
            FentefenService service = new FentefenService();
            Assert.Null(service.GetData());

            service.SetData(new UserDataModel { Name = "  jOHN ", LastName = "sMITH", Avatar = "a5", FirstLogin = false, Level = 7, Time = 42 });
            UserDataModel saved = service.GetData();
            Assert.Equal(("John", "Smith", "a5", false, 7, 42), (saved.Name, saved.LastName, saved.Avatar, saved.FirstLogin, saved.Level, saved.Time));
        }
    }
}
