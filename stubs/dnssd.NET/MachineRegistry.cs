// Part of the discovery stand-ins (dnssd.NET, and ManagedUPnP, which links this file): the announcements that the
// processes of this machine share, as files in <temp>/<name>, one per announcement, named after the announcing process;
// the announcements of a process that has ended are gone.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

internal class MachineRegistry
{
    private static readonly string Pid = Process.GetCurrentProcess().Id.ToString();
    private readonly string folder;
    private int files;

    public MachineRegistry(string name)
    {
        folder = Path.Combine(Path.GetTempPath(), name);
    }

    // The file of this process's next announcement
    public string NewFile()
    {
        return Path.Combine(folder, Pid + "-" + Interlocked.Increment(ref files));
    }

    // Writes an announcement whole, in place of its older text (or of an ended process's that had this id)
    public void Save(string file, params string[] lines)
    {
        Directory.CreateDirectory(folder);
        File.WriteAllLines(file + ".new", lines);
        File.Delete(file);
        File.Move(file + ".new", file);
    }

    // The lines of the announcements of the processes on this machine that still run (this one's only with ownToo)
    public List<string[]> Read(bool ownToo)
    {
        var all = new List<string[]>();
        Directory.CreateDirectory(folder);
        foreach (var file in Directory.GetFiles(folder).Where(f => !f.EndsWith(".new")))
        {
            var pid = Path.GetFileName(file).Split('-')[0];
            if (pid == Pid && !ownToo)
                continue;
            try
            {
                Process.GetProcessById(int.Parse(pid));
                all.Add(File.ReadAllLines(file));
            }
            catch (ArgumentException)
            {
                File.Delete(file); // its process has ended
            }
            catch (IOException)
            {
                // withdrawn meanwhile
            }
        }
        return all;
    }
}
