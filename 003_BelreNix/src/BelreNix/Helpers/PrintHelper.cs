/*
 * Maps each print format to a page size in device-independent pixels (96 per inch) as a Size of
 * width and height. Landscape variants swap the portrait width and height.
 */
using System.Windows;

namespace BelreNix.Helpers
{
    public class PrintHelper
    {

        private static Size GetPixelSize(PrintFormat format)
        {
            switch (format)
            {
                // http://en.wikipedia.org/wiki/Letter_(paper_size)
                case PrintFormat.A4:
                    {
                        // A4 portrait, with width smaller than height; A4Landscape below uses the
                        // same two values the other way round.
                        Size result = new Size(797.8, 1123.2);
                        return result;
                    }
                case PrintFormat.A4Landscape:
                    {
                        Size result = new Size(1123.2, 797.8);
                        return result;
                    }
                // Letter and Legal are derived from their inch sizes, so each value is inches
                // times 96.
                case PrintFormat.Letter:
                    {
                        // inch => pixel   //96 pixel per inch
                        Size result = new Size(8.5 * 96, 11.0 * 96);                    // 816, 1056
                        return result;
                    }
                case PrintFormat.LetterLandscape:
                    {
                        // inch => pixel   //96 pixel per inch
                        Size result = new Size(11.0 * 96, 8.5 * 96);                    // 1056, 816
                        return result;
                    }
                case PrintFormat.Legal:
                    {
                        // Legal is 8.5 × 14 inches: 8.5 × 96 = 816 and 14 × 96 = 1344.
                        Size result = new Size(8.5 * 96, 14.0 * 96);                    // 816, 1344
                        return result;
                    }
                case PrintFormat.LegalLandscape:
                    {
                        Size result = new Size(14.0 * 96, 8.5 * 96);                    // 1344, 816
                        return result;
                    }
                // Any format not listed falls back to portrait Letter, the same size as the Letter
                // case.
                default:
                    {
                        // Letter 8.5 x 11 inch
                        Size result = new Size(816, 1056);
                        return result;
                    }
            }
        }
    }
}
