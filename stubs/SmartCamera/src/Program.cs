// Part of the smart camera stand-in: runs one camera until Enter is pressed or the process ends.
// Options: --min-gui-version V, --firmware V, --model M, --serial S, --grey N, --ssdp-port P (0: no SSDP answers).
using System;
using System.Threading;

namespace SmartCamera
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            var camera = new Camera { SsdpPort = 1900 };
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--min-gui-version": camera.MinGUIVersion = args[i + 1]; break;
                    case "--firmware": camera.Firmware = args[i + 1]; break;
                    case "--model": camera.Model = args[i + 1]; break;
                    case "--serial": camera.SerialNumber = args[i + 1]; break;
                    case "--grey": camera.Grey = byte.Parse(args[i + 1]); break;
                    case "--ssdp-port": camera.SsdpPort = int.Parse(args[i + 1]); break;
                }
            }
            camera.Start();
            Console.WriteLine("Smart camera stand-in on {0}:{1}/{2}", camera.Address, camera.CommandPort, camera.VideoPort);
            if (Console.In.ReadLine() == null)
                Thread.Sleep(Timeout.Infinite);
            camera.Dispose();
        }
    }
}
