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
    /// machine's hardware.
    /// </summary>
    [Collection("licence files")]
    public class HardwareIdTests : IDisposable
    {
        readonly LicenceFiles files = new LicenceFiles();
        readonly Lannoro.Client.Licensing licensing = new Lannoro.Client.Licensing("simview");

        public void Dispose()
        {
            files.Dispose();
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

            Assert.True(File.Exists(LicenceFiles.Primary));
            Assert.True(File.Exists(LicenceFiles.Backup));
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
            SetProfile(LicenceFiles.Primary, "Uuid", "another machine");
            SetProfile(LicenceFiles.Backup, "Uuid", "another machine");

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
            SetProfile(LicenceFiles.Primary, "Memory", "1 MiB");
            SetProfile(LicenceFiles.Backup, "Memory", "1 MiB");

            Assert.Equal(id, licensing.getHardwareId());
        }

        [Fact]
        public void DamagedPrimaryFileVoidsTheIdUntilRepairedFromTheBackup()
        {
            Assert.True(licensing.repairHardwareId());
            Guid? id = licensing.getHardwareId();
            byte[] content = File.ReadAllBytes(LicenceFiles.Primary);
            content[content.Length / 2] ^= 0xFF;
            File.WriteAllBytes(LicenceFiles.Primary, content);

            Assert.Null(licensing.getHardwareId());
            Assert.Contains("Failed reading " + LicenceFiles.Primary, licensing.getLastError());

            Assert.True(licensing.repairHardwareId());
            Assert.Equal(id, licensing.getHardwareId());
        }
    }
}
