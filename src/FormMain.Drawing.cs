/*
 * Paints the repeat-pattern canvas and the Penrose tile editor for the main form. drawRepeatPoints
 * paints dots, fills or single pixels into the off-screen bitmap tmpBmpLarge and repeats each mark
 * across neighbouring cells. drawRepeat then copies tmpBmpLarge into pictureBoxRepeat.Image at a
 * per-lattice offset, draws a frame, and calls drawLattice to overlay the grid and grey masks
 * before the optional zoom and paste overlays. The Penrose handlers draw into the tileA and tileB
 * bitmaps, then call pastePenrose and refresh both Penrose picture boxes. Throughout,
 * comboBoxLattice.SelectedIndex selects the lattice and buttonColor.BackColor holds the current
 * colour.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace kurikaeshikun3
{
    ///<summary>
    ///くりかえし君３のメインフォームクラス
    ///</summary>
    public partial class FormMain : Form
    {
        /// <summary>
        /// リピート描画を行います
        /// </summary>
        /// <param name="pointX">マウスクリックしたx座標</param>
        /// <param name="pointY">マウスクリックしたy座標</param>
        private void drawRepeatPoints(int pointX, int pointY,bool zoom)
        {
            // There are three exclusive branches: ordinary dots when zoom is false and the fill
            // radio is off, a fill when zoom is false and fill is on, and single-pixel plotting
            // when zoom is true, whatever the fill setting. Every branch disposes brush and g
            // before returning.
            SolidBrush brush = new SolidBrush(this.buttonColor.BackColor);

            //マウスの座標をGraphicsオブジェクトに記録
            Graphics g = Graphics.FromImage(this.tmpBmpLarge);

            //点の直径
            int dia = (int)this.numericUpDownPenSize.Value;
            // left and top are the top-left corner of each dot's bounding box. Subtracting dia /
            // 2, with integer division, centres the dot on the click: for dia 5 the box starts 2
            // pixels left of and above the point.
            int left = 0;
            int top = 0;

            //通常の点描
            if (!zoom && !this.radioButtonFill.Checked)
            {
                // Only the SQURARE, HEXAGON and RECTANGLE indexes draw. Any other index falls
                // through, and only the disposal runs.
                switch (this.comboBoxLattice.SelectedIndex)
                {
                    case SQURARE:

                        // Here pointX is added to SQUARE_CENTER_X, so it is treated as an offset
                        // from the centre cell of tmpBmpLarge.
                        left = pointX + SQUARE_CENTER_X - dia / 2;
                        top = pointY + SQUARE_CENTER_Y - dia / 2;

                        // Stamps a 7 by 7 block of 49 copies, one SQUARE_SIZE apart in each
                        // direction. Copies reach three cells past the centre, so the dot repeats
                        // in every cell that drawRepeat can show.
                        for (int i = -3; i <= 3; i++)
                        {
                            for (int j = -3; j <= 3; j++)
                            {
                                g.FillEllipse(brush, left - SQUARE_SIZE * i, top - SQUARE_SIZE * j, dia, dia);
                            }
                        }

                        break;
                    case HEXAGON:

                        // The 37 hexagonal copies lie in seven rows 90 pixels apart, holding 4, 5,
                        // 6, 7, 6, 5 and 4 dots. Neighbouring rows are shifted horizontally by 52
                        // against each other, so each dot sits diagonally between two dots of the
                        // next row.
                        left = pointX + HEXAGON_CENTER_X - dia / 2;
                        top = pointY + HEXAGON_CENTER_Y - dia / 2;

                        g.FillEllipse(brush, left - 156, top - 270, dia, dia);
                        g.FillEllipse(brush, left - 52, top - 270, dia, dia);
                        g.FillEllipse(brush, left + 52, top - 270, dia, dia);
                        g.FillEllipse(brush, left + 156, top - 270, dia, dia);
                        g.FillEllipse(brush, left - 208, top - 180, dia, dia);
                        g.FillEllipse(brush, left - HEX_WIDTH, top - 180, dia, dia);
                        g.FillEllipse(brush, left, top - 180, dia, dia);
                        g.FillEllipse(brush, left + HEX_WIDTH, top - 180, dia, dia);
                        g.FillEllipse(brush, left + 208, top - 180, dia, dia);
                        g.FillEllipse(brush, left - 260, top - 90, dia, dia);
                        g.FillEllipse(brush, left - 156, top - 90, dia, dia);
                        g.FillEllipse(brush, left - 52, top - 90, dia, dia);
                        g.FillEllipse(brush, left + 52, top - 90, dia, dia);
                        g.FillEllipse(brush, left + 156, top - 90, dia, dia);
                        g.FillEllipse(brush, left + 260, top - 90, dia, dia);
                        g.FillEllipse(brush, left - 312, top, dia, dia);
                        g.FillEllipse(brush, left - 208, top, dia, dia);
                        g.FillEllipse(brush, left - HEX_WIDTH, top, dia, dia);
                        g.FillEllipse(brush, left, top, dia, dia);
                        g.FillEllipse(brush, left + HEX_WIDTH, top, dia, dia);
                        g.FillEllipse(brush, left + 208, top, dia, dia);
                        g.FillEllipse(brush, left + 312, top, dia, dia);
                        g.FillEllipse(brush, left - 260, top + 90, dia, dia);
                        g.FillEllipse(brush, left - 156, top + 90, dia, dia);
                        g.FillEllipse(brush, left - 52, top + 90, dia, dia);
                        g.FillEllipse(brush, left + 52, top + 90, dia, dia);
                        g.FillEllipse(brush, left + 156, top + 90, dia, dia);
                        g.FillEllipse(brush, left + 260, top + 90, dia, dia);
                        g.FillEllipse(brush, left - 208, top + 180, dia, dia);
                        g.FillEllipse(brush, left - HEX_WIDTH, top + 180, dia, dia);
                        g.FillEllipse(brush, left, top + 180, dia, dia);
                        g.FillEllipse(brush, left + HEX_WIDTH, top + 180, dia, dia);
                        g.FillEllipse(brush, left + 208, top + 180, dia, dia);
                        g.FillEllipse(brush, left - 156, top + 270, dia, dia);
                        g.FillEllipse(brush, left - 52, top + 270, dia, dia);
                        g.FillEllipse(brush, left + 52, top + 270, dia, dia);
                        g.FillEllipse(brush, left + 156, top + 270, dia, dia);

                        break;
                    case RECTANGLE:

                        left = pointX + RECTANGLE_CENTER_X - dia / 2;
                        top = pointY + RECTANGLE_CENTER_Y - dia / 2;

                        // Same 7 by 7 stamping as the square case, with a horizontal step of 200
                        // and a vertical step of SQUARE_SIZE, for the two-wide repeat cell.
                        for (int i = -3; i <= 3; i++)
                        {
                            for (int j = -3; j <= 3; j++)
                            {
                                g.FillEllipse(brush, left - 200 * i, top - SQUARE_SIZE * j, dia, dia);
                            }
                        }

                        break;
                }
                // Disposing here is required because this branch returns early and never reaches
                // the disposal at the end of the method.
                brush.Dispose();
                g.Dispose();

                return;
            }

            //塗りつぶし
            if (this.radioButtonFill.Checked&&!zoom)
            {
                // Fill flow: sample the colour under the click, hand it to inkbottle, then copy
                // one filled cell out of tmpBmpLarge and paste it over its neighbours so the
                // filled region repeats. The copy must follow inkbottle, because it reads the
                // already-filled pixels.
                Color pixelColor = Color.Black;
                Rectangle rect = new Rectangle(0, 0, 0, 0);
                Bitmap copyBmp;

                // Here pointX is treated as a picture-box coordinate: the 5-pixel margin and
                // centerX are removed to get an offset from the centre. inkbottle receives this
                // offset together with the lattice centre constants.
                int x = pointX - 5 - this.centerX;
                int y = pointY - 5 - this.centerY;
                
                switch (this.comboBoxLattice.SelectedIndex)
                {
                    case SQURARE:

                        copyBmp = new Bitmap(SQUARE_SIZE, SQUARE_SIZE);
                        // Sampled point equals (x + SQUARE_CENTER_X, y + SQUARE_CENTER_Y), the
                        // same pixel inkbottle starts from. Bitmap.GetPixel throws
                        // ArgumentOutOfRangeException if the point falls outside tmpBmpLarge.
                        pixelColor = this.tmpBmpLarge.GetPixel(pointX - this.centerX - 5 + SQUARE_CENTER_X, pointY - this.centerY - 5 + SQUARE_CENTER_Y);
                        this.inkbottle(x, y, SQUARE_CENTER_X, SQUARE_CENTER_Y, pixelColor);
                        // The old Graphics is disposed before g is re-created on copyBmp, because
                        // the next DrawImage has to write into the small copy bitmap.
                        g.Dispose();
                        g = Graphics.FromImage(copyBmp);

                        //コピー
                        rect.X = 300;
                        rect.Y = 300;
                        rect.Width = SQUARE_SIZE;
                        rect.Height = SQUARE_SIZE;
                        // This DrawImage overload copies the source rectangle from (300, 300) in
                        // tmpBmpLarge, pixel for pixel, to copyBmp's origin, capturing the centre
                        // square cell.
                        g.DrawImage(tmpBmpLarge, 0, 0, rect, GraphicsUnit.Pixel);

                        g.Dispose();
                        g = Graphics.FromImage(tmpBmpLarge);

                        // Pastes the cell at 300 plus -1, 0 or +1 SQUARE_SIZE on each axis. The i
                        // = j = 0 case writes the cell back onto itself, and the other eight cases
                        // overwrite the surrounding cells with the filled result.
                        for (int i = -1; i <= 1; i++)
                        {
                            for (int j = -1; j <= 1; j++)
                            {
                                //上下左右に貼り付け
                                g.DrawImage(copyBmp, 300 + SQUARE_SIZE * i, 300 + SQUARE_SIZE * j);
                            }
                        }

                        copyBmp.Dispose();

                        break;
                    case HEXAGON:
                        // A hex cell is copied as a rectangle, and its four corner triangles are
                        // then blanked so that only the hexagon itself is pasted back.
                        copyBmp = new Bitmap(HEX_WIDTH, HEX_HEIGHT);

                        // sp1 to sp4 are the corner triangles of the HEX_WIDTH by HEX_HEIGHT
                        // rectangle: top-left, top-right, bottom-left and bottom-right. Their
                        // slanted sides follow the 30-over-52 hexagon edge.
                        Point[] sp1 = 
                        {
                            new Point(0, 0),
                            new Point(50, 0),
                            new Point(0, 29)
                        };
                        Point[] sp2 =
                        {
                            new Point(52, 0),
                            new Point(HEX_WIDTH, 0),
                            new Point(HEX_WIDTH, 30)
                        };
                        Point[] sp3 =
                        {
                            new Point(0, HEX_HEIGHT),
                            new Point(52, HEX_HEIGHT),
                            new Point(0, 90)
                        };
                        Point[] sp4 =
                        {
                            new Point(52, HEX_HEIGHT),
                            new Point(HEX_WIDTH, HEX_HEIGHT),
                            new Point(HEX_WIDTH, 90)
                        };


                        // Sampled pixel lies at the same centre offset that inkbottle receives; it
                        // is taken before the fill changes any colour.
                        pixelColor = this.tmpBmpLarge.GetPixel(pointX - this.centerX - 5 + HEXAGON_CENTER_X, pointY - this.centerY - 5 + HEXAGON_CENTER_Y);
                        this.inkbottle(x, y, HEXAGON_CENTER_X, HEXAGON_CENTER_Y, pixelColor);
                        g.Dispose();
                        g = Graphics.FromImage(copyBmp);

                        //切り貼り
                        //上部
                        rect.X = 312;
                        rect.Y = 360;
                        rect.Width = HEX_WIDTH;
                        rect.Height = HEX_HEIGHT;
                        // Copies the HEX_WIDTH by HEX_HEIGHT block at (312, 360) of tmpBmpLarge,
                        // the cell whose copies are placed below.
                        g.DrawImage(tmpBmpLarge, 0, 0, rect, GraphicsUnit.Pixel);

                        // Reuses the dot brush, now white, to paint the corner triangles.
                        brush.Color = Color.White;

                        g.FillPolygon(brush, sp1);
                        g.FillPolygon(brush, sp2);
                        g.FillPolygon(brush, sp3);
                        g.FillPolygon(brush, sp4);

                        // The pixel at (0, 0) lies inside sp1, so it is now white.
                        // Bitmap.MakeTransparent makes every pixel of that colour in copyBmp
                        // transparent, which lets the pastes below skip the corners.
                        copyBmp.MakeTransparent(copyBmp.GetPixel(0, 0));

                        g.Dispose();
                        g = Graphics.FromImage(tmpBmpLarge);

                        // Three copies along the centre row at y 360, one HEX_WIDTH apart.
                        for (int i = -1; i <= 1; i++)
                        {
                            g.DrawImage(copyBmp, 312 + HEX_WIDTH * i, 360);
                        }

                        // Four copies in the rows above and below: x = 260 is 312 - 52 and y = 270
                        // and 450 are 360 ∓ 90, the same half-step and row offsets used by the dot
                        // stamping.
                        for (int i = 0; i <= 1; i++)
                        {
                            for (int j = 0; j <= 1; j++)
                            {
                                g.DrawImage(copyBmp, 260 + HEX_WIDTH * i, 270 + 180 * j);
                            }
                        }

                        copyBmp.Dispose();
                        // The brush is disposed here, inside the HEXAGON case, in addition to the
                        // shared disposal after the switch.
                        brush.Dispose();

                        break;
                    case RECTANGLE:

                        // For the two-wide lattice, copyBmp is 200 wide and SQUARE_SIZE high,
                        // matching the horizontal step used when stamping dots.
                        copyBmp = new Bitmap(200, SQUARE_SIZE);
                        pixelColor = tmpBmpLarge.GetPixel(pointX - this.centerX - 5 + RECTANGLE_CENTER_X, pointY - this.centerY - 5 + RECTANGLE_CENTER_Y);
                        this.inkbottle(x, y, RECTANGLE_CENTER_X, RECTANGLE_CENTER_Y, pixelColor);
                        g.Dispose();
                        g = Graphics.FromImage(copyBmp);

                        //コピー
                        rect.X = 600;
                        rect.Y = 300;
                        rect.Width = 200;
                        rect.Height = SQUARE_SIZE;
                        // Captures the centre cell at (600, 300) of tmpBmpLarge.
                        g.DrawImage(tmpBmpLarge, 0, 0, rect, GraphicsUnit.Pixel);

                        g.Dispose();
                        g = Graphics.FromImage(tmpBmpLarge);

                        // Pastes the cell over a 3 by 3 block around (600, 300) with steps of 200
                        // and SQUARE_SIZE. As in the square case, the centre copy overwrites
                        // itself.
                        for (int i = -1; i <= 1; i++)
                        {
                            for (int j = -1; j <= 1; j++)
                            {
                                //上下左右に貼り付け
                                g.DrawImage(copyBmp, 600 + 200 * i, 300 + SQUARE_SIZE * j);
                            }
                        }

                        copyBmp.Dispose();

                        break;
                }

                brush.Dispose();
                g.Dispose();
            
                return;
            }
            // Zoom branch: pointX and pointY are offsets from the centre, and single pixels are
            // set with SetPixel instead of drawing ellipses.
            switch (this.comboBoxLattice.SelectedIndex)
            {
                case SQURARE:
                    //正方格子

                    //pointXとpointYが取り得る値を制限
                    pointX = pointX > 50 ? pointX - SQUARE_SIZE : pointX;
                    pointX = pointX < -50 ? pointX + SQUARE_SIZE : pointX;
                    pointY = pointY > 50 ? pointY - SQUARE_SIZE : pointY;
                    pointY = pointY < -50 ? pointY + SQUARE_SIZE : pointY;

                    //点を打つ座標変換
                    left = pointX + SQUARE_CENTER_X + 1;
                    top = pointY + SQUARE_CENTER_Y + 1;

                    //点を打つ
                    for (int i = -1; i <= 1; i++)
                    {
                        for (int j = -1; j <= 1; j++)
                        {
                            // Sets the same pixel in the centre cell and its eight neighbours.
                            // SetPixel throws ArgumentOutOfRangeException if a coordinate falls
                            // outside tmpBmpLarge.
                            this.tmpBmpLarge.SetPixel(left + SQUARE_SIZE * i, top + SQUARE_SIZE * j, this.buttonColor.BackColor);
                        }
                    }

                    break;
                case HEXAGON:
                    //六角格子

                    //点を打つ座標変換
                    left = pointX + HEXAGON_CENTER_X;
                    top = pointY + HEXAGON_CENTER_Y;

                    // The six tests below run in order and the first match wins. The four slope
                    // tests move the point's home to a diagonal neighbour by (±52, ±90). The last
                    // two use pointX < -60 or > 60 and move it one HEX_WIDTH sideways. With no
                    // match, left and top stay as they are.
                    double trianglePoint = 30.0 / 52;

                    // The slope 30/52 is the rise over run of the slanted hexagon edges drawn in
                    // drawLattice (for example from (57,35) to (109,5)), so these tests ask which
                    // side of a hexagon edge the point lies on.
                    if ((pointX < 0) && (pointY < (int)(trianglePoint * pointX)) && (pointY < (-trianglePoint) * pointX - 60))
                    {
                        // Example: pointX = -80, pointY = -120. The cast gives (int)(-46.15) =
                        // -46, and -120 < -46. Also 0.577 × 80 - 60 ≈ -13.8, and -120 < -13.8. So
                        // the point is moved 52 right and 90 down.
                        left += 52;
                        top += 90;
                    }
                    else
                    {
                        if ((pointX > 0) && (pointY < (int)((-trianglePoint) * pointX)) && pointY < trianglePoint * pointX - 60)
                        {
                            left -= 52;
                            top += 90;
                        }
                        else
                        {
                            if ((pointX < 0) && (pointY > (int)((-trianglePoint) * pointX)) && pointY > trianglePoint * pointX + 60)
                            {
                                left += 52;
                                top -= 90;
                            }
                            else
                            {
                                if (pointX > 0 && (pointY > (int)((trianglePoint) * pointX)) && pointY > (-trianglePoint) * pointX + 60)
                                {
                                    left -= 52;
                                    top -= 90;
                                }
                                else
                                {
                                    if ((pointX < -60) && (pointY > (int)(trianglePoint * pointX)) && pointY < -trianglePoint * pointX)
                                    {
                                        left += HEX_WIDTH;
                                    }
                                    else
                                    {
                                        if (pointX > 60 && (pointY > (int)((-trianglePoint) * pointX)) && pointY < trianglePoint * pointX)
                                        {
                                            left -= HEX_WIDTH;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Plots seven pixels: the home point, its two horizontal neighbours at
                    // ±HEX_WIDTH, and its four diagonal neighbours at (±52, ±90).
                    this.tmpBmpLarge.SetPixel(left - 52, top - 90, this.buttonColor.BackColor);
                    this.tmpBmpLarge.SetPixel(left + 52, top - 90, this.buttonColor.BackColor);

                    this.tmpBmpLarge.SetPixel(left - HEX_WIDTH, top, this.buttonColor.BackColor);
                    this.tmpBmpLarge.SetPixel(left, top, this.buttonColor.BackColor);
                    this.tmpBmpLarge.SetPixel(left + HEX_WIDTH, top, this.buttonColor.BackColor);

                    this.tmpBmpLarge.SetPixel(left - 52, top + 90, this.buttonColor.BackColor);
                    this.tmpBmpLarge.SetPixel(left + 52, top + 90, this.buttonColor.BackColor);

                    break;
                case RECTANGLE:
                    //2枚繰り返し格子

                    //pointXとpointYが取り得る値を制限
                    pointX = pointX > SQUARE_SIZE ? pointX - 200 : pointX;
                    pointX = pointX < -100 ? pointX + 200 : pointX;
                    pointY = pointY > SQUARE_SIZE ? pointY - 200 : pointY;
                    pointY = pointY < -100 ? pointY + 200 : pointY;

                    //点を打つ座標変換
                    left = pointX + RECTANGLE_CENTER_X + 1;
                    top = pointY + RECTANGLE_CENTER_Y + 1;

                    //点を打つ
                    for (int i = -1; i <= 1; i++)
                    {
                        for (int j = -1; j <= 1; j++)
                        {
                            // Nine pixels are set with a horizontal step of 200 and a vertical
                            // step of SQUARE_SIZE.
                            this.tmpBmpLarge.SetPixel(left + 200 * i, top + SQUARE_SIZE * j, this.buttonColor.BackColor);
                        }
                    }

                    break;
            }

            // Shared disposal for the zoom branch; the two earlier branches return before reaching
            // it.
            brush.Dispose();
            g.Dispose();

            return;
        }
        /// <summary>
        /// 格子を描画します
        /// </summary>
        private void drawLattice()
        {
            //ピクチャーボックスのGraphicsオブジェクトを作成
            Graphics g = Graphics.FromImage(pictureBoxRepeat.Image);

            //鉛筆を作成
            Pen pen = new Pen(Color.Gray, 1f);
            // drawLattice writes straight onto pictureBoxRepeat.Image, so it must run after
            // drawRepeat has copied tmpBmpLarge there, or the copy would cover the grid. Grid
            // lines move by diffLatticeX and diffLatticeY, while the grey masks below stay fixed.
            SolidBrush brush = new SolidBrush(Color.Gray);

            //格子を描画する場合

            if (this.checkBoxMakeLattice.Checked)
            {
                // Grid lines are drawn only when the checkbox is ticked, but the grey masks after
                // this switch are drawn for every call.
                switch (this.comboBoxLattice.SelectedIndex)
                {
                    // Square grid: a 300 by 300 block from (5, 5) to (305, 305) divided into
                    // 100-pixel cells.
                    case SQURARE:
                        //正方格子

                        //横線
                        g.DrawLine(pen, 5 + diffLatticeX, 5 + diffLatticeY, 5 + diffLatticeX, 305 + diffLatticeY);
                        g.DrawLine(pen, 5 + diffLatticeX, 5 + diffLatticeY, 305 + diffLatticeX, 5 + diffLatticeY);
                        g.DrawLine(pen, 5 + diffLatticeX, 105 + diffLatticeY, 305 + diffLatticeX, 105 + diffLatticeY);
                        g.DrawLine(pen, 5 + diffLatticeX, 205 + diffLatticeY, 305 + diffLatticeX, 205 + diffLatticeY);
                        g.DrawLine(pen, 5 + diffLatticeX, 305 + diffLatticeY, 305 + diffLatticeX, 305 + diffLatticeY);

                        //縦線
                        g.DrawLine(pen, 105 + diffLatticeX, 5 + diffLatticeY, 105 + diffLatticeX, 305 + diffLatticeY);
                        g.DrawLine(pen, 205 + diffLatticeX, 5 + diffLatticeY, 205 + diffLatticeX, 305 + diffLatticeY);
                        g.DrawLine(pen, 305 + diffLatticeX, 5 + diffLatticeY, 305 + diffLatticeX, 305 + diffLatticeY);

                        break;
                    // Hex outline: each slanted edge spans 52 across and 30 up or down, and
                    // vertical edges are 60 long. For example, (57, 35) to (109, 5) and (57, 35)
                    // to (57, 95).
                    case HEXAGON:
                        //六角格子
                        //横線
                        g.DrawLine(pen, 57 + diffLatticeX, 35 + diffLatticeY, 109 + diffLatticeX, 5 + diffLatticeY);
                        g.DrawLine(pen, 109 + diffLatticeX, 5 + diffLatticeY, 161 + diffLatticeX, 35 + diffLatticeY);
                        g.DrawLine(pen, 161 + diffLatticeX, 35 + diffLatticeY, 213 + diffLatticeX, 5 + diffLatticeY);
                        g.DrawLine(pen, 213 + diffLatticeX, 5 + diffLatticeY, 265 + diffLatticeX, 35 + diffLatticeY);

                        g.DrawLine(pen, 57 + diffLatticeX, 35 + diffLatticeY, 57 + diffLatticeX, 95 + diffLatticeY);
                        g.DrawLine(pen, 161 + diffLatticeX, 35 + diffLatticeY, 161 + diffLatticeX, 95 + diffLatticeY);
                        g.DrawLine(pen, 265 + diffLatticeX, 35 + diffLatticeY, 265 + diffLatticeX, 95 + diffLatticeY);

                        g.DrawLine(pen, 57 + diffLatticeX, 95 + diffLatticeY, 109 + diffLatticeX, 125 + diffLatticeY);
                        g.DrawLine(pen, 109 + diffLatticeX, 125 + diffLatticeY, 161 + diffLatticeX, 95 + diffLatticeY);
                        g.DrawLine(pen, 161 + diffLatticeX, 95 + diffLatticeY, 213 + diffLatticeX, 125 + diffLatticeY);
                        g.DrawLine(pen, 213 + diffLatticeX, 125 + diffLatticeY, 265 + diffLatticeX, 95 + diffLatticeY);
                        g.DrawLine(pen, 265 + diffLatticeX, 95 + diffLatticeY, 317 + diffLatticeX, 125 + diffLatticeY);

                        g.DrawLine(pen, 57 + diffLatticeX, 95 + diffLatticeY, 5 + diffLatticeX, 125 + diffLatticeY);
                        g.DrawLine(pen, 5 + diffLatticeX, 125 + diffLatticeY, 5 + diffLatticeX, 185 + diffLatticeY);
                        g.DrawLine(pen, 5 + diffLatticeX, 185 + diffLatticeY, 57 + diffLatticeX, 215 + diffLatticeY);
                        g.DrawLine(pen, 57 + diffLatticeX, 215 + diffLatticeY, 109 + diffLatticeX, 185 + diffLatticeY);
                        g.DrawLine(pen, 109 + diffLatticeX, 185 + diffLatticeY, 161 + diffLatticeX, 215 + diffLatticeY);
                        g.DrawLine(pen, 161 + diffLatticeX, 215 + diffLatticeY, 213 + diffLatticeX, 185 + diffLatticeY);
                        g.DrawLine(pen, 213 + diffLatticeX, 185 + diffLatticeY, 265 + diffLatticeX, 215 + diffLatticeY);
                        g.DrawLine(pen, 265 + diffLatticeX, 215 + diffLatticeY, 317 + diffLatticeX, 185 + diffLatticeY);

                        g.DrawLine(pen, 109 + diffLatticeX, 125 + diffLatticeY, 109 + diffLatticeX, 185 + diffLatticeY);
                        g.DrawLine(pen, 213 + diffLatticeX, 125 + diffLatticeY, 213 + diffLatticeX, 185 + diffLatticeY);
                        g.DrawLine(pen, 317 + diffLatticeX, 125 + diffLatticeY, 317 + diffLatticeX, 185 + diffLatticeY);

                        g.DrawLine(pen, 57 + diffLatticeX, 215 + diffLatticeY, 57 + diffLatticeX, 275 + diffLatticeY);
                        g.DrawLine(pen, 161 + diffLatticeX, 215 + diffLatticeY, 161 + diffLatticeX, 275 + diffLatticeY);
                        g.DrawLine(pen, 265 + diffLatticeX, 215 + diffLatticeY, 265 + diffLatticeX, 275 + diffLatticeY);

                        g.DrawLine(pen, 57 + diffLatticeX, 275 + diffLatticeY, 109 + diffLatticeX, 305 + diffLatticeY);
                        g.DrawLine(pen, 109 + diffLatticeX, 305 + diffLatticeY, 161 + diffLatticeX, 275 + diffLatticeY);
                        g.DrawLine(pen, 161 + diffLatticeX, 275 + diffLatticeY, 213 + diffLatticeX, 305 + diffLatticeY);
                        g.DrawLine(pen, 213 + diffLatticeX, 305 + diffLatticeY, 265 + diffLatticeX, 275 + diffLatticeY);

                        break;
                    // Two-wide grid: 600 by 300 from (5, 5), with vertical lines every 200 and
                    // horizontal lines every 100.
                    case RECTANGLE:
                        //２枚繰り返し

                        //横線
                        g.DrawLine(pen, 5 + diffLatticeX, 5 + diffLatticeY, 5 + diffLatticeX, 305 + diffLatticeY);
                        g.DrawLine(pen, 5 + diffLatticeX, 5 + diffLatticeY, 605 + diffLatticeX, 5 + diffLatticeY);
                        g.DrawLine(pen, 5 + diffLatticeX, 105 + diffLatticeY, 605 + diffLatticeX, 105 + diffLatticeY);
                        g.DrawLine(pen, 5 + diffLatticeX, 205 + diffLatticeY, 605 + diffLatticeX, 205 + diffLatticeY);
                        g.DrawLine(pen, 5 + diffLatticeX, 305 + diffLatticeY, 605 + diffLatticeX, 305 + diffLatticeY);

                        //縦線
                        g.DrawLine(pen, 205 + diffLatticeX, 5 + diffLatticeY, 205 + diffLatticeX, 305 + diffLatticeY);
                        g.DrawLine(pen, 405 + diffLatticeX, 5 + diffLatticeY, 405 + diffLatticeX, 305 + diffLatticeY);
                        g.DrawLine(pen, 605 + diffLatticeX, 5 + diffLatticeY, 605 + diffLatticeX, 305 + diffLatticeY);

                        break;
                }
            }

            //左右をぬりつぶす処理
            switch (this.comboBoxLattice.SelectedIndex)
            {
                case SQURARE:
                    //正方格子

                    g.FillRectangle(brush, 305, 5, PICTURE_BOX_REPEAT_WIDTH - 300, PICTURE_BOX_REPEAT_HEIGHT);
                    break;
                case HEXAGON:
                    //六角格子
                    g.FillPolygon(brush, hexLeftUp);
                    g.FillPolygon(brush, hexLeftDown);
                    g.FillPolygon(brush, hexUp);
                    g.FillPolygon(brush, hexDown);
                    g.FillPolygon(brush, hexRight);
                    break;
                case RECTANGLE:
                    //2枚繰り返し

                    g.FillRectangle(brush, 605, 5, PICTURE_BOX_REPEAT_WIDTH - 600, PICTURE_BOX_REPEAT_HEIGHT);
                    break;
            }

            pen.Dispose();
            brush.Dispose();
            g.Dispose();
        }
        /// <summary>
        /// リピートを描画します
        /// </summary>
        private void drawRepeat()
        {
            //ピクチャーボックスに描かれているグラフィックスの操作
            Graphics g = Graphics.FromImage(this.pictureBoxRepeat.Image);

            //描画用中間地点に描いておいた画像を中央に持ってくる
            switch (this.comboBoxLattice.SelectedIndex)
            {
                // The offset moves tmpBmpLarge's centre cell onto the grid. With -195, the cell
                // copied at (300, 300) in the fill branch lands at (105, 105), the start of the
                // grid's middle square.
                case SQURARE:
                    //正方格子
                    g.DrawImage(this.tmpBmpLarge, -195, -195);
                    break;
                case HEXAGON:
                    //六角格子
                    g.DrawImage(this.tmpBmpLarge, -202, -264);
                    break;
                case RECTANGLE:
                    //2枚繰り返し
                    g.DrawImage(this.tmpBmpLarge, -395, -195);
                    break;
            }

            //リピートの外枠を緑色の線で描画する
            Pen pen = new Pen(Color.Green, 5f);
            // A 5-pixel green frame is drawn over the copied image and below the lattice and
            // overlays drawn next.
            g.DrawRectangle(pen, 2, 2, 635, 305);
            pen.Dispose();
            g.Dispose();

            // Order matters: lattice, then zoom area, then paste preview, each drawn over the
            // previous one on the same image.
            this.drawLattice();

            if (this.radioButtonZoom.Checked)
            {
                this.drawZoomArea();
            }

            //切り出した画像をペーストしている場合
            if (this.isPaste)
            {
                this.drawPasteArea();
                this.pasteClipImage();
            }

        }
        /// <summary>
        /// ペンローズタイルを初期化します
        /// </summary>
        private void initPenrose()
        {
            // Resets both tiles to a blank state: a pure-white background, a near-white interior
            // polygon and a grey outline.
            Graphics g = Graphics.FromImage(this.tileA);
            SolidBrush sb = new SolidBrush(Color.White);
            Pen p = new Pen(Color.Gray, 1f);

            g.FillRectangle(sb, 0, 0, tileA_width, tileA_height);
            // The colour (254, 254, 254) gives the tile interior a pixel value that differs from
            // the pure-white surround, although the two look the same.
            sb.Color = Color.FromArgb(254, 254, 254);
            g.FillPolygon(sb, this.penroseTileAPoints);
            g.DrawPolygon(p, this.penroseTileAPoints);

            g.Dispose();
            g = Graphics.FromImage(this.tileB);
            sb.Color = Color.White;
            g.FillRectangle(sb, 0, 0, tileB_width, tileB_height);
            sb.Color = Color.FromArgb(254, 254, 254);
            g.FillPolygon(sb, this.penroseTileBPoints);
            g.DrawPolygon(p, this.penroseTileBPoints);

            sb.Dispose();
            p.Dispose();
            g.Dispose();

            // Random.Next(524) returns 0 to 523 and Next(368) returns 0 to 367, so each reset
            // picks a new placement for the pattern.
            this.penroseScreenX = rnd.Next(524);
            this.penroseScreenY = rnd.Next(368);

        }
        /// <summary>
        /// ペンローズタイルの初期化ボタンイベント
        /// </summary>
        private void buttonClearPenrose_Click(object sender, EventArgs e)
        {
            // Order: reset the tile bitmaps, re-place them with pastePenrose, then repaint both
            // picture boxes so they show the new tiles.
            this.initPenrose();
            this.pastePenrose();
            this.pictureBoxPenrose.Refresh();
            this.pictureBoxPenroseSample.Refresh();
        }
        /// <summary>
        /// 柄を書き替えるボタンイベント
        /// </summary>
        private void buttonChange_Click(object sender, EventArgs e)
        {
            // Only the random placement changes; the tile bitmaps keep their drawing, and only the
            // sample box is repainted.
            this.penroseScreenX = rnd.Next(524);
            this.penroseScreenY = rnd.Next(368);
            this.drawPenrosePatturn();
            this.pictureBoxPenroseSample.Refresh();
        }
        /// <summary>
        /// ペンローズタイルの描画クリック
        /// </summary>
        private void pictureBoxPenrose_MouseDown(object sender, MouseEventArgs e)
        {

            //描画エリアのUndoのためにUndo配列に保存
            this.setUndo();

            // setUndo runs on every mouse down, whatever the tool. The line tool also stores the
            // press point, which MouseUp uses as the line's start.
            if (this.radioButtonLine.Checked)
            {
                this.oldMouseX = e.X;
                this.oldMouseY = e.Y;
                this.flgDrawLine = true;
            }
        }
        /// <summary>
        /// ペンローズタイルの描画クリックアップ
        /// </summary>
        private void pictureBoxPenrose_MouseUp(object sender, MouseEventArgs e)
        {
            //スポイトツール
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // Right button acts as an eyedropper. The strict bounds test finds the tile under
                // the cursor, the offset is subtracted to get tile-local pixels, and the first
                // tile that matches wins. Outside both tiles nothing changes.
                if (this.tileAOffsetX<e.X && e.X < tileA_width + this.tileAOffsetX && this.tileAOffsetY<e.Y && e.Y<tileA_height+this.tileAOffsetY)
                {
                    this.buttonColor.BackColor = this.tileA.GetPixel(e.X-this.tileAOffsetX, e.Y - this.tileAOffsetY);

                    return;
                }
                if (this.tileBOffsetX<e.X && e.X < tileB_width + this.tileBOffsetX && this.tileBOffsetY<e.Y && e.Y < this.tileBOffsetY + tileB_height)
                {
                    this.buttonColor.BackColor = this.tileB.GetPixel(e.X-this.tileBOffsetX, e.Y - this.tileBOffsetY);

                    return;
                }
                return;
            }

            //描画ツール
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {

                Graphics g;
                Color pixelColor;
                Pen p;
                SolidBrush brush;

                Color col = this.buttonColor.BackColor;
                // ToArgb compares colour values, so a picked white is rejected even when it was
                // not created as the named Color.White. Drawing with white is refused for every
                // left-button tool.
                if (col.ToArgb() == Color.White.ToArgb())
                {
                    return;
                }
                //点を描画
                if (this.radioButtonBrush.Checked)
                {
                    // The dot tool draws through drawPoint with false, then re-places and repaints
                    // the tiles.
                    this.drawPoint(e.X, e.Y,false);
                    this.pastePenrose();
                    this.pictureBoxPenrose.Refresh();
                    this.pictureBoxPenroseSample.Refresh();
                    return;
                }

                //線を描画
                if (this.radioButtonLine.Checked)
                {
                    // The line is drawn on release, so the flag set in MouseDown is cleared first.
                    this.flgDrawLine = false;

                    //色の鉛筆を作成
                    p = new Pen(this.buttonColor.BackColor, (int)this.numericUpDownPenSize.Value);
                    //白色のブラシを作成
                    brush = new SolidBrush(Color.White);

                    //タイルAの領域
                    if (0 < this.oldMouseY && this.oldMouseY < this.tileBOffsetY - (this.tileBOffsetY - this.tileAOffsetY - tileA_height) / 2)
                    {
                        // Only the press point's y picks the tile. The boundary is the middle of
                        // the gap below tile A: with tileAOffsetY 10, height 100 and tileBOffsetY
                        // 130, it is 130 - 20 / 2 = 120. The end point may fall outside the chosen
                        // tile.
                        g = Graphics.FromImage(this.tileA);
                        //線を引く
                        g.DrawLine(p, this.oldMouseX - this.tileAOffsetX, this.oldMouseY - this.tileAOffsetY, e.X - this.tileAOffsetX, e.Y - this.tileAOffsetY);
                        //タイルAの外枠を描く
                        p.Color = Color.Gray;
                        // After the stroke, the grey 1-pixel outline is redrawn so a coloured line
                        // cannot cover the tile edge.
                        p.Width = 1f;
                        g.DrawPolygon(p, this.penroseTileAPoints);
                        //ブラシ色を変更
                        brush.Color = Color.White;
                        // The four spriteCoverPointsA polygons are painted white, which removes
                        // any part of the stroke that landed in them.
                        g.FillPolygon(brush, this.spriteCoverPointsA1);
                        g.FillPolygon(brush, this.spriteCoverPointsA2);
                        g.FillPolygon(brush, this.spriteCoverPointsA3);
                        g.FillPolygon(brush, this.spriteCoverPointsA4);
                        //鉛筆を削除
                        p.Dispose();
                        //ブラシを削除
                        brush.Dispose();
                        //ペンローズタイルを置物に
                        this.pastePenrose();
                        //ペンローズのピクチャーボックスを描画
                        this.pictureBoxPenrose.Refresh();
                        this.pictureBoxPenroseSample.Refresh();

                        g.Dispose();

                        return;

                    }
                    //タイルBの領域
                    if (this.tileBOffsetY - (this.tileBOffsetY - this.tileAOffsetY - tileA_height) / 2 < this.oldMouseY && this.oldMouseY < this.pictureBoxPenrose.Height)
                    {

                        // Same stroke, outline and cover sequence as tile A, using tileB's offsets
                        // and its own polygon fields.
                        g = Graphics.FromImage(this.tileB);
                        //線を引く
                        g.DrawLine(p, this.oldMouseX - this.tileBOffsetX, this.oldMouseY - this.tileBOffsetY, e.X - this.tileBOffsetX, e.Y - this.tileBOffsetY);
                        //タイルBの外枠を描く
                        p.Color = Color.Gray;
                        p.Width = 1f;
                        g.DrawPolygon(p, this.penroseTileBPoints);
                        //ブラシ色を変更
                        brush.Color = Color.White;
                        g.FillPolygon(brush, this.spriteCoverPointsB1);
                        g.FillPolygon(brush, this.spriteCoverPointsB2);
                        g.FillPolygon(brush, this.spriteCoverPointsB3);
                        g.FillPolygon(brush, this.spriteCoverPointsB4);
                        //鉛筆を削除
                        p.Dispose();
                        //ブラシを削除
                        brush.Dispose();
                        //ペンローズタイルを置物に
                        this.pastePenrose();
                        //ペンローズのピクチャーボックスを描画
                        this.pictureBoxPenrose.Refresh();
                        this.pictureBoxPenroseSample.Refresh();

                        g.Dispose();

                        return;

                    }
                    // A press point exactly on the boundary or outside both ranges draws nothing;
                    // the pen and brush are still disposed.
                    p.Dispose();
                    brush.Dispose();
                    return;
                }

                //塗りツール
                if (this.radioButtonFill.Checked)
                {
                    //タイルAの領域
                    if (this.tileAOffsetX <= e.X && e.X <= this.tileAOffsetX + tileA_width && e.Y >= this.tileAOffsetY && e.Y <= this.tileAOffsetY + tileA_height)
                    {
                        // isTileA records which tile the fill hit. The tile A test includes its
                        // edges, while the tile B test below excludes them.
                        this.isTileA = true;

                        //塗る色を取得
                        pixelColor = this.tileA.GetPixel(e.X - this.tileAOffsetX, e.Y - this.tileAOffsetY);
                        //完全に透明な場合は処理を抜ける
                        if (pixelColor.A == 0)
                        {
                            // A pixel with alpha 0 ends the fill without refreshing the display.
                            return;
                        }

                        // inkbottle receives the click as an offset from the point (41, 56) inside
                        // tile A, plus that point. For e.X = tileAOffsetX + 50, the offset is 9,
                        // and 9 + 41 recovers tile column 50.
                        this.inkbottle(e.X - (this.tileAOffsetX + 41), e.Y - (this.tileAOffsetY + 56), 41, 56, pixelColor);
                    }
                    else
                    {
                        //タイルBの領域
                        if (this.tileBOffsetX < e.X && e.X < tileB_width + this.tileBOffsetX && this.tileBOffsetY < e.Y && e.Y < this.tileBOffsetY + tileB_height)
                        {
                            this.isTileA = false;
                            pixelColor = this.tileB.GetPixel(e.X - this.tileBOffsetX, e.Y - this.tileBOffsetY);
                            //完全に透明な場合は処理を抜ける
                            if (pixelColor.A == 0)
                            {
                                return;
                            }
                            // For tile B the reference point is (21, 66), used the same way as
                            // (41, 56) for tile A.
                            this.inkbottle(e.X - (this.tileBOffsetX + 21), e.Y - (this.tileBOffsetY + 66), 21, 66, pixelColor);
                        }
                    }

                    //ペンローズタイルを置物に
                    this.pastePenrose();
                    //ペンローズのピクチャーボックスを描画
                    this.pictureBoxPenrose.Refresh();
                    // Re-placing and repainting also run when the click hit neither tile.
                    this.pictureBoxPenroseSample.Refresh();

                    return;
                }
                if (this.radioButtonZoom.Checked)
                {
                    // Zoom: catchZoomDispose and removeForms run first. closeup opens only if the
                    // form no longer owns any forms afterwards, which keeps to a single zoom
                    // window.
                    this.catchZoomDispose();
                    this.removeForms();

                    if (OwnedForms.Length == 0)
                    {
                        this.closeup(e.X, e.Y);
                    }
                }
            }

            // Middle-button and other clicks, and left clicks with no tool matched, end here
            // without drawing.
            return;
        }
    }
}
