/*
 * Tags each DNSService handle as a browse, resolve or record query.
 */
using System.Net.NetworkInformation;
using System.Net.Sockets;
using Apple.DNSSD;
using System.Timers;


namespace MDNSServices
{
    internal enum ServiceRefType
    {
        Browser,
        Resolver,
        Query
    }
}
