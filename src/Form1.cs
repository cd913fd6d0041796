/*
 * Fills a square of the form with a Voronoi-style picture of seven random seed points, drawn onto
 * a bitmap that serves as the form's background. The constructor creates that bitmap and keeps a
 * Graphics on it in g. Each button click paints over the same bitmap and then asks the form to
 * repaint, so pixels left undrawn keep their colour from earlier clicks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
            // The bitmap is sized once, from the client area that InitializeComponent has just
            // set; the fixed border stops the form from being resized later.
            this.BackgroundImage = new Bitmap(this.ClientSize.Width, this.ClientSize.Height);
            g = Graphics.FromImage(this.BackgroundImage);
        }
        /// <summary>
        /// Stays open for the form's lifetime and is the only drawing target button1_Click uses.
        /// </summary>
        Graphics g;
        private void button1_Click(object sender, EventArgs e)
        {
            Random rn = new Random();
            int[] x = new int[7];
            int[] y = new int[7];
            double dx, dy, dist0, dist1, dist2, dist3, dist4, dist5, dist6;
            for(int n=0;n<7;n++)
            {
                // The upper bound of Next is exclusive, so seeds fall in 35..259 on each axis.
                x[n] = rn.Next(35, 260);
                y[n] = rn.Next(35, 260);
            }
            // Scans 35..269 on both axes, so the area drawn reaches a little past the furthest
            // seed.
            for (int j = 35; j < 270; j++)
                for (int k = 35; k < 270; k++)
                {
                    dx = Math.Abs(x[0] - j);
                    dy = Math.Abs(y[0] - k);
                    dist0 = Math.Sqrt(dx * dx + dy * dy);
                    dx = Math.Abs(x[1] - j);
                    dy = Math.Abs(y[1] - k);
                    dist1 = Math.Sqrt(dx * dx + dy * dy);
                    dx = Math.Abs(x[2] - j);
                    dy = Math.Abs(y[2] - k);
                    dist2 = Math.Sqrt(dx * dx + dy * dy);
                    dx = Math.Abs(x[3] - j);
                    dy = Math.Abs(y[3] - k);
                    dist3 = Math.Sqrt(dx * dx + dy * dy);
                    dx = Math.Abs(x[4] - j);
                    dy = Math.Abs(y[4] - k);
                    dist4 = Math.Sqrt(dx * dx + dy * dy);
                    dx = Math.Abs(x[5] - j);
                    dy = Math.Abs(y[5] - k);
                    dist5 = Math.Sqrt(dx * dx + dy * dy);
                    dx = Math.Abs(x[6] - j);
                    dy = Math.Abs(y[6] - k);
                    dist6 = Math.Sqrt(dx * dx + dy * dy);
                    // Strict comparisons mean a pixel is coloured only when one seed is strictly
                    // nearest. If seeds 0 and 1 are both 5.0 away and nearest, no branch matches
                    // and that pixel keeps its old colour. Each 2x2 dot also overlaps its
                    // neighbours.
                    if (dist0 < dist1 & dist0 < dist2 & dist0 < dist3 & dist0 < dist4 & dist0 < dist5 & dist0 < dist6)
                    {
                        g.FillEllipse(Brushes.Black, j, k, 2, 2);
                    }
                    if (dist1 < dist0 & dist1 < dist2 & dist1 < dist3 & dist1 < dist4 & dist1 < dist5 & dist1 < dist6)
                    {
                        g.FillEllipse(Brushes.Beige, j, k, 2, 2);
                    }
                    if (dist2 < dist0 & dist2 < dist1 & dist2 < dist3 & dist2 < dist4 & dist2 < dist5 & dist2 < dist6)
                    {
                        g.FillEllipse(Brushes.Aquamarine, j, k, 2, 2);
                    }
                    if (dist3 < dist0 & dist3 < dist1 & dist3 < dist2 & dist3 < dist4 & dist3 < dist5 & dist3 < dist6)
                    {
                        g.FillEllipse(Brushes.DeepPink, j, k, 2, 2);
                    }
                    if (dist4 < dist0 & dist4 < dist1 & dist4 < dist2 & dist4 < dist3 & dist4 < dist5 & dist4 < dist6)
                    {
                        g.FillEllipse(Brushes.DarkRed, j, k, 2, 2);
                    }
                    if (dist5 < dist0 & dist5 < dist1 & dist5 < dist2 & dist5 < dist3 & dist5 < dist4 & dist5 < dist6)
                    {
                        g.FillEllipse(Brushes.CadetBlue, j, k, 2, 2);
                    }
                    if (dist6 < dist0 & dist6 < dist1 & dist6 < dist2 & dist6 < dist3 & dist6 < dist4 & dist6 < dist5)
                    {
                        g.FillEllipse(Brushes.Green, j, k, 2, 2);
                    }

                }
            // Seeds are drawn last so they stay visible on top of the regions.
            for(int n=0;n<7;n++)
                g.FillEllipse(Brushes.Black, x[n], y[n], 4, 4);
            // Drawing into the bitmap does not refresh the screen by itself; this triggers the
            // repaint.
            this.Invalidate();
        }
    }
}
