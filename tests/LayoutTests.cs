/*
 * Checks the picture of a group's port layout and the GroupItem rules that keep a layout within
 * the analyser's ports. The form test reads pixels back from the drawn picture and compares them
 * with the channels the setup sends. The GroupItem tests build items over 16 ports directly. They
 * show how setting one count clamps another, how the offset is pulled back, and how stimulus
 * strings are normalised.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace MultiDut.Tests
{
    public class LayoutTests
    {
        /// <summary>The [start, end) runs of a colour along one row of the picture.</summary>
        static List<int[]> Runs(Bitmap bmp, int y, Color color)
        {
            var runs = new List<int[]>();
            for (int x = 0; x < bmp.Width; x++)
            {
                if (bmp.GetPixel(x, y).ToArgb() != color.ToArgb())
                {
                    continue;
                }
                // A match right at the end of the last run extends it, and any gap starts a new
                // run. For matches at x = 3, 4, 5 and 8 the result is [3,6) and [8,9).
                if (runs.Count > 0 && runs[runs.Count - 1][1] == x)
                {
                    runs[runs.Count - 1][1] = x + 1;
                }
                else
                {
                    runs.Add(new[] { x, x + 1 });
                }
            }
            return runs;
        }

        [Fact]
        public void LayoutIsDrawnOverThePortRowAndSent()
        {
            using (var h = new FormHarness())
            {
                var pict = h.Find<PictureBox>("m_pictBox");
                int paints = 0;
                // Counts Paint events so each spin box change can be shown to redraw the picture.
                pict.Paint += (s, e) => paints++;
                foreach (string spinBox in new[] { "m_numDutPorts", "m_numDutCount", "m_numPortOffset" })
                {
                    paints = 0;
                    // Ports are set to 3, and count and offset to 2, giving DUT 1 ports 3 to 5 and
                    // DUT 2 ports 6 to 8.
                    h.Set(spinBox, spinBox == "m_numDutPorts" ? 3 : 2);
                    Assert.True(paints > 0, spinBox + " redraws the picture");
                }

                // Renders the picture box into a bitmap so its pixels can be read. Row 31 is
                // scanned for gold and row 66 for light green.
                var bmp = new Bitmap(pict.Width, pict.Height);
                pict.DrawToBitmap(bmp, new Rectangle(0, 0, pict.Width, pict.Height));
                List<int[]> ports = Runs(bmp, 31, Color.Gold);
                List<int[]> duts = Runs(bmp, 66, Color.LightGreen);
                // There are sixteen gold runs, one per port of the 16-port analyser, and two green
                // runs, one per DUT.
                Assert.Equal(16, ports.Count);
                Assert.Equal(2, duts.Count);
                // ports[i] is port i + 1. So DUT 1 must start after port 2 ends and no later than
                // port 3 ends, and DUT 2 must end inside port 8, before port 9 begins.
                Assert.InRange(duts[0][0], ports[1][1], ports[2][1]);    // DUT 1 starts at port 3
                Assert.InRange(duts[1][1], ports[7][0] + 1, ports[8][0]);    // DUT 2 ends at port 8

                // With the default S_1_1 pick, each DUT's trace uses its first port: 3 for DUT 1
                // and 6 for DUT 2.
                string[] sent = h.Setup();
                Assert.Contains(":CALC1:PAR:EXT \"tr1\",\"S3_3\"", sent);
                Assert.Contains(":CALC2:PAR:EXT \"tr2\",\"S6_6\"", sent);
            }
        }

        /// <summary>Draws a group with Pics' layout for any control, on a control the picture's size.</summary>
        static Bitmap DrawForControl(decimal dutPorts, decimal dutCount)
        {
            // The 16 caps the ports that the counts and offset may use, as the clamping tests
            // below show.
            var item = new GroupItem("g", 16);
            item.DutPorts = dutPorts;
            item.DutCount = dutCount;
            // A bare Panel of the picture's size is passed, so the layout is drawn without a form
            // and lands only in the bitmap.
            var control = new Panel { Size = new Size(286, 105) };
            var bmp = new Bitmap(control.Width, control.Height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                // A white background lets the label search treat any dark grey pixel as drawn
                // text.
                g.Clear(Color.White);
                Pics.DrawPics(control, g, item);
            }
            return bmp;
        }

        [Fact]
        public void TheLayoutForAnyControlDrawsItsDutLabelsAndFitsManyPorts()
        {
            Bitmap bmp = DrawForControl(1, 1);
            bool label = false;    // the grey "DUT1", right of the port row's labels
            // Searches from x = 130 for a grey pixel, with equal R, G and B below 200. Neither the
            // white background nor the gold or green fills can produce one.
            for (int x = 130; x < bmp.Width; x++)
            {
                for (int y = 0; y < bmp.Height; y++)
                {
                    Color c = bmp.GetPixel(x, y);
                    label |= c.R == c.G && c.G == c.B && c.R < 200;
                }
            }
            Assert.True(label);

            // Four DUTs of four ports use all 16 ports, and the call only has to draw without
            // throwing.
            DrawForControl(4, 4);    // rows too short for a font of the rows' height
        }

        [Fact]
        public void ACountThatNoLongerFitsShrinksTheOther()
        {
            var item = new GroupItem("g", 16);
            // Ports 5 with count 4 would need 20 of the 16 ports. The value set last wins, so
            // ports drop to 4. In the reverse order the count shrinks instead.
            item.DutPorts = 5;
            item.DutCount = 4;
            Assert.Equal(4, item.DutPorts);

            item = new GroupItem("g", 16);
            item.DutCount = 5;
            item.DutPorts = 4;
            Assert.Equal(4, item.DutCount);
        }

        [Fact]
        public void TheOffsetMovesDownToKeepTheDutsWithinThePorts()
        {
            var item = new GroupItem("g", 16);
            // Offset 4 with 3 ports x 5 DUTs needs 4 + 15 = 19 ports, so the offset falls to 16 -
            // 15 = 1. A later offset of 15 is also cut to 1. With 4 DUTs (12 ports), an offset of
            // 3 fits (3 + 12 = 15) and stays.
            item.PortOffset = 4;
            item.DutPorts = 3;
            item.DutCount = 5;
            Assert.Equal(1, item.PortOffset);

            item.PortOffset = 15;
            Assert.Equal(1, item.PortOffset);
            item.DutCount = 4;
            item.PortOffset = 3;
            Assert.Equal(3, item.PortOffset);
        }

        [Fact]
        public void StimulusEntriesAreStoredFormatted()
        {
            var item = new GroupItem("g", 16);
            // Frequencies and IFBW are kept as six-decimal scientific strings, and text that does
            // not parse becomes zero. Points take only a plain integer, so "1e3" is stored as "0".
            item.StartFreq = "2e6";
            item.StopFreq = "text";
            item.IFBW = "1000";
            item.Points = "401";
            Assert.Equal("2.000000E+006", item.StartFreq);
            Assert.Equal("0.000000E+000", item.StopFreq);
            Assert.Equal("1.000000E+003", item.IFBW);
            Assert.Equal("401", item.Points);
            item.Points = "1e3";
            Assert.Equal("0", item.Points);
        }
    }
}
