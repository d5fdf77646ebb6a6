/*
 * Runs every UI test as work items on one static STA thread with a WinForms synchronization
 * context, so forms, timers and marshalled callbacks all share that thread. Run queues the test
 * body, blocks the xUnit thread until it ends, and closes any form left open. Pump keeps the
 * message loop turning with DoEvents while a condition is awaited. A 100-millisecond timer answers
 * message boxes by reading their private msgbox_text field, and hands each other visible dialog to
 * OnDialog once.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WebMonDataImporterTool.Tests
{
    /// <summary>
    /// Drives a FormMain on a UI thread of its own, the way a user clicks through it.
    /// </summary>
    internal class Ui
    {
        public readonly FormMain Form;
        public readonly Gui.Wizard.Wizard Wizard;
        /// <summary>
        /// Texts of the message boxes seen, answered with Answer.
        /// </summary>
        public readonly List<string> Messages = new List<string>();
        public DialogResult Answer = DialogResult.OK;
        /// <summary>
        /// Called once with each other dialog that opens, such as a file or folder dialog.
        /// </summary>
        public Action<Form> OnDialog;

        static Ui()
        {
            // Mono keeps HKLM in files below this folder.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "webmon-test-registry"));
        }

        private Ui(Settings settings)
        {
            Form = new FormMain(settings);
            Form.Show();
            Wizard = Find<Gui.Wizard.Wizard>("wizard");
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            // A message box blocks in a modal loop of its own, and the timer keeps ticking inside
            // that loop, so the timer is what answers it.
            timer.Tick += (sender, e) => AnswerMessageBoxes();
            timer.Start();
            Form.FormClosed += (sender, e) => timer.Stop();
        }

        /// <summary>
        /// Mono's WinForms marshals to the thread that first made a WindowsFormsSynchronizationContext,
        /// so every test runs on this one UI thread.
        /// </summary>
        private static readonly BlockingCollection<Action> uiWork = StartUiThread();

        private static BlockingCollection<Action> StartUiThread()
        {
            BlockingCollection<Action> work = new BlockingCollection<Action>();
            Thread thread = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                // Runs queued actions one at a time for the life of the process; the collection is
                // never completed, and the background thread ends with the process.
                foreach (Action action in work.GetConsumingEnumerable())
                {
                    action();
                }
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return work;
        }

        public static void Run(Settings settings, Action<Ui> body)
        {
            Exception error = null;
            ManualResetEvent done = new ManualResetEvent(false);
            uiWork.Add(() =>
            {
                Ui ui = null;
                try
                {
                    ui = new Ui(settings);
                    // The body starts only once the wizard shows a page, which happens when the
                    // wizard loads.
                    ui.Pump(() => ui.Shown != null);
                    body(ui);
                }
                catch (Exception e)
                {
                    error = e;
                }
                finally
                {
                    // A body that failed or returned early leaves the form open. Yes answers any
                    // exit confirmation so Close goes through, and the pump gives up quietly after
                    // five seconds.
                    if (ui != null && !ui.Form.IsDisposed)
                    {
                        ui.Answer = DialogResult.Yes;
                        ui.Form.Close();
                        ui.Pump(() => ui.Form.IsDisposed, 5000, false);
                    }
                    done.Set();
                }
            });
            done.WaitOne();
            if (error != null)
            {
                // The body's exception is rethrown on the test thread, wrapped, so xUnit reports
                // the failure from the UI thread.
                throw new Exception("UI test failed", error);
            }
        }

        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            return folder;
        }

        public T Find<T>(string name) where T : Control
        {
            // Searches the whole control tree; a name with no match throws
            // IndexOutOfRangeException.
            return (T)Form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// The wizard page that is shown now.
        /// </summary>
        public Gui.Wizard.WizardPage Shown
        {
            // Null while no page is visible, for example before the wizard has loaded.
            get { return Wizard.Pages.Find(page => page.Visible); }
        }

        public void Next()
        {
            Wizard.btnNext.PerformClick();
            // Always pumps for 200 milliseconds, because the condition never holds and this
            // timeout doesn't fail the test.
            Pump(() => false, 200, false);
        }

        public void GoToFolderPage(string version)
        {
            Next();
            Find<RadioButton>(version).Checked = true;
            Next();
            Assert.Equal("wizardPageSelectFolder", Shown.Name);
        }

        public void Pump(Func<bool> until, int timeoutMilliseconds = 20000, bool mustHappen = true)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMilliseconds);
            while (!until())
            {
                if (DateTime.Now > end)
                {
                    // Past the deadline the test fails with "timed out", unless mustHappen is
                    // false, in which case Pump just returns.
                    Assert.False(mustHappen, "timed out");
                    return;
                }
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public T Field<T>(string name)
        {
            return (T)typeof(FormMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        private void AnswerMessageBoxes()
        {
            foreach (Form open in new List<Form>(Application.OpenForms.Cast<Form>()))
            {
                FieldInfo text = open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                // A box is answered only while its DialogResult is still None, so each text is
                // recorded once.
                if (text != null && open.Visible && open.DialogResult == DialogResult.None)
                {
                    Messages.Add((string)text.GetValue(open));
                    open.DialogResult = Answer;
                }
                else if (text == null && open != Form && open.Visible && OnDialog != null)
                {
                    // OnDialog is cleared before the call, so a handler serves one dialog only and
                    // ticks that occur during the call don't run it again.
                    Action<Form> onDialog = OnDialog;
                    OnDialog = null;
                    onDialog(open);
                }
            }
        }
    }
}
