// Stand-in for Silverlight's WriteableBitmap(UIElement, Transform) constructor (renders an element into a bitmap; WPF
// has no such constructor, so the callers name this factory) and for WriteableBitmapEx's Rotate (not served).
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace System.Windows.Media.Imaging
{
    public static class WriteableBitmapRender
    {
        /// <summary>The element as it is drawn now, through the transform when one is given.</summary>
        public static WriteableBitmap Create(UIElement element, Transform transform)
        {
            var size = element.RenderSize;
            var width = Math.Max(1, (int)Math.Ceiling(size.Width));
            var height = Math.Max(1, (int)Math.Ceiling(size.Height));
            var visual = new DrawingVisual();
            using (var context = visual.RenderOpen())
            {
                if (transform != null)
                    context.PushTransform(transform);
                context.DrawRectangle(new VisualBrush(element), null, new Rect(0, 0, size.Width, size.Height));
            }
            var target = new RenderTargetBitmap(width, height, 96, 96, PixelFormats.Pbgra32);
            target.Render(visual);
            return new WriteableBitmap(target);
        }

        /// <summary>A copy turned clockwise by the angle (a multiple of 90 degrees).</summary>
        public static WriteableBitmap Rotate(this WriteableBitmap bitmap, int angle)
        {
            return new WriteableBitmap(new TransformedBitmap(bitmap, new RotateTransform(angle)));
        }
    }
}

namespace System.Windows.Controls
{
    /// <summary>A button that opens an address (Silverlight's HyperlinkButton).</summary>
    public class HyperlinkButton : Button
    {
        public Uri NavigateUri { get; set; }
        public string TargetName { get; set; }
    }

    public static class Silverlight17ItemCollectionExtensions
    {
        /// <summary>Silverlight's ItemCollection is an IEnumerable&lt;object&gt;: the items that match.</summary>
        public static Collections.Generic.IEnumerable<object> Where(this ItemCollection items, Func<object, bool> predicate)
        {
            foreach (var item in items)
                if (predicate(item))
                    yield return item;
        }
    }
}
