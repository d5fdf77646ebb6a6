/*
 * Defines the signature of page event handlers, which receive the sender and a PageEventArgs.
 */
namespace Gui.Wizard {
   public delegate void PageEventHandler(object sender, PageEventArgs e);
}
