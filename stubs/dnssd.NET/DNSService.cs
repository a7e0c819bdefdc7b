// Stand-in for Apple's dnssd.NET (namespace Apple.DNSSD, Bonjour SDK) and the Bonjour daemon (mDNSResponder) behind it.
// The daemon is a registry of this machine: Register announces a service to every Browse of its type, Resolve answers
// its host, port and TXT record, QueryRecord answers the A record of a registered host (127.0.0.1: every registrant
// lives on this machine). Replies arrive on a thread-pool thread, as the daemon's do. Nothing is sent on the network.
// Other processes' registrations are files in <temp>/dnssd.NET (one per registration, named after the registering
// process, which deletes it on withdrawal); one whose process has ended is gone. A browse hears of them as it starts;
// the registrations of its own process it hears of as they come and go.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;
using System.Threading;

namespace Apple.DNSSD
{
    [Flags]
    public enum ServiceFlags
    {
        None = 0,
        MoreComing = 1,
        Add = 2
    }

    public enum ErrorCode
    {
        NoError = 0
    }

    public class RecordRef
    {
    }

    public class ServiceRef : IDisposable
    {
        internal Action Cancel;
        internal bool Disposed;

        // Ends the operation (a registration is withdrawn, a browse or resolve stops replying)
        public void Dispose()
        {
            lock (DNSService.Sync)
            {
                if (Disposed)
                    return;
                Disposed = true;
                if (Cancel != null)
                    Cancel();
            }
        }
    }

    public class DNSService
    {
        public delegate void BrowseReply(ServiceRef sdRef, ServiceFlags flags, int interfaceIndex, ErrorCode errorCode, string serviceName, string regtype, string replyDomain);
        public delegate void ResolveReply(ServiceRef sdRef, ServiceFlags flags, int interfaceIndex, ErrorCode errorCode, string fullName, string hostName, int port, byte[] txtRecord);
        public delegate void QueryRecordReply(ServiceRef sdRef, ServiceFlags flags, int interfaceIndex, ErrorCode errorCode, string fullName, int rrtype, int rrclass, byte[] rdata, int ttl);
        public delegate void RegisterReply(ServiceRef sdRef, ServiceFlags flags, ErrorCode errorCode, string name, string regtype, string domain);

        private const int TypeA = 1, ClassIN = 1;

        internal static readonly object Sync = new object();
        private static readonly List<Registration> registrations = new List<Registration>();
        private static readonly List<Browser> browsers = new List<Browser>();
        private static readonly List<Resolver> resolvers = new List<Resolver>();
        private static readonly MachineRegistry Machine = new MachineRegistry("dnssd.NET");

        private class Registration
        {
            public ServiceRef Ref;
            public string Name, Type, Domain, Host, File;
            public int Port;
            public byte[] Txt;
        }

        private class Browser
        {
            public ServiceRef Ref;
            public string Type, Domain;
            public BrowseReply Reply;
        }

        private class Resolver
        {
            public ServiceRef Ref;
            public string Name, Type, Domain;
            public ResolveReply Reply;
        }

        public static ServiceRef Browse(ServiceFlags flags, int interfaceIndex, string regtype, string domain, BrowseReply callback)
        {
            var browser = new Browser { Ref = new ServiceRef(), Type = Normalize(regtype), Domain = Normalize(domain ?? "local"), Reply = callback };
            lock (Sync)
            {
                browsers.Add(browser);
                browser.Ref.Cancel = () => browsers.Remove(browser);
                var found = Announced().Where(r => r.Type == browser.Type && r.Domain == browser.Domain).ToList();
                Post(browser.Ref, () =>
                {
                    for (int i = 0; i < found.Count; i++)
                        callback(browser.Ref, ServiceFlags.Add | (i < found.Count - 1 ? ServiceFlags.MoreComing : ServiceFlags.None),
                            LocalInterfaceIndex, ErrorCode.NoError, found[i].Name, found[i].Type, found[i].Domain);
                });
            }
            return browser.Ref;
        }

        public static ServiceRef Resolve(ServiceFlags flags, int interfaceIndex, string name, string regtype, string domain, ResolveReply callback)
        {
            var resolver = new Resolver { Ref = new ServiceRef(), Name = name, Type = Normalize(regtype), Domain = Normalize(domain ?? "local"), Reply = callback };
            lock (Sync)
            {
                resolvers.Add(resolver);
                resolver.Ref.Cancel = () => resolvers.Remove(resolver);
                var found = Announced().FirstOrDefault(r => Matches(resolver, r));
                if (found != null)
                    PostResolve(resolver, found);
            }
            return resolver.Ref;
        }

        public static ServiceRef QueryRecord(ServiceFlags flags, int interfaceIndex, string fullname, int rrtype, int rrclass, QueryRecordReply callback)
        {
            var sref = new ServiceRef();
            lock (Sync)
            {
                bool known = Announced().Any(r => string.Equals(r.Host, fullname, StringComparison.OrdinalIgnoreCase));
                if (known && rrtype == TypeA && rrclass == ClassIN)
                    Post(sref, () => callback(sref, ServiceFlags.Add, interfaceIndex, ErrorCode.NoError, fullname, rrtype, rrclass,
                        IPAddress.Loopback.GetAddressBytes(), 120));
            }
            return sref;
        }

