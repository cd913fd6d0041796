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
            this.BackgroundImage = new Bitmap(this.ClientSize.Width, this.ClientSize.Height);
            g = Graphics.FromImage(this.BackgroundImage);
        }
        Graphics g;
        private void button1_Click(object sender, EventArgs e)
        {
            // Random is seeded from the clock, so two clicks within the same tick give the same
            // layout.
            Random rn = new Random();
            int[] x = new int[7];
            int[] y = new int[7];
            double d1, d2, d3, d4, d5, d6, d7, d8, d9;
            for(int n=0;n<7;n++)
            {
                // Next's upper bound is exclusive: coordinates fall in 35..259.
                x[n] = rn.Next(35, 260);
                y[n] = rn.Next(35, 260);
            }
            // Scans 35..269 on both axes while points are drawn from 35..259, so cells extend past
            // the outermost points. Each pixel gets a 2x2 dot, so neighbours overlap by one pixel.
            for (int j = 35; j < 270; j++)
                for (int k = 35; k < 270; k++)
                {
                    d1 = Math.Abs(x[0] - j);
                    d2 = Math.Abs(y[0] - k);
                    d3 = Math.Sqrt(d1 * d1 + d2 * d2);
                    d1 = Math.Abs(x[1] - j);
                    d2 = Math.Abs(y[1] - k);
                    d4 = Math.Sqrt(d1 * d1 + d2 * d2);
                    d1 = Math.Abs(x[2] - j);
                    d2 = Math.Abs(y[2] - k);
                    d5 = Math.Sqrt(d1 * d1 + d2 * d2);
                    d1 = Math.Abs(x[3] - j);
                    d2 = Math.Abs(y[3] - k);
                    d6 = Math.Sqrt(d1 * d1 + d2 * d2);
                    d1 = Math.Abs(x[4] - j);
                    d2 = Math.Abs(y[4] - k);
                    d7 = Math.Sqrt(d1 * d1 + d2 * d2);
                    d1 = Math.Abs(x[5] - j);
                    d2 = Math.Abs(y[5] - k);
                    d8 = Math.Sqrt(d1 * d1 + d2 * d2);
                    d1 = Math.Abs(x[6] - j);
                    d2 = Math.Abs(y[6] - k);
                    d9 = Math.Sqrt(d1 * d1 + d2 * d2);
                    // Strict < on every comparison: a pixel equidistant from two or more points
                    // matches none of these tests and keeps whatever was under it, so boundaries
                    // show as gaps.
                    if (d3 < d4 & d3 < d5 & d3 < d6 & d3 < d7 & d3 < d8 & d3 < d9)
                    {
                        g.FillEllipse(Brushes.Black, j, k, 2, 2);
                    }
                    if (d4 < d3 & d4 < d5 & d4 < d6 & d4 < d7 & d4 < d8 & d4 < d9)
                    {
                        g.FillEllipse(Brushes.Beige, j, k, 2, 2);
                    }
                    if (d5 < d3 & d5 < d4 & d5 < d6 & d5 < d7 & d5 < d8 & d5 < d9)
                    {
                        g.FillEllipse(Brushes.Aquamarine, j, k, 2, 2);
                    }
                    if (d6 < d3 & d6 < d4 & d6 < d5 & d6 < d7 & d6 < d8 & d6 < d9)
                    {
                        g.FillEllipse(Brushes.DeepPink, j, k, 2, 2);
                    }
                    if (d7 < d3 & d7 < d4 & d7 < d5 & d7 < d6 & d7 < d8 & d7 < d9)
                    {
                        g.FillEllipse(Brushes.DarkRed, j, k, 2, 2);
                    }
                    if (d8 < d3 & d8 < d4 & d8 < d5 & d8 < d6 & d8 < d7 & d8 < d9)
                    {
                        g.FillEllipse(Brushes.CadetBlue, j, k, 2, 2);
                    }
                    if (d9 < d3 & d9 < d4 & d9 < d5 & d9 < d6 & d9 < d7 & d9 < d8)
                    {
                        g.FillEllipse(Brushes.Green, j, k, 2, 2);
                    }

                }
            for(int n=0;n<7;n++)
                g.FillEllipse(Brushes.Black, x[n], y[n], 4, 4);
            this.Invalidate();
        }
    }
}
