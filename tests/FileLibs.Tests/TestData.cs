using System;
using System.IO;

namespace FileLibs.Tests
{
    static class TestData
    {
        public static Stream Open(string name)
        {
            return File.OpenRead(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", name));
        }
    }
}