        public static ServiceRef Register(ServiceFlags flags, int interfaceIndex, string name, string regtype, string domain, string host, int port, byte[] txtRecord, RegisterReply callback)
        {
            var reg = new Registration
            {
                Ref = new ServiceRef(),
                Name = string.IsNullOrEmpty(name) ? Environment.MachineName : name,
                Type = Normalize(regtype),
                Domain = Normalize(domain ?? "local"),
                Host = string.IsNullOrEmpty(host) ? Dns.GetHostName() + ".local." : Normalize(host),
                Port = port,
                Txt = txtRecord,
                File = Machine.NewFile()
            };
            lock (Sync)
            {
                registrations.Add(reg);
                Save(reg);
                reg.Ref.Cancel = () =>
                {
                    registrations.Remove(reg);
                    System.IO.File.Delete(reg.File);
                    foreach (var b in browsers.Where(b => b.Type == reg.Type && b.Domain == reg.Domain).ToList())
                        Post(b.Ref, () => b.Reply(b.Ref, ServiceFlags.None, LocalInterfaceIndex, ErrorCode.NoError, reg.Name, reg.Type, reg.Domain));
                };
                if (callback != null)
                    Post(reg.Ref, () => callback(reg.Ref, ServiceFlags.Add, ErrorCode.NoError, reg.Name, reg.Type, reg.Domain));
                foreach (var b in browsers.Where(b => b.Type == reg.Type && b.Domain == reg.Domain).ToList())
                    Post(b.Ref, () => b.Reply(b.Ref, ServiceFlags.Add, LocalInterfaceIndex, ErrorCode.NoError, reg.Name, reg.Type, reg.Domain));
                foreach (var r in resolvers.Where(r => Matches(r, reg)).ToList())
                    PostResolve(r, reg);
            }
            return reg.Ref;
        }

        // Replaces the TXT record of a registration (recordRef null: its primary TXT record)
        public static void UpdateRecord(ServiceRef sdRef, RecordRef recordRef, ServiceFlags flags, byte[] rdata, uint ttl)
        {
            lock (Sync)
            {
                var reg = registrations.FirstOrDefault(r => r.Ref == sdRef);
                if (reg == null)
                    return;
                reg.Txt = rdata;
                Save(reg);
                foreach (var r in resolvers.Where(r => Matches(r, reg)).ToList())
                    PostResolve(r, reg);
            }
        }

        private static void Save(Registration reg)
        {
            Machine.Save(reg.File, reg.Name, reg.Type, reg.Domain, reg.Host, reg.Port.ToString(), Convert.ToBase64String(reg.Txt ?? new byte[0]));
        }

        // The registrations of this process and of the other processes on this machine that still run
        private static List<Registration> Announced()
        {
            var all = new List<Registration>(registrations);
            foreach (var lines in Machine.Read(false))
                all.Add(new Registration { Name = lines[0], Type = lines[1], Domain = lines[2], Host = lines[3], Port = int.Parse(lines[4]), Txt = Convert.FromBase64String(lines[5]) });
            return all;
        }

        private static bool Matches(Resolver resolver, Registration reg)
        {
            return resolver.Name == reg.Name && resolver.Type == reg.Type && resolver.Domain == reg.Domain;
        }

        private static void PostResolve(Resolver r, Registration reg)
        {
            string fullName = Escape(reg.Name) + "." + reg.Type + reg.Domain;
            byte[] txt = reg.Txt;
            Post(r.Ref, () => r.Reply(r.Ref, ServiceFlags.None, LocalInterfaceIndex, ErrorCode.NoError, fullName, reg.Host, reg.Port, txt));
        }

        // The daemon's escaping of an instance name inside a full domain name
        private static string Escape(string name)
        {
            var sb = new StringBuilder();
            foreach (char c in name)
            {
                if (c == '.' || c == '\\')
                    sb.Append('\\').Append(c);
                else if (c == ' ')
                    sb.Append("\\032");
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        private static string Normalize(string name)
        {
            return name.EndsWith(".") ? name : name + ".";
        }

        // Services registered in this process are reached through the loopback interface
        private static int LocalInterfaceIndex
        {
            get
            {
                foreach (var nic in NetworkInterface.GetAllNetworkInterfaces())
                    if (nic.NetworkInterfaceType == NetworkInterfaceType.Loopback && nic.Supports(NetworkInterfaceComponent.IPv4))
                        return nic.GetIPProperties().GetIPv4Properties().Index;
                return 1;
            }
        }

        private static void Post(ServiceRef sref, Action reply)
        {
            ThreadPool.QueueUserWorkItem(_ =>
            {
                if (!sref.Disposed)
                    reply();
            });
        }
    }
}
