using System;
using System.Collections.Generic;
using System.IO;
using Dramevan.Storage;
using Dramevan.Web.Helpers.VideoWriter;

namespace Devices.Tests
{
    // Reads a .dramevan recording back through the server's reader: its index page and each sample with its data.
    internal static class Recordings
    {
        public static IndexPage Read(string path, List<Sample> samples, List<byte[]> data)
        {
            IndexPage index = DramevanReader.GetRecordingFileIndexPage(path);
            var reader = new DramevanReader(new[] { path });
            reader.StartSequence += () => { };
            reader.GetVideoSecondary += (secondary, privateData) => { };
            reader.Done += (sps, pps) => { };
            reader.DeliverSample += (sample, fs, offsets, sizes) =>
            {
                var bytes = new byte[sample.Size];
                long position = fs.Position; // the reader reads its pages on from there
                int at = 0;
                for (int i = 0; i < offsets.Count; i++)
                {
                    fs.Seek(offsets[i], SeekOrigin.Begin);
                    at += fs.Read(bytes, at, sizes[i]);
                }
                fs.Position = position;
                samples.Add(sample);
                data.Add(bytes);
            };
            reader.Start();
            return index;
        }

        public static string NewPath(string extension)
        {
            return Path.Combine(Path.GetTempPath(), "devices-tests", Guid.NewGuid().ToString("N"), "recording" + extension);
        }
    }
}
