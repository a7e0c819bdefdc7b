using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace Tools.Tests
{
    public class LogFilesCleanupHandlerTests
    {
        [Fact]
        public void DeletesFilesOlderThanSevenDaysAndKeepsNewerOnes()
        {
            var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "TelbeTra", "SimViewServer");
            Directory.CreateDirectory(folder);
            var oldFile = Path.Combine(folder, "test-old-" + Guid.NewGuid() + ".log");
            var newFile = Path.Combine(folder, "test-new-" + Guid.NewGuid() + ".log");
            File.WriteAllText(oldFile, "old");
            File.WriteAllText(newFile, "new");
            File.SetLastWriteTimeUtc(oldFile, DateTime.UtcNow.AddDays(-8));
            try
            {
                var main = Assembly.Load("LogFilesCleanupHandler").GetType("LogFilesCleanupHandler.Program")
                    .GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
                main.Invoke(null, new object[] { new string[0] });

                Assert.False(File.Exists(oldFile));
                Assert.True(File.Exists(newFile));
            }
            finally
            {
                File.Delete(newFile);
            }
        }
    }
}
