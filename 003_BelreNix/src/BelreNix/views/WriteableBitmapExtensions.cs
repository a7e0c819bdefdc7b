// Stand-in for WriteableBitmapEx (not served): the Rotate extension the BLS result print uses.
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace BelreNix.Views
{
    public static class WriteableBitmapExtensions
    {
        /// <summary>
        /// A copy of the bitmap turned clockwise by the angle (a multiple of 90 degrees).
        /// </summary>
        public static WriteableBitmap Rotate(this WriteableBitmap bmp, int angle)
        {
            return new WriteableBitmap(new TransformedBitmap(bmp, new RotateTransform(angle)));
        }
    }
}
