/*
 * Drive the import part of the wizard end to end through Ui, against the importer service process
 * that StandIn starts. Each test either clicks from the first page or hands FormMain pre-filled
 * Settings. It then pumps the UI until the finish page and checks its title and text against the
 * resources, the service's console lines, or the DataImporter field read by reflection. The
 * service numbers jobs from 0 in the order StartJob is called, so tests sharing one service expect
 * Job 0, then Job 1, and so on.
 */
using System;
using System.IO;
using System.Windows.Forms;
using WebMonDataImporterTool.DataImporterService;
using Xunit;

namespace WebMonDataImporterTool.Tests
{
    public class ImportTests
    {
        /// <summary>
        /// Settings for a 2011 Firebird import; a null path or date leaves that choice still to be
        /// asked.
        /// </summary>
        private static Settings Given(string path, DateTime? startDate)
        {
            return new Settings
            {
                ImporterType = DataImporterType.From2011,
                DatabaseType = DatabaseType.Firebird,
                EmbededDatabasePath = path,
                StartDate = startDate
            };
        }

        private static string NewDatabase()
        {
            // A new random folder per call keeps each test's database apart. An empty file is
            // enough, because the service only checks that it exists.
            string database = Path.Combine(Ui.NewFolder(), "WMONHISTORY.FDB");
            File.WriteAllText(database, "");
            return database;
        }

        private static Gui.Wizard.InfoPage ImportToTheEnd(Ui ui)
        {
            // Waits, up to Pump's 20-second default, for the wizard to reach its finish page
            // whatever the job's outcome.
            ui.Pump(() => ui.Shown.Name == "wizardPageFinish");
            return ui.Find<Gui.Wizard.InfoPage>("infoPageFinish");
        }

        [Fact]
        public void ImportFollowsTheJobToTheFinishPage()
        {
            using (StandIn.ImporterService())
            {
                Ui.Run(new Settings(), ui =>
                {
                    ui.GoToFolderPage("rbWebMon2011");
                    ui.Find<TextBox>("edPath").Text = NewDatabase();
                    ui.Next();
                    Assert.Equal("wizardPageSelectStartDate", ui.Shown.Name);
                    ui.Next();
                    Assert.Equal("wizardPageProgress", ui.Shown.Name);
                    Assert.False(ui.Wizard.btnBack.Enabled);
                    Assert.False(ui.Wizard.btnNext.Enabled);
                    // The service's progress grows with elapsed time over four seconds, so a value
                    // above 0 shows that polling has begun.
                    ui.Pump(() => ui.Find<ProgressBar>("progressBar").Value > 0);
                    Assert.Equal(Properties.Resources.StatusInProgress, ui.Find<Label>("lblStatus").Text);

                    Gui.Wizard.InfoPage finish = ImportToTheEnd(ui);
                    Assert.Equal(Properties.Resources.ImportCompletedOkTitle, finish.PageTitle);
                    Assert.Equal(Properties.Resources.ImportCompletedOkInfo, finish.PageText);
                    Assert.False(ui.Wizard.btnBack.Enabled);
                    Assert.False(ui.Wizard.CancelEnabled);
                    ui.Wizard.btnNext.PerformClick();
                    // Finish on the last page closes the form, and the pump waits until it is
                    // disposed.
                    ui.Pump(() => ui.Form.IsDisposed);
                });
            }
        }

