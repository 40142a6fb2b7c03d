// Stand-in for OpenCvSharp4.Extensions, which can't be had here: the one member Media calls.
using System.Drawing;
using System.IO;

namespace OpenCvSharp.Extensions
{
    public static class BitmapConverter
    {
        // OpenCV encodes the BGR frame as BMP; the Bitmap holds its own copy, so the Mat may go.
        public static Bitmap ToBitmap(Mat src)
        {
            using (var stream = new MemoryStream(src.ToBytes(".bmp")))
            using (var image = new Bitmap(stream))
                return new Bitmap(image);
        }
    }
}
