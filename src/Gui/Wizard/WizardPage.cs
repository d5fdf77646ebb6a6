using System;
using System.Windows.Forms;

namespace Gui.Wizard {
   /// <summary>
   /// One page of a Wizard. The wizard fills the area above its buttons with the shown page.
   /// </summary>
   public class WizardPage : Panel {
       public WizardPage() {
           // Selectable, so the wizard can move the focus into the page and its Enter event fires.
           SetStyle(ControlStyles.Selectable, true);
       }

       public bool IsFinishPage { get; set; }

       public event PageEventHandler CloseFromNext;

       public event EventHandler ShowFromNext;

       internal void OnCloseFromNext(PageEventArgs e) {
           CloseFromNext?.Invoke(this, e);
       }

       internal void OnShowFromNext() {
           ShowFromNext?.Invoke(this, EventArgs.Empty);
       }
   }
}