        [Fact]
        public void GivenSettingsGoStraightToTheImportAndAFailedJobIsShown()
        {
            string missing = Path.Combine(Ui.NewFolder(), "WMONHISTORY.FDB");
            using (StandIn service = StandIn.ImporterService())
            {
                Ui.Run(Given(missing, new DateTime(2012, 3, 1)), ui =>
                {
                    ui.Next();
                    Gui.Wizard.InfoPage finish = ImportToTheEnd(ui);
                    // The service prints a line for each job it starts, naming the job number, the
                    // version and the source path.
                    Assert.True(service.Said("Job 0: From2011 from " + missing));
                    Assert.Equal(Properties.Resources.ImportFailedTitle, finish.PageTitle);
                    // The missing file makes the service report ErrorOccured with its not-found
                    // message, which the finish page formats after the error status text.
                    Assert.Equal(string.Format(Properties.Resources.ImportFailedInfo, Properties.Resources.StatusErrorOccurred,
                        "The database file was not found: " + missing), finish.PageText);
                });

                // The pages skipped on the way show the given version and path.
                Ui.Run(Given(missing, null), ui =>
                {
                    ui.Next();
                    Assert.Equal("wizardPageSelectStartDate", ui.Shown.Name);
                    ui.Next();
                    ImportToTheEnd(ui);
                    Assert.True(service.Said("Job 1: From2011 from " + missing));
                });
                // Created before Ui.Run so the file exists when its path is typed on the folder
                // page that the null path leads to.
                string database = NewDatabase();
                Ui.Run(Given(null, new DateTime(2012, 3, 1)), ui =>
                {
                    ui.Next();
                    ui.Find<TextBox>("edPath").Text = database;
                    ui.Next();
                    ImportToTheEnd(ui);
                    Assert.True(service.Said("Job 2: From2011 from " + database));
                });
            }
        }

        [Fact]
        public void NoServiceShowsTheConnectionError()
        {
            Ui.Run(Given(NewDatabase(), DateTime.Today), ui =>
            {
                ui.Next();
                string error = string.Format(Properties.Resources.ServiceConnectionError, "");
                Assert.Contains(error, ImportToTheEnd(ui).PageText);
            });
        }

        [Fact]
        public void LeavingDuringTheImportStopsTheJob()
        {
            using (StandIn service = StandIn.ImporterService())
            {
                Ui.Run(Given(NewDatabase(), DateTime.Today), ui =>
                {
                    ui.Next();
                    // Closing only once DataImporter reports busy ensures there is a running job
                    // for the service to print as canceled.
                    ui.Pump(() => ui.Field<DataImporter>("dataImporter").IsBusy);
                    ui.Form.Close();
                });
                Assert.True(service.Said("Job 0: canceled"));

                Ui.Run(Given(NewDatabase(), DateTime.Today), ui =>
                {
                    ui.Next();
                    ui.Pump(() => ui.Field<DataImporter>("dataImporter").IsBusy);
                    // Yes answers the exit confirmation, so Cancel closes the form in the middle
                    // of the import.
                    ui.Answer = DialogResult.Yes;
                    ui.Wizard.btnCancel.PerformClick();
                    ui.Pump(() => ui.Form.IsDisposed);
                    // Exactly one message box, the exit confirmation, appears before the form is
                    // gone.
                    Assert.Equal(new[] { Properties.Resources.ExitConfirmationImportInProgress }, ui.Messages);
                });
                Assert.True(service.Said("Job 1: canceled"));
            }
        }

        [Fact]
        public void DataImporterRunsAJobOnTheService()
        {
            DataImporter importer = new DataImporter();
            Settings settings = Given(NewDatabase(), DateTime.Today);
            settings.AuthentificationType = AuthentificationType.WindowsAuthentification;
            // Before Start there is no job, so GetProgress returns null.
            Assert.Null(importer.GetProgress());

            using (StandIn.ImporterService())
            {
                importer.Start(settings);
                // Start replaces the Windows authentication with Firebird authentication for this
                // Firebird database, changing the Settings object it was given.
                Assert.Equal(AuthentificationType.FirebirdAuthentification, settings.AuthentificationType);
                Assert.True(importer.IsBusy);
                Assert.Equal(DataImporterStatusType.InProgress, importer.GetProgress().Status);
                importer.WaitToFinish();
                Assert.Equal(100, importer.GetProgress().Progress);
                importer.Stop();
                Assert.False(importer.IsBusy);
            }
        }
    }
}
