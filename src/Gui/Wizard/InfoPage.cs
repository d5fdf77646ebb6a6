/*
 * Paints the body of an information page. Each setter calls Invalidate and ResizeRedraw repaints
 * on resize, so OnPaint always draws the current fields. The image keeps its own width but is
 * stretched to the full height at the left edge, and the title and text start 16 pixels to its
 * right.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Gui.Wizard {
   /// <summary>
   /// The body of a welcome or finish page: its image at the left, its title and text beside it.
   /// </summary>
   public class InfoPage : UserControl {
       private Image image;
       private string pageTitle;
       private string pageText;

       public InfoPage() {
           SetStyle(ControlStyles.ResizeRedraw, true);
       }

       public Image Image {
           get { return image; }
           set { image = value; Invalidate(); }
       }

       public string PageTitle {
           get { return pageTitle; }
           set { pageTitle = value; Invalidate(); }
       }

       public string PageText {
           get { return pageText; }
           set { pageText = value; Invalidate(); }
       }

       protected override void OnPaint(PaintEventArgs e) {
           base.OnPaint(e);
           int left = 16;
           if (image != null) {
               e.Graphics.DrawImage(image, 0, 0, image.Width, Height);
               left += image.Width;
           }
           using (Font font = new Font(Font.FontFamily, 12, FontStyle.Bold)) {
               TextRenderer.DrawText(e.Graphics, pageTitle, font, new Rectangle(left, 16, Width - left - 16, 48), ForeColor, TextFormatFlags.WordBreak);
           }
           // The title box spans y 16 to 64. The text box starts 8 pixels below it and ends 16
           // pixels above the bottom, for example 72 to 284 on a 300-high page.
           TextRenderer.DrawText(e.Graphics, pageText, Font, new Rectangle(left, 72, Width - left - 16, Height - 88), ForeColor, TextFormatFlags.WordBreak);
       }
   }
}
