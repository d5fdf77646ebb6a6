/*
 * Paints a header band that redraws itself on resize and whenever Image or Text is set, since both
 * setters call Invalidate. Its text is drawn bold and word-wrapped to the left of the image, and a
 * dark line closes the band at the bottom.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Gui.Wizard {
   /// <summary>
   /// A band at the top of a wizard page showing its text and, at its right, its image.
   /// </summary>
   public class Header : UserControl {
       private Image image;

       public Header() {
           SetStyle(ControlStyles.ResizeRedraw, true);
       }

       public Image Image {
           get { return image; }
           set { image = value; Invalidate(); }
       }

       [Browsable(true)]
       public override string Text {
           get { return base.Text; }
           set { base.Text = value; Invalidate(); }
       }

       protected override void OnPaint(PaintEventArgs e) {
           base.OnPaint(e);
           // Example: a 48-pixel-wide image takes 56 pixels at the right. On a 500-wide header it
           // is drawn at x 444, and the text box is 500 - 24 - 56 = 420 wide. With no image the
           // text box is 476 wide.
           int imageWidth = image == null ? 0 : image.Width + 8;
           if (image != null) {
               e.Graphics.DrawImage(image, Width - imageWidth, (Height - image.Height) / 2);
           }
           using (Font font = new Font(Font, FontStyle.Bold)) {
               TextRenderer.DrawText(e.Graphics, Text, font, new Rectangle(12, 8, Width - 24 - imageWidth, Height - 16), ForeColor,
                   TextFormatFlags.WordBreak | TextFormatFlags.VerticalCenter);
           }
           e.Graphics.DrawLine(SystemPens.ControlDark, 0, Height - 1, Width, Height - 1);
       }
   }
}
