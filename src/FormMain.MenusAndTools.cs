/*
 * Menu, tool and helper-window handlers for the drawing form: saving, reading, exporting and
 * printing the pattern, a five-slot undo history, pasting from the clipboard, moving the lattice
 * lines, the pixel close-up and colour choice. Most actions branch on tabControl1.SelectedIndex:
 * tab 0 works on tmpBmpLarge, cut and restored at the current lattice's ZERO offset, and the other
 * tab works on the tileA and tileB bitmaps. Read and Save As set nowFilename, which plain Save
 * writes to and printing shows. Paste and close-up edits call setUndo before drawing, and undo
 * rolls the snapshots back. Helper windows are owned forms that removeForms disposes; their
 * Disposed handlers and redrawView rebuild the view through drawRepeat or pastePenrose.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace kurikaeshikun3
{
    public partial class FormMain : Form
    {
        /*--------------------------------------------------------*/
        /*-----保存処理--------------------------------------------*/
        private void ToolStripMenuItemSaveAs_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();

            saveFileDialog1.Title = "「くりかえし君３」データの保存先ファイルを選択してください";
            saveFileDialog1.RestoreDirectory = true;
            saveFileDialog1.Filter = "Bitmap(*.bmp)|*.bmp|すべてのファイル(*.*)|*.*";
            saveFileDialog1.FilterIndex = 0;

            // The cut is made before the dialog opens and is disposed either way, so cancelling
            // writes no file and leaves nowFilename and the Save item as they were.
            Bitmap tmpBmp = makeSaveBitmap();
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                tmpBmp.Save(saveFileDialog1.FileName, System.Drawing.Imaging.ImageFormat.Bmp);
                // The name printed by patternPrint and written by Save comes from here. Plain
                // Save stays disabled until Save As has saved once.
                nowFilename = saveFileDialog1.FileName;
                ToolStripMenuItemSave.Enabled = true;
            }
            tmpBmp.Dispose();
            saveFileDialog1.Dispose();
        }

        /*--------------------------------------------------------*/
        /*-----上書き保存処理--------------------------------------*/
        private void ToolStripMenuItemSave_Click(object sender, EventArgs e)
        {
            // Writes the same cut as Save As to nowFilename without a dialog, replacing that file;
            // the name comes from the last successful Save As or Read.
            Bitmap tmpBmp = makeSaveBitmap();
            tmpBmp.Save(nowFilename, System.Drawing.Imaging.ImageFormat.Bmp);
            tmpBmp.Dispose();
        }

        /*--------------------------------------------------------*/
        /*-----保存する画像の切り出し------------------------------*/
        private Bitmap makeSaveBitmap()
        {
            // The four values stay zero when the lattice index matches none of the three cases.
            int tmpTopX = 0, tmpTopY = 0, tmpWidth = 0, tmpHeight = 0;
            Graphics tmpGraphics;
            Bitmap tmpBmp;

            // Tab 0 cuts a fixed window of several repeat cells out of tmpBmpLarge. Drawing the
            // large bitmap at a negative offset puts the lattice's ZERO point at (0,0), the same
            // spot that Read and undo later draw back to at the positive offset, so a saved file
            // reloads into place.
            if (tabControl1.SelectedIndex == 0)
            {
                switch (comboBoxLattice.SelectedIndex)
                {
                    case SQURARE://正方格子
                        // A full PICTURE_BOX_REPEAT_HEIGHT square, whatever SQUARE_SIZE is.
                        tmpWidth = PICTURE_BOX_REPEAT_HEIGHT;
                        tmpHeight = PICTURE_BOX_REPEAT_HEIGHT;
                        tmpTopX = -SQUARE_ZERO_X;
                        tmpTopY = -SQUARE_ZERO_Y;

                        break;
                    case HEXAGON://六角格子
                        // Three cells across, taking a hexagon cell as HEX_WIDTH wide, as Tile Out
                        // and the lattice move do.
                        tmpWidth = HEX_WIDTH * 3;
                        tmpHeight = PICTURE_BOX_REPEAT_HEIGHT;
                        tmpTopX = -HEXAGON_ZERO_X;
                        tmpTopY = -HEXAGON_ZERO_Y;
                        break;
                    case RECTANGLE://長方格子
                        // Three rectangle cells across, each SQUARE_SIZE * 2 wide as in Tile Out.
                        tmpWidth = SQUARE_SIZE * 6;
                        tmpHeight = PICTURE_BOX_REPEAT_HEIGHT;
                        tmpTopX = -RECTANGLE_ZERO_X;
                        tmpTopY = -RECTANGLE_ZERO_Y;
                        break;
                }
                tmpBmp = new Bitmap(tmpWidth, tmpHeight);
                tmpGraphics = Graphics.FromImage(tmpBmp);
                // Nearest-neighbour keeps pixels crisp should GDI+ scale the image while drawing
                // it.
                tmpGraphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                tmpGraphics.DrawImage(tmpBmpLarge, tmpTopX, tmpTopY);
            }
            else
            {
                // The other tab stacks tile B under tile A, starting B at tileA_height - 1 so that
                // B's first row overwrites A's last. Example: with tileA_height 100 and
                // tileB_height 80 the bitmap is 180 rows, B covers rows 99 to 178, and row 179 is
                // left unpainted. The width is tileA_width, so any wider part of B is cut off.
                // Read splits the file at the same row.
                tmpBmp = new Bitmap(tileA_width, (tileA_height + tileB_height));
                tmpGraphics = Graphics.FromImage(tmpBmp);
                tmpGraphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                tmpGraphics.DrawImage(tileA, 0, 0, tileA_width, tileA_height);
                tmpGraphics.DrawImage(tileB, 0, tileA_height - 1, tileB_width, tileB_height);
            }
            tmpGraphics.Dispose();
            // The caller owns the returned bitmap and must dispose it, as both save handlers do.
            return tmpBmp;
        }

        /*--------------------------------------------------------*/
        /*-----読み込み処理----------------------------------------*/
        private void ToolStripMenuItemRead_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            openFileDialog1.Title = "「くりかえし君３」データの読み込み元ファイルを選択してください";
            openFileDialog1.RestoreDirectory = true;
            openFileDialog1.Filter = "Bitmap(*.bmp)|*.bmp|すべてのファイル(*.*)|*.*";
            openFileDialog1.FilterIndex = 0;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The file is drawn at its own pixel size, whatever that is. It is disposed at the
                // end, which also frees the file that GDI+ keeps open while the Bitmap lives.
                Bitmap tmpBmp = new Bitmap(openFileDialog1.FileName);
                Graphics tmpGraphics;
                if (tabControl1.SelectedIndex == 0)
                {
                    // 名前をつけて保存で切り出した位置に戻す（undoと同じ位置）
                    tmpGraphics = Graphics.FromImage(tmpBmpLarge);
                    // Default SourceOver blending here means transparent pixels in the file leave
                    // the underlying tmpBmpLarge showing, unlike the tile branch's SourceCopy.
                    switch (comboBoxLattice.SelectedIndex)
                    {
                        case SQURARE:
                            tmpGraphics.DrawImage(tmpBmp, SQUARE_ZERO_X, SQUARE_ZERO_Y, tmpBmp.Width, tmpBmp.Height);
                            break;
                        case HEXAGON:
                            tmpGraphics.DrawImage(tmpBmp, HEXAGON_ZERO_X, HEXAGON_ZERO_Y, tmpBmp.Width, tmpBmp.Height);
                            break;
                        case RECTANGLE:
                            tmpGraphics.DrawImage(tmpBmp, RECTANGLE_ZERO_X, RECTANGLE_ZERO_Y, tmpBmp.Width, tmpBmp.Height);
                            break;
                    }
                    // Reading takes no undo snapshot. The view is rebuilt from tmpBmpLarge and
                    // repainted.
                    drawRepeat();
                    pictureBoxRepeat.Refresh();
                }
                else
                {
                    // タイルAの下にタイルBが１行重ねて積まれている。ファイルでは透明な角が黒に
                    // なるので、描画の後と同じくタイルの角を白で覆う
                    SolidBrush brush = new SolidBrush(Color.White);
                    tmpGraphics = Graphics.FromImage(tileA);
                    // SourceCopy replaces each tile pixel, alpha included, instead of blending the
                    // file over the old tile, so remains of the previous tile cannot show through.
                    tmpGraphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
                    tmpGraphics.DrawImage(tmpBmp, 0, 0, tmpBmp.Width, tmpBmp.Height);
                    tmpGraphics.FillPolygon(brush, spriteCoverPointsA1);
                    tmpGraphics.FillPolygon(brush, spriteCoverPointsA2);
                    tmpGraphics.FillPolygon(brush, spriteCoverPointsA3);
                    tmpGraphics.FillPolygon(brush, spriteCoverPointsA4);
                    tmpGraphics.Dispose();
                    tmpGraphics = Graphics.FromImage(tileB);
                    tmpGraphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
                    // Shifting the file up by tileA_height - 1 brings the row where makeSaveBitmap
                    // started tile B to tile B's top row; with tileA_height 100, file row 99
                    // becomes B's row 0.
                    tmpGraphics.DrawImage(tmpBmp, 0, -(tileA_height - 1), tmpBmp.Width, tmpBmp.Height);
                    tmpGraphics.FillPolygon(brush, spriteCoverPointsB1);
                    tmpGraphics.FillPolygon(brush, spriteCoverPointsB2);
                    tmpGraphics.FillPolygon(brush, spriteCoverPointsB3);
                    tmpGraphics.FillPolygon(brush, spriteCoverPointsB4);
                    brush.Dispose();
                    // pastePenrose rebuilds the pattern from the new tiles before both boxes are
                    // repainted.
                    pastePenrose();
                    pictureBoxPenrose.Refresh();
                    pictureBoxPenroseSample.Refresh();
                }
                // Releases the graphics of whichever bitmap was drawn last: tmpBmpLarge on tab 0,
                // tileB otherwise.
                tmpGraphics.Dispose();
                tmpBmp.Dispose();
                // The loaded path becomes the Save target, so a later Save overwrites the file
                // just read.
                nowFilename = openFileDialog1.FileName;
                ToolStripMenuItemSave.Enabled = true;
            }
            openFileDialog1.Dispose();
        }

        /*--------------------------------------------------------*/
        /*-----終了処理--------------------------------------------*/
        private void 終了ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closing the main form ends Application.Run in Program.Main, and with it the program.
            this.Close();
        }

        /*--------------------------------------------------------*/
        /*-----ペンローズタイル保存処理----------------------------*/
        private void ToolStripMenuItemXGA_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();

            saveFileDialog1.Title = "「くりかえし君３」ペンローズタイルパターンの保存先ファイルを選択してください";
            saveFileDialog1.RestoreDirectory = true;
            saveFileDialog1.Filter = "Bitmap(*.bmp)|*.bmp|すべてのファイル(*.*)|*.*";
            saveFileDialog1.FilterIndex = 0;

            // Only tab 1 saves; on any other tab the dialog is created and disposed without being
            // shown. What is written is bmpPenroseScreen as it stands, not the tile pair that Save
            // As writes.
            if (tabControl1.SelectedIndex == 1)
            {
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    bmpPenroseScreen.Save(saveFileDialog1.FileName, System.Drawing.Imaging.ImageFormat.Bmp);
                }
            }
            saveFileDialog1.Dispose();
        }




        /*--------------------------------------------------------*/
        /*-----印刷処理--------------------------------------------*/
        private void ToolStripMenuItemPrint_Click(object sender, EventArgs e)
        {
            // PrintDocument raises PrintPage for each page; patternPrint draws the whole output
            // and sets HasMorePages false, so one page is printed.
            System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();

            pd.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(patternPrint);	//印刷ページを指定する

            PrintDialog printDialog = new PrintDialog();
            // Linking the document lets the dialog store the chosen printer and settings on pd
            // before Print uses them.
            printDialog.Document = pd;
            if (printDialog.ShowDialog() == DialogResult.OK)
            {
                pd.Print();		//印刷
            }
            printDialog.Dispose();
            pd.Dispose();
        }

        /*--------------------------------------------------------*/
        /*-----タイルP列保存---------------------------------------*/
        private void ToolStripMenuItemTileOut_Click(object sender, EventArgs e)
        {
            // Tile Out cuts exactly one repeat cell in two versions and writes a small HTML page
            // that shows each version tiled as a background.
            int tmpTopX = 0, tmpTopY = 0, tmpWidth = 0, tmpHeight = 0;
            // shift sets how far the second cut's origin moves. Both cuts have the same size, so
            // the page shows the same cell taken from two origins.
            int shift = 25;
            Graphics tmpGraphics;
            string Fpath = "";
            string Fdir = "";
            string Ffile = "";


            SaveFileDialog saveFileDialog1 = new SaveFileDialog();

            saveFileDialog1.Title = "「くりかえし君３」繰り返し単位データの保存先ファイルを選択してください";
            saveFileDialog1.RestoreDirectory = true;
            saveFileDialog1.Filter = "Bitmap(*.bmp)|*.bmp|すべてのファイル(*.*)|*.*";
            saveFileDialog1.FilterIndex = 0;

            if (tabControl1.SelectedIndex == 0)
            {
                switch (comboBoxLattice.SelectedIndex)
                {
                    case SQURARE://正方格子
                        // One square cell, SQUARE_SIZE on each side, taken from the ZERO point
                        // that Save As uses.
                        tmpWidth = SQUARE_SIZE;
                        tmpHeight = SQUARE_SIZE;
                        tmpTopX = -SQUARE_ZERO_X;
                        tmpTopY = -SQUARE_ZERO_Y;
                        break;
                    case HEXAGON://六角格子
                        tmpWidth = HEX_WIDTH;
                        // This case uses fixed height and origin values instead of
                        // HEXAGON_ZERO_X/Y. tmpWidth - HEX_WIDTH is 0 because tmpWidth was just
                        // set to HEX_WIDTH, so tmpTopX is -311.
                        tmpHeight = 181;
                        tmpTopX = -311 - (tmpWidth - HEX_WIDTH);
                        tmpTopY = -329;
                        break;
                    case RECTANGLE://長方格子
                        // One rectangle cell, two squares wide and one tall; the lattice move uses
                        // the same cell size.
                        tmpWidth = SQUARE_SIZE * 2;
                        tmpHeight = SQUARE_SIZE;
                        tmpTopX = -RECTANGLE_ZERO_X;
                        tmpTopY = -RECTANGLE_ZERO_Y;
                        break;
                }

                // Both cuts are made before the dialog opens and are disposed whether or not
                // anything was saved.
                Bitmap tmpBmp = new Bitmap(tmpWidth, tmpHeight);
                Bitmap tmpBmp2 = new Bitmap(tmpWidth, tmpHeight);
                tmpGraphics = Graphics.FromImage(tmpBmp);
                tmpGraphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                tmpGraphics.DrawImage(tmpBmpLarge, tmpTopX, tmpTopY);
                tmpGraphics.Dispose();
                tmpGraphics = Graphics.FromImage(tmpBmp2);
                // Drawing the source shift pixels further up and left moves the cut window down
                // and right: with shift 25 the copy starts 25 pixels right of and below the first
                // cut's source corner.
                tmpGraphics.DrawImage(tmpBmpLarge, tmpTopX - shift, tmpTopY - shift);
                tmpGraphics.Dispose();
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    Fpath = saveFileDialog1.FileName;
                    Fdir = System.IO.Path.GetDirectoryName(Fpath);
                    // The second file goes in the same folder under the chosen name with an
                    // apostrophe in front, e.g. pattern.bmp and 'pattern.bmp.
                    Ffile = System.IO.Path.GetFileName(Fpath);

                    tmpBmp.Save(saveFileDialog1.FileName, System.Drawing.Imaging.ImageFormat.Bmp);
                    tmpBmp2.Save(System.IO.Path.Combine(Fdir, "'" + Ffile), System.Drawing.Imaging.ImageFormat.Bmp);
                }
                tmpBmp.Dispose();
                tmpBmp2.Dispose();
            }
            saveFileDialog1.Dispose();
            // FileName is empty when the dialog was cancelled or never shown, so the page is
            // written only after a file was chosen.
            if (saveFileDialog1.FileName != "")
            {
                // Deleting first makes the append-mode writer below start from an empty file.
                // File.Delete does nothing when the page does not exist yet.
                System.IO.File.Delete(Fdir + @"\test_kurikaeshikun3_test.html");

                //テキストファイル作成
                using (System.IO.StreamWriter outputFile = new System.IO.StreamWriter(Fdir + @"\test_kurikaeshikun3_test.html", true, System.Text.Encoding.GetEncoding("shift_jis")))
                {
                    outputFile.WriteLine("<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.01 Transitional//EN\">");
                    outputFile.WriteLine("<html>");
                    outputFile.WriteLine("<head>");
                    outputFile.WriteLine("<meta http-equiv=\"Content-Type\" content=\"text/html; charset=Shift_JIS\">");
                    outputFile.WriteLine("<meta http-equiv=\"Content-Style-Type\" content=\"text/css\">");
                    outputFile.WriteLine("<title></title></head>");
                    outputFile.WriteLine("<body>");
                    outputFile.WriteLine("<table border=\"1\">");
                    outputFile.WriteLine("<tr>");
                    outputFile.WriteLine("<th>繰り返し単位</th><th>敷き詰めたパターン</th>");
                    outputFile.WriteLine("</tr>");
                    outputFile.WriteLine("<tr>");
                    // Each export gets a row: the image itself, then an 800 by 350 cell that uses
                    // it as a repeating background. The names are bare file names, resolved next
                    // to the page in the same folder.
                    outputFile.WriteLine("<td><img src= \"" + Ffile + "\"></td>");
                    outputFile.WriteLine("<td background = \"" + Ffile + "\" width = 800 height = 350>　</td>");
                    outputFile.WriteLine("</tr>");
                    outputFile.WriteLine("<tr>");
                    // The second row shows the shifted cut under its apostrophe-prefixed name.
                    outputFile.WriteLine("<td><img src= \"'" + Ffile + "\"></td>");
                    outputFile.WriteLine("<td background = \"'" + Ffile + "\" width = 800 height = 350>　</td>");
                    outputFile.WriteLine("</tr>");
                    outputFile.WriteLine("</body>");
                    outputFile.WriteLine("</html>");
                }
            }
        }

        /*--------------------------------------------------------*/
        /*-----Undo処理--------------------------------------------*/
        private void ToolStripMenuItemUndo_Click(object sender, EventArgs e)
        {
            undo();
        }

        /*--------------------------------------------------------*/
        /*-----描画処理後のUndo設定用処理--------------------------*/
        public void setUndo()
        {
            // Pushes the current state onto a five-slot history. Slots are copied oldest first (5
            // from 4, 4 from 3, down to 2 from 1), so none is overwritten before it is copied.
            // Slot 1 then takes the current image, and the old slot 5 is lost. This first Graphics
            // is only a placeholder, so the final Dispose has something to release when neither
            // tab branch runs.
            Graphics tmpGraphics = Graphics.FromImage(tmpBmpRepeat5);
            if (tabControl1.SelectedIndex == 0)
            {
                tmpGraphics.Dispose();
                tmpGraphics = Graphics.FromImage(tmpBmpRepeat5);
                tmpGraphics.DrawImage(this.tmpBmpRepeat4, 0, 0);
                tmpGraphics.Dispose();
                tmpGraphics = Graphics.FromImage(tmpBmpRepeat4);
                tmpGraphics.DrawImage(this.tmpBmpRepeat3, 0, 0);
                tmpGraphics.Dispose();
                tmpGraphics = Graphics.FromImage(tmpBmpRepeat3);
                tmpGraphics.DrawImage(this.tmpBmpRepeat2, 0, 0);
                tmpGraphics.Dispose();
                tmpGraphics = Graphics.FromImage(tmpBmpRepeat2);
                tmpGraphics.DrawImage(this.tmpBmpRepeat1, 0, 0);
                tmpGraphics.Dispose();
                // On tab 0 the snapshot is the repeat window cut from tmpBmpLarge at the lattice's
                // ZERO offset, the same cut that makeSaveBitmap makes; undo draws it back at the
                // positive offset.
                tmpGraphics = Graphics.FromImage(tmpBmpRepeat1);
                switch (comboBoxLattice.SelectedIndex)
                {
                    case SQURARE:
                        tmpGraphics.DrawImage(this.tmpBmpLarge, -SQUARE_ZERO_X, -SQUARE_ZERO_Y);
                        break;
                    case HEXAGON:
                        tmpGraphics.DrawImage(this.tmpBmpLarge, -HEXAGON_ZERO_X, -HEXAGON_ZERO_Y);
                        break;
                    case RECTANGLE:
                        tmpGraphics.DrawImage(this.tmpBmpLarge, -RECTANGLE_ZERO_X, -RECTANGLE_ZERO_Y);
                        break;
                    // With no matching lattice nothing is drawn, so slot 1 keeps its old image and
                    // equals slot 2.
                    default:
                        break;
                }
            }
            else if (tabControl1.SelectedIndex == 1)
            {
                tmpGraphics.Dispose();
                // On the other tab, tile A and tile B get parallel five-slot chains that shift the
                // same way, so one undo restores both tiles together.
                tmpGraphics = Graphics.FromImage(tileA5);
                tmpGraphics.DrawImage(this.tileA4, 0, 0);
                tmpGraphics.Dispose();
                tmpGraphics = Graphics.FromImage(tileA4);
                tmpGraphics.DrawImage(this.tileA3, 0, 0);
                tmpGraphics.Dispose();
                tmpGraphics = Graphics.FromImage(tileA3);
                tmpGraphics.DrawImage(this.tileA2, 0, 0);
                tmpGraphics.Dispose();
                tmpGraphics = Graphics.FromImage(tileA2);
                tmpGraphics.DrawImage(this.tileA1, 0, 0);
                tmpGraphics.Dispose();
                tmpGraphics = Graphics.FromImage(tileA1);
                tmpGraphics.DrawImage(this.tileA, 0, 0);
                tmpGraphics.Dispose();
                tmpGraphics = Graphics.FromImage(tileB5);
                tmpGraphics.DrawImage(this.tileB4, 0, 0);
                tmpGraphics.Dispose();
                tmpGraphics = Graphics.FromImage(tileB4);
                tmpGraphics.DrawImage(this.tileB3, 0, 0);
                tmpGraphics.Dispose();
                tmpGraphics = Graphics.FromImage(tileB3);
                tmpGraphics.DrawImage(this.tileB2, 0, 0);
                tmpGraphics.Dispose();
                tmpGraphics = Graphics.FromImage(tileB2);
                tmpGraphics.DrawImage(this.tileB1, 0, 0);
                tmpGraphics.Dispose();
                tmpGraphics = Graphics.FromImage(tileB1);
                tmpGraphics.DrawImage(this.tileB, 0, 0);
            }
            tmpGraphics.Dispose();
        }

        /*--------------------------------------------------------*/
        /*-----real Undo処理---------------------------------------*/
        private void undo()
        {
            // Pops the history: slot 1 is drawn back into the working image, then each slot takes
            // the next older one, newest first (1 from 2 up to 4 from 5). Slot 5 keeps its image,
            // so after four undos every slot holds the old slot 5, and the fifth and all later
            // undos restore that same image. The first Graphics is a placeholder for the final
            // Dispose, as in setUndo.
            Graphics tmpGraphics = Graphics.FromImage(tmpBmpLarge);
            if (tabControl1.SelectedIndex == 0)
            {
                tmpGraphics.Dispose();
                tmpGraphics = Graphics.FromImage(tmpBmpLarge);
                switch (comboBoxLattice.SelectedIndex)
                {
                    case SQURARE:
                        // Drawing at the positive ZERO offset puts the window back exactly where
                        // setUndo cut it; the rest of tmpBmpLarge is not touched.
                        tmpGraphics.DrawImage(this.tmpBmpRepeat1, SQUARE_ZERO_X, SQUARE_ZERO_Y);
                        break;
                    case HEXAGON:
                        tmpGraphics.DrawImage(this.tmpBmpRepeat1, HEXAGON_ZERO_X, HEXAGON_ZERO_Y);
                        break;
                    case RECTANGLE:
                        tmpGraphics.DrawImage(this.tmpBmpRepeat1, RECTANGLE_ZERO_X, RECTANGLE_ZERO_Y);
                        break;
                }
                tmpGraphics.Dispose();
                tmpGraphics = Graphics.FromImage(tmpBmpRepeat1);
                tmpGraphics.DrawImage(this.tmpBmpRepeat2, 0, 0);
                tmpGraphics.Dispose();
                tmpGraphics = Graphics.FromImage(tmpBmpRepeat2);
                tmpGraphics.DrawImage(this.tmpBmpRepeat3, 0, 0);
                tmpGraphics.Dispose();
                tmpGraphics = Graphics.FromImage(tmpBmpRepeat3);
                tmpGraphics.DrawImage(this.tmpBmpRepeat4, 0, 0);
                tmpGraphics.Dispose();
                tmpGraphics = Graphics.FromImage(tmpBmpRepeat4);
                tmpGraphics.DrawImage(this.tmpBmpRepeat5, 0, 0);

                // With the history shifted, the view is rebuilt from the restored tmpBmpLarge.
                drawRepeat();
                pictureBoxRepeat.Refresh();
            }
            else if (tabControl1.SelectedIndex == 1)
            {
                tmpGraphics.Dispose();
                // Tile A and tile B are restored and shifted together, mirroring setUndo.
                tmpGraphics = Graphics.FromImage(tileA);
                tmpGraphics.DrawImage(this.tileA1, 0, 0);
                tmpGraphics.Dispose();
                tmpGraphics = Graphics.FromImage(tileA1);
                tmpGraphics.DrawImage(this.tileA2, 0, 0);
                tmpGraphics.Dispose();
                tmpGraphics = Graphics.FromImage(tileA2);
                tmpGraphics.DrawImage(this.tileA3, 0, 0);
                tmpGraphics.Dispose();
                tmpGraphics = Graphics.FromImage(tileA3);
                tmpGraphics.DrawImage(this.tileA4, 0, 0);
                tmpGraphics.Dispose();
                tmpGraphics = Graphics.FromImage(tileA4);
                tmpGraphics.DrawImage(this.tileA5, 0, 0);
                tmpGraphics.Dispose();
                tmpGraphics = Graphics.FromImage(tileB);
                tmpGraphics.DrawImage(this.tileB1, 0, 0);
                tmpGraphics.Dispose();
                tmpGraphics = Graphics.FromImage(tileB1);
                tmpGraphics.DrawImage(this.tileB2, 0, 0);
                tmpGraphics.Dispose();
                tmpGraphics = Graphics.FromImage(tileB2);
                tmpGraphics.DrawImage(this.tileB3, 0, 0);
                tmpGraphics.Dispose();
                tmpGraphics = Graphics.FromImage(tileB3);
                tmpGraphics.DrawImage(this.tileB4, 0, 0);
                tmpGraphics.Dispose();
                tmpGraphics = Graphics.FromImage(tileB4);
                tmpGraphics.DrawImage(this.tileB5, 0, 0);
                // pastePenrose redraws the pattern from the restored tiles.
                pastePenrose();
                pictureBoxPenrose.Refresh();
                pictureBoxPenroseSample.Refresh();
            }
            tmpGraphics.Dispose();
        }

        /*--------------------------------------------------------*/
        /*-----講義資料表示----------------------------------------*/
        private void ToolStripMenuItemAboutLecture_Click(object sender, EventArgs e)
        {
            // The window is owned by FormMain, so removeForms disposes it together with the tool
            // windows when the tool radio buttons or Paste call it.
            FormAbout formAbout = new FormAbout();

            //親子関係を構築
            this.AddOwnedForm(formAbout);
            // Centres the window on FormMain: Right - Width / 2 is the main form's centre.
            // Example: Right 1000, Width 800 and a 400-wide window give x = 1000 - 400 - 200 =
            // 400, placed 50 pixels below FormMain's top.
            formAbout.Location = new Point(this.Right - (this.Width / 2) - (formAbout.Width / 2), (this.Top + 50));
            formAbout.Show();
        }

        /*--------------------------------------------------------*/
        /*-----講義録表示------------------------------------------*/
        private void ToolStripMenuItemAbout_Click(object sender, EventArgs e)
        {
            FormAbout2 formAbout2 = new FormAbout2();

            //親子関係を構築
            this.AddOwnedForm(formAbout2);
            // Same centring as the lecture window above.
            formAbout2.Location = new Point(this.Right - (this.Width / 2) - (formAbout2.Width / 2), (this.Top + 50));
            formAbout2.Show();
        }

        /*--------------------------------------------------------*/
        /*-----関数------------------------------------------------*/
        /*--------------------------------------------------------*/
        /*-----印刷処理関数----------------------------------------*/
        private void patternPrint(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {

            // Lays out one page inside the margins. Both branches print nowFilename at the top
            // margin and the image 16 units lower. The program name and date go 20 units below the
            // image's scaled height, placed at fixed offsets from the right margin.
            DateTime now = DateTime.Now;
            SolidBrush brush = new SolidBrush(System.Drawing.Color.Black);
            Font fFont = new System.Drawing.Font("MS Gothic", 8);
            Font lFont = new System.Drawing.Font("MS Mincho", 10);
            Font mFont = new System.Drawing.Font("MS Mincho", 8);
            int ScaleHeight = 0;
            int ScaleWidth = 0;

            if (tabControl1.SelectedIndex == 0)
            {
                Rectangle rectRep = e.MarginBounds;
                ScaleWidth = rectRep.Width;
                // Keeps the view's aspect ratio at the margin width; integer division truncates.
                // Example: an 800 by 600 box on a 650-wide margin gives 600 * 650 / 800 = 487.
                ScaleHeight = pictureBoxRepeat.Height * ScaleWidth / pictureBoxRepeat.Width;

                e.Graphics.DrawImage(pictureBoxRepeat.Image, e.MarginBounds.Left, e.MarginBounds.Top + 16, ScaleWidth, ScaleHeight);
                e.Graphics.DrawString("【くりかえしくん３】", fFont, brush, new Point(e.MarginBounds.Right - 260, e.MarginBounds.Top + ScaleHeight + 20));
                // Format "F" gives the current culture's full date and long time.
                e.Graphics.DrawString(now.ToString("F"), mFont, brush, new Point(e.MarginBounds.Right - 140, e.MarginBounds.Top + ScaleHeight + 20));
                e.Graphics.DrawString(nowFilename, lFont, brush, new Point(e.MarginBounds.Left + 5, e.MarginBounds.Top));
            }
            else
            {
                Rectangle rectPen = e.MarginBounds;
                // The Penrose view is printed on the left at its Width and Height taken as page
                // units. The sample is scaled to fill the width that is left, keeping its aspect
                // ratio.
                ScaleWidth = rectPen.Width - pictureBoxPenrose.Width;
                ScaleHeight = pictureBoxPenroseSample.Height * ScaleWidth / pictureBoxPenroseSample.Width;

                e.Graphics.DrawImage(pictureBoxPenrose.Image, e.MarginBounds.Left, e.MarginBounds.Top + 16, pictureBoxPenrose.Width, pictureBoxPenrose.Height);
                e.Graphics.DrawImage(pictureBoxPenroseSample.Image, e.MarginBounds.Left + pictureBoxPenrose.Width, e.MarginBounds.Top + 16, ScaleWidth, ScaleHeight);
                // The captions sit below the sample's scaled height, not below the Penrose view's.
                e.Graphics.DrawString("【くりかえしくん３】", fFont, brush, new Point(e.MarginBounds.Right - 260, e.MarginBounds.Top + ScaleHeight + 20));
                e.Graphics.DrawString(now.ToString("F"), mFont, brush, new Point(e.MarginBounds.Right - 140, e.MarginBounds.Top + ScaleHeight + 20));
                e.Graphics.DrawString(nowFilename, lFont, brush, new Point(e.MarginBounds.Left + 5, e.MarginBounds.Top));
            }
            e.HasMorePages = false;   //印刷が複数ページの場合は true

            // Fonts and brush are created for each page and released here.
            fFont.Dispose();
            lFont.Dispose();
            mFont.Dispose();
            brush.Dispose();
        }


        /*--------------------------------------------------------*/
        /*-----ペーストで作成した図の位置を変更する----------------*/
        private void moveRatticeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Moving the lattice applies only to tab 0; on the Penrose tab the menu does nothing.
            if (tabControl1.SelectedIndex == 0)
            {
                showMoveLattice();
            }
        }

        /*--------------------------------------------------------*/
        /*-----ペースト処理----------------------------------------*/
        private void ToolStripMenuItemPaste_Click(object sender, EventArgs e)
        {
            // isPaste is set before the old windows go. Disposing an open paste window runs
            // formPaste_Disposed, which clears it again, and showPasteForm then sets it by whether
            // the clipboard held an image.
            isPaste = true;
            removeForms();
            // A paste window opens only when no owned window is left after removeForms.
            if (this.OwnedForms.Length == 0)
            {
                showPasteForm();
            }
        }

        /*--------------------------------------------------------*/
        /*-----カラーボタン押下-------------------------------------*/
        private void buttonColorSelect_Click(object sender, EventArgs e)
        {
            // The dialog starts on the current colour; cancelling leaves it unchanged.
            ColorDialog colorDialog1 = new ColorDialog();

            colorDialog1.Color = buttonColor.BackColor;
            // Sixteen values, one for each custom-colour slot of the dialog.
            colorDialog1.CustomColors = new int[] {
                0x010101, 0xFEFEFE, 0xFF0000, 0x00FF00,
                0x0000FF, 0xFFFF00, 0x00FFFF, 0xFF00FF,
                0x6F0000,
				0x006F00,
				0x006FFF,
				0x6F00FF,
				0x3FF02F,
				0x3F2FF3,
				0xF03F2F,
				0x2F3FF3
			  };
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                buttonColor.BackColor = colorDialog1.Color;
            }
        }

        /*--------------------------------------------------------*/
        /*-----ラジオボタン押下------------------------------------*/
        private void radioButtonFill_CheckedChanged(object sender, EventArgs e)
        {
            //塗りつぶしラジオボタンクリック

            if (tabControl1.SelectedIndex == 0)
            {
                // CheckedChanged fires both when this button is checked and when it is cleared, so
                // this also runs when another tool is picked. setupRadiobuttun runs first, so
                // every mirror and rotation choice it sets up is then disabled for fill.
                setupRadiobuttun();
                radioButtonMirror30.Enabled = false;
                radioButtonMirror30N.Enabled = false;
                radioButtonMirror45.Enabled = false;
                radioButtonMirror45N.Enabled = false;
                radioButtonMirror60.Enabled = false;
                radioButtonMirror60N.Enabled = false;
                radioButtonMirrorHorizontal.Enabled = false;
                radioButtonMirrorVertical.Enabled = false;
                radioButtonRotation1.Enabled = false;
                radioButtonRotation2.Enabled = false;
                radioButtonRotation3.Enabled = false;
                radioButtonRotation4.Enabled = false;
                radioButtonRotation6.Enabled = false;
            }
            // Unlike the setup above, closing the close-up and the helper windows happens on every
            // tab.
            catchZoomDispose();
            removeForms();
        }

        /*--------------------------------------------------------*/
        /*-----Zoomラジオボタン押下---------------------------------*/
        private void radioButtonZoom_CheckedChanged(object sender, EventArgs e)
        {
            //拡大ラジオボタンクリック
            if (tabControl1.SelectedIndex == 0)
            {
                // Here the windows are closed first and only on tab 0; the same mirror and
                // rotation choices are then disabled as for fill.
                catchZoomDispose();
                removeForms();
                setupRadiobuttun();
                radioButtonMirror30.Enabled = false;
                radioButtonMirror30N.Enabled = false;
                radioButtonMirror45.Enabled = false;
                radioButtonMirror45N.Enabled = false;
                radioButtonMirror60.Enabled = false;
                radioButtonMirror60N.Enabled = false;
                radioButtonMirrorHorizontal.Enabled = false;
                radioButtonMirrorVertical.Enabled = false;
                radioButtonRotation1.Enabled = false;
                radioButtonRotation2.Enabled = false;
                radioButtonRotation3.Enabled = false;
                radioButtonRotation4.Enabled = false;
                radioButtonRotation6.Enabled = false;
            }
        }

        /*--------------------------------------------------------*/
        /*-----筆ラジオボタン押下----------------------------------*/
        private void radioButtonBrush_CheckedChanged(object sender, EventArgs e)
        {
            //筆ラジオボタンクリック
            if (tabControl1.SelectedIndex == 0)
            {
                // The brush keeps whatever mirror and rotation choices setupRadiobuttun leaves
                // enabled.
                setupRadiobuttun();
            }
            catchZoomDispose();
            removeForms();
        }

        /*--------------------------------------------------------*/
        /*-----生成中のフォームを閉じる----------------------------*/
        private void removeForms()
        {
            // Walks the owned windows from last to first, using the array read once before the
            // loop. Each Dispose fires that window's Disposed handler, so formPaste_Disposed and
            // formZoom_Disposed run inside this loop.
            int a = 0;
            Form[] forms = this.OwnedForms;
            a = forms.Length;
            while (a > 0)
            {
                a--;
                forms[a].Dispose();
            }
        }

        /*--------------------------------------------------------*/
        /*-----直線ラジオボタン押下--------------------------------*/
        private void radioButtonLine_CheckedChanged(object sender, EventArgs e)
        {
            //直線ラジオボタンクリック
            if (tabControl1.SelectedIndex == 0)
            {
                // Like the brush, the line tool keeps the choices that setupRadiobuttun enables.
                setupRadiobuttun();
            }
            catchZoomDispose();
            removeForms();
        }

        /*--------------------------------------------------------*/
        /*-----以下カラーボタン押下-------------------------------*/
        private void buttonRed_MouseUp(object sender, MouseEventArgs e)
        {
            // Each swatch copies its BackColor into buttonColor, which holds the current colour.
            // These first swatches use MouseUp, which fires for any mouse button; the later ones
            // use Click.
            buttonColor.BackColor = buttonRed.BackColor;
        }

        private void buttonPurple_MouseUp(object sender, MouseEventArgs e)
        {
            buttonColor.BackColor = buttonPurple.BackColor;
        }

        private void buttonGreen_MouseUp(object sender, MouseEventArgs e)
        {
            buttonColor.BackColor = buttonGreen.BackColor;
        }

        private void buttonBlue_MouseUp(object sender, MouseEventArgs e)
        {
            buttonColor.BackColor = buttonBlue.BackColor;
        }

        private void buttonBrown_MouseUp(object sender, MouseEventArgs e)
        {
            buttonColor.BackColor = buttonBrown.BackColor;
        }

        private void buttonBlack_MouseUp(object sender, MouseEventArgs e)
        {
            buttonColor.BackColor = buttonBlack.BackColor;
        }

        private void buttonOrange_MouseUp(object sender, MouseEventArgs e)
        {
            buttonColor.BackColor = buttonOrange.BackColor;
        }

        private void buttonPink_MouseUp(object sender, MouseEventArgs e)
        {
            buttonColor.BackColor = buttonPink.BackColor;
        }

        private void buttonYellowGreen_MouseUp(object sender, MouseEventArgs e)
        {
            buttonColor.BackColor = buttonYellowGreen.BackColor;
        }

        private void buttonSkyblue_MouseUp(object sender, MouseEventArgs e)
        {
            buttonColor.BackColor = buttonSkyblue.BackColor;
        }

        private void buttonYellow_MouseUp(object sender, MouseEventArgs e)
        {
            buttonColor.BackColor = buttonYellow.BackColor;
        }

        /// <summary>
        /// Click fires on a left click and on keyboard activation, but not for other mouse buttons.
        /// </summary>
        private void buttonWhite_Click(object sender, EventArgs e)
        {
            buttonColor.BackColor = buttonWhite.BackColor;
        }

        private void buttonGray_Click(object sender, EventArgs e)
        {
            buttonColor.BackColor = buttonGray.BackColor;
        }

        private void buttonPaleBlue_Click(object sender, EventArgs e)
        {
            buttonColor.BackColor = buttonPaleBlue.BackColor;
        }

        private void buttonDarkYellowGreen_Click(object sender, EventArgs e)
        {
            buttonColor.BackColor = buttonDarkYellowGreen.BackColor;
        }

        private void buttonTomato_Click(object sender, EventArgs e)
        {
            buttonColor.BackColor = buttonTomato.BackColor;
        }

        private void buttonPeru_Click(object sender, EventArgs e)
        {
            buttonColor.BackColor = buttonPeru.BackColor;
        }

        private void buttonFuchsia_Click(object sender, EventArgs e)
        {
            buttonColor.BackColor = buttonFuchsia.BackColor;
        }

        /*--------------------------------------------------------*/
        /*-----格子移動ウィンドウ表示------------------------------*/
        private void showMoveLattice()
        {
            // All four arrow buttons share one handler, which reads each step from the button's
            // Tag.
            FormMoveLattice formMoveLattice = new FormMoveLattice();

            formMoveLattice.buttonRight.Click += new EventHandler(buttonMoveLattice_Click);
            formMoveLattice.buttonLeft.Click += new EventHandler(buttonMoveLattice_Click);
            formMoveLattice.buttonDown.Click += new EventHandler(buttonMoveLattice_Click);
            formMoveLattice.buttonUp.Click += new EventHandler(buttonMoveLattice_Click);
            //親子関係を構築
            this.AddOwnedForm(formMoveLattice);
            // Opens just right of FormMain, where the paste and close-up windows also appear.
            formMoveLattice.Location = new Point(this.Right, this.Top + 50);
            formMoveLattice.Show();
        }

        /*--------------------------------------------------------*/
        /*-----格子移動ボタン押下----------------------------------*/
        private void buttonMoveLattice_Click(object sender, EventArgs e)
        {
            // Each button's Tag holds its step. The lattice lines move within one cell of the
            // current lattice; the drawing itself stays where it is.
            Point move = (Point)((Button)sender).Tag;
            // Cell size per lattice: a square by default, HEX_WIDTH by HEX_HEIGHT for hexagons,
            // two squares wide for rectangles.
            int cellWidth = SQUARE_SIZE;
            int cellHeight = SQUARE_SIZE;
            switch (comboBoxLattice.SelectedIndex)
            {
                case HEXAGON: //六角格子
                    cellWidth = HEX_WIDTH;
                    cellHeight = HEX_HEIGHT;
                    break;
                case RECTANGLE: //長方形
                    cellWidth = SQUARE_SIZE * 2;
                    break;
            }
            // The remainder keeps the offset within one cell. C# % keeps the dividend's sign, so a
            // negative step can leave a negative offset: with a cell 40 wide, 0 - 1 gives -1, and
            // 39 + 1 wraps to 0.
            diffLatticeX = (diffLatticeX + move.X) % cellWidth;
            diffLatticeY = (diffLatticeY + move.Y) % cellHeight;
            // Turning lattice lines on makes the move visible once the view is rebuilt.
            checkBoxMakeLattice.Checked = true;
            drawRepeat();
            pictureBoxRepeat.Refresh();
        }

        /*--------------------------------------------------------*/
        /*-----貼付ウィンドウ表示----------------------------------*/
        private void showPasteForm()
        {
            FormPaste formPaste = new FormPaste();
            Image clipImage = null;
            // Mono's X11 clipboard throws on an image that another program copied; the window
            // then reports no image instead of the program ending.
            try
            {
                clipImage = Clipboard.GetImage();
            }
            catch (ExecutionEngineException)
            {
            }
            // bmpPastebuffer is shared by every paste window and is also the image the window
            // displays.
            Graphics g = Graphics.FromImage(bmpPastebuffer);

            // The buffer keeps the clipboard image at its own size; what does not fit is cut off
            // and the rest stays transparent.
            g.Clear(Color.Transparent);
            if (clipImage != null)
            {
                g.DrawImage(clipImage, 0, 0, clipImage.Width, clipImage.Height);
                clipImage.Dispose();
            }
            else
            {
                formPaste.labelMessage.Text = "クリップボードに画像がありません";
                formPaste.buttonPaste.Enabled = false;
            }
            g.Dispose();
            // clipImage was disposed above, but the reference is still non-null, so this test
            // still tells whether the clipboard held an image.
            isPaste = (clipImage != null);

            // Until the user clicks, the paste goes to the cell nearest the last point.
            getRepeatCenter(zoomX, zoomY);
            // The cell centre is fixed now; buttonPaste_Click measures the paste from it even if
            // zoomX and zoomY change later.
            pasetCenterX = centerX;
            pasetCenterY = centerY;

            // The window shows the shared buffer itself, so it shows exactly what will be pasted.
            formPaste.pictureBoxPaste.Image = bmpPastebuffer;
            formPaste.buttonPaste.Click += new EventHandler(buttonPaste_Click);
            // However the window goes, whether by its paste button, by being closed or through
            // removeForms, formPaste_Disposed clears isPaste and redraws.
            formPaste.Disposed += new EventHandler(formPaste_Disposed);
            //親子関係を構築
            this.AddOwnedForm(formPaste);
            formPaste.Location = new Point(this.Right, this.Top + 50);
            formPaste.Show();
            // The view is redrawn with isPaste and the paste centre already set.
            drawRepeat();
            pictureBoxRepeat.Refresh();
        }

        /*--------------------------------------------------------*/
        /*-----貼付範囲の表示--------------------------------------*/
        private void drawPasteArea()
        {
            // Draws on the view image only, never on tmpBmpLarge. The frame lies one pixel outside
            // the buffer centred on (zoomX, zoomY), because DrawRectangle with width w + 1 covers
            // w + 2 pixels. Example: a 100-wide buffer at zoomX 200 spans 150 to 249, and the
            // frame lines fall on 149 and 250.
            Graphics g = Graphics.FromImage(pictureBoxRepeat.Image);
            Pen p = new Pen(Color.Red, 1);
            g.DrawRectangle(p, zoomX - bmpPastebuffer.Width / 2 - 1, zoomY - bmpPastebuffer.Height / 2 - 1, bmpPastebuffer.Width + 1, bmpPastebuffer.Height + 1);
            p.Dispose();
            g.Dispose();
        }

        /*--------------------------------------------------------*/
        /*-----貼付画像の下見表示----------------------------------*/
        private void pasteClipImage()
        {
            Graphics g = Graphics.FromImage(pictureBoxRepeat.Image);
            // A preview only, drawn on the view image. It uses the same centring as the frame,
            // with odd sizes rounded down, e.g. 101 / 2 = 50.
            g.DrawImage(bmpPastebuffer, zoomX - bmpPastebuffer.Width / 2, zoomY - bmpPastebuffer.Height / 2, bmpPastebuffer.Width, bmpPastebuffer.Height);
            g.Dispose();
        }

        /*--------------------------------------------------------*/
        /*-----貼付ボタン押下--------------------------------------*/
        private void buttonPaste_Click(object sender, EventArgs e)
        {
            // The buffer's place relative to its cell centre, as makeSymmetry turns a click into
            // a point relative to the centre.
            int left = zoomX - 5 - pasetCenterX - bmpPastebuffer.Width / 2;
            int top = zoomY - 5 - pasetCenterY - bmpPastebuffer.Height / 2;
            // One cell's step across, the sideways shift of each next row, and the row step.
            int stepX = SQUARE_SIZE, shiftX = 0, stepY = SQUARE_SIZE;
            int tmpCenterX = SQUARE_CENTER_X, tmpCenterY = SQUARE_CENTER_Y;

            // Defaults are the square lattice's values. The hexagon's shiftX staggers each row by
            // half a cell; the rectangle only widens the step.
            switch (comboBoxLattice.SelectedIndex)
            {
                case HEXAGON: //六角格子
                    stepX = HEX_WIDTH;
                    shiftX = HEX_WIDTH / 2;
                    stepY = 90;
                    tmpCenterX = HEXAGON_CENTER_X;
                    tmpCenterY = HEXAGON_CENTER_Y;
                    break;
                case RECTANGLE: //長方形
                    stepX = SQUARE_SIZE * 2;
                    tmpCenterX = RECTANGLE_CENTER_X;
                    tmpCenterY = RECTANGLE_CENTER_Y;
                    break;
            }
            // One snapshot is taken before all 81 copies, so a single undo removes the whole
            // paste.
            setUndo();
            Graphics g = Graphics.FromImage(tmpBmpLarge);
            // Copies that fall outside the bitmap are clipped by GDI+.
            for (int i = -4; i <= 4; i++)
            {
                for (int j = -4; j <= 4; j++)
                {
                    // A 9 by 9 block of copies around the cell centre: i steps across, j steps
                    // down rows and also adds its row shift. Example on hexagons: i = 1, j = 1
                    // lands HEX_WIDTH + HEX_WIDTH / 2 to the right of the copy at i = 0, j = 0,
                    // and 90 below it.
                    g.DrawImage(bmpPastebuffer, tmpCenterX + left + stepX * i + shiftX * j, tmpCenterY + top + stepY * j, bmpPastebuffer.Width, bmpPastebuffer.Height);
                }
            }
            // Disposing the paste window next runs formPaste_Disposed, which clears isPaste and
            // redraws the view with the pasted copies.
            g.Dispose();
            ((Button)sender).FindForm().Dispose();
        }

        /*--------------------------------------------------------*/
        /*-----貼付ウィンドウが閉じられた--------------------------*/
        private void formPaste_Disposed(object sender, EventArgs e)
        {
            isPaste = false;
            drawRepeat();
            pictureBoxRepeat.Refresh();
        }

        /*--------------------------------------------------------*/
        /*-----ピクセル修正ウィンドウ表示--------------------------*/
        private void closeup(int x, int y)
        {
            // formZoom stays set while the close-up is open; drawZoomArea draws nothing without
            // it.
            zoomX = x;
            zoomY = y;
            formZoom = new FormZoom();
            // Clicks on the magnified image edit pixels through pictureBoxZoom_MouseUp.
            formZoom.pictureBoxZoom.MouseUp += new MouseEventHandler(pictureBoxZoom_MouseUp);
            formZoom.Disposed += new EventHandler(formZoom_Disposed);
            //親子関係を構築
            this.AddOwnedForm(formZoom);
            formZoom.Location = new Point(this.Right, this.Top + 50);
            formZoom.Show();
            // The view is redrawn with the new close-up point in place.
            redrawView();
        }

        /*--------------------------------------------------------*/
        /*-----拡大範囲の表示--------------------------------------*/
        private void drawZoomArea()
        {
            if (formZoom == null)
            {
                return;
            }
            // The close-up copies from the view image of the current tab.
            Bitmap view = (Bitmap)((tabControl1.SelectedIndex == 0) ? pictureBoxRepeat.Image : pictureBoxPenrose.Image);
            // The window is ZOOM_SIZE pixels square, centred on the point. Example: a size of 20
            // at zoomX 100 covers x 90 to 109.
            int left = zoomX - ZOOM_SIZE / 2;
            int top = zoomY - ZOOM_SIZE / 2;
            Graphics g = Graphics.FromImage(formZoom.pictureBoxZoom.Image);
            SolidBrush b = new SolidBrush(Color.Gray);

            // Each pixel becomes a ZOOM_RATE square with a one-pixel grey gap, so single pixels
            // can be told apart. The frame is drawn on the view afterwards, so it is not copied.
            g.FillRectangle(b, 0, 0, ZOOM_SIZE * ZOOM_RATE, ZOOM_SIZE * ZOOM_RATE);
            for (int i = 0; i < ZOOM_SIZE; i++)
            {
                for (int j = 0; j < ZOOM_SIZE; j++)
                {
                    // Pixels outside the view stay grey.
                    if (0 <= left + i && left + i < view.Width && 0 <= top + j && top + j < view.Height)
                    {
                        b.Color = view.GetPixel(left + i, top + j);
                        g.FillRectangle(b, i * ZOOM_RATE, j * ZOOM_RATE, ZOOM_RATE - 1, ZOOM_RATE - 1);
                    }
                }
            }
            b.Dispose();
            g.Dispose();
            formZoom.pictureBoxZoom.Refresh();

            g = Graphics.FromImage(view);
            Pen p = new Pen(Color.Red, 1);
            // The frame sits one pixel outside the window, drawn the same way as the paste frame.
            g.DrawRectangle(p, left - 1, top - 1, ZOOM_SIZE + 1, ZOOM_SIZE + 1);
            p.Dispose();
            g.Dispose();
        }

        /*--------------------------------------------------------*/
        /*-----拡大ウィンドウのクリック----------------------------*/
        private void pictureBoxZoom_MouseUp(object sender, MouseEventArgs e)
        {
            // Only the left button edits; other buttons are ignored.
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            // The zoom branches of drawRepeatPoints and drawPoint set the pixel one right of and
            // below the point they are given, so the clicked pixel is handed over less one.
            int x = zoomX - ZOOM_SIZE / 2 + e.X / ZOOM_RATE - 1;
            // Example with ZOOM_RATE 8: a click at e.X 17 falls in magnified cell 2, so x = zoomX
            // - ZOOM_SIZE / 2 + 2 - 1.
            int y = zoomY - ZOOM_SIZE / 2 + e.Y / ZOOM_RATE - 1;

            // Each single-pixel edit takes its own undo snapshot.
            this.setUndo();
            if (tabControl1.SelectedIndex == 0)
            {
                // getRepeatCenter sets centerX and centerY for the point's cell before
                // makeSymmetry draws at the point.
                this.getRepeatCenter(x, y);
                this.makeSymmetry(x, y, true);
            }
            else
            {
                // The Penrose tab sets a single point with drawPoint and needs no repeat centre.
                this.drawPoint(x, y, true);
            }
            // Redraws the current tab so the changed pixel shows.
            redrawView();
        }

        /*--------------------------------------------------------*/
        /*-----拡大ウィンドウが閉じられた--------------------------*/
        private void formZoom_Disposed(object sender, EventArgs e)
        {
            // The tools call catchZoomDispose before removeForms, which leaves formZoom null; only
            // a close-up still held here, as when its own window is closed, needs the redraw.
            if (sender == formZoom)
            {
                catchZoomDispose();
            }
        }

        /*--------------------------------------------------------*/
        /*-----拡大ウィンドウを閉じた後の再描画--------------------*/
        private void catchZoomDispose()
        {
            // Without a close-up, drawZoomArea draws no frame, so the redraw leaves none.
            formZoom = null;
            redrawView();
        }

        /*--------------------------------------------------------*/
        /*-----表示中のタブを描き直す------------------------------*/
        private void redrawView()
        {
            // Shared by the close-up and its closing: tab 0 rebuilds from tmpBmpLarge, the other
            // tab rebuilds from the tiles and refreshes both Penrose boxes, as Read and undo do.
            if (tabControl1.SelectedIndex == 0)
            {
                drawRepeat();
                pictureBoxRepeat.Refresh();
            }
            else
            {
                pastePenrose();
                pictureBoxPenrose.Refresh();
                pictureBoxPenroseSample.Refresh();
            }
        }

    }//FormMain終了
}//kurikaeshikun3終了
