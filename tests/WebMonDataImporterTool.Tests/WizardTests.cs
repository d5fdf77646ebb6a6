/*
 * Drives the importer wizard through the Ui helper and checks its page flow. Each test builds
 * fresh Settings, passes a callback to Ui.Run, and clicks Next, Back, Browse or Cancel. It then
 * asserts on the shown page, control states and the texts gathered in ui.Messages. ui.Answer and
 * ui.OnDialog must be set before the click that opens a message box or dialog. Files a test needs
 * go in a folder from Ui.NewFolder and are created before navigation starts.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace WebMonDataImporterTool.Tests
{
    public class WizardTests
    {
        /// <summary>
        /// The trailing slash lets plain concatenation build paths under it, e.g. installFolder +
        /// "Data" gives "/opt/WebMonitor/Data".
        /// </summary>
        private const string installFolder = "/opt/WebMonitor/";

        [Fact]
        public void StartsOnWelcomeAndNextShowsVersionPageWith2012()
        {
            Ui.Run(new Settings(), ui =>
            {
                Assert.Equal("wizardPageWelcome", ui.Shown.Name);
                // On the first page only Back is disabled; Next and Cancel stay usable.
                Assert.False(ui.Wizard.btnBack.Enabled);
                Assert.True(ui.Wizard.btnNext.Enabled);
                Assert.True(ui.Wizard.CancelEnabled);

                ui.Next();
                Assert.Equal("wizardPageSelectVersion", ui.Shown.Name);
                // 2012 is the preselected version when the version page first appears.
                Assert.True(ui.Find<RadioButton>("rbWebMon2012").Checked);
                Assert.True(ui.Wizard.btnBack.Enabled);
            });
        }

        [Fact]
        public void DatabasePageDefaultsFollowTheVersion()
        {
            // CreateSubKey opens or creates the key, and disposing it before Ui.Run puts the value
            // in place before the wizard starts; the expected defaults below are built from it.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\LANDETRO\WebMonitor"))
            {
                key.SetValue("Path", installFolder);
            }
            Ui.Run(new Settings(), ui =>
            {
                ui.GoToFolderPage("rbWebMon2012");
                Assert.True(ui.Find<RadioButton>("rbFirebird").Checked);
                // For 2012 the expected default is "/opt/WebMonitor/Data" combined with
                // WEBMON.FDB.
                Assert.Equal(Path.Combine(installFolder + "Data", "WEBMON.FDB"), ui.Find<TextBox>("edPath").Text);
                Assert.True(ui.Find<RadioButton>("rbSqlServer").Enabled);

                foreach (string version in new[] { "rbWebMon2009", "rbWebMon2011", "rbWebMon2011R3" })
                {
                    // Typed text proves that a version change replaces the box content instead of
                    // keeping user input.
                    ui.Find<TextBox>("edPath").Text = "/typed/by/the/user";
                    ui.Wizard.btnBack.PerformClick();
                    ui.Find<RadioButton>(version).Checked = true;
                    ui.Next();
                    string expected = installFolder + @"Interface\App_Data";
                    // 2009 expects the App_Data folder itself, while 2011 and 2011R3 expect
                    // WMONHISTORY.FDB inside it.
                    Assert.Equal(version == "rbWebMon2009" ? expected : Path.Combine(expected, "WMONHISTORY.FDB"), ui.Find<TextBox>("edPath").Text);
                    Assert.False(ui.Find<RadioButton>("rbSqlServer").Enabled);
                }
            });
        }

        [Fact]
        public void BrowsePutsTheChosenPathIntoTheBox()
        {
            string folder = Ui.NewFolder();
            File.WriteAllText(Path.Combine(folder, "OTHER.FDB"), "");
            Ui.Run(new Settings(), ui =>
            {
                ui.GoToFolderPage("rbWebMon2009");
                TextBox edPath = ui.Find<TextBox>("edPath");
                // The folder dialog opens at the folder of the typed path and OK takes it.
                edPath.Text = Path.Combine(folder, "history.db");
                ui.Answer = DialogResult.None;
                // Accepting with the default selection should give the folder of the typed file;
                // TrimEnd('/') tolerates a trailing separator in what the dialog returns.
                ui.OnDialog = dialog => dialog.AcceptButton.PerformClick();
                ui.Find<Button>("btnBrowse").PerformClick();
                Assert.Equal(folder, edPath.Text.TrimEnd('/'));

                ui.Wizard.btnBack.PerformClick();
                ui.Find<RadioButton>("rbWebMon2012").Checked = true;
                ui.Next();
                ui.OnDialog = dialog =>
                {
                    OpenFileDialog openFileDialog = ui.Field<OpenFileDialog>("openFileDialog");
                    Assert.Contains("*.fdb", openFileDialog.Filter);
                    ((Control)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(openFileDialog)).Text = "OTHER.FDB";
                    dialog.AcceptButton.PerformClick();
                };
                edPath.Text = Path.Combine(folder, "WEBMON.FDB");
                ui.Find<Button>("btnBrowse").PerformClick();
                Assert.Equal(Path.Combine(folder, "OTHER.FDB"), edPath.Text);
            });
        }

        [Fact]
        public void NextChecksTheEmbeddedPath()
        {
            string folder = Ui.NewFolder();
            Ui.Run(new Settings(), ui =>
            {
                ui.GoToFolderPage("rbWebMon2009");
                TextBox edPath = ui.Find<TextBox>("edPath");
                // A folder that does not exist yields FolderNotFound, then the existing empty
                // folder yields NoDatabasesFound; the page stays each time.
                edPath.Text = Path.Combine(folder, "missing");
                ui.Next();
                edPath.Text = folder;
                ui.Next();
                Assert.Equal("wizardPageSelectFolder", ui.Shown.Name);

                foreach (string version in new[] { "rbWebMon2011", "rbWebMon2012" })
                {
                    ui.Wizard.btnBack.PerformClick();
                    ui.Find<RadioButton>(version).Checked = true;
                    ui.Next();
                    // WEBMON.FDB does not exist yet, so 2011 and then 2012 each add their
                    // DatabaseNotFound message.
                    edPath.Text = Path.Combine(folder, "WEBMON.FDB");
                    ui.Next();
                    Assert.Equal("wizardPageSelectFolder", ui.Shown.Name);
                }
                // The expected order matches the order of the four failed Next clicks.
                Assert.Equal(new[] { Properties.Resources.WebMon2009FolderNotFound, Properties.Resources.WebMon2009NoDatabasesFound,
                    Properties.Resources.WebMon2011DatabaseNotFound, Properties.Resources.WebMon2012DatabaseNotFound }, ui.Messages);

                // Once the file exists, the last chosen version (2012) passes and the start date
                // defaults to one year before today.
                File.WriteAllText(Path.Combine(folder, "WEBMON.FDB"), "");
                ui.Next();
                Assert.Equal("wizardPageSelectStartDate", ui.Shown.Name);
                Assert.Equal(DateTime.Today.AddYears(-1), ui.Find<DateTimePicker>("dateTimePicker").Value);
            });
        }

        [Fact]
        public void BackReturnsAndWelcomeSkipsToTheFirstMissingValue()
        {
            string database = Path.Combine(Ui.NewFolder(), "WEBMON.FDB");
            File.WriteAllText(database, "");
            Ui.Run(new Settings(), ui =>
            {
                ui.GoToFolderPage("rbWebMon2012");
                TextBox edPath = ui.Find<TextBox>("edPath");
                edPath.Text = database;
                ui.Next();
                Assert.Equal("wizardPageSelectStartDate", ui.Shown.Name);

                // Another version than the one shown on entering the page resets the given path.
                ui.Wizard.btnBack.PerformClick();
                Assert.Equal("wizardPageSelectFolder", ui.Shown.Name);
                ui.Wizard.btnBack.PerformClick();
                Assert.Equal("wizardPageSelectVersion", ui.Shown.Name);
                ui.Find<RadioButton>("rbWebMon2009").Checked = true;
                ui.Next();
                Assert.NotEqual(database, edPath.Text);

                ui.Wizard.btnBack.PerformClick();
                ui.Find<RadioButton>("rbWebMon2012").Checked = true;
                ui.Next();
                edPath.Text = database;
                ui.Next();
                // Three Back clicks lead from the start date page through the folder and version
                // pages to the welcome page.
                for (int i = 0; i < 3; i++)
                {
                    ui.Wizard.btnBack.PerformClick();
                }
                Assert.Equal("wizardPageWelcome", ui.Shown.Name);
                // With version and path already given, Next on the welcome page jumps straight to
                // the start date page.
                ui.Next();
                Assert.Equal("wizardPageSelectStartDate", ui.Shown.Name);
            });
        }

        [Fact]
        public void CancelAsksForConfirmation()
        {
            Ui.Run(new Settings(), ui =>
            {
                // With No the form stays open and the confirmation text is recorded exactly once.
                ui.Answer = DialogResult.No;
                ui.Wizard.btnCancel.PerformClick();
                Assert.False(ui.Form.IsDisposed);
                Assert.Equal(new[] { Properties.Resources.ExitConfirmation }, ui.Messages);

                ui.Answer = DialogResult.Yes;
                ui.Wizard.btnCancel.PerformClick();
                // With Yes the form must end up disposed; ui.Pump is given that condition.
                ui.Pump(() => ui.Form.IsDisposed);
            });
        }
    }
}
