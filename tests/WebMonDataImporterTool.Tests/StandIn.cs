using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using WebMonDataImporterTool.DataImporterService;

namespace WebMonDataImporterTool.Tests
{
    /// <summary>
    /// A stand-in of stubs/ run as a process, ended on Dispose.
    /// </summary>
    internal class StandIn : IDisposable
    {
        private readonly Process process;
        private readonly List<string> output = new List<string>();

        private StandIn(string fileName, string arguments)
        {
            string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../.."));
            process = Process.Start(new ProcessStartInfo(fileName, arguments)
            {
                WorkingDirectory = root,
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // The first line tells that it listens.
            ManualResetEvent listening = new ManualResetEvent(false);
            new Thread(() =>
            {
                string line;
                while ((line = process.StandardOutput.ReadLine()) != null)
                {
                    lock (output) { output.Add(line); }
                    listening.Set();
                }
            }) { IsBackground = true }.Start();
            listening.WaitOne(30000);
        }

        /// <summary>
        /// The importer service's stand-in at the address of this project's App.config.
        /// </summary>
        public static StandIn ImporterService()
        {
            using (DataImporterServiceClient client = new DataImporterServiceClient())
            {
                return new StandIn("mono", "stubs/DataImporterService/bin/Debug/net48/DataImporterService.exe " + client.Endpoint.Address.Uri);
            }
        }

        /// <summary>
        /// The SQL Server stand-in on a free port, with its sample data and the login webmon, secret.
        /// </summary>
        public static StandIn SqlServer(out int port)
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            return new StandIn("python3", "stubs/sqlserver/sqlserver.py --login webmon secret --port " + port);
        }

        public bool Said(string line)
        {
            lock (output)
            {
                return output.Contains(line);
            }
        }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
        }
    }
}
