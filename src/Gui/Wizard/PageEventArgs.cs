using System;

namespace Gui.Wizard {
   /// <summary>
   /// Carries the page the wizard moves to; a handler may replace it, or set the raising page to stay.
   /// </summary>
   public class PageEventArgs : EventArgs {
       public PageEventArgs(WizardPage page) {
           Page = page;
       }

       public WizardPage Page { get; set; }
   }
}
