using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using WebMonDataImporterTool.DataImporterService;

namespace WebMonDataImporterTool.Tests
{
    /// <summary>
    /// The importer service's stand-in, run as a process at the address of this project's App.config.
    /// </summary>
    internal class ImporterService : IDisposable
    {
        private readonly Process process;
        public readonly List<string> Output = new List<string>();

        public ImporterService()
        {
            string address;
            using (DataImporterServiceClient client = new DataImporterServiceClient())
            {
                address = client.Endpoint.Address.Uri.ToString();
            }
            string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../.."));
            process = Process.Start(new ProcessStartInfo("mono", "stubs/DataImporterService/bin/Debug/net48/DataImporterService.exe " + address)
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
                    lock (Output) { Output.Add(line); }
                    listening.Set();
                }
            }) { IsBackground = true }.Start();
            listening.WaitOne(30000);
        }

        public bool Said(string line)
        {
            lock (Output)
            {
                return Output.Contains(line);
            }
        }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
        }
    }
}
