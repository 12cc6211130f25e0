/*
 * A WinForms button that, after the base paint, clips itself to a fixed capsule-shaped region and
 * draws its background image or colour and its text over it. Construction only sets the control
 * name, and disposal releases the components container.
 */
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace CaptionButton
{
    public class CaptionButton:Button
    {
        private System.ComponentModel.IContainer components = null;
        
        public CaptionButton()
        {
            InitializeComponent();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            // The base button paints first, so the shape and text below are drawn over it.
            base.OnPaint(pe);
            Graphics g = pe.Graphics;
            GraphicsPath p = new GraphicsPath();
            Rectangle cornerCutArc1 = new Rectangle(new Point(0, 0), new Size(38, 38) );
            // The second arc sits 472 pixels to the right, so the shape spans 510 by 38 pixels
            // whatever the button's size.
            Rectangle cornerCutArc2 = new Rectangle(new Point(0 + 472, 0), new Size(38,38));

            // Sweeping 135° to 225° and then 315° to 45° traces the rounded left and right ends,
            // and the joining lines form the straight top and bottom edges.
            p.AddArc(cornerCutArc1, 135, 90);
            p.AddArc(cornerCutArc2, 315, 90);
            p.CloseFigure();
            SolidBrush b = new SolidBrush(BackColor);
            SolidBrush t = new SolidBrush(ForeColor);
            // The control's visible and clickable area is replaced by this path on every paint.
            this.Region = new Region(p);
            g.FillRegion(b,this.Region);
            if (BackgroundImage != null)
            {
                // The image is drawn unscaled from the top-left corner.
                g.DrawImage(BackgroundImage, new Point(0, 0));
            }
            else
            {
                g.FillRegion(b, this.Region);
            }
            // The text starts at a fixed 20,15 offset, regardless of the button's size.
            g.DrawString(Text, Font, t, new PointF(20, 15));
            p.Dispose();
            b.Dispose();
            t.Dispose();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "CaptionButton";
            this.ResumeLayout(false);
        }



    }
}
