// A stand-in of the WebMonitor data importer service, which belongs to a WebMonitor installation
// and can't be had here. It imports nothing: a job checks that its embedded database path exists,
// then its progress rises with time until it is finished.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.ServiceModel;
using System.Threading;
using WebMonDataImporterTool.DataImporterService;

namespace DataImporterService
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class DataImporterService : IDataImporterService
    {
        /// <summary>
        /// How long a job takes to reach 100 percent.
        /// </summary>
        private static readonly TimeSpan jobDuration = TimeSpan.FromSeconds(4);

        private class Job
        {
            public Stopwatch Time = Stopwatch.StartNew();
            public DataImporterProgress Progress = new DataImporterProgress { Status = DataImporterStatusType.InProgress };
        }

        private readonly List<Job> jobs = new List<Job>();

        public int StartJob(DataImporterSettings settings)
        {
            Job job = new Job();
            DatabaseSettings database = settings.DatabaseSettings;
            if (database.DatabaseType == DatabaseType.Firebird)
            {
                bool folder = settings.Type == DataImporterType.From2009;
                string path = database.EmbededDatabasePath ?? string.Empty;
                if (folder ? !Directory.Exists(path) : !File.Exists(path))
                {
                    job.Progress.Status = DataImporterStatusType.ErrorOccured;
                    job.Progress.LastError = string.Format("The database {0} was not found: {1}", folder ? "folder" : "file", path);
                }
            }
            lock (jobs)
            {
                jobs.Add(job);
                Console.WriteLine("Job {0}: {1} from {2}", jobs.Count - 1, settings.Type, database.DatabaseType == DatabaseType.Firebird ? database.EmbededDatabasePath : database.SQLServerAddress);
                return jobs.Count - 1;
            }
        }

        public void StopJob(int jobId)
        {
            DataImporterProgress progress = GetJobProgress(jobId);
            if (progress != null && progress.Status == DataImporterStatusType.InProgress)
            {
                progress.Status = DataImporterStatusType.Canceled;
                Console.WriteLine("Job {0}: canceled", jobId);
            }
        }

        public DataImporterProgress GetJobProgress(int jobId)
        {
            lock (jobs)
            {
                if (jobId < 0 || jobId >= jobs.Count)
                {
                    return null;
                }
                Job job = jobs[jobId];
                if (job.Progress.Status == DataImporterStatusType.InProgress)
                {
                    job.Progress.Progress = (int)Math.Min(100, job.Time.Elapsed.Ticks * 100 / jobDuration.Ticks);
                    if (job.Progress.Progress == 100)
                    {
                        job.Progress.Status = DataImporterStatusType.Finished;
                    }
                }
                return job.Progress;
            }
        }

        /// <summary>
        /// Serves until it is ended; the address (default: the one in the tool's App.config) or its
        /// port can be given as the argument.
        /// </summary>
        public static void Main(string[] args)
        {
            UriBuilder address = new UriBuilder("http://localhost:8731/WebMonitor/DataImporterService");
            int port;
            if (args.Length > 0 && int.TryParse(args[0], out port))
            {
                address.Port = port;
            }
            else if (args.Length > 0)
            {
                address = new UriBuilder(args[0]);
            }

            ServiceHost host = new ServiceHost(new DataImporterService());
            // Exact host name matching keeps the listener on the loopback address that localhost names.
            host.AddServiceEndpoint(typeof(IDataImporterService), new BasicHttpBinding { HostNameComparisonMode = HostNameComparisonMode.Exact }, address.Uri);
            host.Open();
            Console.WriteLine("Listening at {0}", address.Uri);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
