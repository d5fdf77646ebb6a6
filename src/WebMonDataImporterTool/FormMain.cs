/*
 * Runs a wizard that collects import settings, then runs an import through dataImporter and polls
 * it until it ends. Each page's CloseFromNext handler picks the next page itself. Pages whose
 * values are already in the shared Settings object are skipped, and values read from the controls
 * are written back into it as the user moves forward. The SQL Server choice is tested in the
 * background: the folder page stays open while a thread-pool test runs, and the completion
 * callback calls wizard.Next again, which re-enters the same handler with validSqlServerSettings
 * now true. Once the progress page shows, a BackgroundWorker starts the importer, polls it once a
 * second, reports progress to the UI thread, and at the end fills in the finish page and moves to
 * it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Security;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

namespace WebMonDataImporterTool
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Path in registry for LANDETRO WebMonitor installation folder
        /// </summary>
        private const string registryKeyPath = @"SOFTWARE\LANDETRO\WebMonitor";
        /// <summary>
        /// Value name under registryKeyPath that holds the installation folder. The default-path
        /// helpers append subfolders straight onto this value, so the defaults come out right only
        /// when it ends with a separator; e.g. C:\App\ plus Data gives C:\App\Data.
        /// </summary>
        private const string registryKeyPathName = "Path";
        private const string registryKeyDataPathName = "DataPath";
        /// <summary>
        /// 2011 WebMonitor database file name
        /// </summary>
        private const string webMon2011DatabaseName = "WMONHISTORY.FDB";
        /// <summary>
        /// WebMonitor 2012 database file name
        /// </summary>
        private const string webMon2012DatabaseName = "WEBMON.FDB";
        /// <summary>
        /// Time in miliseconds between iteration in backgroundworker thread
        /// </summary>
        private const int waitInterval = 1000;

        /// <summary>
        /// Holds User Importer Settings
        /// </summary>
        private Settings settings;

        /// <summary>
        /// Client for the import job. The BackgroundWorker starts and polls it, and FormClosing
        /// stops it if it is still busy.
        /// </summary>
        private DataImporter dataImporter;

        /// <summary>
        /// Version that was checked when the version page was entered. It is compared with the new
        /// choice on leaving the page to decide whether the stored database path must be cleared.
        /// </summary>
        private DataImporterService.DataImporterType previouslySelectedVersion;
        /// <summary>
        /// True only after a SQL Server connection test has passed for the current inputs. Any edit
        /// to the server, database, user, password, authentication type or version resets it, which
        /// forces a new test on the next Next.
        /// </summary>
        private bool validSqlServerSettings;

        /// <summary>
        /// Creates a new instance of FormMain class
        /// </summary>
        public FormMain(Settings settings)
        {
            InitializeComponent();

            this.settings = settings;

            dataImporter = new DataImporter();
        }

        /// <summary>
        /// Checking rbWindowsAuth raises AuthenticationTypeChanged. So on every load
        /// settings.AuthentificationType becomes Windows authentication, the SQL test flag is
        /// cleared and the user name and password boxes are disabled.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            rbWindowsAuth.Checked = true;
            lblTestingSettings.Text = Properties.Resources.WebMonTestingSqlSettings;
        }

        /// <summary>
        /// Stops a running import before the form closes. A failure to reach the importer is only
        /// logged, so closing goes on anyway.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (dataImporter.IsBusy)
            {
                try
                {
                    // Called off the UI thread: under Mono a service call made on it waits on
                    // continuations that are posted back to it, and hangs until its timeout.
                    System.Threading.Tasks.Task.Run(() => dataImporter.Stop()).Wait();
                }
                catch (Exception ex)
                {
                    Log.Trace.TraceEvent(TraceEventType.Error, 0, "Failed connect to the service: {0}", ex);
                }
            }

            // CancelAsync only sets CancellationPending. The DoWork loop sees it at its next
            // check, after at most one waitInterval sleep, and ends without a result.
            if (backgroundWorker.IsBusy)
            {
                backgroundWorker.CancelAsync();
            }
        }

        #region Wizard event handlers

        /// <summary>
        /// Asks for confirmation before the wizard is cancelled, with a different text when an
        /// import is still running. Answering No sets e.Cancel, so the wizard stays open.
        /// </summary>
        private void wizard_CloseFromCancel(object sender, CancelEventArgs e)
        {
            bool confirm = false;

            if (dataImporter.IsBusy || backgroundWorker.IsBusy)
            {
                confirm = MessageBox.Show(Properties.Resources.ExitConfirmationImportInProgress, Properties.Resources.WebMonImporter, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.Yes;
            }
            else
            {
                confirm = MessageBox.Show(Properties.Resources.ExitConfirmation, Properties.Resources.WebMonImporter, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.Yes;
            }

            e.Cancel = !confirm;
        }

        /// <summary>
        /// Picks the first page whose value is still missing from settings, checking version, then
        /// database path, then start date. With all three present it jumps straight to the progress
        /// page, whose ShowFromNext starts the import.
        /// </summary>
        private void wizardPageWelcome_CloseFromNext(object sender, Gui.Wizard.PageEventArgs e)
        {
            if (settings.ImporterType == null)
            {
                // No saved version: the version page opens with the 2012 option preselected.
                e.Page = wizardPageSelectVersion;
                SetCheckedVersion(DataImporterService.DataImporterType.From2012);
            }
            else if (string.IsNullOrWhiteSpace(settings.EmbededDatabasePath))
            {
                e.Page = wizardPageSelectFolder;
                SetCheckedVersion(settings.ImporterType.Value);

                // SetPath is given the empty saved path, so it fills in the registry-based default
                // for the version. This happens only while the box is still empty, so text typed
                // on an earlier visit is kept.
                if (string.IsNullOrWhiteSpace(GetPath()))
                {
                    SetPath(settings.EmbededDatabasePath, settings.ImporterType.Value);
                }
            }
            else if (settings.StartDate == null)
            {
                e.Page = wizardPageSelectStartDate;
                SetCheckedVersion(settings.ImporterType.Value);
                // Version and path are loaded from settings here because the folder page is
                // skipped. SetStartDate with the null StartDate shows the date one year before
                // today.
                SetPath(settings.EmbededDatabasePath, settings.ImporterType.Value);
                SetStartDate(settings.StartDate);
            }
            else
            {
                e.Page = wizardPageProgress;
            }
        }

        /// <summary>
        /// Captured on every entry to the page, so a user who goes Back and changes the version is
        /// detected against what was shown.
        /// </summary>
        private void wizardPageSelectVersion_Enter(object sender, EventArgs e)
        {
            previouslySelectedVersion = GetCheckedVersion();
        }

        /// <summary>
        /// Like the welcome handler, this skips past pages whose values are already stored. It
        /// first throws away the stored path when the version changed, because each version expects
        /// a different kind of path.
        /// </summary>
        private void wizardPageSelectVersion_CloseFromNext(object sender, Gui.Wizard.PageEventArgs e)
        {
            DataImporterService.DataImporterType newlySelectedVersion = GetCheckedVersion();
            //reset database path on version change
            if (previouslySelectedVersion != newlySelectedVersion)
            {
                // Clearing the path makes sure the folder page is shown next and that SetPath
                // refills the default for the new version.
                settings.EmbededDatabasePath = string.Empty;
                validSqlServerSettings = false;
            }
            //Set corresponding radio buton depending on Settings.dataImporterType

            if (string.IsNullOrWhiteSpace(settings.EmbededDatabasePath))
            {
                e.Page = wizardPageSelectFolder;
                // The path is blank in this branch, so SetPath puts the registry default for
                // newlySelectedVersion into the box: the App_Data folder for 2009, or the matching
                // .FDB file for the later versions.
                SetPath(settings.EmbededDatabasePath, newlySelectedVersion);

                if (settings.DatabaseType == null)
                {
                    // Checking rbFirebird, when it was unchecked, raises DatabaseTypeChanged. That
                    // handler stores Firebird in settings.DatabaseType and shows the Firebird
                    // panel.
                    rbFirebird.Checked = true;
                }
                if (newlySelectedVersion == DataImporterService.DataImporterType.From2009 || 
                    newlySelectedVersion == DataImporterService.DataImporterType.From2011 ||
                    newlySelectedVersion == DataImporterService.DataImporterType.From2011R3)
                    //these versions can only use embeded database as data-source
                {
                    // Forcing rbFirebird after disabling rbSqlServer also moves an earlier SQL
                    // Server choice back to Firebird.
                    rbSqlServer.Enabled = false;
                    rbFirebird.Checked = true;
                }
                else
                {
                    rbSqlServer.Enabled = true;
                }
            }
            else if (settings.StartDate == null)
            {
                e.Page = wizardPageSelectStartDate;
                SetStartDate(settings.StartDate);
            }
            else
            {
                // Only this branch stores the version. The other branches leave that to the folder
                // or start-date handler, which both store it.
                settings.ImporterType = GetCheckedVersion();
                e.Page = wizardPageProgress;
            }
        }

        /// <summary>
        /// While state is true, shows the connection-test overlay and locks the inputs and wizard
        /// navigation; false undoes all of it. So the user cannot edit the settings under test or
        /// leave the page during a test.
        /// </summary>
        private void ToggleTestingConnection(bool state)
        {
            pnlSelectDatabaseType.Enabled = pnlFirebirdDbSettings.Enabled = pnlSqlServerDbSettings.Enabled = !state;
            pnlTestConnection.Visible = state;

            if (state)
            {
                pnlTestConnection.Visible = true;
                pnlTestConnection.BringToFront();
            }
            else
            {
                pnlTestConnection.SendToBack();
                pnlTestConnection.Visible = false;
            }

            wizard.SetNavigationEnabledState(!state);
        }
        
        /// <summary>
        /// Checks the chosen data source before leaving the page, and copies it into settings only
        /// when the check passes.
        /// </summary>
        private void wizardPageSelectFolder_CloseFromNext(object sender, Gui.Wizard.PageEventArgs e)
        {
            DataImporterService.DataImporterType importedSelectedVersion = GetCheckedVersion();
            // Snapshot of the page's inputs, taken on the UI thread. The SQL test receives this
            // copy, so it does not read the controls from its worker thread. A null DatabaseType
            // becomes the enum's default value here.
            DataImporterService.DatabaseSettings dbSettings = new DataImporterService.DatabaseSettings
            {
                DatabaseType = settings.DatabaseType.GetValueOrDefault(),
                EmbededDatabasePath = GetPath(),
                SQLServerAddress = txtSqlServerAddress.Text,
                AuthentificationType = settings.AuthentificationType.GetValueOrDefault(),
                UserName = txtUserName.Text,
                Password = txtPassword.Text,
                DatabaseName = txtDatabaseName.Text
            };

            // Bound to a Func so the test can run through the delegate's BeginInvoke on a
            // thread-pool thread. The UI stays responsive during the connection attempt, which can
            // take up to 20 seconds.
            Func<DataImporterService.DataImporterType, DataImporterService.DatabaseSettings, bool> validateMsSqlSettings = ValidateSqlDatabaseSettings;

            //if data is different from previous then retest
            if (settings.DatabaseType == DataImporterService.DatabaseType.MsSql && settings.DatabaseType != null && !validSqlServerSettings)
            {
                // ValidateSqlDatabaseSettingsCompleted receives the result. On success it calls
                // wizard.Next, which re-enters this handler with validSqlServerSettings true and
                // so reaches the copy block below.
                validateMsSqlSettings.BeginInvoke(importedSelectedVersion, dbSettings, ValidateSqlDatabaseSettingsCompleted, null);

                ToggleTestingConnection(true);
                // Naming the current page as the target keeps the wizard here until the test
                // finishes.
                e.Page = wizardPageSelectFolder;
                return;
            }

            // && binds tighter than ||. The page is left either when Firebird is chosen and
            // ValidateFolder passes, or when SQL Server is chosen and its test has passed.
            // ValidateFolder, with its message boxes, runs only in the Firebird case.
            if (settings.DatabaseType == DataImporterService.DatabaseType.Firebird && settings.DatabaseType != null && ValidateFolder(importedSelectedVersion, dbSettings.EmbededDatabasePath) || settings.DatabaseType == DataImporterService.DatabaseType.MsSql && validSqlServerSettings)
            {
                // Written only after validation passes, so a failed check leaves the previous
                // settings untouched.
                settings.DatabaseType = dbSettings.DatabaseType;
                settings.EmbededDatabasePath = dbSettings.EmbededDatabasePath;
                settings.SQLServerAddress = dbSettings.SQLServerAddress;
                settings.AuthentificationType = dbSettings.AuthentificationType;
                settings.UserName = dbSettings.UserName;
                settings.Password = dbSettings.Password;
                settings.DatabaseName = dbSettings.DatabaseName;
                settings.ImporterType = GetCheckedVersion();

                if (settings.StartDate == null)
                {
                    // The start date is still missing, so its page is shown with one year before
                    // today preselected.
                    e.Page = wizardPageSelectStartDate;
                    SetStartDate(settings.StartDate);
                    return;
                }

                e.Page = wizardPageProgress;
            }
            else
            {
                // Reached when the Firebird check failed (its message box has already been shown)
                // or when no database type is set; the page stays open.
                e.Page = wizardPageSelectFolder;
            }
        }

        /// <summary>
        /// Stores the version, path and start date exactly as the controls show them, then always
        /// moves to the progress page.
        /// </summary>
        private void wizardPageSelectStartDate_CloseFromNext(object sender, Gui.Wizard.PageEventArgs e)
        {
            settings.ImporterType = GetCheckedVersion();
            settings.EmbededDatabasePath = GetPath();
            // GetStartDate drops the time part, so only the picked day is stored.
            settings.StartDate = GetStartDate();
            e.Page = wizardPageProgress;
        }

        /// <summary>
        /// The import starts when this page is shown, so reaching it, even by skipping straight
        /// from the welcome page, begins the import.
        /// </summary>
        private void wizardPageProgress_ShowFromNext(object sender, EventArgs e)
        {
            StartImporter();
        }

        /// <summary>
        /// Reached through wizard.Next in backgroundWorker_RunWorkerCompleted, after the import has
        /// ended.
        /// </summary>
        private void wizardPageProgress_CloseFromNext(object sender, Gui.Wizard.PageEventArgs e)
        {
            e.Page = wizardPageFinish;
        }

        /// <summary>
        /// Once the finish page shows, Cancel and Back are turned off, so the user can neither
        /// return to the progress page nor cancel a run that is over.
        /// </summary>
        private void wizardPageFinish_ShowFromNext(object sender, EventArgs e)
        {
            wizard.CancelEnabled = false;
            wizard.btnBack.Enabled = false;
        }

        /// <summary>
        /// Shared TextChanged handler of the four SQL Server text boxes. Any edit invalidates an
        /// earlier successful test, so the next Next runs the test again.
        /// </summary>
        private void SqlServerSettingsChanged(object sender, EventArgs e)
        {
            validSqlServerSettings = false;
        }

        #endregion

        #region Event handlers for GUI elements

        /// <summary>
        /// Opens a folder picker for 2009, whose data is a folder of .db files, and a file picker
        /// for the later versions, whose data is a single database file. A confirmed choice goes
        /// through SetPath.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            DataImporterService.DataImporterType version = GetCheckedVersion();
            string currentPath = GetPath();

            switch (version)
            {
                case DataImporterService.DataImporterType.From2009:
                    {
                        // Choosing the start location: a blank path is passed on as is, an
                        // existing folder is used directly, and anything else is treated as a file
                        // path and cut back to its folder, e.g. C:\Data\WEBMON.FDB gives C:\Data.
                        folderBrowserDialog.SelectedPath = string.IsNullOrWhiteSpace(currentPath) ? currentPath : Directory.Exists(currentPath) ? currentPath : Path.GetDirectoryName(currentPath);
                        if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                        {
                            SetPath(folderBrowserDialog.SelectedPath, version);
                        }
                    }
                    break;
                case DataImporterService.DataImporterType.From2011:
                case DataImporterService.DataImporterType.From2011R3:
                    {
                        openFileDialog.InitialDirectory = string.IsNullOrWhiteSpace(currentPath) ? currentPath : Directory.Exists(currentPath) ? currentPath : Path.GetDirectoryName(currentPath);
                        // Preselects the expected database file name for these versions.
                        openFileDialog.FileName = webMon2011DatabaseName;
                        openFileDialog.Filter = "Firebird database (.fdb)|*.fdb|All Files (*.*)|*.*";
                        if (openFileDialog.ShowDialog() == DialogResult.OK)
                        {
                            SetPath(openFileDialog.FileName, version);
                        }
                    }
                    break;
                case DataImporterService.DataImporterType.From2012:
                    {
                        openFileDialog.InitialDirectory = string.IsNullOrWhiteSpace(currentPath) ? currentPath : Directory.Exists(currentPath) ? currentPath : Path.GetDirectoryName(currentPath);
                        openFileDialog.FileName = webMon2012DatabaseName;
                        openFileDialog.Filter = "Firebird database (.fdb)|*.fdb|All Files (*.*)|*.*";
                        if (openFileDialog.ShowDialog() == DialogResult.OK)
                        {
                            SetPath(openFileDialog.FileName, version);
                        }
                    }
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// Shared CheckedChanged handler of both database-type buttons. It also fires for the
        /// button being unchecked, so only the checked one acts. That button stores its type in
        /// settings and brings the matching settings panel to the front.
        /// </summary>
        private void DatabaseTypeChanged(object sender, EventArgs e)
        {
            RadioButton rbDatabaseType = sender as RadioButton;
            switch (rbDatabaseType.Name)
            {
                case "rbFirebird":
                    if (rbDatabaseType.Checked)
                    {
                        settings.DatabaseType = DataImporterService.DatabaseType.Firebird;
                        pnlFirebirdDbSettings.Visible = true;
                        pnlSqlServerDbSettings.Visible = false;
                        pnlFirebirdDbSettings.BringToFront();
                    }
                    break;
                case "rbSqlServer":
                    if (rbDatabaseType.Checked)
                    {
                        settings.DatabaseType = DataImporterService.DatabaseType.MsSql;
                        pnlFirebirdDbSettings.Visible = false;
                        pnlSqlServerDbSettings.Visible = true;
                        pnlSqlServerDbSettings.BringToFront();
                    }
                    break;
                // Only rbFirebird and rbSqlServer are hooked to this handler; a sender with any
                // other name throws.
                default: throw new ArgumentException("Database type not supported");
            }

        }

        /// <summary>
        /// Same pattern for the authentication buttons. The checked one stores its type,
        /// invalidates the last SQL test, and enables the user name and password boxes only for SQL
        /// Server authentication.
        /// </summary>
        private void AuthenticationTypeChanged(object sender, EventArgs e)
        {
            RadioButton rbAuthType = sender as RadioButton;
            switch (rbAuthType.Name)
            {
                case "rbWindowsAuth":
                    if (rbAuthType.Checked)
                    {
                        settings.AuthentificationType = DataImporterService.AuthentificationType.WindowsAuthentification;
                        validSqlServerSettings = false;
                        txtUserName.Enabled = txtPassword.Enabled = false;
                    }
                    break;
                case "rbSqlServerAuth":
                    if (rbAuthType.Checked)
                    {
                        settings.AuthentificationType = DataImporterService.AuthentificationType.SQLServerAuthentification;
                        validSqlServerSettings = false;
                        txtUserName.Enabled = txtPassword.Enabled = true;
                    }
                    break;
                default: throw new ArgumentException("Database type not supported");
            }
        }

        #endregion

        #region BackgroundWorker event handlers

        /// <summary>
        /// Runs on the worker thread. It starts the import, polls it once per waitInterval and
        /// forwards each progress to the UI thread, until the job ends or cancellation is
        /// requested.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                dataImporter.Start(settings);

                while (!backgroundWorker.CancellationPending)
                {
                    DataImporterService.DataImporterProgress progress = dataImporter.GetProgress();
                    // && binds tighter than ||, so polling stops on a null reply, on 100 percent,
                    // or on any status other than InProgress and NotStarted. E.g. InProgress at 40
                    // is reported and polled again; Canceled at 40 ends the loop with that result.
                    if (progress == null || progress.Progress == 100 ||
                        progress.Status != DataImporterService.DataImporterStatusType.InProgress &&
                        progress.Status != DataImporterService.DataImporterStatusType.NotStarted)
                    {
                        // The final progress becomes e.Result for RunWorkerCompleted. When the
                        // loop ends through CancellationPending instead, e.Result stays null.
                        e.Result = progress;
                        break;
                    }

                    // The whole progress object travels as UserState so the UI handler can also
                    // show its status.
                    backgroundWorker.ReportProgress(progress.Progress, progress);
                    Thread.Sleep(waitInterval);
                }
            }
            catch (Exception ex)
            {
                Log.Trace.TraceEvent(TraceEventType.Error, 0, "Failed connect to the service: {0}", ex);
                // Any failure, including one from Start, becomes an ErrorOccured progress that
                // carries the exception text. The finish page then reports a failure instead of
                // the worker ending with an error.
                DataImporterService.DataImporterProgress progress = new DataImporterService.DataImporterProgress();
                progress.Status = DataImporterService.DataImporterStatusType.ErrorOccured;
                progress.LastError = String.Format(Properties.Resources.ServiceConnectionError, ex.Message);

                e.Result = progress;
            }
        }

        /// <summary>
        /// Runs on the UI thread, as BackgroundWorker raises ProgressChanged there.
        /// </summary>
        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            DataImporterService.DataImporterProgress progress = (DataImporterService.DataImporterProgress)e.UserState;

            // The bar only moves forward: with 60 shown, a report of 55 leaves it at 60.
            if (progressBar.Value < progress.Progress)
            {
                progressBar.Value = progress.Progress;
            }

            lblStatus.Text = GetStatus(progress.Status);
        }

        /// <summary>
        /// Fills the finish page from the final progress and moves to it. With a null result, as
        /// after cancellation, the page keeps its existing texts.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Result != null)
            {
                DataImporterService.DataImporterProgress progress = (DataImporterService.DataImporterProgress)e.Result;
                // Reaching 100 percent counts as success even when the status is not Finished.
                if (progress.Status == DataImporterService.DataImporterStatusType.Finished || progress.Progress == 100)
                {
                    infoPageFinish.PageTitle = Properties.Resources.ImportCompletedOkTitle;
                    infoPageFinish.PageText = Properties.Resources.ImportCompletedOkInfo;
                }
                else
                {
                    infoPageFinish.PageTitle = Properties.Resources.ImportFailedTitle;
                    infoPageFinish.PageText = String.Format(Properties.Resources.ImportFailedInfo, GetStatus(progress.Status), progress.LastError);
                }
            }
            // Called in every case. It runs wizardPageProgress_CloseFromNext and so shows the
            // finish page.
            wizard.Next();
        }
        #endregion

        #region Funtions that handle vesion selection, and database path

        /// <summary>
        /// Validates Database folder path, depeding on version
        /// </summary>
        /// <param name="version">Importer version</param>
        /// <param name="path">Database folder path</param>
        /// <returns>True if path values are valid</returns>
        private bool ValidateFolder(DataImporterService.DataImporterType version, string path)
        {
            // Starts as valid, so a version with no case below passes without checks.
            bool valid = true;

            switch (version)
            {
                // Each failing check shows its own message box and marks the path invalid. The
                // 2009 case needs both checks to pass.
                case DataImporterService.DataImporterType.From2009:
                    //Check whether IGH folder exists
                    if (!Directory.Exists(path))
                    {
                        MessageBox.Show(Properties.Resources.WebMon2009FolderNotFound, Properties.Resources.WebMonImporter, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        valid = false;
                    }
                    //Check whether IGH folder contains .DB files
                    else if (Directory.GetFiles(path, "*.db").Length == 0)
                    {
                        MessageBox.Show(Properties.Resources.WebMon2009NoDatabasesFound, Properties.Resources.WebMonImporter, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        valid = false;
                    }
                    break;
                // 2011, 2011 R3 and 2012 need an existing file; a folder path fails File.Exists.
                case DataImporterService.DataImporterType.From2011:
                case DataImporterService.DataImporterType.From2011R3:
                    {
                        //Check whether webmon database file exists
                        if (!File.Exists(path))
                        {
                            MessageBox.Show(Properties.Resources.WebMon2011DatabaseNotFound, Properties.Resources.WebMonImporter, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            valid = false;
                        }
                    }
                    break;
                case DataImporterService.DataImporterType.From2012:
                    {
                        //Check whether webmon database file exists
                        if (!File.Exists(path))
                        {
                            MessageBox.Show(Properties.Resources.WebMon2012DatabaseNotFound, Properties.Resources.WebMonImporter, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            valid = false;
                        }
                    }
                    break;
                default:
                    break;
            }

            return valid;
        }

        /// <summary>
        /// Runs on a thread-pool thread. It opens the database with the given settings, reads the
        /// schema version from DBVersion and reduces every outcome to one errorCode. The final
        /// switch turns that code into true, or into a message box and false.
        /// </summary>
        private bool ValidateSqlDatabaseSettings(DataImporterService.DataImporterType version, DataImporterService.DatabaseSettings configuration)
        {
            string connectionString = GetConnectionString(configuration);
            string command = string.Empty;
            // Values above int.MaxValue are this method's own codes and cannot clash with
            // SqlException.Number, which is an int. This starting value means success, 2147483649
            // an unexpected exception, and 2147483650 a schema that does not fit the chosen
            // version.
            long errorCode = 2147483648;
            try
            {
                using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(connectionString))
                {
                    // Open waits up to the 20-second ConnectTimeout set in GetConnectionString
                    // before it fails.
                    conn.Open();
                    command = "SELECT TOP 1 WebMon, SchemaVersion FROM DBVersion";
                    using (System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(command, conn))
                    {
                        using (System.Data.SqlClient.SqlDataReader resultSet = cmd.ExecuteReader())
                        {
                            // If DBVersion has no rows, the loop body never runs and errorCode
                            // keeps its success value.
                            while (resultSet.Read())
                            {
                                resultSet.GetSqlString(0).ToString();

                                string schemaVersion = resultSet.GetSqlString(1).ToString();
                                // Schema versions 3, 3.5 and 4 are accepted only when 2012 is
                                // selected; any other schema text marks a version mismatch.
                                switch (schemaVersion)
                                {
                                    case "3.5":
                                    case "3":
                                    case "4":
                                        if (version != DataImporterService.DataImporterType.From2012)
                                        {
                                            errorCode = 2147483650;
                                        }
                                        break;
                                    default: errorCode = 2147483650; break;
                                }
                                
                            }
                        }
                    }
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                Log.Trace.TraceEvent(TraceEventType.Warning, 0, "Sql Exception when executing a CheckDatabase. Command text:'{0}'. Exception details {1}.", command, ex);
                // SQL Server's own error number is kept, so the switch below can show a specific
                // message for it.
                errorCode = ex.Number;
            }
            catch (Exception ex)
            {
                Log.Trace.TraceEvent(TraceEventType.Warning, 0, "Exception when executing a CheckDatabase. Command text:'{0}'. Exception details {1}.", command, ex);
                errorCode = 2147483649; // undefined error
            }

            // The overlay belongs to the UI thread, so hiding it is posted there with BeginInvoke.
            // This is queued before any message box appears.
            this.BeginInvoke(new System.Action(() =>
                {
                    ToggleTestingConnection(false);
                }));
            // 4060 shows the database-name message, and 18452 and 18456 show the login-failed
            // message. Any other SQL number or unexpected code gets the general connection
            // message. These boxes are shown from this worker thread.
            switch (errorCode)
            {
                case 2147483648:
                    return true;
                case 4060:
                    MessageBox.Show(Properties.Resources.WebMonInvalidSqlDatabaseName, Properties.Resources.WebMonImporter, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                case 18452:
                case 18456:
                    MessageBox.Show(Properties.Resources.WebMonLoginFailed, Properties.Resources.WebMonImporter, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                case 2147483650:
                    MessageBox.Show(Properties.Resources.WebMonDifferentVersionDatabase, Properties.Resources.WebMonImporter, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                default:
                    MessageBox.Show(Properties.Resources.WebMonInvalidSqlConnectionData, Properties.Resources.WebMonImporter, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
            }
        }

        /// <summary>
        /// APM callback that runs on the thread pool once the test delegate has returned.
        /// </summary>
        private void ValidateSqlDatabaseSettingsCompleted(IAsyncResult ar) {
            // Under Mono a message box shown by the test leaves its synchronization context on this
            // thread-pool thread, and service calls that continue on the thread later hang on it.
            SynchronizationContext.SetSynchronizationContext(null);
            // The AsyncResult hands back the delegate that was started. Its EndInvoke returns the
            // test's bool, or rethrows an exception thrown inside the test.
            System.Runtime.Remoting.Messaging.AsyncResult result = (System.Runtime.Remoting.Messaging.AsyncResult)ar;
            Func<DataImporterService.DataImporterType, DataImporterService.DatabaseSettings, bool> caller =
                (Func<DataImporterService.DataImporterType, DataImporterService.DatabaseSettings, bool>)result.AsyncDelegate;

            bool testResult = caller.EndInvoke(ar);
            // Stored before Next is requested, so the re-entered folder handler sees true and
            // leaves the page. On false the user stays on the page, and the overlay has already
            // been hidden.
            validSqlServerSettings = testResult;
            if (testResult)
                wizard.BeginInvoke(new Action(()=> { wizard.Next(); }));
        }

        /// <summary>
        /// Builds the connection string with SqlConnectionStringBuilder, which turns the user's
        /// values into well-formed key=value pairs. Windows authentication uses integrated security
        /// and ignores the user name and password.
        /// </summary>
        private string GetConnectionString(DataImporterService.DatabaseSettings configuration)
        {
            // The 20-second ConnectTimeout limits how long the test overlay stays up when the
            // server cannot be reached.
            System.Data.SqlClient.SqlConnectionStringBuilder connectionString = new System.Data.SqlClient.SqlConnectionStringBuilder { ConnectTimeout = 20, DataSource = configuration.SQLServerAddress, InitialCatalog = configuration.DatabaseName };
                        
            if (configuration.AuthentificationType == DataImporterService.AuthentificationType.WindowsAuthentification)
            {
                connectionString.IntegratedSecurity = true;
            }
            else
            {
                connectionString.IntegratedSecurity = false;
                connectionString.UserID = configuration.UserName;
                connectionString.Password = configuration.Password;
            }

            return connectionString.ConnectionString;
        }

        /// <summary>
        /// Sets checked version in radio -buttons
        /// </summary>
        /// <param name="type">WebMonitor version</param>
        private void SetCheckedVersion(DataImporterService.DataImporterType type)
        {
            // Every button is assigned, so only the matching one ends up checked. A value that
            // matches none leaves all four unchecked, which GetCheckedVersion reads as 2012.
            rbWebMon2009.Checked = type == DataImporterService.DataImporterType.From2009;
            rbWebMon2011.Checked = type == DataImporterService.DataImporterType.From2011;
            rbWebMon2011R3.Checked = type == DataImporterService.DataImporterType.From2011R3;
            rbWebMon2012.Checked = type == DataImporterService.DataImporterType.From2012;
        }

        /// <summary>
        /// Gets Importer version from selected radio -button
        /// </summary>
        /// <returns>Importer version</returns>
        private DataImporterService.DataImporterType GetCheckedVersion()
        {
            // Falls back to 2012 when none of the first three is checked, including when no button
            // is checked at all.
            if (rbWebMon2009.Checked)
            {
                return DataImporterService.DataImporterType.From2009;
            }
            if (rbWebMon2011.Checked)
            {
                return DataImporterService.DataImporterType.From2011;
            }
            if (rbWebMon2011R3.Checked)
            {
                return DataImporterService.DataImporterType.From2011R3;
            }
            return DataImporterService.DataImporterType.From2012;
        }

        /// <summary>
        /// Sets Embededd database path and autocomplete mode in path textbox
        /// </summary>
        /// <param name="path">Embededd database path</param>
        /// <param name="type">Importer version</param>
        private void SetPath(string path, DataImporterService.DataImporterType type)
        {
            // A blank path is replaced by a default built from the registry installation folder.
            // Autocomplete offers folders for 2009 and files otherwise. E.g. with a registry Path
            // of C:\App\, 2012 gets C:\App\Data\WEBMON.FDB and 2011 gets
            // C:\App\Interface\App_Data\WMONHISTORY.FDB.
            switch (type)
            {
                case DataImporterService.DataImporterType.From2009:
                    if (string.IsNullOrWhiteSpace(path))
                    {
                        // For 2009 the default is the App_Data folder itself; without a registry
                        // entry it stays empty.
                        path = GetWebMonitorAppDataPath();
                    }

                    edPath.AutoCompleteSource = AutoCompleteSource.FileSystemDirectories;
                    break;
                case DataImporterService.DataImporterType.From2011:
                case DataImporterService.DataImporterType.From2011R3:
                    if (string.IsNullOrWhiteSpace(path))
                    {
                        // Without a registry entry the base is empty, and Path.Combine leaves just
                        // the file name.
                        path = Path.Combine(GetWebMonitorAppDataPath(), webMon2011DatabaseName);
                    }

                    edPath.AutoCompleteSource = AutoCompleteSource.FileSystem;
                    break;
                case DataImporterService.DataImporterType.From2012:
                    if (string.IsNullOrWhiteSpace(path))
                    {
                        path = Path.Combine(GetWebMonitorDataPath(), webMon2012DatabaseName);
                    }

                    edPath.AutoCompleteSource = AutoCompleteSource.FileSystem;
                    break;
                default:
                    edPath.AutoCompleteSource = AutoCompleteSource.None;
                    break;
            }

            edPath.Text = path;
        }

        /// <summary>
        /// Gets Embededd database path
        /// </summary>
        /// <returns>Embededd database path</returns>
        private string GetPath()
        {
            return edPath.Text;
        }

        /// <summary>
        /// Sets import start date in date picker
        /// </summary>
        /// <param name="dateTime">Import Start Date</param>
        private void SetStartDate(DateTime? dateTime)
        {
            // null means there is no saved date, so the picker shows the date one year before
            // today.
            if (dateTime == null)
            {
                dateTime = DateTime.Today.AddYears(-1);
            }
            // Date drops the time part, so the picker holds whole days just as GetStartDate
            // returns them.
            dateTimePicker.Value = ((DateTime)dateTime).Date;
        }

        /// <summary>
        /// Gets import start date
        /// </summary>
        /// <returns>Import Start Date</returns>
        private DateTime GetStartDate()
        {
            return dateTimePicker.Value.Date;
        }
        
        /// <summary>
        /// Back and Next stay disabled for the whole run. backgroundWorker_RunWorkerCompleted later
        /// moves on by calling wizard.Next itself.
        /// </summary>
        private void StartImporter()
        {
            wizard.btnBack.Enabled = false;
            wizard.btnNext.Enabled = false;
            backgroundWorker.RunWorkerAsync();
        }

        #endregion

        #region Helper methods

        /// <summary>
        /// Get status string from DataImporterStausType enumeration
        /// </summary>
        /// <param name="status">Status Enumeration Value</param>
        /// <returns></returns>
        private string GetStatus(DataImporterService.DataImporterStatusType status)
        {
            // A status value with no case here is shown with the not-started text.
            switch (status)
            {
                case DataImporterService.DataImporterStatusType.Canceled:
                    return Properties.Resources.StatusCanceled;
                case DataImporterService.DataImporterStatusType.ErrorOccured:
                    return Properties.Resources.StatusErrorOccurred;
                case DataImporterService.DataImporterStatusType.Finished:
                    return Properties.Resources.StatusFinished;
                case DataImporterService.DataImporterStatusType.InProgress:
                    return Properties.Resources.StatusInProgress;
                case DataImporterService.DataImporterStatusType.NotStarted:
                    return Properties.Resources.StatusNotStarted;
                default:
                    return Properties.Resources.StatusNotStarted;
            }
        }

        /// <summary>
        /// Gets WebMonitor installation folder AppData path from registry
        /// </summary>
        /// <returns>Embededd database path</returns>
        private string GetWebMonitorAppDataPath()
        {
            // Appends the subfolder straight onto the registry value without Path.Combine, so
            // C:\App\ gives C:\App\Interface\App_Data. An empty registry result is returned
            // unchanged.
            string path = ReadValueFromRegistry(registryKeyPath, registryKeyPathName);

            if (!string.IsNullOrEmpty(path))
            {
                path += @"Interface\App_Data";
            }

            return path;
        }

        /// <summary>
        /// Gets WebMonitor installation folder Data path from registry
        /// </summary>
        /// <returns>Embededd database path</returns>
        private string GetWebMonitorDataPath()
        {
            string path = ReadValueFromRegistry(registryKeyPath, registryKeyPathName);

            if (!string.IsNullOrEmpty(path))
            {
                // Same concatenation as the App_Data helper: C:\App\ gives C:\App\Data.
                path += @"Data";
            }

            return path;
        }

        /// <summary>
        /// Reads a value from the system registry
        /// </summary>
        /// <param name="path">Registry key path</param>
        /// <param name="keyName">Registry key name</param>
        /// <returns></returns>
        public string ReadValueFromRegistry(string path, string keyName)
        {
            // Returns an empty string when either argument is blank, the key is missing under
            // HKEY_LOCAL_MACHINE or the value is absent. A value that exists, of any type, is
            // turned into text with ToString.
            string result = "";
            if (!string.IsNullOrWhiteSpace(path) && !string.IsNullOrWhiteSpace(keyName))
            {
                try
                {
                    using (RegistryKey regKey = Registry.LocalMachine.OpenSubKey(path))
                    {
                        if (regKey != null)
                        {
                            object regValue = regKey.GetValue(keyName);
                            if (regValue != null)
                            {
                                result = regValue.ToString();
                            }
                        }
                    }
                        
                }
                catch (SecurityException ex)
                {
                    // Registry access errors are logged and rethrown, so they reach the wizard
                    // handler that asked for the default path.
                    Log.Trace.TraceEvent(TraceEventType.Warning, 0, "Failed to start data importer job: {0}", ex);
                    throw;
                }
                catch (IOException ex)
                {
                    Log.Trace.TraceEvent(TraceEventType.Warning, 0, "Failed to read value from registry: {0}", ex);
                    throw;
                }
                catch (UnauthorizedAccessException ex)
                {
                    Log.Trace.TraceEvent(TraceEventType.Warning, 0, "Failed to read value from registry: {0}", ex);
                    throw;
                }
            }

            return result;
        }

        #endregion
    }
}
