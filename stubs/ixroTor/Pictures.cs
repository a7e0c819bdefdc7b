// Part of the camera stand-ins (ixroTor.dll, simHost): draws the picture a stand-in camera sees (a bar
// that moves with the frame index) and encodes it as a JPEG frame.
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
            g.FillRectangle(Brushes.Orange, (int)(index * 8 % (uint)width), 0, Math.Max(width / 16, 4), height);
            bitmap.Save(ms, ImageFormat.Jpeg);
            return ms.ToArray();
        }
    }
}
