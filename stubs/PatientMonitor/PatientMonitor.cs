// Stand-in for a patient monitor on the network: it announces itself over Bonjour (mDNSPublisher over the dnssd.NET
// stand-in) as a "PatientMonitor" web service (_http._tcp) of this machine's host on its port, the services that the
// server's BonjourDiscovery browses for; the announcement ends with the program.
// Run it alone: PatientMonitor.exe [port] [name]
using System;
using System.Threading;
using MDNSServices;

namespace PatientMonitor
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var port = args.Length > 0 ? int.Parse(args[0]) : 80;
            var monitor = new mDNSPublisher(args.Length > 1 ? args[1] : "PatientMonitor", "_http._tcp", null, port);
            monitor.Publish();
            Console.WriteLine("Patient monitor announced on port {0}", port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
