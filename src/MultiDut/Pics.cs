/*
 * Draws the selected group into the picture box. Along the top it draws a legend of port circles.
 * For each DUT it draws a column of blue port blocks on the left and blocks on the right, joined
 * by lines and labelled with DUT and port numbers. An orange bracket marks the first DUT's ports,
 * with the port offset written sideways. All sizes come from the control's current size, the port
 * count and the DUT count, so the layout is recomputed on every paint. WithinDisplayWindow decides
 * which DUTs receive text labels.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MultiDut
{
    partial class Pics
    {
        static public void DrawPics(Control ctrl, Graphics carrier, GroupItem item)
        {
            int width = ctrl.Size.Width;
            int height = ctrl.Size.Height;
            int dutWidth = 50;
            int dutHeight = 15;
            int yMargin = 2;
            int labelWidth = 40;
            int portOffsetWidth = 10;
            // Left blocks start at 30% of the width, and right blocks at 85% plus the label width.
            int leftX = (int)(width * 0.3);
            int rightX = (int)(width * 0.85) + labelWidth;
            int startSFX = leftX + dutWidth;
            int stopSFX = rightX - 1;
            int dutCount = (int)item.DutCount;
            int portCount = (int)item.DutPorts;
            int startPort = (int)item.PortOffset;
            // Centers the DUT stack vertically: each DUT takes portCount blocks of 15 plus
            // portCount + 2 margins of 2. For a 105-high box with 2 ports and 1 DUT this is (105 -
            // 38) / 2 = 33.
            int labelBaseY = (height -  (((portCount + 2) * yMargin) + (portCount * dutHeight)) * dutCount + (yMargin * (dutCount-1))) / 2;
            int dutPortBaseY = 0;

            Pen bluePen = new Pen(Brushes.Blue, 2);
            SolidBrush whiteBrush = new SolidBrush(Color.White);
            SolidBrush blueBrush = new SolidBrush(Color.Blue);
            SolidBrush redBrush = new SolidBrush(Color.Red);
            StringFormat sf = new StringFormat();
            int scaleDutPort = (int)item.DutPorts;
            int scaleDutCount = (int)item.DutCount;
            if (scaleDutPort <= 0)
            {
                scaleDutPort = 1;
            }
            if (scaleDutCount <= 0)
            {
                scaleDutCount = 1;
            }
            // Font sizes come from a row pitch rather than the fixed block height. With height
            // 105, 2 ports and 1 DUT: spCount = 7, portHeight = (105 - 16) / 7 = 12, fontHeight =
            // 7 and fontWidth = sqrt(84) = 9.
            int spCount = ((portCount + 2) * scaleDutCount) + 3;
            int portHeight = (int)((height - ((spCount + 1) * yMargin)) / spCount);
            // Ten or more DUTs halve fontHeight, which also shrinks fontWidth because that is
            // derived from fontHeight.
            int scale = (dutCount >= 10) ? 2 : 1;
            int fontHeight = (portHeight*3/5) / scale;
            int fontWidth = (int)Math.Sqrt(portHeight * fontHeight);
            fontHeight = Math.Max(fontHeight, 1);   // a font needs a size above zero
            fontWidth = Math.Max(fontWidth, 1);
            Font dutNumFont = new Font("MS UI Gothic", fontWidth, FontStyle.Bold);
            Font portNumFont = new Font("MS UI Gothic", fontHeight, FontStyle.Bold);
            SolidBrush dutNumBrush = new SolidBrush(Color.Gray);
            SolidBrush portNumBrush = new SolidBrush(Color.Orange);
            bool chanCouple = true;

            ctrl.BackColor = Color.White;

            // The legend shows at most four port columns when the port count is larger than four.
            if (item.DutPorts > 4)
            {
                DrawLabelText(carrier, item.DutPorts, item.DutCount, 4);
            }
            else
            {
                DrawLabelText(carrier, item.DutPorts, item.DutCount, item.DutPorts);
            }

            for (int dut = 0; dut < dutCount; dut++)
            {
                // Top of this DUT's slot, one whole DUT block below the previous DUT.
                int labelY = labelBaseY + (((dutHeight) * portCount) + ((portCount + 2) * yMargin)) * dut;

                for (int port = 0; port < portCount; port++)
                {
                    int dutPortY = labelY + ((dutHeight) * (port+1)) + (yMargin * (port+2));

                    // Draw
                    if (dut == 0)
                    {
                        // Ends as the last port row of DUT 0, and the port-offset bracket is drawn
                        // from here.
                        dutPortBaseY = dutPortY;
                    }

                    carrier.FillRectangle(blueBrush, new Rectangle(leftX, dutPortY, dutWidth, dutHeight));

                    // Right-hand blocks are filled red for the last DUT and only outlined for the
                    // others.
                    if (dut == (dutCount - 1))
                    {
                        carrier.FillRectangle(redBrush, new Rectangle(rightX, dutPortY, dutWidth, dutHeight));
                    }
                    else
                    {
                        carrier.DrawRectangle(bluePen, new Rectangle(rightX, dutPortY, dutWidth, dutHeight));
                    }
                }

                if (!chanCouple || (dut == 0))
                {
                    // With currentPort and ports left at 0, case 0 returns true, so DUT 0 gets the
                    // DISP label.
                    if (WithinDisplayWindow(dut, port_len: portCount, dutPorts: portCount))
                    {
                        carrier.FillRectangle(whiteBrush, new Rectangle((width - labelWidth - 20), labelY, labelWidth, dutHeight * portCount));
                        carrier.DrawString("DISP", dutNumFont, dutNumBrush, new PointF((float)(width - labelWidth - 20), labelY + ((portHeight * (spCount - 1)) - (fontWidth / 4))));
                    }
                }

                //Draw Dut Number Label
                if (WithinDisplayWindow(dut, port_len: portCount, dutPorts: portCount))
                {
                    // With these arguments WithinDisplayWindow is true for DUT 0 and DUT 1 and
                    // false for later DUTs, so only the first two DUTs get DUT labels.
                    carrier.FillRectangle(whiteBrush, new Rectangle(leftX + dutWidth, labelY, labelWidth, dutHeight * portCount));
                    carrier.DrawString("DUT" + (dut + 1), dutNumFont, dutNumBrush, new PointF((float)(leftX + dutWidth), labelY + ((portHeight * (portCount - 1)) - (fontWidth / 4))));
                    carrier.FillRectangle(whiteBrush, new Rectangle(rightX, labelY, labelWidth, dutHeight * portCount));
                    carrier.DrawString("DUT" + (dut + 1), dutNumFont, dutNumBrush, new PointF((float)rightX, labelY + ((portHeight * (portCount - 1)) - (fontWidth / 4))));
                }

                for (int port = 0; port < portCount; port++)
                {
                    // Connector lines run through the vertical middle of each block, from the left
                    // block's right edge to the right block.
                    int dutPortY = labelY + ((dutHeight) * (port + 1)) + (yMargin * (port + 2)) + (dutHeight/2);
                    int portNumY = labelY + ((dutHeight) * (port + 1)) + ((yMargin+dutHeight) * (port + 1));

                    // Draw
                    carrier.DrawLine(bluePen, new Point(startSFX, dutPortY), new Point(rightX, dutPortY));

                    // In Dut Port
                    if (chanCouple)
                    {
                        carrier.FillRectangle(whiteBrush, new Rectangle(leftX + dutWidth, portNumY - (fontHeight*3/4), labelWidth, fontHeight));
                        // Port numbers continue across DUTs. Left numbers are portCount * dut +
                        // port + startPort + 1, and right numbers add portCount. With 2 ports and
                        // offset 0, DUT 1 shows 3 and 4 on the left and 5 and 6 on the right, the
                        // same numbers DUT 0 shows on its right.
                        carrier.DrawString((portCount * (dut) + port + startPort + 1).ToString(), portNumFont, portNumBrush, new PointF((float)(leftX + dutWidth), (float)portNumY));

                        carrier.FillRectangle(whiteBrush, new Rectangle(rightX, portNumY - (fontHeight*3/4), labelWidth, fontHeight));
                        carrier.DrawString((portCount * (dut + 1) + port + startPort + 1).ToString(), portNumFont, portNumBrush, new PointF((float)rightX, (float)portNumY));
                    }
                    else
                    {
                        carrier.FillRectangle(whiteBrush, new Rectangle(leftX + dutWidth, portNumY - (fontHeight*3/4), labelWidth, fontHeight));
                        carrier.DrawString("R" + (port + startPort + 1), portNumFont, portNumBrush, new PointF((float)(leftX + dutWidth), (float)portNumY));

                        carrier.FillRectangle(whiteBrush, new Rectangle(rightX, portNumY - (fontHeight / 4), labelWidth, fontHeight));
                        carrier.DrawString("A" + (port + startPort + 1), portNumFont, portNumBrush, new PointF((float)rightX, (float)portNumY));
                    }
                }
            }

            //Draw Port Offset
            carrier.FillRectangle(whiteBrush, new Rectangle(stopSFX, dutPortBaseY, portOffsetWidth, ((portCount - 1) * (dutHeight + yMargin)) + dutHeight));
            // The bracket spans portCount rows of block plus margin, minus the final margin.
            carrier.DrawLine(new Pen(Brushes.Orange, 4), (float)stopSFX, (float)(dutPortBaseY), (float)stopSFX, (float)(dutPortBaseY + ((portCount - 1) * (dutHeight + yMargin)) + dutHeight));
            carrier.DrawLine(new Pen(Brushes.Orange, 2), stopSFX - (portOffsetWidth/2), dutPortBaseY, stopSFX, dutPortBaseY);
            carrier.DrawLine(new Pen(Brushes.Orange, 2), stopSFX, (dutPortBaseY + ((portCount - 1) * (dutHeight + yMargin)) + dutHeight), stopSFX - (portOffsetWidth/2), (dutPortBaseY + ((portCount - 1) * (dutHeight + yMargin)) + dutHeight));
            int rotatex = stopSFX + portOffsetWidth;
            int rotatey = dutPortBaseY + (((portCount - 1) * (dutHeight + yMargin)) + dutHeight) / 2;
            // Rotates text 90 degrees clockwise about (rotatex, rotatey). A point (x, y) maps to
            // (rotatex + rotatey - y, x + rotatey - rotatex), which leaves the pivot in place, so
            // the label starts there and runs downward.
            System.Drawing.Drawing2D.Matrix matrix = new System.Drawing.Drawing2D.Matrix(0, 1, -1, 0, rotatex + rotatey, rotatey - rotatex);
            carrier.Transform = matrix;
            carrier.DrawString("Port Offset=" + item.PortOffset, portNumFont, portNumBrush, new PointF(rotatex, (float)rotatey));
            // Without this reset, later drawing on the same Graphics would stay rotated.
            carrier.Transform = new System.Drawing.Drawing2D.Matrix();  // Reset Transform
        }

        /// <summary>
        /// Draws the legend: one R circle per column and, below it, A and B circles while the
        /// column index is within DutPorts * DutCount. The column count len is ports, or DutPorts *
        /// DutCount when ports is 1 or less. Circles are 40 px across for up to four columns and 20
        /// px beyond that, placed 30 px apart starting at x = 30.
        /// </summary>
        static private void DrawLabelText(Graphics carrier, decimal dutPorts, decimal dutCount, decimal ports)
        {
            int len = (int)(ports > 1 ? ports : dutPorts * dutCount);
            int box = (len > 4) ? 1 : 2;
            SolidBrush brushPort = new SolidBrush(Color.LightBlue);
            //Draw DUT Port label A, B, Ath.
            for (int i = 0; i < len; i++)
            {
                int x = 30 * i + 30;
                int y = 20;

                carrier.FillEllipse(brushPort, new Rectangle(new Point(x, y), new Size(20 * box, 20 * box)));
                carrier.DrawString("--> R" + (i + 1), new Font("MS UI Gothic", 7), new SolidBrush(Color.Black), new Point(x + 20 * box, y + 2));
                if (i < (dutCount * dutPorts))
                {
                    y = 40;
                    carrier.FillEllipse(brushPort, new Rectangle(new Point(x, y), new Size(20 * box, 20 * box)));
                    carrier.DrawString("--> A" + (i + 1), new Font("MS UI Gothic", 7), new SolidBrush(Color.Black), new Point(x + 20 * box, y + 2));

                    y = 60;
                    carrier.FillEllipse(brushPort, new Rectangle(new Point(x, y), new Size(20 * box, 20 * box)));
                    carrier.DrawString("--> B" + (i + 1), new Font("MS UI Gothic", 7), new SolidBrush(Color.Black), new Point(x + 20 * box, y + 2));
                }
            }
        }

        /// <summary>
        /// Chooses by display index. The callers pass only the first three arguments, so
        /// currentPort and ports are 0. Then case 0 gives true, case 1 tests 0 &lt;= (dutPorts - 1)
        /// * port_len, which is true for at least one port, cases 2 and 3 test 0 &gt; a value of at
        /// least 0 and give false, and any other index gives false.
        /// </summary>
        private static bool WithinDisplayWindow(int display, int port_len, int dutPorts, int currentPort = 0, int ports = 0)
        {
            bool result = false;

            switch (display)
            {
                case 0:
                    result = (0 < ports) ? (currentPort == 0) : true;
                    break;
                case 1:
                    int m1 = (dutPorts - 1) * port_len;
                    result = (ports > 1) ? (port_len <= 2) : (currentPort <= m1);
                    break;
                case 2:
                    int m2 = Math.Max(0, (dutPorts - 2) * port_len);
                    result = (currentPort > m2);
                    break;
                case 3:
                    int m3 = Math.Max(0, (dutPorts * (1 /*DUT Count*/) + 1) * port_len);
                    result = (currentPort > m3);
                    break;
            }
            return result;
        }
    }
}
