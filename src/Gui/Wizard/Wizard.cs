/*
 * Hosts a sequence of WizardPage panels above a docked button bar and moves between them. Next
 * asks the shown page, through its CloseFromNext event, which page follows, and pushes the page it
 * leaves onto a history stack. Back pops that stack, so it retraces the pages actually visited
 * rather than the list order. ShowPage is the one place that changes the visible page and resets
 * the button texts and states. Cancel lets CloseFromCancel handlers veto closing the parent form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Gui.Wizard {
   /// <summary>
   /// Shows one page of Pages at a time above its Back, Next and Cancel buttons.
   /// </summary>
   public class Wizard : UserControl {
       public Button btnBack;
       public Button btnNext;
       public Button btnCancel;
       private readonly Panel pnlButtons;
       private readonly Stack<WizardPage> history = new Stack<WizardPage>();
       private WizardPage selectedPage;

       public Wizard() {
           btnBack = new Button { Text = "< &Back", Size = new System.Drawing.Size(80, 26), Anchor = AnchorStyles.Top | AnchorStyles.Right };
           btnNext = new Button { Text = "&Next >", Size = btnBack.Size, Anchor = btnBack.Anchor };
           btnCancel = new Button { Text = "Cancel", Size = btnBack.Size, Anchor = btnBack.Anchor };
           pnlButtons = new Panel { Dock = DockStyle.Bottom, Height = 44, BorderStyle = BorderStyle.FixedSingle };
           pnlButtons.Controls.AddRange(new Control[] { btnBack, btnNext, btnCancel });
           // Lays the buttons out from the panel's right edge: 12 pixels to the right of Cancel
           // and between Next and Cancel, and 4 pixels between Back and Next. On a 600-wide panel,
           // Cancel sits at 508, Next at 416 and Back at 332.
           pnlButtons.Resize += (sender, e) => {
               btnCancel.Location = new System.Drawing.Point(pnlButtons.ClientSize.Width - 92, 8);
               btnNext.Location = new System.Drawing.Point(btnCancel.Left - 92, 8);
               btnBack.Location = new System.Drawing.Point(btnNext.Left - 84, 8);
           };
           btnBack.Click += (sender, e) => Back();
           btnNext.Click += (sender, e) => Next();
           btnCancel.Click += (sender, e) => Cancel();
           Controls.Add(pnlButtons);
       }

       /// <summary>
       /// The pages in the order Next walks through them; the first is shown first.
       /// </summary>
       public List<WizardPage> Pages { get; } = new List<WizardPage>();

       public event CancelEventHandler CloseFromCancel;

       public bool CancelEnabled {
           get { return btnCancel.Enabled; }
           set { btnCancel.Enabled = value; }
       }

       public void SetNavigationEnabledState(bool state) {
           btnBack.Enabled = btnNext.Enabled = btnCancel.Enabled = state;
       }

       /// <summary>
       /// Asks the shown page where to go; on a finish page it closes the form instead.
       /// </summary>
       public void Next() {
           int index = Pages.IndexOf(selectedPage);
           // A finish page, or the last page in Pages, ends the wizard by closing its form. Next
           // reads selectedPage, so a page must already be shown.
           if (selectedPage.IsFinishPage || index == Pages.Count - 1) {
               ParentForm.Close();
               return;
           }

           PageEventArgs e = new PageEventArgs(Pages[index + 1]);
           selectedPage.OnCloseFromNext(e);
           // A handler that sets Page to null, or to the raising page, keeps the wizard where it
           // is, with nothing pushed onto history.
           if (e.Page != null && e.Page != selectedPage) {
               history.Push(selectedPage);
               ShowPage(e.Page);
               e.Page.OnShowFromNext();
           }
       }

       public void Back() {
           if (history.Count > 0) {
               ShowPage(history.Pop());
           }
       }

       private void Cancel() {
           CancelEventArgs e = new CancelEventArgs();
           CloseFromCancel?.Invoke(this, e);
           if (!e.Cancel) {
               ParentForm.Close();
           }
       }

       protected override void OnLoad(EventArgs e) {
           base.OnLoad(e);
           if (selectedPage == null && Pages.Count > 0) {
               ShowPage(Pages[0]);
           }
       }

       private void ShowPage(WizardPage page) {
           foreach (WizardPage other in Pages) {
               other.Visible = other == page;
           }
           selectedPage = page;
           page.Dock = DockStyle.Fill;
           page.BringToFront();

           bool last = page.IsFinishPage || Pages.IndexOf(page) == Pages.Count - 1;
           btnNext.Text = last ? "&Finish" : "&Next >";
           // Back is enabled on every page except the first in Pages, even when history is empty.
           btnBack.Enabled = Pages.IndexOf(page) != 0;
           btnNext.Enabled = true;
           page.Select();
       }
   }
}
