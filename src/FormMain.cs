/*
 * Defines the main window's fixed codes and pixel sizes, its designer control fields and the state
 * it keeps between calls, and frees its component container on disposal. Integer codes select the
 * lattice kind, the symmetry and the mirror axis. Pixel constants fix cell sizes, origins, centres
 * and picture-box extents. The instance fields hold pointer, line, paste and close-up state that
 * lasts from one call on the form to the next.
 */
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace kurikaeshikun3
{
    public partial class FormMain : Form
    {
        #region 定数宣言

        /// <summary>
        /// Lattice kinds, as the item indexes of comboBoxLattice.
        /// </summary>
        const int SQURARE = 0;
        const int HEXAGON = 1;
        const int RECTANGLE = 2;

        /// <summary>
        /// Five symmetry codes are numbered 0 to 4, so a value is not the count in its name: SySIX
        /// is 4, not 6.
        /// </summary>
        const int SyONE = 0;
        const int SyTWO = 1;
        const int SyTHREE = 2;
        const int SyFOUR = 3;
        const int SySIX = 4;

        /// <summary>
        /// Nine mirror codes run 0 to 8 with NONE as 0, and each angled axis is followed directly
        /// by its variant with the trailing n, one higher.
        /// </summary>
        const int NONE = 0;
        const int VERTICAL = 1;
        const int HORIZONTAL = 2;
        const int FOURTYFIVE = 3;
        const int FOURTYFIVEn = 4;
        const int THIRTY = 5;
        const int THIRTYn = 6;
        const int SIXTY = 7;
        const int SIXTYn = 8;

        /// <summary>
        /// 104 is about 120 × √3 / 2 ≈ 103.9, which matches the flat-to-flat width of a regular
        /// hexagon whose vertex-to-vertex height is 120, rounded to a whole pixel.
        /// </summary>
        const int HEX_WIDTH = 104;              // 幅
        const int HEX_HEIGHT = 120;             // 高さ
        const int SQUARE_SIZE = 100;
        const int FRAME_EDGE = 5;

        const int PICTURE_BOX_REPEAT_WIDTH = 630;
        const int PICTURE_BOX_REPEAT_HEIGHT = 300;

        /// <summary>
        /// Both square zero offsets are 2 × SQUARE_SIZE (200), and the rectangle's X zero of 400 is
        /// twice that; the hexagon's 207 and 269 are not whole multiples of HEX_WIDTH or
        /// HEX_HEIGHT.
        /// </summary>
        const int SQUARE_ZERO_X = 200;
        const int SQUARE_ZERO_Y = 200;
        const int HEXAGON_ZERO_X = 207;
        const int HEXAGON_ZERO_Y = 269;
        const int RECTANGLE_ZERO_X = 400;
        const int RECTANGLE_ZERO_Y = 200;

        /// <summary>
        /// Each centre value is 3.5 times a cell size: 3.5 × 100 = 350 for squares, 3.5 × 104 = 364
        /// and 3.5 × 120 = 420 for hexagons, and 700 = 3.5 × 200 for the rectangle's X.
        /// </summary>
        const int SQUARE_CENTER_X = 350;
        const int SQUARE_CENTER_Y = 350;
        const int HEXAGON_CENTER_X = 364;
        const int HEXAGON_CENTER_Y = 420;
        const int RECTANGLE_CENTER_X = 700;
        const int RECTANGLE_CENTER_Y = 350;

        const int tileSide = 70;
        const int tileA_width = 83;
        const int tileA_height = 113;
        const int tileB_width = 43;
        const int tileB_height = 133;

        const int PICTURE_BOX_PENROSE_WIDTH = 150;
        const int PICTURE_BOX_PENROSE_HEIGHT = 370;
        const int GAPSIZE = 2;
        /// <summary>
        /// ピクセル修正で拡大する範囲（ドット数）と拡大率
        /// </summary>
        const int ZOOM_SIZE = 30;
        /// <summary>
        /// A ZOOM_SIZE span shown at ZOOM_RATE covers 30 × 10 = 300 pixels, so changing either
        /// constant changes that span.
        /// </summary>
        const int ZOOM_RATE = 10;

        #endregion

        #region コントロール

        /// <summary>
        /// Holds the components the designer creates, and Dispose frees it only when it is called
        /// with disposing true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemSaveAs;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemQuit;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageDefault;
        private System.Windows.Forms.TabPage tabPagePenrose;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemTileOut;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemXGA;
        private System.Windows.Forms.PictureBox pictureBoxPenrose;
        private System.Windows.Forms.Button buttonColor;
        private System.Windows.Forms.PictureBox pictureBoxPenroseSample;
        private System.Windows.Forms.Button buttonClearPenrose;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numericUpDownPenSize;
        private System.Windows.Forms.Button buttonRed;
        private System.Windows.Forms.Button buttonBlue;
        private System.Windows.Forms.Button buttonGreen;
        private System.Windows.Forms.Button buttonYellow;
        private System.Windows.Forms.Button buttonOrange;
        private System.Windows.Forms.Button buttonYellowGreen;
        private System.Windows.Forms.Button buttonBrown;
        private System.Windows.Forms.Button buttonPurple;
        private System.Windows.Forms.Button buttonSkyblue;
        private System.Windows.Forms.Button buttonPink;
        private System.Windows.Forms.Button buttonBlack;
        private System.Windows.Forms.Button buttonWhite;
        private System.Windows.Forms.PictureBox pictureBoxRepeat;
        private System.Windows.Forms.Button buttonChange;
        private System.Windows.Forms.Button buttonColorSelect;
        private System.Windows.Forms.RadioButton radioButtonBrush;
        private System.Windows.Forms.RadioButton radioButtonFill;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBoxLattice;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButtonRotation4;
        private System.Windows.Forms.RadioButton radioButtonRotation3;
        private System.Windows.Forms.RadioButton radioButtonRotation2;
        private System.Windows.Forms.RadioButton radioButtonRotation1;
        private System.Windows.Forms.CheckBox checkBoxMakeLattice;
        private System.Windows.Forms.RadioButton radioButtonRotation6;
        private System.Windows.Forms.RadioButton radioButtonMirror60N;
        private System.Windows.Forms.RadioButton radioButtonMirror60;
        private System.Windows.Forms.RadioButton radioButtonMirror30N;
        private System.Windows.Forms.RadioButton radioButtonMirror30;
        private System.Windows.Forms.RadioButton radioButtonMirror45N;
        private System.Windows.Forms.RadioButton radioButtonMirror45;
        private System.Windows.Forms.RadioButton radioButtonMirrorHorizontal;
        private System.Windows.Forms.RadioButton radioButtonMirrorVertical;
        private System.Windows.Forms.RadioButton radioButtonLine;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox checkBoxPenroseMarker;
        private System.Windows.Forms.ToolStripMenuItem EditToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemUndo;
        private System.Windows.Forms.Button buttonClearRepeat;
        private System.Windows.Forms.RadioButton radioButtonZoom;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemOthers;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemAboutLecture;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemPrint;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemRead;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemSave;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemAbout;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemMoveLattice;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemPaste;
        private System.Windows.Forms.Button buttonGray;
        private System.Windows.Forms.Button buttonPaleBlue;
        private System.Windows.Forms.Button buttonDarkYellowGreen;
        private System.Windows.Forms.Button buttonTomato;
        private System.Windows.Forms.Button buttonPeru;
        private System.Windows.Forms.Button buttonFuchsia;

        #endregion

        #region 変数宣言

        /// <summary>
        /// Like all the instance fields, these start at 0 until they are assigned.
        /// </summary>
        int diffLatticeX;
        int diffLatticeY;
        int centerX;
        int centerY;

        int penroseScreenX;
        int penroseScreenY;
        /// <summary>
        /// Previous pointer position; oldMouseOnTileB records which tile's coordinates it is in, so
        /// the three values must be set together.
        /// </summary>
        int oldMouseX;
        int oldMouseY;
        // On the Penrose tab, true while oldMouseX/Y are in tile B's coordinates, false for tile A's.
        bool oldMouseOnTileB;
        bool flgDrawLine;
        /// <summary>
        /// Focus point of the close-up, and the point the paste is centred on.
        /// </summary>
        int zoomX,zoomY;
        /// <summary>
        /// Starts false on a new form.
        /// </summary>
        bool isPaste;
        int pasetCenterX, pasetCenterY;
        /// <summary>
        /// 開いているピクセル修正の拡大ウィンドウ。閉じていればnull
        /// </summary>
        FormZoom formZoom;
        #endregion

        /// <summary>
        /// Frees the container only on the explicit disposal path; when disposing is false, as from
        /// a finalizer, other managed objects must not be touched, and a null container is skipped.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Calls the base last so that Form frees its own handle and child controls after the
            // container; leaving this call out would keep the window's resources alive.
            base.Dispose(disposing);
        }
    }
}
