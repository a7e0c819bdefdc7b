// Part of the AudioCaptureLib.dll stand-in: writes the captured PCM as a RIFF/WAVE file.
using System;
using System.IO;

internal class WavWriter : IDisposable
{
    private readonly BinaryWriter _writer;
    private int _dataBytes;

    public WavWriter(string path, int channels, int rate, int bits)
    {
        _writer = new BinaryWriter(new FileStream(path, FileMode.Create, FileAccess.Write));
        _writer.Write(0x46464952); // RIFF
        _writer.Write(0);
        _writer.Write(0x45564157); // WAVE
        _writer.Write(0x20746d66); // fmt
        _writer.Write(16);
        _writer.Write((short)1);
        _writer.Write((short)channels);
        _writer.Write(rate);
        _writer.Write(rate * channels * bits / 8);
        _writer.Write((short)(channels * bits / 8));
        _writer.Write((short)bits);
        _writer.Write(0x61746164); // data
        _writer.Write(0);
    }

    public void Write(byte[] pcm)
    {
        _writer.Write(pcm);
        _dataBytes += pcm.Length;
    }

    public void Dispose()
    {
        _writer.Seek(4, SeekOrigin.Begin);
        _writer.Write(36 + _dataBytes);
        _writer.Seek(40, SeekOrigin.Begin);
        _writer.Write(_dataBytes);
        _writer.Dispose();
    }
}
