/*
 * An 18 by 18 pixel check box with its box centred, which paints normally and then, while it has
 * focus, adds a dotted black border around its whole area.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace GaldeNo
{
    public class CustomizedCheckBox: CheckBox
    {
        public CustomizedCheckBox()
        {

            Size = new Size(18,18);
            CheckAlign = ContentAlignment.MiddleCenter;
        }


        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            if (!this.Focused)
                return;
            using (Pen focusPen = new Pen(Color.Black)) {
                focusPen.DashStyle = DashStyle.Dot;
                // One is subtracted from each size because DrawRectangle reaches x+width and
                // y+height, so the full size would clip the right and bottom edges.
                pevent.Graphics.DrawRectangle(focusPen, new Rectangle(0, 0, this.Size.Width - 1, this.Size.Height - 1));
            }

        }

    }
}
