using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using BelreNix.Encryption;
using BelreNix.Helpers;
using Caliburn.Micro;

namespace BelreNix.Tests
{
    /// <summary>
    /// Builds a small .ssx from Data/Session (the protected documents encrypted as the viewer encrypts them) and opens
    /// one as the main window's worker does: unzip, decrypt, load.
    /// </summary>
    public static class SessionFiles
    {
        static SessionFiles()
        {
            var container = new SimpleContainer();
            container.Singleton<IEventAggregator, EventAggregator>();
            IoC.GetInstance = container.GetInstance;
        }

        public static string NewFolder()
        {
            var folder = Path.Combine(Path.GetTempPath(), "belrenix-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static string BuildSsx(string folder, string name, params string[] leaveOut)
        {
            return BuildSsx(folder, name, new Dictionary<string, string>(), leaveOut);
        }

        /// <summary>As above, with the text of some documents given instead of Data/Session's.</summary>
        public static string BuildSsx(string folder, string name, IDictionary<string, string> texts, params string[] leaveOut)
        {
            var sessionFolder = Path.Combine(folder, name);
            Directory.CreateDirectory(sessionFolder);
            foreach (var source in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Session")))
            {
                var target = Path.Combine(sessionFolder, Path.GetFileName(source));
                if (Array.IndexOf(leaveOut, Path.GetFileName(source)) >= 0)
                {
                    continue;
                }

                var bytes = texts.ContainsKey(Path.GetFileName(source)) ? Encoding.UTF8.GetBytes(texts[Path.GetFileName(source)]) : File.ReadAllBytes(source);
                if (Protect.ShouldEncrypt(target))
                {
                    EncryptionHelper.EncryptFile(target, bytes);
                }
                else
                {
                    File.WriteAllBytes(target, bytes);
                }
            }

            var ssx = sessionFolder + ".ssx";
            ZipFile.CreateFromDirectory(sessionFolder, ssx);
            Directory.Delete(sessionFolder, true);
            return ssx;
        }

        /// <summary>The steps of MainWindow's ShowSession worker and ShowTabs for an .ssx file.</summary>
        public static DebriefViewParser Open(string ssx)
        {
            var parser = new DebriefViewParser();
            parser.SsxSaveFilePath = ssx;
            var outFolder = Path.Combine(Path.GetDirectoryName(ssx), Path.GetFileNameWithoutExtension(ssx));
            if (Directory.Exists(outFolder))
            {
                Directory.Delete(outFolder, true);
            }

            ZipHelper.ExtractZipFile(ssx, outFolder);
            foreach (var file in Directory.GetFiles(outFolder, "*.*", SearchOption.AllDirectories))
            {
                EncryptionHelper.DecryptFile(file, null);
            }

            parser.LoadFilesFromSsx(outFolder);
            return parser;
        }
    }
}
