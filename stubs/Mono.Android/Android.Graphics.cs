// Stand-in for Android.Graphics: only what the app calls.
namespace Android.Graphics
{
    public struct Color
    {
        public byte A, R, G, B;

        public static Color Argb(int alpha, int red, int green, int blue) => new Color { A = (byte)alpha, R = (byte)red, G = (byte)green, B = (byte)blue };

        public static Color Rgb(int red, int green, int blue) => Argb(255, red, green, blue);
    }
}
