/*
 * Lets the user paint on two tile bitmaps, tileA and tileB, which are shown together in one
 * picture box, and links strokes along the tile edges. Mouse moves do one of two things. In line
 * mode they stretch a one-pixel line from a stored start point over a restored snapshot of the
 * tile. In brush mode they paint between the previous and current pointer positions, and drawPoint
 * stamps a single dot. With the marker option on, every pixel of the current colour found along a
 * scanned edge is copied as small dots onto linked edges of the same tile and of the other tile.
 * Each change redraws the tile outline and white corner covers, then calls pastePenrose, which
 * rebuilds the composite in tmpPenrose, copies it onto the displayed image and adds coloured guide
 * marks. The handlers share oldMouseX, oldMouseY and oldMouseOnTileB as the last pointer position
 * and the tile it was on.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

namespace kurikaeshikun3
{
    /// <summary>
    /// メイン画面
    /// </summary>
    public partial class FormMain : Form
    {
        /// <summary>
        /// 点描画時のビットマップへの書き込みを行う関数
        /// </summary>
        /// <param name="zoom">拡大表示モード中か</param>
        private void drawPoint(int x, int y, bool zoom)
        {
            // Pen size and colour are read from the controls on every call, so a change in the UI
            // takes effect on the next dot.
            int penSize = (int)numericUpDownPenSize.Value;
            Color penColor = this.buttonColor.BackColor;
            Graphics g = Graphics.FromImage(this.tileA);
            // Tile A is tested first, with strict bounds, so a point on a rectangle's border
            // belongs to neither tile. A point outside both rectangles draws nothing; only the
            // Graphics opened above is disposed.
            if ((this.tileAOffsetX < x && x < tileA_width + this.tileAOffsetX) && (this.tileAOffsetY < y && y < tileA_height + this.tileAOffsetY))
            {
                if (!zoom)
                {
                    SolidBrush b = new SolidBrush(buttonColor.BackColor);
                    Pen p = new Pen(buttonColor.BackColor, penSize);
                    // The dot is centred on oldMouseX/oldMouseY, the tile-local position MouseMove
                    // last stored, not on x and y, which only choose the tile. penSize / 2 is
                    // integer division, so a size of 5 shifts the dot's corner back by 2.
                    g.FillEllipse(b, oldMouseX - penSize / 2, oldMouseY - penSize / 2, penSize, penSize);

                    // After the stamp the grey outline is drawn again and the four corner polygons
                    // are filled white, so paint that spread over the tile edge or past its
                    // corners is painted over.
                    p.Color = Color.Gray;
                    p.Width = 1;
                    g.DrawPolygon(p, this.penroseTileAPoints);

                    b.Color = Color.White;
                    g.FillPolygon(b, spriteCoverPointsA1);
                    g.FillPolygon(b, spriteCoverPointsA2);
                    g.FillPolygon(b, spriteCoverPointsA3);
                    g.FillPolygon(b, spriteCoverPointsA4);

                    p.Dispose();
                    b.Dispose();
                }
                else
                {
                    //拡大モード中は一ドットずつビットマップを操作
                    this.tileA.SetPixel(x - this.tileAOffsetX + 1, y - this.tileAOffsetY + 1, penColor);
                }
            }
            else if ((this.tileBOffsetX < x && x < tileB_width + this.tileBOffsetX) && (this.tileBOffsetY < y && y < tileBOffsetY + tileB_height))
            {
                // The Graphics opened on tile A is released before one is opened on tile B. The
                // same variable is disposed once more at the end, whichever tile it was opened on.
                g.Dispose();
                g = Graphics.FromImage(this.tileB);
                if (!zoom)
                {
                    SolidBrush b = new SolidBrush(buttonColor.BackColor);
                    Pen p = new Pen(buttonColor.BackColor, penSize);
                    g.FillEllipse(b, oldMouseX - penSize / 2, oldMouseY - penSize / 2, penSize, penSize);

                    p.Color = Color.Gray;
                    p.Width = 1;
                    g.DrawPolygon(p, this.penroseTileBPoints);

                    b.Color = Color.White;
                    g.FillPolygon(b, spriteCoverPointsB1);
                    g.FillPolygon(b, spriteCoverPointsB2);
                    g.FillPolygon(b, spriteCoverPointsB3);
                    g.FillPolygon(b, spriteCoverPointsB4);

                    p.Dispose();
                    b.Dispose();
                }
                else
                {
                    //拡大モード中は一ドットずつビットマップを操作
                    this.tileB.SetPixel(x - this.tileBOffsetX + 1, y - this.tileBOffsetY + 1, penColor);
                }
            }
            g.Dispose();
        }

        /// <summary>
        /// フリーハンドとライン描画のどちらでも呼び出されるフォームの移動時のイベント
        /// フリーハンドでは新たに書き込むピクセルを定め
        /// ラインでは始点から線が伸びているように見える様にしている
        /// </summary>
        private void pictureBoxPenrose_MouseMove(object sender, MouseEventArgs e)
        {
            // These are the dy/dx slopes of tile A's edges: AA for vertices 0–1, AB for 1–2, AC
            // for 2–3 and AD for 0–3. The marker code uses them to step along an edge. The
            // division is in double, so two vertices with the same X give an infinite or NaN slope
            // instead of an exception.
            double tileAA = (penroseTileAPoints[0].Y - penroseTileAPoints[1].Y) / (double)(penroseTileAPoints[0].X - penroseTileAPoints[1].X);
            double tileAB = (penroseTileAPoints[2].Y - penroseTileAPoints[1].Y) / (double)(penroseTileAPoints[2].X - penroseTileAPoints[1].X);
            double tileAC = (penroseTileAPoints[3].Y - penroseTileAPoints[2].Y) / (double)(penroseTileAPoints[3].X - penroseTileAPoints[2].X);
            double tileAD = (penroseTileAPoints[3].Y - penroseTileAPoints[0].Y) / (double)(penroseTileAPoints[3].X - penroseTileAPoints[0].X);

            // These are the same four edge slopes for tile B, named BA to BD in the same vertex
            // order. They are recomputed on every mouse move from the current vertex arrays.
            double tileBA = (penroseTileBPoints[0].Y - penroseTileBPoints[1].Y) / (double)(penroseTileBPoints[0].X - penroseTileBPoints[1].X);
            double tileBB = (penroseTileBPoints[2].Y - penroseTileBPoints[1].Y) / (double)(penroseTileBPoints[2].X - penroseTileBPoints[1].X);
            double tileBC = (penroseTileBPoints[3].Y - penroseTileBPoints[2].Y) / (double)(penroseTileBPoints[3].X - penroseTileBPoints[2].X);
            double tileBD = (penroseTileBPoints[3].Y - penroseTileBPoints[0].Y) / (double)(penroseTileBPoints[3].X - penroseTileBPoints[0].X);

            // While flgDrawLine is set in line mode, each move redraws the whole line from the
            // stored start point to the pointer, so the line follows the mouse.
            if (this.radioButtonLine.Checked && flgDrawLine)
            {
                Graphics g = Graphics.FromImage(tileA);
                Pen p = new Pen(buttonColor.BackColor, 1);
                // The tile is chosen by the start point's Y, split at the middle of the gap
                // between tile A's bottom and tile B's top. For example, with tileAOffsetY 20,
                // tileA_height 100 and tileBOffsetY 175, the gap is 55, half is 27 and the split
                // is 148. Here oldMouseX/oldMouseY are picture-box coordinates, since the tile
                // offsets are subtracted from them. The brush path instead stores tile-local
                // values.
                if( 0 < oldMouseY && oldMouseY < tileBOffsetY - (tileBOffsetY - (tileA_height+tileAOffsetY))/2)
                {
                    //一度元のpictureBoxの画像に戻してからえんぴつで書く
                    g.Dispose();
                    g = Graphics.FromImage(tileA);
                    // Copying the snapshot tileA1 over tile A first erases the line drawn on the
                    // previous move, leaving only the new one.
                    g.DrawImage(tileA1, 0, 0);
                    g.DrawLine(p, oldMouseX - tileAOffsetX, oldMouseY - tileAOffsetY, e.X - tileAOffsetX, e.Y - tileAOffsetY);
                    // pastePenrose makes the colour at pixel (0,0) transparent, so this line picks
                    // white as the colour that turns transparent.
                    tileA.SetPixel(0, 0, Color.White);
                }
                else if ( tileBOffsetY - (tileBOffsetY - (tileA_height + tileAOffsetY))/2 < oldMouseY && oldMouseY < pictureBoxPenrose.Height) 
                {
                    g.Dispose();
                    g = Graphics.FromImage(tileB);
                    g.DrawImage(tileB1, 0, 0);
                    g.DrawLine(p, oldMouseX - tileBOffsetX, oldMouseY - tileBOffsetY, e.X - tileBOffsetX, e.Y - tileBOffsetY);
                    tileB.SetPixel(0, 0, Color.White);
                }
                p.Dispose();
                g.Dispose();
                // pastePenrose rebuilds the composite from both tiles; the pattern is then drawn,
                // and Refresh repaints both picture boxes at once.
                pastePenrose();
                drawPenrosePatturn();
                this.pictureBoxPenrose.Refresh();
                this.pictureBoxPenroseSample.Refresh();
            }
            // Brush mode paints only while the left button is down. Every move inside a tile still
            // records the pointer, so the next segment starts from it.
            if (this.radioButtonBrush.Checked)
            {
                int penSize = (int)this.numericUpDownPenSize.Value;
                //フリーハンド描画処理
                if ((this.tileAOffsetX < e.X && e.X < tileA_width + this.tileAOffsetX) && (this.tileAOffsetY < e.Y && e.Y < tileA_height + this.tileAOffsetY))
                {
                    // Only the tile under the pointer is painted. Off both tiles,
                    // oldMouseX/oldMouseY and oldMouseOnTileB keep their last values, so
                    // re-entering the same tile joins the exit and entry points with one segment.
                    if (e.Button == MouseButtons.Left)
                    {
                        // A stroke that comes from tile B starts again where it enters tile A.
                        if (this.oldMouseOnTileB)
                        {
                            this.oldMouseX = e.X - tileAOffsetX;
                            this.oldMouseY = e.Y - tileAOffsetY;
                        }
                        //左クリック中のみキャンバスに描画
                        Graphics g = Graphics.FromImage(this.tileA);
                        SolidBrush b = new SolidBrush(buttonColor.BackColor);
                        Pen p = new Pen(buttonColor.BackColor, penSize);
                        if (this.radioButtonBrush.Checked)
                        {
                            // A one-pixel pen joins the previous and current tile-local points
                            // with DrawLine; wider pens stamp circles instead.
                            if (penSize == 1)
                            {
                                g.DrawLine(p, oldMouseX, oldMouseY, e.X - tileAOffsetX, e.Y - tileAOffsetY);
                            }
                            else
                            {
                                //筆の大きさが2以上の場合
                                //始点と終点の座標を20分割する座標を滑らかに動いた様に書く
                                double moveX = (e.X - tileAOffsetX - oldMouseX) / 20d;
                                double moveY = (e.Y - tileAOffsetY - oldMouseY) / 20d;
                                // Twenty circles are stamped at 0/20 to 19/20 of the way; the end
                                // point is stamped as the next segment's start. For example, from
                                // (10,10) to (30,10) moveX is 1, and the circles' left edges run
                                // from 10 to 29, minus penSize / 2.
                                for (int i = 0; i < 20; i++)
                                {
                                    //直線を途切れなく描く為に丸に変える
                                    g.FillEllipse(
                                        b,
                                        oldMouseX - penSize / 2 + (int)(moveX * i),
                                        oldMouseY - penSize / 2 + (int)(moveY * i),
                                        penSize, penSize);
                                }
                            }
                        }
                        //描画色があれば描画位置を出す
                        if (checkBoxPenroseMarker.Checked)
                        {
                            //ピクセルの色からその描画座標を探す
                            if (tileAOffsetX < e.X && e.X < 41 + tileAOffsetX && tileAOffsetY < e.Y && e.Y < 56 + tileAOffsetY )
                            {
                                //鋭角画像の左部分
                                for (int x = this.penroseTileAPoints[1].X + 1; x < this.penroseTileAPoints[0].X - 1; x++)
                                {
                                    // This is the top-left part. x walks along edge 0–1 of tile A,
                                    // and the pixel read is one column right of x, at a Y of x
                                    // times AA plus P1.Y.
                                    b.Color = tileA.GetPixel(x + 1, (int)(x * tileAA) + this.penroseTileAPoints[1].Y);
                                    // Colours are compared by ToArgb because Color equality also
                                    // compares whether a colour is named. A named button colour
                                    // would then never equal a colour read back from the bitmap.
                                    if (b.Color.ToArgb() == this.buttonColor.BackColor.ToArgb())
                                    {
                                        // Each matched pixel opens a Graphics on tile A and
                                        // then on tile B, disposing the one before it.
                                        g.Dispose();
                                        g = Graphics.FromImage(tileA);
                                        // Each hit is mirrored onto edge 0–3 (slope AD) of tile A,
                                        // at x measured back from P3.X, as a 3×3 dot shifted 2 px
                                        // left.
                                        g.FillEllipse(b,
                                            this.penroseTileAPoints[3].X - x - 2,
                                            (int)((this.penroseTileAPoints[3].X - x) * tileAD) - this.penroseTileAPoints[3].Y,
                                            3, 3);

                                        g.Dispose();
                                        g = Graphics.FromImage(tileB);
                                        // On tile B, x is scaled by tileB_width / tileA_width and
                                        // added to P2.X. One dot goes on edge 2–3 (slope BC) and
                                        // another on edge 0–3 (slope BD). For example, with widths
                                        // 80 and 60, x = 40 maps to P2.X + 30.
                                        g.FillEllipse(b,
                                            (int)(this.penroseTileBPoints[2].X + x / ((double)tileA_width) * tileB_width) - 2,
                                            (int)((this.penroseTileBPoints[2].X + x / ((double)tileA_width) * tileB_width) * tileBC) + this.penroseTileBPoints[1].Y * 3,
                                            3, 3);

                                        g.FillEllipse(b,
                                           (int)(this.penroseTileBPoints[2].X + x / ((double)tileA_width) * tileB_width) - 2,
                                           (int)((this.penroseTileBPoints[2].X + x / ((double)tileA_width) * tileB_width) * tileBD) - this.penroseTileBPoints[1].Y,
                                           3, 3);
                                    }
                                }
                            }
                            // This is the top-right part. Edge 0–3 (slope AD) is scanned, and each
                            // hit is mirrored about P0.X onto edge 0–1, then copied to tile B's
                            // edges 2–3 and 0–3 measured back from P3.X. The four part tests are
                            // separate ifs, but their strict bounds let at most one pass, and a
                            // pointer exactly on a split runs none.
                            if (tileAOffsetX + 41 < e.X && e.X < tileA_width + tileAOffsetX && tileAOffsetY < e.Y && e.Y < 56 + tileAOffsetY)
                            {
                                //鋭角画像の右部分
                                for (int x = this.penroseTileAPoints[0].X + 1; x < this.penroseTileAPoints[3].X - 1; x++)
                                {
                                    b.Color = tileA.GetPixel(x + 1, (int)(x * tileAD) - this.penroseTileAPoints[3].Y);
                                    if (b.Color.ToArgb() == this.buttonColor.BackColor.ToArgb())
                                    {
                                        g.Dispose();
                                        g = Graphics.FromImage(tileA);
                                        g.FillEllipse(b,
                                            this.penroseTileAPoints[0].X - (x - this.penroseTileAPoints[0].X) - 1,
                                            (int)((this.penroseTileAPoints[0].X - (x - this.penroseTileAPoints[0].X)) * tileAA) + this.penroseTileAPoints[1].Y - 1,
                                            3, 3);

                                        g.Dispose();
                                        g = Graphics.FromImage(tileB);
                                        g.FillEllipse(b,
                                            (int)(this.penroseTileBPoints[3].X - (x - this.penroseTileAPoints[0].X) / ((double)tileA_width) * tileB_width) - 1,
                                            (int)((this.penroseTileBPoints[3].X - (x - this.penroseTileAPoints[0].X) / ((double)tileA_width) * tileB_width) * tileBC) + this.penroseTileBPoints[1].Y * 3 - 3
                                            , 3, 3);
                                        g.FillEllipse(b,
                                            (int)(this.penroseTileBPoints[3].X - (x - this.penroseTileAPoints[0].X) / ((double)tileA_width) * tileB_width) - 1,
                                            (int)((this.penroseTileBPoints[3].X - (x - this.penroseTileAPoints[0].X) / ((double)tileA_width) * tileB_width) * tileBD) - this.penroseTileBPoints[1].Y + 2,
                                            3, 3);
                                    }
                                }
                            }
                            // This is the bottom-left part. Edge 1–2 (slope AB) is sampled one
                            // column left of x. Hits are mirrored onto edge 2–3 (slope AC) from
                            // P3.X, and copied to tile B edges 0–1 and 1–2 at x scaled by the
                            // width ratio.
                            if (tileAOffsetX < e.X && e.X < 41 + tileAOffsetX && 56 + tileAOffsetY < e.Y && e.Y < tileA_height + tileAOffsetY)
                            {
                                //鋭角画像の左下部分
                                for (int x = this.penroseTileAPoints[1].X + 1; x < this.penroseTileAPoints[2].X - 1; x++)
                                {
                                    b.Color = tileA.GetPixel(x - 1, (int)(x * tileAB) + this.penroseTileAPoints[1].Y);
                                    if (b.Color.ToArgb() == this.buttonColor.BackColor.ToArgb())
                                    {
                                        g.Dispose();
                                        g = Graphics.FromImage(tileA);
                                        g.FillEllipse(b,
                                            this.penroseTileAPoints[3].X - x - 2,
                                            (int)((this.penroseTileAPoints[3].X - x) * tileAC) + this.penroseTileAPoints[1].Y * 3 - 2,
                                            3, 3);

                                        g.Dispose();
                                        g = Graphics.FromImage(tileB);
                                        g.FillEllipse(b,
                                            (int)(x * (double)tileB_width / tileA_width) - 1,
                                            (int)(x * (double)tileB_width / tileA_width * tileBA) + this.penroseTileBPoints[1].Y,
                                            3, 3);
                                        g.FillEllipse(b,
                                            (int)(x * (double)tileB_width / tileA_width),
                                            (int)(x * (double)tileB_width / tileA_width * tileBB) + this.penroseTileBPoints[1].Y,
                                            3, 3);
                                    }
                                }
                            }
                            // This is the bottom-right part. Edge 2–3 (slope AC) is scanned up to
                            // P3.X - 1. Hits are mirrored about P2.X onto edge 1–2, then scaled
                            // onto tile B edges 0–1 and 1–2.
                            if (tileAOffsetX + 41 < e.X && e.X < tileA_width + tileAOffsetX && 56 + tileAOffsetY < e.Y && e.Y < tileA_height + tileAOffsetY)
                            {
                                //鋭角画像の右下部分
                                for (int x = this.penroseTileAPoints[2].X + 1; x < this.penroseTileAPoints[3].X; x++)
                                {
                                    b.Color = tileA.GetPixel(x + 1, (int)(x * tileAC) + this.penroseTileAPoints[1].Y * 3);
                                    if (b.Color.ToArgb() == this.buttonColor.BackColor.ToArgb())
                                    {
                                        g.Dispose();
                                        g = Graphics.FromImage(tileA);
                                        g.FillEllipse(b,
                                            this.penroseTileAPoints[2].X - (x - this.penroseTileAPoints[2].X),
                                            (int)((this.penroseTileAPoints[2].X - (x - this.penroseTileAPoints[2].X)) * tileAB) + this.penroseTileAPoints[1].Y - 1,
                                            3, 3);

                                        g.Dispose();
                                        g = Graphics.FromImage(tileB);
                                        g.FillEllipse(b,
                                            (int)((this.penroseTileAPoints[2].X - (x - this.penroseTileAPoints[2].X)) * (double)tileB_width / tileA_width) - 1,
                                            (int)((this.penroseTileAPoints[2].X - (x - this.penroseTileAPoints[2].X)) * (double)tileB_width / tileA_width * tileBA) + this.penroseTileBPoints[1].Y - 1,
                                            3, 3);
                                        g.FillEllipse(b,
                                            (int)((this.penroseTileAPoints[2].X - (x - this.penroseTileAPoints[2].X)) * (double)tileB_width / tileA_width),
                                            (int)((this.penroseTileAPoints[2].X - (x - this.penroseTileAPoints[2].X)) * (double)tileB_width / tileA_width * tileBB) + this.penroseTileBPoints[1].Y,
                                            3, 3);
                                    }
                                }
                            }
                        }
                        //ペンローズタイルの外枠を再描画
                        g.Dispose();
                        // The marker loop can leave g on tile B, so it is reopened on tile A
                        // before the outline and white corner covers are redrawn over the new
                        // paint.
                        g = Graphics.FromImage(this.tileA);
                        p.Color = Color.Gray;
                        p.Width = 1;
                        g.DrawPolygon(p, this.penroseTileAPoints);
                        b.Color = Color.White;

                        //タイルの角を白で覆う
                        g.FillPolygon(b, spriteCoverPointsA1);
                        g.FillPolygon(b, spriteCoverPointsA2);
                        g.FillPolygon(b, spriteCoverPointsA3);
                        g.FillPolygon(b, spriteCoverPointsA4);

                        p.Dispose();
                        b.Dispose();
                        g.Dispose();

                        //ペンローズタイルを書き直す
                        pastePenrose();
                        // Refresh repaints the main box and the sample box at once, so the stroke
                        // shows while the mouse is still moving.
                        this.pictureBoxPenrose.Refresh();
                        this.pictureBoxPenroseSample.Refresh();
                    }
                    // These are recorded whether or not a button is down. The next move starts its
                    // segment here in tile-local coordinates, and the flag marks tile A as the
                    // last tile.
                    this.oldMouseX = e.X - tileAOffsetX;
                    this.oldMouseY = e.Y - tileAOffsetY;
                    this.oldMouseOnTileB = false;
                }
                else if ((this.tileBOffsetX < e.X && e.X < tileB_width + this.tileBOffsetX) && (this.tileBOffsetY < e.Y && e.Y < tileBOffsetY + tileB_height))
                {
                    // Tile B follows the same steps as tile A, with its own offsets, bitmap,
                    // polygons and slopes.
                    if (e.Button == MouseButtons.Left)
                    {
                        // Likewise a stroke that comes from tile A starts again in tile B.
                        if (!this.oldMouseOnTileB)
                        {
                            this.oldMouseX = e.X - tileBOffsetX;
                            this.oldMouseY = e.Y - tileBOffsetY;
                        }
                        //左クリック中のみキャンバスに描画
                        Graphics g = Graphics.FromImage(this.tileB);
                        SolidBrush b = new SolidBrush(buttonColor.BackColor);
                        Pen p = new Pen(buttonColor.BackColor, penSize);
                        if (penSize == 1)
                        {
                            g.DrawLine(p, oldMouseX, oldMouseY, e.X - tileBOffsetX, e.Y - tileBOffsetY);
                        }
                        else
                        {
                            //筆の大きさが2以上の場合
                            //始点と終点の座標を10分割する座標を滑らかに動いた様に書く
                            double moveX = (e.X - tileBOffsetX - oldMouseX) / 10d;
                            double moveY = (e.Y - tileBOffsetY - oldMouseY) / 10d;
                            // Only ten circles are stamped per move here, so they sit twice as far
                            // apart as on tile A for the same move. From (0,0) to (40,0) their
                            // left edges step by 4 px, from 0 to 36, minus penSize / 2.
                            for (int i = 0; i < 10; i++)
                            {
                                //直線を途切れなく描く為に丸に変える
                                g.FillEllipse(
                                    b,
                                    oldMouseX - penSize / 2 + (int)(moveX * i),
                                    oldMouseY - penSize / 2 + (int)(moveY * i),
                                    penSize, penSize);
                            }
                        }
                        //描画色があれば目印を出す
                        if (checkBoxPenroseMarker.Checked)
                        {
                            // This is the top-left part of tile B. Edge 0–1 (slope BA) is sampled
                            // at x itself. Hits become 3×5 dots on edge 1–2 (slope BB) of tile B.
                            // On tile A they are scaled by tileA_width / tileB_width and placed on
                            // edge 2–3 measured back from P3.X, and on edge 1–2.
                            if (tileBOffsetX < e.X && e.X < 21 + tileBOffsetX && tileBOffsetY < e.Y && e.Y < 66 + tileBOffsetY)
                            {
                                //菱2画像の左部分
                                for (int x = this.penroseTileBPoints[1].X + 1; x < this.penroseTileBPoints[0].X - 1; x++)
                                {
                                    b.Color = tileB.GetPixel(x, (int)(x * tileBA) + this.penroseTileBPoints[1].Y);
                                    if (b.Color.ToArgb() == this.buttonColor.BackColor.ToArgb())
                                    {
                                        g.Dispose();
                                        g = Graphics.FromImage(tileB);
                                        g.FillEllipse(b,
                                            x,
                                            (int)(x * tileBB) + this.penroseTileBPoints[1].Y - 2,
                                            3, 5);

                                        g.Dispose();
                                        g = Graphics.FromImage(tileA);
                                        g.FillEllipse(b,
                                            (int)(this.penroseTileAPoints[3].X - x / ((double)tileB_width) * tileA_width) - 3,
                                            (int)((this.penroseTileAPoints[3].X - x / ((double)tileB_width) * tileA_width) * tileAC) + this.penroseTileAPoints[1].Y * 3 - 2,
                                            4, 4);

                                        g.FillEllipse(b,
                                            (int)(x / ((double)tileB_width) * tileA_width) - 1,
                                            (int)(x / ((double)tileB_width) * tileA_width * tileAB) + this.penroseTileAPoints[1].Y - 2,
                                            4, 4);
                                    }
                                }
                            }
                            // This is the top-right part. Edge 0–3 (slope BD) is scanned. Hits go
                            // to edge 2–3 (slope BC) of tile B and to tile A edges 2–3 and 0–3,
                            // with x taken relative to P0.X and scaled.
                            if (tileBOffsetX + 21 < e.X && e.X < tileBOffsetX + tileB_width && tileBOffsetY < e.Y && e.Y < 66 + tileBOffsetY)
                            {
                                //菱2画像の右部分
                                for (int x = this.penroseTileBPoints[0].X + 1; x < this.penroseTileBPoints[3].X - 1; x++)
                                {
                                    b.Color = tileB.GetPixel(x + 1, (int)(x * tileBD) - this.penroseTileBPoints[3].Y);
                                    if (b.Color.ToArgb() == this.buttonColor.BackColor.ToArgb())
                                    {
                                        g.Dispose();
                                        g = Graphics.FromImage(tileB);
                                        g.FillEllipse(b,
                                            x - 3,
                                            (int)(x * tileBC) + this.penroseTileBPoints[1].Y * 3 - 1,
                                            3, 5);

                                        g.Dispose();
                                        g = Graphics.FromImage(tileA);
                                        g.FillEllipse(b,
                                            (int)((x - this.penroseTileBPoints[0].X) / ((double)tileB_width) * tileA_width) - 2,
                                            (int)((x - this.penroseTileBPoints[0].X) / ((double)tileB_width) * tileA_width * tileAC) + this.penroseTileAPoints[1].Y - 1,
                                            4, 4);
                                        g.FillEllipse(b,
                                            this.penroseTileAPoints[3].X - (int)((x - this.penroseTileBPoints[0].X) / ((double)tileB_width) * tileA_width) - 3,
                                            (int)((this.penroseTileAPoints[3].X - (int)((x - this.penroseTileBPoints[0].X) / ((double)tileB_width) * tileA_width)) * tileAD) - this.penroseTileAPoints[1].Y - 1,
                                            4, 4);
                                    }
                                }
                            }
                            // This is the bottom-left part. Edge 1–2 (slope BB) is sampled one
                            // column left of x. Hits go to edge 0–1 (slope BA) of tile B and to
                            // tile A edges 2–3 and 1–2.
                            if (tileBOffsetX < e.X && e.X < 21 + tileBOffsetX && 66 + tileBOffsetY < e.Y && e.Y < tileB_height + tileBOffsetY)
                            {
                                //菱2画像の左下部分
                                for (int x = this.penroseTileBPoints[1].X + 1; x < this.penroseTileBPoints[2].X - 1; x++)
                                {
                                    b.Color = tileB.GetPixel(x - 1, (int)(x * tileBB) + this.penroseTileBPoints[1].Y);
                                    if (b.Color.ToArgb() == this.buttonColor.BackColor.ToArgb())
                                    {
                                        g.Dispose();
                                        g = Graphics.FromImage(tileB);
                                        g.FillEllipse(b,
                                            x - 2,
                                            (int)(x * tileBA) + this.penroseTileBPoints[1].Y,
                                            3, 5);

                                        g.Dispose();
                                        g = Graphics.FromImage(tileA);
                                        g.FillEllipse(b,
                                            (int)(this.penroseTileAPoints[3].X - x / ((double)tileB_width) * tileA_width) - 2,
                                            (int)((this.penroseTileAPoints[3].X - x / ((double)tileB_width) * tileA_width) * tileAC) + this.penroseTileAPoints[1].Y * 3 - 2,
                                            4, 4);
                                        g.FillEllipse(b,
                                            (int)(x / ((double)tileB_width) * tileA_width) - 2,
                                            (int)(x / ((double)tileB_width) * tileA_width * tileAB) + this.penroseTileAPoints[1].Y - 2,
                                            4, 4);
                                    }
                                }
                            }
                            // This is the bottom-right part. Edge 2–3 (slope BC) is scanned up to
                            // P3.X - 1. Hits go to edge 0–3 (slope BD) of tile B and to tile A
                            // edges 0–1 (slope AA) and 0–3 (slope AD).
                            if (tileBOffsetX + 21 < e.X && e.X < tileB_width + tileBOffsetX && 66 + tileBOffsetY < e.Y && e.Y < tileB_height + tileBOffsetY)
                            {
                                //菱2画像の右下部分
                                for (int x = this.penroseTileBPoints[2].X + 1; x < this.penroseTileBPoints[3].X; x++)
                                {
                                    b.Color = tileB.GetPixel(x + 1, (int)(x * tileBC) + this.penroseTileBPoints[1].Y * 3);
                                    if (b.Color.ToArgb() == this.buttonColor.BackColor.ToArgb())
                                    {
                                        g.Dispose();
                                        g = Graphics.FromImage(tileB);
                                        g.FillEllipse(b,
                                            x - 2,
                                            (int)(x * tileBD) - this.penroseTileBPoints[1].Y,
                                            3, 5);

                                        g.Dispose();
                                        g = Graphics.FromImage(tileA);
                                        g.FillEllipse(b,
                                            (int)((x - penroseTileBPoints[0].X) / ((double)tileB_width) * tileA_width),
                                            (int)((x - penroseTileBPoints[0].X) / ((double)tileB_width) * tileA_width * tileAA) + this.penroseTileAPoints[1].Y - 2,
                                            4, 4);
                                        g.FillEllipse(b,
                                            ((int)((penroseTileBPoints[3].X - x) / ((double)tileB_width) * tileA_width) + penroseTileAPoints[0].X) - 1,
                                            (int)(((penroseTileBPoints[3].X - x) / ((double)tileB_width) * tileA_width + penroseTileAPoints[0].X) * tileAD) - penroseTileAPoints[1].Y - 1,
                                            4, 4);
                                    }
                                }
                            }
                        }
                        //ペンローズタイルの外枠を再描画
                        g.Dispose();
                        // g is reopened on tile B for the same outline and corner-cover redraw,
                        // using tile B's polygons.
                        g = Graphics.FromImage(this.tileB);
                        p.Color = Color.Gray;
                        p.Width = 1;
                        g.DrawPolygon(p, this.penroseTileBPoints);
                        b.Color = Color.White;

                        //タイルの角を白で覆う
                        g.FillPolygon(b, spriteCoverPointsB1);
                        g.FillPolygon(b, spriteCoverPointsB2);
                        g.FillPolygon(b, spriteCoverPointsB3);
                        g.FillPolygon(b, spriteCoverPointsB4);

                        p.Dispose();
                        b.Dispose();
                        g.Dispose();

                        //ペンローズタイルを書き直す
                        pastePenrose();
                        this.pictureBoxPenrose.Refresh();
                        this.pictureBoxPenroseSample.Refresh();
                    }
                    // The position is stored relative to tile B, and the flag is set. A stroke
                    // moving on into tile A then restarts there instead of joining coordinates
                    // from different tiles.
                    this.oldMouseX = e.X - this.tileBOffsetX;
                    this.oldMouseY = e.Y - this.tileBOffsetY;
                    this.oldMouseOnTileB = true;
                    return;
                }
            }
        }

        /// <summary>
        /// 把握しているビットマップ情報を再描画するメソッド
        /// </summary>
        private void pastePenrose()
        {
            // Both tiles are centred horizontally in the picture box's designed width, not its
            // scaled one. Tile A is placed 20 px from the top and tile B at 175 px, so the zones
            // that drawPoint and MouseMove test must stay in step with these offsets.
            int penroseOffsetX = PICTURE_BOX_PENROSE_WIDTH / 2 - tileA.Width / 2;
            int penroseOffsetY = 20;
            int penroseOffsetX2 = PICTURE_BOX_PENROSE_WIDTH / 2 - tileB.Width / 2;
            int penroseOffsetY2 = 175;
            // offsetX is how far, in pixels, the guide lines are pushed off each tile edge. It is
            // also the diameter of the dots at their ends.
            int offsetX = 10;
            
            // The composite is built in tmpPenrose first: a black background sized to the picture
            // box, grey outer polygons behind each tile, two text notes near the bottom, then the
            // tiles themselves.
            Graphics g = Graphics.FromImage(this.tmpPenrose);
            using (SolidBrush b = new SolidBrush(Color.Black))
            {
                g.FillRectangle(b, 0, 0, pictureBoxPenrose.Width, pictureBoxPenrose.Height);
                b.Color = Color.Gray;
                // The outer polygons are in tile-local coordinates, so the transform moves them to
                // the tile's place and is reset before the next shape.
                g.TranslateTransform(penroseOffsetX, penroseOffsetY);
                g.FillPolygon(b, this.penroseTileAOuterPoints);
                g.ResetTransform();

                g.TranslateTransform(penroseOffsetX2, penroseOffsetY2);
                g.FillPolygon(b, this.penroseTileBOuterPoints);
                g.ResetTransform();

                using (Font f = new Font("ＭＳ Ｐ ゴシック", 9))
                {
                    b.Color = Color.Orange;
                    // The notes are placed from the designed height, 45 and 15 px above its
                    // bottom, not from the box's current height.
                    g.DrawString("青は水色に、\n　　赤は橙に繋がる", f, b, 0, PICTURE_BOX_PENROSE_HEIGHT - 45);
                    b.Color = Color.Red;
                    g.DrawString("描画に白は使えない", f, b, 0, PICTURE_BOX_PENROSE_HEIGHT - 15);
                }

                // MakeTransparent changes the tile bitmaps themselves. Every pixel with the colour
                // found at (0,0) becomes transparent, so the grey outer polygon shows through it.
                tileA.MakeTransparent(tileA.GetPixel(0, 0));
                tileB.MakeTransparent(tileB.GetPixel(0, 0));
                g.DrawImage(tileA, penroseOffsetX, penroseOffsetY);
                g.DrawImage(tileB, penroseOffsetX2, penroseOffsetY2);

                // From here g draws straight onto the displayed image, so the guide lines below
                // are not stored in tmpPenrose.
                g.Dispose();
                // The picture box must already hold an Image, since Graphics.FromImage is called
                // on it.
                g = Graphics.FromImage(pictureBoxPenrose.Image);
                g.DrawImage(this.tmpPenrose, 0, 0);

                // In zoom mode the zoom area is drawn on the shown image after the copy, so
                // tmpPenrose never contains it.
                if (this.radioButtonZoom.Checked) drawZoomArea();

            }
            // For each of four colours, a 2 px line is drawn beside one edge of tile A and one of
            // tile B, pushed off by offsetX on both axes, with a dot at one end. The marker code
            // links the blue and light-blue edges, and the red and orange ones.
            using (Pen p = new Pen(Color.Blue, 2))
            using (SolidBrush b = new SolidBrush(Color.Blue))
            {
                //塗りの境界線
                //青
                g.DrawLine(p,
                    penroseTileAPoints[0].X + penroseOffsetX - offsetX, penroseTileAPoints[0].Y + penroseOffsetY - offsetX,
                    penroseTileAPoints[1].X + penroseOffsetX - offsetX, penroseTileAPoints[1].Y + penroseOffsetY - offsetX);
                g.DrawLine(p,
                    penroseTileBPoints[0].X + penroseOffsetX2 + offsetX, penroseTileBPoints[0].Y + penroseOffsetY2 - offsetX,
                    penroseTileBPoints[3].X + penroseOffsetX2 + offsetX, penroseTileBPoints[3].Y + penroseOffsetY2 - offsetX);
                // Each dot is offsetX wide and starts offsetX / 2 before its centre, so it is
                // centred on the shifted vertex. For tile A's vertex 0, the centre is 10 px left
                // of it and 10 px above it.
                g.FillEllipse(b,
                    penroseTileAPoints[0].X + penroseOffsetX - offsetX - offsetX / 2, penroseTileAPoints[0].Y + penroseOffsetY - offsetX - offsetX / 2, offsetX, offsetX);
                g.FillEllipse(b,
                    penroseTileBPoints[3].X + penroseOffsetX2 + offsetX - offsetX / 2, penroseTileBPoints[3].Y + penroseOffsetY2 - offsetX - offsetX / 2, offsetX, offsetX);
                // The same Pen and Brush are recoloured for each guide pair instead of being
                // created anew; both are disposed when the using blocks end.
                p.Color = Color.LightSkyBlue;
                b.Color = Color.LightSkyBlue;
                //水色
                g.DrawLine(p,
                    penroseTileAPoints[0].X + penroseOffsetX + offsetX, penroseTileAPoints[0].Y + penroseOffsetY - offsetX,
                    penroseTileAPoints[3].X + penroseOffsetX + offsetX, penroseTileAPoints[3].Y + penroseOffsetY - offsetX);
                g.DrawLine(p,
                    penroseTileBPoints[3].X + penroseOffsetX2 + offsetX, penroseTileBPoints[3].Y + penroseOffsetY2 + offsetX,
                    penroseTileBPoints[2].X + penroseOffsetX2 + offsetX, penroseTileBPoints[2].Y + penroseOffsetY2 + offsetX);
                g.FillEllipse(b,
                    penroseTileAPoints[0].X + penroseOffsetX + offsetX - offsetX / 2, penroseTileAPoints[0].Y + penroseOffsetY - offsetX - offsetX / 2, offsetX, offsetX);
                g.FillEllipse(b,
                    penroseTileBPoints[3].X + penroseOffsetX2 + offsetX - offsetX / 2, penroseTileBPoints[3].Y + penroseOffsetY2 + offsetX - offsetX / 2, offsetX, offsetX);
                p.Color = Color.Red;
                b.Color = Color.Red;
                //赤
                g.DrawLine(p,
                    penroseTileAPoints[2].X + penroseOffsetX - offsetX, penroseTileAPoints[2].Y + penroseOffsetY + offsetX,
                    penroseTileAPoints[1].X + penroseOffsetX - offsetX, penroseTileAPoints[1].Y + penroseOffsetY + offsetX);
                g.DrawLine(p,
                    penroseTileBPoints[2].X + penroseOffsetX2 - offsetX, penroseTileBPoints[2].Y + penroseOffsetY2 + offsetX,
                    penroseTileBPoints[1].X + penroseOffsetX2 - offsetX, penroseTileBPoints[1].Y + penroseOffsetY2 + offsetX);
                g.FillEllipse(b,
                    penroseTileAPoints[1].X + penroseOffsetX - offsetX - offsetX / 2, penroseTileAPoints[1].Y + penroseOffsetY + offsetX - offsetX / 2, offsetX, offsetX);
                g.FillEllipse(b,
                    penroseTileBPoints[1].X + penroseOffsetX2 - offsetX - offsetX / 2, penroseTileBPoints[1].Y + penroseOffsetY2 + offsetX - offsetX / 2, offsetX, offsetX);
                p.Color = Color.Orange;
                b.Color = Color.Orange;
                //橙
                g.DrawLine(p,
                    penroseTileAPoints[3].X + penroseOffsetX + offsetX, penroseTileAPoints[3].Y + penroseOffsetY + offsetX,
                    penroseTileAPoints[2].X + penroseOffsetX + offsetX, penroseTileAPoints[2].Y + penroseOffsetY + offsetX);
                g.DrawLine(p,
                    penroseTileBPoints[0].X + penroseOffsetX2 - offsetX, penroseTileBPoints[0].Y + penroseOffsetY2 - offsetX,
                    penroseTileBPoints[1].X + penroseOffsetX2 - offsetX, penroseTileBPoints[1].Y + penroseOffsetY2 - offsetX);
                g.FillEllipse(b,
                    penroseTileAPoints[3].X + penroseOffsetX + offsetX - offsetX / 2, penroseTileAPoints[3].Y + penroseOffsetY + offsetX - offsetX / 2, offsetX, offsetX);
                g.FillEllipse(b,
                    penroseTileBPoints[1].X + penroseOffsetX2 - offsetX - offsetX / 2, penroseTileBPoints[1].Y + penroseOffsetY2 - offsetX - offsetX / 2, offsetX, offsetX);
            }
            // g here is the Graphics on the displayed image, opened inside the first using block.
            g.Dispose();

            // drawPenrosePatturn runs last, after the displayed image and guide marks are
            // complete.
            this.drawPenrosePatturn();
        }
    }
}
