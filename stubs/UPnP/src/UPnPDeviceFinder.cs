// Stand-in for Windows' UPnP COM library (UPNPLib): UPnPDeviceFinderClass.FindByType, UPnPDevices and IUPnPDevice.FriendlyName.
// FindByType sends an SSDP M-SEARCH for the type to the address in the environment variable UPNP_SEARCH_ADDRESS
// (host:port, default the loopback SSDP port 127.0.0.1:1900) and collects, for two seconds, the answers whose ST is
// that type; each answer's FRIENDLYNAME header names the device.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace UPNPLib
{
    public interface IUPnPDevice
    {
        string FriendlyName { get; }
    }

    internal class UPnPDevice : IUPnPDevice
    {
        public string FriendlyName { get; set; }
    }

    public class UPnPDevices : IEnumerable
    {
        private readonly List<IUPnPDevice> m_devices = new List<IUPnPDevice>();

        internal UPnPDevices(List<IUPnPDevice> devices) { m_devices = devices; }

        public int Count => m_devices.Count;

        public IEnumerator GetEnumerator() => m_devices.GetEnumerator();
    }

    public class UPnPDeviceFinderClass
    {
        public UPnPDevices FindByType(string bstrTypeURI, int dwFlags)
        {
            var found = new List<IUPnPDevice>();
            string[] target = (Environment.GetEnvironmentVariable("UPNP_SEARCH_ADDRESS") ?? "127.0.0.1:1900").Split(':');
            using (var udp = new UdpClient(new IPEndPoint(IPAddress.Any, 0)))
            {
                byte[] search = Encoding.ASCII.GetBytes("M-SEARCH * HTTP/1.1\r\nHOST: " + string.Join(":", target) +
                    "\r\nMAN: \"ssdp:discover\"\r\nMX: 1\r\nST: " + bstrTypeURI + "\r\n\r\n");
                udp.Send(search, search.Length, target[0], int.Parse(target[1]));
                DateTime end = DateTime.Now.AddSeconds(2);
                while (DateTime.Now < end)
                {
                    udp.Client.ReceiveTimeout = Math.Max(1, (int)(end - DateTime.Now).TotalMilliseconds);
                    IPEndPoint from = null;
                    byte[] answer;
                    try { answer = udp.Receive(ref from); }
                    catch (SocketException) { break; }
                    var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    foreach (string line in Encoding.ASCII.GetString(answer).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        int n = line.IndexOf(':');
                        if (n > 0) headers[line.Substring(0, n).Trim()] = line.Substring(n + 1).Trim();
                    }
                    if (headers.TryGetValue("ST", out string st) && st == bstrTypeURI && headers.ContainsKey("FRIENDLYNAME"))
                        found.Add(new UPnPDevice { FriendlyName = headers["FRIENDLYNAME"] });
                }
            }
            return new UPnPDevices(found);
        }
    }
}
