/*
 * Check the SQL Server branch of the folder page against a SQL Server process that StandIn starts
 * on a free port and that knows one login. Pressing Next there runs a connection test with all
 * navigation disabled and the test panel shown. A pass moves on to the start-date page; a failure
 * shows a message box and stays on the folder page. The tests cover a pass, the failures caused by
 * a wrong password, an unknown database name, another version's database and Windows
 * authentication, and a pass that must be tested again once the choices change.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace WebMonDataImporterTool.Tests
{
    public class SqlServerTests
    {
        private static void ChooseSqlServer(Ui ui, int port, string database, string password)
        {
            ui.GoToFolderPage("rbWebMon2012");
            ui.Find<RadioButton>("rbSqlServer").Checked = true;
            // Choosing SQL Server shows its settings panel, and the user name stays disabled until
            // SQL Server authentication is chosen.
            Assert.True(ui.Find<Panel>("pnlSqlServerDbSettings").Visible);
            Assert.False(ui.Find<TextBox>("txtUserName").Enabled);
            ui.Find<RadioButton>("rbSqlServerAuth").Checked = true;
            Assert.True(ui.Find<TextBox>("txtPassword").Enabled);
            // The address uses the host,port form so that the connection goes to the port StandIn
            // picked.
            ui.Find<TextBox>("txtSqlServerAddress").Text = "localhost," + port;
            ui.Find<TextBox>("txtDatabaseName").Text = database;
            ui.Find<TextBox>("txtUserName").Text = "webmon";
            ui.Find<TextBox>("txtPassword").Text = password;
        }

        /// <summary>
        /// Presses Next and waits until the connection test has shown its message.
        /// </summary>
        private static string TestFails(Ui ui)
        {
            // Counting the messages first lets the pump wait for a new one. Waiting for Next to be
            // enabled again means the test has ended.
            int seen = ui.Messages.Count;
            ui.Next();
            ui.Pump(() => ui.Messages.Count > seen && ui.Wizard.btnNext.Enabled);
            Assert.Equal("wizardPageSelectFolder", ui.Shown.Name);
            // The first message added after pressing Next is the one this connection test
            // produced.
            return ui.Messages[seen];
        }

        /// <summary>
        /// Presses Next, waits until the passed test has moved on to the start-date page, and goes Back.
        /// </summary>
        private static void PassTheTestAndGoBack(Ui ui)
        {
            ui.Next();
            ui.Pump(() => ui.Shown.Name == "wizardPageSelectStartDate");
            ui.Wizard.btnBack.PerformClick();
        }

        [Fact]
        public void PassedTestMovesOnAndTheImportRunsWithIt()
        {
            int port;
            using (StandIn.SqlServer(out port))
            using (StandIn service = StandIn.ImporterService())
            {
                Ui.Run(new Settings(), ui =>
                {
                    ChooseSqlServer(ui, port, "WebMon2012", "secret");
                    ui.Wizard.btnNext.PerformClick();
                    Assert.True(ui.Find<Panel>("pnlTestConnection").Visible);
                    // While the test runs every navigation button is off, so the user can't go
                    // back, forward or cancel midway.
                    Assert.False(ui.Wizard.btnNext.Enabled || ui.Wizard.btnBack.Enabled || ui.Wizard.CancelEnabled);
                    ui.Pump(() => ui.Shown.Name == "wizardPageSelectStartDate");
                    Assert.False(ui.Find<Panel>("pnlTestConnection").Visible);

                    ui.Next();
                    ui.Pump(() => ui.Shown.Name == "wizardPageFinish");
                    // For a job that isn't Firebird the service logs the SQL Server address, so
                    // this line shows that the job carries the typed address and port.
                    Assert.True(service.Said("Job 0: From2012 from localhost," + port));
                    Assert.Equal(Properties.Resources.ImportCompletedOkTitle, ui.Find<Gui.Wizard.InfoPage>("infoPageFinish").PageTitle);
                });
            }
        }

        [Fact]
        public void FailedTestsShowTheirMessageAndKeepThePage()
        {
            int port;
            using (StandIn.SqlServer(out port))
            {
                Ui.Run(new Settings(), ui =>
                {
                    ChooseSqlServer(ui, port, "WebMon2012", "wrong");
                    Assert.Equal(Properties.Resources.WebMonLoginFailed, TestFails(ui));

                    ui.Find<TextBox>("txtPassword").Text = "secret";
                    ui.Find<TextBox>("txtDatabaseName").Text = "Unknown";
                    Assert.Equal(Properties.Resources.WebMonInvalidSqlDatabaseName, TestFails(ui));

                    ui.Find<TextBox>("txtDatabaseName").Text = "WebMon2011";
                    // A database of another version is rejected even though the login and database
                    // name are valid.
                    Assert.Equal(Properties.Resources.WebMonDifferentVersionDatabase, TestFails(ui));

                    ui.Find<RadioButton>("rbWindowsAuth").Checked = true;
                    Assert.Equal(Properties.Resources.WebMonInvalidSqlConnectionData, TestFails(ui));
                });
            }
            // The threads that showed those messages go on serving the importer's service calls.
            using (StandIn.ImporterService())
            {
                DataImporter importer = new DataImporter();
                // Stop on an importer that has started no job is called repeatedly and must not
                // throw.
                for (int call = 0; call < 10; call++)
                {
                    importer.Stop();
                }
            }
        }

        [Fact]
        public void ChangesAfterAPassedTestAreTestedAgain()
        {
            int port;
            using (StandIn.SqlServer(out port))
            {
                Ui.Run(new Settings(), ui =>
                {
                    ChooseSqlServer(ui, port, "WebMon2012", "secret");
                    PassTheTestAndGoBack(ui);
                    // After a passed test, changing the password must send Next through a new test
                    // rather than straight to the start-date page.
                    ui.Find<TextBox>("txtPassword").Text = "wrong";
                    Assert.Equal(Properties.Resources.WebMonLoginFailed, TestFails(ui));

                    ui.Find<TextBox>("txtPassword").Text = "secret";
                    PassTheTestAndGoBack(ui);
                    ui.Find<RadioButton>("rbWindowsAuth").Checked = true;
                    Assert.Equal(Properties.Resources.WebMonInvalidSqlConnectionData, TestFails(ui));
                });
            }
        }

        [Fact]
        public void APassedTestDoesNotLetARejectedEmbeddedPathThrough()
        {
            int port;
            using (StandIn.SqlServer(out port))
            {
                Ui.Run(new Settings(), ui =>
                {
                    ChooseSqlServer(ui, port, "WebMon2012", "secret");
                    PassTheTestAndGoBack(ui);
                    // Switching to Firebird after a passed SQL Server test must still check the
                    // embedded path, which here names a file that doesn't exist in a new empty
                    // folder.
                    ui.Find<RadioButton>("rbFirebird").Checked = true;
                    ui.Find<TextBox>("edPath").Text = Path.Combine(Ui.NewFolder(), "WEBMON.FDB");
                    ui.Next();
                    Assert.Equal(new[] { Properties.Resources.WebMon2012DatabaseNotFound }, ui.Messages);
                    Assert.Equal("wizardPageSelectFolder", ui.Shown.Name);
                });
            }
        }
    }
}
