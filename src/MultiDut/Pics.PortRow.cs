/*
 * Paints a port map onto a PictureBox: a gray header with a label, a row of numbered gold port
 * boxes, and under them one green block per DUT spanning the consecutive ports it uses, starting
 * at PortOffset. Port slot i is 2*oneWidth wide and centered at 5 + oneWidth*(2i+1), and
 * CalcStrCenter gives half a string's measured width so text can be centered on an x.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MultiDut {
    partial class Pics {
        public static void DrawPics(PictureBox pictBox, Graphics g, GroupItem groupItem) {

            var font = new Font("MS UI Gothic", 10);
            g.FillRectangle(Brushes.White, 0, 0, pictBox.Width, pictBox.Height);
            g.FillRectangle(Brushes.LightGray, 5, 5, pictBox.Width-10, 25);
            g.DrawString("M9485A", font, Brushes.Black, pictBox.Width / 2 - CalcStrCenter("M9485A", font, g), 10);

            // oneWidth is half a slot, e.g. width 410 with 8 ports gives 400/8*0.5 = 25, so
            // centers fall at 30, 80, 130 and so on.
            var oneWidth = (double)(pictBox.Width-10) / groupItem.MaxPorts * 0.5;
            // A box is one slot minus 3 pixels, capped at 20, so with oneWidth 25 it is min(47,
            // 20) = 20.
            int rsize = Math.Min((int)Math.Floor(oneWidth) * 2 - 3, 20);

            for (var i = 0; i < groupItem.MaxPorts; i++) {
                var x = 5 + (int)(oneWidth * (2 * i + 1));
                g.FillRectangle(Brushes.Gold, x - rsize/2, 30, rsize, 20);
                var str = (i + 1).ToString();
                g.DrawString(str, font, Brushes.Black, x - CalcStrCenter(str, font, g), 32);
            }

            // portIndex is a zero-based slot index, so an offset of 0 lines up with port 1.
            int portIndex = (int)groupItem.PortOffset;
            for (var j = 0; j < groupItem.DutCount; j++) {
                for (var i = 0; i < groupItem.DutPorts; i++) {
                    var x = 5 + (int)(oneWidth * (2 * (i + portIndex) + 1));
                    g.FillRectangle(Brushes.DarkBlue, x - 1, 50, 2, 15);
                }
                int x1 = 5 + (int)(oneWidth * (2 * portIndex + 1)) - rsize / 2;
                // Slot portIndex+DutPorts-1 gives the last port: portIndex 2 with 2 ports gives
                // 2*4-1 = 7, the center of slot 3.
                int x2 = 5 + (int)(oneWidth * (float)(2 * (groupItem.DutPorts + portIndex) - 1)) + rsize / 2;
                g.FillRectangle(Brushes.LightGreen, x1, 64, x2-x1, 28);

                var str = "#"+(j+1).ToString();
                g.DrawString(str, font, Brushes.Black, (x1+x2)/2 - CalcStrCenter(str, font, g), 72);

                // Each DUT starts on the port just after the previous DUT's last one.
                portIndex += (int)groupItem.DutPorts;

            }
            font.Dispose();

        }

        private static int CalcStrCenter(string str, Font font, Graphics g) {
            return (int)(g.MeasureString(str, font).Width*0.5f);
        }
    }
}
