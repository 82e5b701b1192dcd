// Stand-in for Xamarin.Essentials' device calls, FileSystem and DeviceDisplay, which the served
// package leaves unimplemented off a device.
using System;
using System.IO;

namespace Xamarin.Essentials
{
    public static class FileSystem
    {
        /// <summary>
        /// The folder that APP_DATA_DIRECTORY names, else appdata beside the program; created when missing.
        /// </summary>
        public static string AppDataDirectory
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable("APP_DATA_DIRECTORY");
                if (string.IsNullOrEmpty(folder))
                    folder = Path.Combine(AppContext.BaseDirectory, "appdata");
                Directory.CreateDirectory(folder);
                return folder;
            }
        }
    }

    public static class DeviceDisplay
    {
        /// <summary>
        /// A 1080 x 1920 portrait phone.
        /// </summary>
        public static DisplayInfo MainDisplayInfo => new DisplayInfo(1080, 1920);
    }

    public readonly struct DisplayInfo
    {
        public DisplayInfo(double width, double height) => (Width, Height) = (width, height);

        public double Width { get; }

        public double Height { get; }
    }
}
