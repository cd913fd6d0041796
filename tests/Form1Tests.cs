/*
 * Shows Form1, clicks its "Voronoi" button, then captures the client area from the screen twice,
 * before and after Refresh. Each capture is checked against the seven cell colours, so the test
 * fails if the diagram is not redrawn on repaint.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WindowsApplication1.Tests
{
    public class Form1Tests
    {
        // The seven cell colours of button1_Click, in the order of its points.
        static readonly int[] cells = new Color[] { Color.Black, Color.Beige, Color.Aquamarine,
            Color.DeepPink, Color.DarkRed, Color.CadetBlue, Color.Green }.Select(c => c.ToArgb()).ToArray();

        [Fact]
        public void VoronoiPaintsCellsAndMarkersThatStayAfterRepaint()
        {
            using (Form1 form = new Form1())
            {
                form.Show();
                // Pumps pending messages so the form is painted before the click and before
                // capturing.
                Application.DoEvents();
                form.Controls.OfType<Button>().Single(b => b.Text == "Voronoi").PerformClick();
                Application.DoEvents();
                AssertDiagramOnScreen(form);
                form.Refresh();
                AssertDiagramOnScreen(form);
            }
        }

        static void AssertDiagramOnScreen(Form form)
        {
            // CopyFromScreen reads real screen pixels, so the form must be visible and not
            // covered.
            Bitmap shot = new Bitmap(form.ClientSize.Width, form.ClientSize.Height);
            using (Graphics g = Graphics.FromImage(shot))
                g.CopyFromScreen(form.PointToScreen(Point.Empty), Point.Empty, shot.Size);
            // Index 0 is Black and -1 means a colour outside the table; the marker check's c > 0
            // therefore needs a non-black cell colour.
            Func<int, int, int> cell = (i, j) => Array.IndexOf(cells, shot.GetPixel(i, j).ToArgb());

            // Range(35, 235) covers pixels 35 to 269 in each direction. The marker search starts
            // at 39 and takes 227 values, so its ±4 neighbours stay inside that square.
            var square = (from i in Enumerable.Range(35, 235) from j in Enumerable.Range(35, 235) select cell(i, j)).ToList();
            Assert.All(square, c => Assert.NotEqual(-1, c));
            Assert.True(square.Distinct().Count() >= 4);
            // A marker: a black pixel with another cell's colour four pixels away on every side.
            Assert.True((from i in Enumerable.Range(39, 227) from j in Enumerable.Range(39, 227)
                         where cell(i, j) == 0 && new[] { cell(i - 4, j), cell(i + 4, j), cell(i, j - 4), cell(i, j + 4) }.All(c => c > 0)
                         select i).Any());
        }
    }
}
