/*
 * Implements the repeat-pattern editor of the main form and holds the bitmaps and vertex tables
 * used by its Penrose tab. A mouse press picks the nearest cell centre of the chosen lattice
 * (square, hexagonal or rectangular). Every later stamp goes through makeSymmetry, which turns the
 * pointer into an offset from that centre and passes drawRepeatPoints the offset plus one extra
 * point for each checked mirror or rotation option; drawRepeat and a picture-box refresh then show
 * the result. The lattice combo box decides which options setupRadiobuttun enables, and initRepeat
 * clears the shared work bitmaps and redraws. centerX and centerY are shared state, so the stroke
 * handlers depend on MouseDown having set them first.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace kurikaeshikun3
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Work canvas larger than the picture box. The right-click colour pick reads it at the
        /// click point plus a per-lattice offset, and the line tool copies tmpBmpRepeat1 into it
        /// before stamping.
        /// </summary>
        Bitmap tmpBmpLarge = new Bitmap(1456, 840);
        /// <summary>
        /// Repeat-sized work bitmaps. initRepeat fills every one of them with GhostWhite, so they
        /// start blank on each clear, tab switch or lattice change.
        /// </summary>
        Bitmap tmpBmpRepeat = new Bitmap(PICTURE_BOX_REPEAT_WIDTH, PICTURE_BOX_REPEAT_HEIGHT);
        Bitmap tmpBmpRepeat1 = new Bitmap(PICTURE_BOX_REPEAT_WIDTH, PICTURE_BOX_REPEAT_HEIGHT);
        Bitmap tmpBmpRepeat2 = new Bitmap(PICTURE_BOX_REPEAT_WIDTH, PICTURE_BOX_REPEAT_HEIGHT);
        Bitmap tmpBmpRepeat3 = new Bitmap(PICTURE_BOX_REPEAT_WIDTH, PICTURE_BOX_REPEAT_HEIGHT);
        Bitmap tmpBmpRepeat4 = new Bitmap(PICTURE_BOX_REPEAT_WIDTH, PICTURE_BOX_REPEAT_HEIGHT);
        Bitmap tmpBmpRepeat5 = new Bitmap(PICTURE_BOX_REPEAT_WIDTH, PICTURE_BOX_REPEAT_HEIGHT);

        /// <summary>
        /// Closed polygons in picture-box coordinates, with the same 5-pixel margin that the centre
        /// lookup subtracts. Their slanted edges change by 30 px in y over 52 px in x, which is the
        /// half-pitch spacing of CENTER_HEXAGON.
        /// </summary>
        Point[] hexLeftUp = {
          new Point(5, 5),
          new Point(5, 125),
          new Point(57, 95),
          new Point(57, 35),
          new Point(109, 5)};
        Point[] hexLeftDown = {
          new Point(5, 185),
          new Point(5, 305),
          new Point(109, 305),
          new Point(57, 275),
          new Point(57, 215)};
        Point[] hexRight = {
          new Point(213, 5),
          new Point(635, 5),
          new Point(635, 305),
          new Point(213, 305),
          new Point(265, 275),
          new Point(265, 215),
          new Point(317, 185),
          new Point(317, 125),
          new Point(265, 95),
          new Point(265, 35)};
        Point[] hexUp = {
          new Point(109, 5),
          new Point(161, 35),
          new Point(213, 5)};
        Point[] hexDown = {
          new Point(109, 305),
          new Point(213, 305),
          new Point(161, 275)};

        /// <summary>
        /// Cell centres of a 3 by 3 square lattice with a 100-pixel pitch, measured after the
        /// 5-pixel margin is removed. getRepeatCenter searches all nine.
        /// </summary>
        Point[] CENTER_SQUARE = { 
          new Point(50 , 50),
          new Point(150 , 50),
          new Point(250 , 50),
          new Point(50 , 150),
          new Point(150 , 150),
          new Point(250 , 150),
          new Point(50 , 250),
          new Point(150 , 250),
          new Point(250 , 250)};

        /// <summary>
        /// Seven hexagonal cell centres: rows 90 px apart with a 104-pixel pitch, and the middle
        /// row shifted by 52 px so it interleaves with the outer rows.
        /// </summary>
        Point[] CENTER_HEXAGON = { 
          new Point(104, 60),
          new Point(208, 60),
          new Point(52, 150),
          new Point(156, 150),
          new Point(260, 150),
          new Point(104, 240),
          new Point(208, 240)};

        /// <summary>
        /// Rectangular lattice centres, 3 by 3, with a pitch of 200 px across and 100 px down.
        /// </summary>
        Point[] CENTER_RECTANGLE = { 
          new Point(100 , 50),
          new Point(300 , 50),
          new Point(500 , 50),
          new Point(100 , 150),
          new Point(300 , 150),
          new Point(500 , 150),
          new Point(100 , 250),
          new Point(300 , 250),
          new Point(500 , 250)};

        Bitmap tmpPenrose = new Bitmap(PICTURE_BOX_PENROSE_WIDTH, PICTURE_BOX_PENROSE_HEIGHT);
        int tileAOffsetX = 34;
        int tileAOffsetY = 20;
        int tileBOffsetX = 54;
        int tileBOffsetY = 175;
        Bitmap tileA = new Bitmap(tileA_width, tileA_height);
        Bitmap tileA1 = new Bitmap(tileA_width, tileA_height);
        Bitmap tileA2 = new Bitmap(tileA_width, tileA_height);
        Bitmap tileA3 = new Bitmap(tileA_width, tileA_height);
        Bitmap tileA4 = new Bitmap(tileA_width, tileA_height);
        Bitmap tileA5 = new Bitmap(tileA_width, tileA_height);
        Bitmap tmpALine = new Bitmap(tileA_width, tileA_height);
        /// <summary>
        /// Rhombus of tile A, 82 px wide and 112 px tall, with vertices at the top, left, bottom
        /// and right midpoints of its box. The outer list pushes each vertex 5 to 7 px further out
        /// to form a slightly larger rhombus.
        /// </summary>
        Point[] penroseTileAPoints = {
          new Point(41 , 0),
          new Point(0 , 56),
          new Point(41, 112),
          new Point(82 , 56)};
        Point[] penroseTileAOuterPoints = {
          new Point(41 , -7),
          new Point(-5 , 56),
          new Point(41, 119),
          new Point(87 , 56)};
        Bitmap tileB = new Bitmap(tileB_width, tileB_height);
        Bitmap tileB1 = new Bitmap(tileB_width, tileB_height);
        Bitmap tileB2 = new Bitmap(tileB_width, tileB_height);
        Bitmap tileB3 = new Bitmap(tileB_width, tileB_height);
        Bitmap tileB4 = new Bitmap(tileB_width, tileB_height);
        Bitmap tileB5 = new Bitmap(tileB_width, tileB_height);
        Bitmap tmpBLine = new Bitmap(tileB_width, tileB_height);
        /// <summary>
        /// Rhombus of tile B, 42 px wide and 132 px tall. Its outer list is widened by 5 px at the
        /// sides and 10 px at the top and bottom.
        /// </summary>
        Point[] penroseTileBPoints = {
          new Point(21 , 0),
          new Point(0 , 66),
          new Point(21, 132),
          new Point(42 , 66)};
        Point[] penroseTileBOuterPoints = {
          new Point(21 , -10),
          new Point(-5 , 66),
          new Point(21, 142),
          new Point(47 , 66)};
        /// <summary>
        /// The four corner triangles of tile A's bounding box that lie outside the rhombus, from
        /// top-left to bottom-right. They reach one pixel past the rhombus extent (83, 113), so
        /// together with the rhombus they cover the whole box.
        /// </summary>
        Point[] spriteCoverPointsA1 = {
          new Point(0, 0),
          new Point(41, 0),
          new Point(0, 56)};
        Point[] spriteCoverPointsA2 = {
          new Point(41, 0),
          new Point(83, 56),
          new Point(83, 0)};
        Point[] spriteCoverPointsA3 = {
          new Point(0, 56),
          new Point(0, 113),
          new Point(41, 113)};
        Point[] spriteCoverPointsA4 = {
          new Point(41, 113),
          new Point(83, 113),
          new Point(83, 56)};
        /// <summary>
        /// The same four corner triangles for tile B, reaching to (43, 133).
        /// </summary>
        Point[] spriteCoverPointsB1 = {
          new Point(0, 0),
          new Point(21, 0),
          new Point(0, 66)};
        Point[] spriteCoverPointsB2 = {
          new Point(21, 0),
          new Point(43, 66),
          new Point(43, 0)};
        Point[] spriteCoverPointsB3 = {
          new Point(0, 66),
          new Point(0, 133),
          new Point(21, 133)};
        Point[] spriteCoverPointsB4 = {
          new Point(21, 133),
          new Point(43, 133),
          new Point(43, 66)};

        Bitmap bmpPenroseScreen = new Bitmap(1024, 768);
        Random rnd = new Random();
        Stack startPoints = new Stack();
        bool isTileA = true;

        Bitmap bmpPastebuffer = new Bitmap(100, 90);
        string nowFilename = "";

        public FormMain()
        {
            InitializeComponent();
            // Each picture box gets its own blank bitmap of its current size, so later code can
            // draw into Image rather than painting on the control.
            pictureBoxPenrose.Image = new Bitmap(pictureBoxPenrose.Size.Width, pictureBoxPenrose.Size.Height);
            pictureBoxPenroseSample.Image = new Bitmap(pictureBoxPenroseSample.Size.Width, pictureBoxPenroseSample.Size.Height);
            pictureBoxRepeat.Image = new Bitmap(pictureBoxRepeat.Width, pictureBoxRepeat.Height);
            System.Reflection.Assembly myAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            // Loads the embedded character bitmap from the assembly manifest. MakeTransparent then
            // treats the colour of its top-left pixel as the background.
            Bitmap tmpCharaBmp = new Bitmap(myAssembly.GetManifestResourceStream("kurikaeshikun3.character.bmp"));
            tmpCharaBmp.MakeTransparent(tmpCharaBmp.GetPixel(0, 0));
        }

        void FormMain_Shown(object sender, EventArgs e)
        {
            // The repeat canvas is set up once the form is shown, so the controls and the bitmaps
            // created in the constructor already exist.
            initRepeat();
        }

        /// <summary>
        /// Clears the canvas and every repeat work bitmap to GhostWhite, then redraws. drawRepeat
        /// runs before the refresh so the picture box shows the cleared pattern.
        /// </summary>
        void initRepeat()
        {
            SolidBrush br = new SolidBrush(Color.Green);
            // The brush colour set here is the one used for all of the fills below.
            br.Color = Color.GhostWhite;
            Graphics gr = Graphics.FromImage(tmpBmpLarge);
            gr.FillRectangle(br, 0, 0, tmpBmpLarge.Width, tmpBmpLarge.Height);
            gr.Dispose();
            gr = Graphics.FromImage(tmpBmpRepeat);
            gr.FillRectangle(br, 0, 0, tmpBmpRepeat.Width, tmpBmpRepeat.Height);
            gr.Dispose();
            gr = Graphics.FromImage(tmpBmpRepeat1);
            gr.FillRectangle(br, 0, 0, tmpBmpRepeat.Width, tmpBmpRepeat.Height);
            gr.Dispose();
            gr = Graphics.FromImage(tmpBmpRepeat2);
            gr.FillRectangle(br, 0, 0, tmpBmpRepeat.Width, tmpBmpRepeat.Height);
            gr.Dispose();
            gr = Graphics.FromImage(tmpBmpRepeat3);
            gr.FillRectangle(br, 0, 0, tmpBmpRepeat.Width, tmpBmpRepeat.Height);
            gr.Dispose();
            gr = Graphics.FromImage(tmpBmpRepeat4);
            gr.FillRectangle(br, 0, 0, tmpBmpRepeat.Width, tmpBmpRepeat.Height);
            gr.Dispose();
            gr = Graphics.FromImage(tmpBmpRepeat5);
            gr.FillRectangle(br, 0, 0, tmpBmpRepeat.Width, tmpBmpRepeat.Height);
            ToolStripMenuItemMoveLattice.Enabled = true;
            drawRepeat();
            br.Dispose();
            gr.Dispose();
            pictureBoxRepeat.Refresh();
        }

        void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tab 0 is the repeat editor: the symmetry options and canvas are reset, and the
            // repeat tools are enabled. Any other tab rebuilds the Penrose views and disables the
            // repeat-only menu items. Both paths disable Save and clear nowFilename.
            if (this.tabControl1.SelectedIndex == 0)
            {
                setupRadiobuttun();
                initRepeat();
                ToolStripMenuItemXGA.Enabled = false;
                ToolStripMenuItemSave.Enabled = false;
                ToolStripMenuItemTileOut.Enabled = true;
                ToolStripMenuItemPaste.Enabled = true;
                ToolStripMenuItemMoveLattice.Enabled = true;
                nowFilename = "";
				removeForms();
			}
            else
            {
                initPenrose();
                pastePenrose();
                pictureBoxPenrose.Refresh();
                pictureBoxPenroseSample.Refresh();
                ToolStripMenuItemXGA.Enabled = true;
                ToolStripMenuItemSave.Enabled = false;
                ToolStripMenuItemTileOut.Enabled = false;
                ToolStripMenuItemPaste.Enabled = false;
                ToolStripMenuItemMoveLattice.Enabled = false;
                nowFilename = "";
				removeForms();
			}
        }

        /// <summary>
        /// A new lattice invalidates both the drawing and the allowed symmetries, so the canvas is
        /// cleared and the options are reset to that lattice.
        /// </summary>
        void comboBoxLattice_SelectedIndexChanged(object sender, EventArgs e)
        {
            initRepeat();
            setupRadiobuttun();
            this.ToolStripMenuItemSave.Enabled = false;
            nowFilename = "";
        }

        void checkBoxMakeLattice_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox changes only what drawRepeat renders, so a redraw and refresh are
            // enough and no stroke is replayed.
            drawRepeat();
            this.pictureBoxRepeat.Refresh();
        }

        void buttonClearRepeat_Click(object sender, EventArgs e)
        {
            initRepeat();
        }

        /// <summary>
        /// Enables every tool, then turns off the symmetries that do not fit the selected lattice.
        /// Square allows 45° mirrors and 2- and 4-fold rotation. Hexagon allows 30° and 60° mirrors
        /// and 2-, 3- and 6-fold rotation. Rectangle allows only horizontal and vertical mirrors
        /// and 2-fold rotation. Any other index leaves everything enabled.
        /// </summary>
        void setupRadiobuttun()
        {
            radioButtonMirror30.Enabled = true;
            radioButtonMirror45.Enabled = true;
            radioButtonMirror60.Enabled = true;
            radioButtonMirror30N.Enabled = true;
            radioButtonMirror45N.Enabled = true;
            radioButtonMirror60N.Enabled = true;
            radioButtonMirrorHorizontal.Enabled = true;
            radioButtonMirrorVertical.Enabled = true;
            radioButtonRotation1.Enabled = true;
            radioButtonRotation2.Enabled = true;
            radioButtonRotation3.Enabled = true;
            radioButtonRotation4.Enabled = true;
            radioButtonRotation6.Enabled = true;
            radioButtonBrush.Enabled = true;
            radioButtonLine.Enabled = true;
            radioButtonFill.Enabled = true;
            radioButtonZoom.Enabled = true;

            switch (comboBoxLattice.SelectedIndex)
            {
                case SQURARE: //正方形
                    radioButtonMirror30.Enabled = false;
                    radioButtonMirror30N.Enabled = false;
                    radioButtonMirror45.Enabled = true;
                    radioButtonMirror45N.Enabled = true;
                    radioButtonMirror60.Enabled = false;
                    radioButtonMirror60N.Enabled = false;
                    radioButtonMirrorHorizontal.Enabled = true;
                    radioButtonMirrorVertical.Enabled = true;
                    radioButtonRotation1.Enabled = true;
                    radioButtonRotation2.Enabled = true;
                    radioButtonRotation3.Enabled = false;
                    radioButtonRotation4.Enabled = true;
                    radioButtonRotation6.Enabled = false;
                    break;
                case HEXAGON: //六角格子
                    radioButtonMirror30.Enabled = true;
                    radioButtonMirror30N.Enabled = true;
                    radioButtonMirror45.Enabled = false;
                    radioButtonMirror45N.Enabled = false;
                    radioButtonMirror60.Enabled = true;
                    radioButtonMirror60N.Enabled = true;
                    radioButtonMirrorHorizontal.Enabled = true;
                    radioButtonMirrorVertical.Enabled = true;
                    radioButtonRotation1.Enabled = true;
                    radioButtonRotation2.Enabled = true;
                    radioButtonRotation3.Enabled = true;
                    radioButtonRotation4.Enabled = false;
                    radioButtonRotation6.Enabled = true;
                    break;
                case RECTANGLE: //長方形
                    radioButtonMirror30.Enabled = false;
                    radioButtonMirror30N.Enabled = false;
                    radioButtonMirror45.Enabled = false;
                    radioButtonMirror45N.Enabled = false;
                    radioButtonMirror60.Enabled = false;
                    radioButtonMirror60N.Enabled = false;
                    radioButtonMirrorHorizontal.Enabled = true;
                    radioButtonMirrorVertical.Enabled = true;
                    radioButtonRotation1.Enabled = true;
                    radioButtonRotation2.Enabled = true;
                    radioButtonRotation3.Enabled = false;
                    radioButtonRotation4.Enabled = false;
                    radioButtonRotation6.Enabled = false;
                    break;
            }
            // Rotation1 is checked on every call, so no rotation option that has just been
            // disabled stays selected.
            radioButtonRotation1.Checked = true;
        }
        void pictureBoxRepeat_MouseDown(object sender, MouseEventArgs e)
        {
            // The centre is chosen on every press, whatever the button. All later stamps in the
            // stroke are offsets from this centre, and the press point becomes the start of the
            // stroke.
            getRepeatCenter(e.X, e.Y);
            this.oldMouseX = e.X;
            this.oldMouseY = e.Y;
            if (e.Button == MouseButtons.Left && !isPaste)
            {
                // Undo is saved before anything is drawn. Only the brush stamps on press; line,
                // fill and zoom act on release.
                this.setUndo();
                if (radioButtonBrush.Checked == true)
                {
                    this.makeSymmetry(e.X, e.Y, false);
                    this.drawRepeat();
                    this.pictureBoxRepeat.Refresh();
                }
            }
        }

        void pictureBoxRepeat_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && !isPaste)
            {
                if (radioButtonBrush.Checked == true)
                {
                    // Brush stroke: the move is split into 20 equal steps, and a point is stamped
                    // at each step from the old position up to just short of the new one. Example:
                    // old (100,100) and new (140,120) give dx=2, dy=1, so points (100,100),
                    // (102,101) … (138,119) are stamped; the end point is stamped on the next
                    // move.
                    double dx = (e.X - oldMouseX) / 20.0;
                    double dy = (e.Y - oldMouseY) / 20.0;
                    for (int i = 0; i < 20; i++)
                    {
                        this.makeSymmetry(oldMouseX + (int)(dx * i), oldMouseY + (int)(dy * i), false);
                    }
                    this.drawRepeat();
                    this.pictureBoxRepeat.Refresh();
                    oldMouseX = e.X;
                    oldMouseY = e.Y;
                }
                if (radioButtonLine.Checked == true)
                {
                    // Line preview: tmpBmpRepeat1 is copied onto the canvas at the lattice's zero
                    // origin, then the line is stamped again. oldMouse is not updated here, so
                    // each move draws from the press point.
                    Graphics gr = Graphics.FromImage(tmpBmpLarge);
                    switch (comboBoxLattice.SelectedIndex)
                    {
                        case SQURARE: //正方形
                            gr.DrawImage(tmpBmpRepeat1, SQUARE_ZERO_X, SQUARE_ZERO_Y);
                            break;
                        case HEXAGON: //六角格子
                            gr.DrawImage(tmpBmpRepeat1, HEXAGON_ZERO_X, HEXAGON_ZERO_Y);
                            break;
                        case RECTANGLE: //長方形
                            gr.DrawImage(tmpBmpRepeat1, RECTANGLE_ZERO_X, RECTANGLE_ZERO_Y);
                            break;

                    }
                    gr.Dispose();
                    // The preview always uses 50 samples, whatever the line length. Longer drags
                    // therefore leave gaps that the release step fills in.
                    double dx = (e.X - oldMouseX) / 50.0;
                    double dy = (e.Y - oldMouseY) / 50.0;
                    for (int i = 0; i < 50; i++)
                    {
                        this.makeSymmetry(oldMouseX + (int)(dx * i), oldMouseY + (int)(dy * i), false);
                    }
                    this.drawRepeat();
                    this.pictureBoxRepeat.Refresh();
                }
            }
        }

        void pictureBoxRepeat_MouseUp(object sender, MouseEventArgs e)
        {
            // Right release picks a colour: the click point is shifted by the lattice-specific
            // offset into tmpBmpLarge, and the pixel found there becomes the current colour.
            if (e.Button == MouseButtons.Right)
            {
                int x = 0;
                int y = 0;
                switch (comboBoxLattice.SelectedIndex)
                {
                    case SQURARE: //正方形
                        x = x + 195;
                        y = y + 195;
                        break;
                    case HEXAGON: //六角格子
                        x = x + 202;
                        y = y + 264;
                        break;
                    case RECTANGLE: //長方形
                        x = x + 395;
                        y = y + 195;
                        break;
                }
                buttonColor.BackColor = tmpBmpLarge.GetPixel(e.X + x, e.Y + y);
            }
            if (e.Button == MouseButtons.Left)
            {
                // In paste mode a left release only records the drop point and the current cell
                // centre, redraws, and returns before any drawing tool runs.
                if (isPaste)
                {
                    zoomX = e.X;
                    zoomY = e.Y;
                    pasetCenterX = centerX;
                    pasetCenterY = centerY;
                    this.drawRepeat();
                    this.pictureBoxRepeat.Refresh();
                    return;
                }
                if (radioButtonLine.Checked == true)
                {
                    flgDrawLine = false;
                    // The final line takes one sample per pixel along its longer axis. Example:
                    // (0,0) to (30,10) gives max=30, dx=1, dy≈0.33. A click with no drag gives
                    // max=0; dx and dy become NaN, but the loop runs zero times and nothing is
                    // stamped.
                    int max = (Math.Abs(e.X - oldMouseX) > Math.Abs(e.Y - oldMouseY)) ? Math.Abs(e.X - oldMouseX) : Math.Abs(e.Y - oldMouseY);
                    double dx = (e.X - oldMouseX) / (double)max;
                    double dy = (e.Y - oldMouseY) / (double)max;
                    for (int i = 0; i < max; i++)
                    {
                        this.makeSymmetry(oldMouseX + (int)(dx * i), oldMouseY + (int)(dy * i), false);
                    }
                    this.drawRepeat();
                    this.pictureBoxRepeat.Refresh();
                    oldMouseX = e.X;
                    oldMouseY = e.Y;
                }
                // Fill sends the raw click position to drawRepeatPoints, without the centre offset
                // or symmetry copies that makeSymmetry adds.
                if (radioButtonFill.Checked == true) {
                    this.drawRepeatPoints(e.X, e.Y, false);
                    this.drawRepeat();
                    this.pictureBoxRepeat.Refresh();
                }
                if (radioButtonZoom.Checked == true)
                {
                    this.catchZoomDispose();
					removeForms();
                    // closeup is called only if the form owns no other forms after removeForms, so
                    // at most one close-up window is opened from here.
                    if (this.OwnedForms.Length== 0) {
                        this.closeup(e.X, e.Y);
                    }
                }
            }
        }

        /// <summary>
        /// Finds the lattice centre nearest to the click by squared distance, after removing the
        /// 5-pixel margin. Example (square): click (130,60) becomes (125,55); its distance to
        /// (150,50) is 650, against 5650 to (50,50), so the centre is (150,50). On a tie the strict
        /// &lt; keeps the earlier array entry. An unknown lattice index leaves centerX/Y unchanged.
        /// </summary>
        void getRepeatCenter(int x, int y)
        {
            int min = 1000000;
            int distance = 1000000;
            x -= 5;
            y -= 5;
            switch (this.comboBoxLattice.SelectedIndex)
            {
                case SQURARE: //正方形
                    for (int i = 0; i < 9; i++)
                    {
                        distance = (x - CENTER_SQUARE[i].X) * (x - CENTER_SQUARE[i].X) + (y - CENTER_SQUARE[i].Y) * (y - CENTER_SQUARE[i].Y);
                        if (distance < min)
                        {
                            min = distance;
                            centerX = CENTER_SQUARE[i].X;
                            centerY = CENTER_SQUARE[i].Y;
                        }
                    }
                    break;
                case HEXAGON: //六角格子
                    for (int i = 0; i < 7; i++)
                    {
                        distance = (x - CENTER_HEXAGON[i].X) * (x - CENTER_HEXAGON[i].X) + (y - CENTER_HEXAGON[i].Y) * (y - CENTER_HEXAGON[i].Y);
                        if (distance < min)
                        {
                            min = distance;
                            centerX = CENTER_HEXAGON[i].X;
                            centerY = CENTER_HEXAGON[i].Y;
                        }
                    }
                    break;
                case RECTANGLE: //長方形
                    for (int i = 0; i < 9; i++)
                    {
                        distance = (x - CENTER_RECTANGLE[i].X) * (x - CENTER_RECTANGLE[i].X) + (y - CENTER_RECTANGLE[i].Y) * (y - CENTER_RECTANGLE[i].Y);
                        if (distance < min)
                        {
                            min = distance;
                            centerX = CENTER_RECTANGLE[i].X;
                            centerY = CENTER_RECTANGLE[i].Y;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Stamps the pointer and its symmetric copies. The point is first made relative to the
        /// current cell centre; the origin point is always drawn, then one extra point for each
        /// checked option. Copies are cast to int, which truncates toward zero, so rotated copies
        /// can land one pixel short.
        /// </summary>
        void makeSymmetry(int realX, int realY, bool zoom)
        {
            int x = 0;
            int y = 0;
            int xOrigin = realX - 5 - centerX;
            int yOrigin = realY - 5 - centerY;
            double xWk = 0;
            double yWk = 0;
            this.drawRepeatPoints(xOrigin, yOrigin, zoom); //origin

            if (radioButtonMirrorVertical.Checked == true)
            {
                x = -xOrigin;
                y = yOrigin;
                this.drawRepeatPoints(x, y, zoom);
            }

            // Vertical mirror negates x and horizontal mirror negates y, so each reflects across
            // an axis through the centre.
            if (radioButtonMirrorHorizontal.Checked == true)
            {
                x = xOrigin;
                y = -yOrigin;
                this.drawRepeatPoints(x, y, zoom);
            }

            // 45° mirrors map (x,y) to (s−y, s−x) and (y+d, x−d), where s and d are the sum and
            // difference of the centre's offsets from (50,50). For centre (50,50) these are
            // (−y,−x) and (y,x); for (150,50), s=100 and (10,20) maps to (80,90).
            if (radioButtonMirror45.Checked == true)
            {
                x = centerX - 50 - (yOrigin - (centerY - 50));
                y = centerY - 50 - (xOrigin - (centerX - 50));
                this.drawRepeatPoints(x, y, zoom);
            }

            if (radioButtonMirror45N.Checked == true)
            {
                x = centerX - 50 + (yOrigin - (centerY - 50));
                y = centerY - 50 + (xOrigin - (centerX - 50));
                this.drawRepeatPoints(x, y, zoom);
            }

            // Each angled mirror rotates by θ, flips y and rotates back by −θ, which reflects
            // across a line through the centre at −θ. With θ=30°, (10,0) maps to about (5,−8.66),
            // a point above and to the right on screen; the 60° mirror sends it to about
            // (−5,−8.66).
            if (radioButtonMirror30.Checked == true)
            {
                xWk = Math.Cos(Math.PI / 6) * xOrigin - Math.Sin(Math.PI / 6) * yOrigin;
                yWk = Math.Sin(Math.PI / 6) * xOrigin + Math.Cos(Math.PI / 6) * yOrigin;
                x = (int)(Math.Cos(-Math.PI / 6) * xWk - Math.Sin(-Math.PI / 6) * (-yWk));
                y = (int)(Math.Sin(-Math.PI / 6) * xWk + Math.Cos(-Math.PI / 6) * (-yWk));
                this.drawRepeatPoints(x, y, zoom);
            }

            if (radioButtonMirror30N.Checked == true)
            {
                xWk = Math.Cos(-Math.PI / 6) * xOrigin - Math.Sin(-Math.PI / 6) * yOrigin;
                yWk = Math.Sin(-Math.PI / 6) * xOrigin + Math.Cos(-Math.PI / 6) * yOrigin;
                x = (int)(Math.Cos(Math.PI / 6) * xWk - Math.Sin(Math.PI / 6) * (-yWk));
                y = (int)(Math.Sin(Math.PI / 6) * xWk + Math.Cos(Math.PI / 6) * (-yWk));
                this.drawRepeatPoints(x, y, zoom);
            }

            if (radioButtonMirror60.Checked == true)
            {
                xWk = Math.Cos(Math.PI / 3) * xOrigin - Math.Sin(Math.PI / 3) * yOrigin;
                yWk = Math.Sin(Math.PI / 3) * xOrigin + Math.Cos(Math.PI / 3) * yOrigin;
                x = (int)(Math.Cos(-Math.PI / 3) * xWk - Math.Sin(-Math.PI / 3) * (-yWk));
                y = (int)(Math.Sin(-Math.PI / 3) * xWk + Math.Cos(-Math.PI / 3) * (-yWk));
                this.drawRepeatPoints(x, y, zoom);
            }

            if (radioButtonMirror60N.Checked == true)
            {
                xWk = Math.Cos(-Math.PI / 3) * xOrigin - Math.Sin(-Math.PI / 3) * yOrigin;
                yWk = Math.Sin(-Math.PI / 3) * xOrigin + Math.Cos(-Math.PI / 3) * yOrigin;
                x = (int)(Math.Cos(Math.PI / 3) * xWk - Math.Sin(Math.PI / 3) * (-yWk));
                y = (int)(Math.Sin(Math.PI / 3) * xWk + Math.Cos(Math.PI / 3) * (-yWk));
                this.drawRepeatPoints(x, y, zoom);
            }

            // Point reflection through the centre: (x,y) becomes (−x,−y). This is the single extra
            // copy for 2-fold symmetry.
            if (radioButtonRotation2.Checked == true)
            {
                x = -xOrigin;
                y = -yOrigin;
                this.drawRepeatPoints(x, y, zoom);
            }

            // N-fold rotation adds N−1 copies at multiples of 360°/N; the origin stamp supplies
            // the unrotated one. Example (4-fold): (10,0) gives (0,10), (−10,0) and (0,−10) once
            // the near-zero cosine terms are truncated.
            if (radioButtonRotation3.Checked == true)
            {
                for (int i = 1; i < 3; i++)
                {
                    x = (int)(Math.Cos(2 * Math.PI / 3 * i) * xOrigin - Math.Sin(2 * Math.PI / 3 * i) * yOrigin);
                    y = (int)(Math.Sin(2 * Math.PI / 3 * i) * xOrigin + Math.Cos(2 * Math.PI / 3 * i) * yOrigin);
                    this.drawRepeatPoints(x, y, zoom);
                }
            }

            if (radioButtonRotation4.Checked == true)
            {
                for (int i = 1; i < 4; i++)
                {
                    x = (int)(Math.Cos(Math.PI / 2 * i) * xOrigin - Math.Sin(Math.PI / 2 * i) * yOrigin);
                    y = (int)(Math.Sin(Math.PI / 2 * i) * xOrigin + Math.Cos(Math.PI / 2 * i) * yOrigin);
                    this.drawRepeatPoints(x, y, zoom);
                }
            }

            if (radioButtonRotation6.Checked == true)
            {
                for (int i = 1; i < 6; i++)
                {
                    x = (int)(Math.Cos(Math.PI / 3 * i) * xOrigin - Math.Sin(Math.PI / 3 * i) * yOrigin);
                    y = (int)(Math.Sin(Math.PI / 3 * i) * xOrigin + Math.Cos(Math.PI / 3 * i) * yOrigin);
                    this.drawRepeatPoints(x, y, zoom);
                }
            }
        }
    }
}
