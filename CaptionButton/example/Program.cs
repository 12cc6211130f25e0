using System;
using System.Drawing;
using System.Windows.Forms;

namespace CaptionButtonExample
{
    static class Program
    {
        /// <summary>
        /// Opens a form with one CaptionButton; its shape is drawn at 510 x 38 pixels, so the
        /// control is given that size.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Form frm = new Form();
            frm.Text = "CaptionButton Example";
            frm.ClientSize = new Size(550, 80);
            CaptionButton.CaptionButton cpBtn = new CaptionButton.CaptionButton();
            cpBtn.Text = "CaptionButton";
            cpBtn.BackColor = Color.SteelBlue;
            cpBtn.ForeColor = Color.White;
            cpBtn.Location = new Point(20, 20);
            cpBtn.Size = new Size(510, 38);
            frm.Controls.Add(cpBtn);
            Application.Run(frm);
        }
    }
}
