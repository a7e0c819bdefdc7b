// Part of the camera stand-ins (ixroTor.dll, simHost): draws the picture a stand-in camera sees (a
// checkerboard that flips and a bar that moves with the frame index) and encodes it as a JPEG frame.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

internal static class Pictures
{
    public static byte[] Jpeg(int width, int height, uint index)
    {
        using (Bitmap bitmap = new Bitmap(width, height))
        using (Graphics g = Graphics.FromImage(bitmap))
        using (MemoryStream ms = new MemoryStream())
        {
            g.Clear(Color.DarkSlateGray);
            for (int y = 0; y < height; y += 8)
            {
                for (int x = (y / 8 + (int)index) % 2 * 8; x < width; x += 16)
                {
                    g.FillRectangle(Brushes.LightGray, x, y, 8, 8);
                }
            }
            g.FillRectangle(Brushes.Orange, (int)(index * 8 % (uint)width), 0, Math.Max(width / 16, 4), height);
            bitmap.Save(ms, ImageFormat.Jpeg);
            return ms.ToArray();
        }
    }
}
