/*
 * Runs a remote import job through a service client. Start copies the local settings into the
 * service's settings and keeps the returned job id; WaitToFinish polls progress once a second;
 * Stop asks the service to halt the job and clears the id. Every call opens its own client and
 * closes it when done. The stored job id is the only shared state, with -1 meaning no job, so Stop
 * and GetProgress act on whatever id Start last stored.
 */
using System;
using System.Threading;
using WebMonDataImporterTool.DataImporterService;

namespace WebMonDataImporterTool
{
    public class DataImporter
    {
        /// <summary>
        /// Sentinel meaning no job has been started or the last one was stopped.
        /// </summary>
        private const int invalidJobId = -1;
        private int jobId = invalidJobId;
        /// <summary>
        /// Delay in milliseconds between progress polls in WaitToFinish.
        /// </summary>
        private const int waitInterval = 1000;

        public bool IsBusy
        {
            // True from a successful Start until Stop resets the id; a job that finishes on its
            // own still counts as busy.
            get { return jobId != invalidJobId; }
        }

        public void Start( Settings settings )
        {
            try
            {
                // Connect to service
                DataImporterServiceClient importer = new DataImporterServiceClient();                
                importer.Open();

                // For Firebird the authentication type is overwritten on the caller's own settings
                // object before it is mapped.
                if ( settings.DatabaseType.GetValueOrDefault() == DatabaseType.Firebird )
                {
                    settings.AuthentificationType = AuthentificationType.FirebirdAuthentification;
                }

                // Pass settings to server                
                Log.Trace.TraceEvent( System.Diagnostics.TraceEventType.Verbose, 0,
                    "Passing arguments to service:" + Environment.NewLine + settings.ToString() );

                // Nullable settings fall back to their default values through GetValueOrDefault,
                // and EndDate is fixed at the moment Start runs.
                DataImporterSettings dataImporterSettings = new DataImporterSettings()
                {
                    Type = settings.ImporterType.GetValueOrDefault(),
                    DatabaseSettings = new DatabaseSettings()
                    {
                        DatabaseType = settings.DatabaseType.GetValueOrDefault(),
                        EmbededDatabasePath = settings.EmbededDatabasePath,
                        SQLServerAddress = settings.SQLServerAddress,
                        AuthentificationType = settings.AuthentificationType.GetValueOrDefault(),
                        UserName = settings.UserName,
                        Password = settings.Password,
                        DatabaseName = settings.DatabaseName
                    },
                    StartDate = settings.StartDate,
                    EndDate = DateTime.Now
                };
                                
                // Let the magic begin
                jobId = importer.StartJob( dataImporterSettings );

                // Bye bye
                importer.Close();
            }
            catch ( Exception e )
            {
                Log.Trace.TraceEvent( System.Diagnostics.TraceEventType.Error, 0,
                    "Failed to start data importer job: {0}", e );

                // Rethrown after logging, so jobId keeps its previous value and the caller sees
                // the failure.
                throw;
            }            
        }

        public void WaitToFinish()
        {
            // With no job there is nothing to poll, so the method returns at once.
            if ( jobId != invalidJobId )
            {
                DataImporterProgress progress = GetProgress();

                // Sleeps at least once, then stops when progress reaches 100 or GetProgress
                // returns null after a service error.
                do
                {
                    Thread.Sleep( waitInterval );
                    progress = GetProgress();
                }
                while ( progress != null && progress.Progress < 100 );
            }
        }

        /// <summary>
        /// The job id is reset only after StopJob and Close both succeed; on any exception it stays
        /// set and the exception is rethrown.
        /// </summary>
        public void Stop()
        {
            try
            {
                // Open
                DataImporterServiceClient importer = new DataImporterServiceClient();
                importer.Open();

                // Stop
                importer.StopJob( jobId );

                // Close service
                importer.Close();

                // Reset job id
                jobId = invalidJobId;
            }
            catch ( Exception e )
            {
                Log.Trace.TraceEvent( System.Diagnostics.TraceEventType.Warning, 0,
                                    "Failed to start data importer job: {0}", e );

                throw;
            }
        }

        public DataImporterProgress GetProgress()
        {
            DataImporterProgress progress = null;

            try
            {
                DataImporterServiceClient importer = new DataImporterServiceClient();
                importer.Open();

                // If no job was started this asks the service about id -1.
                progress = importer.GetJobProgress( jobId );

                importer.Close();
            }
            catch (Exception e )
            {
                // Errors are logged and swallowed, so callers get null instead of an exception.
                Log.Trace.TraceEvent(System.Diagnostics.TraceEventType.Warning, 0,
                                    "Failed to start data importer job: {0}", e);
            }

            return progress;
        }
    }
}
