using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace EasyFactor.Tests
{
    /// <summary>A stand-in server of stubs/ (a python3 script taking PORT and one more argument) on a free port
    /// of 127.0.0.1, started for a test and ended on Dispose.</summary>
    internal sealed class StandIn : IDisposable
    {
        private readonly Process process;
        public readonly int Port;

        public StandIn(string script, string argument)
        {
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            Port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            string path = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(TestData.BuiltDataFile)), "..", "..", "stubs", script);
            process = Process.Start(new ProcessStartInfo("python3", "\"" + path + "\" " + Port + " \"" + argument + "\"") { UseShellExecute = false });
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", Port))
                        return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(50);
                }
            }
            Dispose();
            throw new InvalidOperationException(script + " did not start");
        }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
        }
    }
}
