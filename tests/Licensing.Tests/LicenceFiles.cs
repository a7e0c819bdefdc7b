using System;
using System.IO;
using Xunit;

namespace Licensing.Tests
{
    /// <summary>
    /// The two hardware id files of the server ("simview") under CommonApplicationData: a test starts without them, as on
    /// a fresh machine, and the files that were there before are put back afterwards.
    /// </summary>
    public sealed class LicenceFiles : IDisposable
    {
        static readonly string common = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
        public static readonly string Primary = Path.Combine(common, "Example Vendor", "simview", "simview.sid");
        public static readonly string Backup = Path.Combine(common, "Install Tech", "weivmis", "weivmis.dis");

        readonly byte[][] saved = new byte[2][];

        public LicenceFiles()
        {
            saved[0] = File.Exists(Primary) ? File.ReadAllBytes(Primary) : null;
            saved[1] = File.Exists(Backup) ? File.ReadAllBytes(Backup) : null;
            File.Delete(Primary);
            File.Delete(Backup);
        }

        public void Dispose()
        {
            Restore(Primary, saved[0]);
            Restore(Backup, saved[1]);
        }

        static void Restore(string file, byte[] content)
        {
            if (content == null)
                File.Delete(file);
            else
                File.WriteAllBytes(file, content);
        }
    }

    /// <summary>The tests that use the hardware id files run one after another.</summary>
    [CollectionDefinition("licence files")]
    public class LicenceFilesCollection
    {
    }
}
