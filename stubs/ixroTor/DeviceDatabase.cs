// Part of the ixroTor.dll stand-in: the DirectShow device database. It holds the devices this machine
// stands in for (two USB cameras, two audio inputs) and lists their formats in the engine's
// '|'-separated records (video: id|name|format|subtype|fps|cx_in|cy_in|cx_out|cy_out|,
// audio: id|name|format|subtype|majortype|channels|rate|bits|).
using System;
using System.Text;
using System.Text.RegularExpressions;

internal class DeviceDatabase
{
    private static readonly Guid FormatVideoInfo = new Guid("05589f80-c356-11ce-bf01-00aa0055595a");
    private static readonly Guid FormatWaveEx = new Guid("05589f81-c356-11ce-bf01-00aa0055595a");

    // id, name, fps, width, height
    private static readonly object[][] VideoFormats =
    {
        new object[] { "usb-cam-1", "Stand-in USB Camera", 30, 640, 480 },
        new object[] { "usb-cam-1", "Stand-in USB Camera", 15, 640, 480 },
        new object[] { "usb-cam-1", "Stand-in USB Camera", 30, 320, 240 },
        new object[] { "usb-cam-1", "Stand-in USB Camera", 10, 1280, 720 },
        new object[] { "usb-cam-1", "Stand-in USB Camera", 30, 1920, 1080 },
        new object[] { "usb-cam-2", "Stand-in Slow Camera", 5, 640, 480 },
    };

    // id, name, format, channels, rate, bits
    private static readonly object[][] AudioFormats =
    {
        new object[] { "usb-mic-1", "Stand-in USB Microphone", FormatWaveEx, 2, 48000, 16 },
        new object[] { "usb-mic-1", "Stand-in USB Microphone", FormatWaveEx, 1, 16000, 16 },
        new object[] { "usb-line-1", "Stand-in Line In (no wave format)", FormatVideoInfo, 2, 44100, 16 },
    };

    public string VideoData()
    {
        StringBuilder sb = new StringBuilder();
        foreach (object[] f in VideoFormats)
        {
            sb.AppendFormat("{0}|{1}|{2}|{3}|{4}|{5}|{6}|{5}|{6}|", f[0], f[1], FormatVideoInfo, MediaTypeBlob.Mjpeg, f[2], f[3], f[4]);
        }
        return sb.ToString();
    }

    public string AudioData()
    {
        StringBuilder sb = new StringBuilder();
        foreach (object[] f in AudioFormats)
        {
            sb.AppendFormat("{0}|{1}|{2}|{3}|{4}|{5}|{6}|{7}|", f[0], f[1], f[2], MediaTypeBlob.Pcm, MediaTypeBlob.Audio, f[3], f[4], f[5]);
        }
        return sb.ToString();
    }

    // Picks the camera's format named by resolution_fps ("640x480 30 fps"), else its first; null or an error text.
    public static string SelectVideoFormat(string id, string resolutionFps, CameraSource source)
    {
        Match m = Regex.Match(resolutionFps ?? "", @"(\d+)x(\d+)\s+(\d+)");
        foreach (object[] f in VideoFormats)
        {
            if ((string)f[0] != id)
            {
                continue;
            }
            if (m.Success && (int.Parse(m.Groups[1].Value) != (int)f[3] || int.Parse(m.Groups[2].Value) != (int)f[4] || int.Parse(m.Groups[3].Value) != (int)f[2]))
            {
                continue;
            }
            source.Fps = (int)f[2];
            source.Width = (int)f[3];
            source.Height = (int)f[4];
            return null;
        }
        return string.Format("Device {0} does not offer {1}", id, resolutionFps ?? "video");
    }
}
