// Stand-in for Android.Graphics: colours, and BitmapFactory reading a real image's size from its
// PNG, GIF or JPEG header (null for bytes it cannot decode, as on Android).
using System;
using System.Globalization;

namespace Android.Graphics
{
    public enum Format { Unknown = 0 }

    public struct Color
    {
        readonly uint argb;
        public Color(uint argb) { this.argb = argb; }

        public static Color White => new Color(0xFFFFFFFF);

        /// <summary>#RRGGBB or #AARRGGBB; anything else is refused, as on Android.</summary>
        public static Color ParseColor(string colorString)
        {
            if (colorString != null && colorString.StartsWith("#") && (colorString.Length == 7 || colorString.Length == 9)
                && uint.TryParse(colorString.Substring(1), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var value))
                return new Color(colorString.Length == 7 ? 0xFF000000 | value : value);
            throw new ArgumentException("Unknown color");
        }

        public override string ToString() => "#" + argb.ToString("X8");
    }

    public class Bitmap : Java.Lang.Object
    {
        internal Bitmap(int width, int height) { Width = width; Height = height; }
        public int Width { get; }
        public int Height { get; }
    }

    public static class BitmapFactory
    {
        public static Bitmap DecodeByteArray(byte[] data, int offset, int length)
        {
            var d = new ReadOnlySpan<byte>(data, offset, length);
            // PNG: signature, then the IHDR chunk with big-endian width and height.
            if (d.Length >= 24 && d[0] == 0x89 && d[1] == 'P' && d[2] == 'N' && d[3] == 'G')
                return new Bitmap(BigEndian(d, 16, 4), BigEndian(d, 20, 4));
            // GIF: "GIF8", then little-endian width and height.
            if (d.Length >= 10 && d[0] == 'G' && d[1] == 'I' && d[2] == 'F' && d[3] == '8')
                return new Bitmap(d[6] | d[7] << 8, d[8] | d[9] << 8);
            // JPEG: walk the segments up to a start-of-frame (SOF0..SOF15 but DHT, JPG, DAC).
            if (d.Length >= 4 && d[0] == 0xFF && d[1] == 0xD8)
            {
                var i = 2;
                while (i + 9 < d.Length && d[i] == 0xFF)
                {
                    var marker = d[i + 1];
                    if (marker == 0xFF) { i++; continue; }
                    if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
                        return new Bitmap(BigEndian(d, i + 7, 2), BigEndian(d, i + 5, 2));
                    i += 2 + BigEndian(d, i + 2, 2);
                }
            }
            return null;
        }

        static int BigEndian(ReadOnlySpan<byte> d, int at, int count)
        {
            var value = 0;
            for (var k = 0; k < count; k++) value = value << 8 | d[at + k];
            return value;
        }
    }
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        readonly string text;
        Uri(string text) { this.text = text; }

        public static Uri Parse(string uriString) => new Uri(uriString);
        public static Uri FromFile(Java.IO.File file) => new Uri("file://" + file.AbsolutePath);
        public override string ToString() => text;
    }
}
