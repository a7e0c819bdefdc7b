using System;
using System.IO;
using System.Xml;
using Lannoro;
using Lannoro.Client;
using Xunit;

namespace Licensing.Tests
{
    /// <summary>
    /// The hardware id of the server ("simview"): its two encrypted files under CommonApplicationData, checked against this
    /// machine's hardware. The files that were there before are put back afterwards.
    /// </summary>
    [Collection("licence files")]
    public class HardwareIdTests : IDisposable
    {
        static readonly string common = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
        internal static readonly string Primary = Path.Combine(common, "Example Vendor", "simview", "simview.sid");
        internal static readonly string Backup = Path.Combine(common, "Install Tech", "weivmis", "weivmis.dis");

        readonly byte[][] saved = new byte[2][];
        readonly Lannoro.Client.Licensing licensing = new Lannoro.Client.Licensing("simview");

        public HardwareIdTests()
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

        /// <summary>Sets the value of one hardware profile in a licence file, written as the library writes it.</summary>
        static void SetProfile(string file, string type, string value)
        {
            var doc = new XmlDocument();
            using (var stream = File.OpenRead(file))
            using (var crypt = new Crypt(stream, Crypt.Direction.Decrypt))
                doc.Load(crypt);
            doc.SelectSingleNode("/license/hardware/profile[@type='" + type + "']/value").InnerText = value;
            using (var stream = File.Create(file))
            using (var crypt = new Crypt(stream, Crypt.Direction.Encrypt))
            {
                doc.Save(crypt);
                crypt.FlushFinal();
            }
        }

        [Fact]
        public void RepairWritesBothFilesAndTheIdThenReadsBack()
        {
            Assert.Null(licensing.getHardwareId());
            Assert.Contains("Failed reading backup", licensing.getLastError());

            Assert.True(licensing.repairHardwareId());

            Assert.True(File.Exists(Primary));
            Assert.True(File.Exists(Backup));
            Guid? id = licensing.getHardwareId();
            Assert.NotNull(id);
            Assert.Equal("", licensing.getLastError());
            Assert.Equal(id, new Lannoro.Client.Licensing("simview").getHardwareId());
        }

        [Fact]
        public void ChangedMachineUuidVoidsTheIdAndRepairMakesANewOne()
        {
            Assert.True(licensing.repairHardwareId());
            Guid? id = licensing.getHardwareId();
            SetProfile(Primary, "Uuid", "another machine");
            SetProfile(Backup, "Uuid", "another machine");

            Assert.Null(licensing.getHardwareId());
            Assert.Contains("Major Hardware change", licensing.getLastError());

            Assert.True(licensing.repairHardwareId());
            Guid? newId = licensing.getHardwareId();
            Assert.NotNull(newId);
            Assert.NotEqual(id, newId);
        }

        [Fact]
        public void MinorHardwareChangeKeepsTheId()
        {
            Assert.True(licensing.repairHardwareId());
            Guid? id = licensing.getHardwareId();
            SetProfile(Primary, "Memory", "1 MiB");
            SetProfile(Backup, "Memory", "1 MiB");

            Assert.Equal(id, licensing.getHardwareId());
        }

        [Fact]
        public void DamagedPrimaryFileVoidsTheIdUntilRepairedFromTheBackup()
        {
            Assert.True(licensing.repairHardwareId());
            Guid? id = licensing.getHardwareId();
            byte[] content = File.ReadAllBytes(Primary);
            content[content.Length / 2] ^= 0xFF;
            File.WriteAllBytes(Primary, content);

            Assert.Null(licensing.getHardwareId());
            Assert.Contains("Failed reading " + Primary, licensing.getLastError());

            Assert.True(licensing.repairHardwareId());
            Assert.Equal(id, licensing.getHardwareId());
        }
    }
}
