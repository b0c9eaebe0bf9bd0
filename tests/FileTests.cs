/*
 * xUnit tests that run File menu commands on a FormMain and check what they write: bitmap sizes,
 * single pixels where a stroke was placed, and the HTML page of a tile export. xUnit builds a new
 * instance for every test, so each test gets its own form and directory through the two fields,
 * and the form is disposed afterwards. Tests on the Penrose tab first call ToPenrose, and Argb
 * reads one pixel back from a file on disk.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace kurikaeshikun3.Tests
{
    /// <summary>The File menu: save, read, pattern and tile export, print and quit.</summary>
    public class FileTests : IDisposable
    {
        /// <summary>
        /// Created with the instance, so every fact starts from a fresh main window.
        /// </summary>
        readonly FormMain form = Ui.Start();
        readonly string dir = Ui.TempDir();

        public void Dispose()
        {
            form.Dispose();
        }

        /// <summary>
        /// Index 1 is the Penrose tab; callers draw or save only after this returns.
        /// </summary>
        void ToPenrose()
        {
            form.Get<TabControl>("tabControl1").SelectedIndex = 1;
            Ui.Pump();
        }

        /// <summary>
        /// The using block disposes the Bitmap right after one GetPixel, which releases the file so
        /// a later Save in the same test can overwrite that path.
        /// </summary>
        static int Argb(string path, int x, int y)
        {
            using (Bitmap bmp = new Bitmap(path))
                return bmp.GetPixel(x, y).ToArgb();
        }

        /// <summary>
        /// One tap at (60,60) must appear in the 300×300 file at (55,55) and at (155,255), 100 and
        /// 200 pixels further on, so the file holds the repeated view rather than a single cell.
        /// </summary>
        [Fact]
        public void SaveAsWritesTheVisibleRepeatOfTheSquareLattice()
        {
            form.Tap("pictureBoxRepeat", 60, 60);
            string path = Path.Combine(dir, "a.bmp");
            Ui.Answer(path, () => form.Choose("ToolStripMenuItemSaveAs"));

            using (Bitmap saved = new Bitmap(path))
            {
                Assert.Equal(new Size(300, 300), saved.Size);
                Assert.Equal(Ui.Red, saved.GetPixel(55, 55).ToArgb());
                Assert.Equal(Ui.Red, saved.GetPixel(155, 255).ToArgb());
            }
            // Once Save As has given a file name, plain Save is expected to be enabled.
            Assert.True(form.Get<ToolStripMenuItem>("ToolStripMenuItemSave").Enabled);
        }

        /// <summary>
        /// Strokes through panel points (75,76) and (75,241) ink the centres of tile A (41,56) and
        /// tile B (21,66). The file is 83×246, and tile B's centre sits at row 112 + 66, so tile B
        /// starts at row 112 below tile A.
        /// </summary>
        [Fact]
        public void SaveAsOnThePenroseTabStacksTileAAboveTileB()
        {
            ToPenrose();
            form.Drag("pictureBoxPenrose", new Point(70, 76), new Point(80, 76));
            form.Drag("pictureBoxPenrose", new Point(70, 241), new Point(80, 241));
            string path = Path.Combine(dir, "p.bmp");
            Ui.Answer(path, () => form.Choose("ToolStripMenuItemSaveAs"));

            using (Bitmap saved = new Bitmap(path))
                Assert.Equal(new Size(83, 246), saved.Size);
            Assert.Equal(Ui.Red, Argb(path, 41, 56));
            Assert.Equal(Ui.Red, Argb(path, 21, 112 + 66));
        }

        /// <summary>
        /// The XGA command writes the whole Penrose tiling as a 1024×768 bitmap.
        /// </summary>
        [Fact]
        public void PenrosePatternExportWritesTheWholeTiling()
        {
            ToPenrose();
            string path = Path.Combine(dir, "xga.bmp");
            Ui.Answer(path, () => form.Choose("ToolStripMenuItemXGA"));

            using (Bitmap saved = new Bitmap(path))
                Assert.Equal(new Size(1024, 768), saved.Size);
        }

        /// <summary>
        /// The export writes three files side by side: the 100×100 unit with the tap at (55,55), a
        /// copy whose name starts with an apostrophe and shows the same ink at (30,30), and an HTML
        /// page read as Shift_JIS that uses the unit as a cell background and shows the copy as an
        /// image.
        /// </summary>
        [Fact]
        public void TileExportWritesTheUnitItsShiftedCopyAndAPageTilingBoth()
        {
            form.Tap("pictureBoxRepeat", 60, 60);
            string path = Path.Combine(dir, "unit.bmp");
            Ui.Answer(path, () => form.Choose("ToolStripMenuItemTileOut"));

            using (Bitmap unit = new Bitmap(path))
                Assert.Equal(new Size(100, 100), unit.Size);
            Assert.Equal(Ui.Red, Argb(path, 55, 55));
            Assert.Equal(Ui.Red, Argb(Path.Combine(dir, "'unit.bmp"), 30, 30));
            string page = File.ReadAllText(Path.Combine(dir, "test_kurikaeshikun3_test.html"), System.Text.Encoding.GetEncoding("shift_jis"));
            Assert.Contains("<td background = \"unit.bmp\"", page);
            Assert.Contains("<img src= \"'unit.bmp\">", page);
            Assert.Contains("繰り返し単位", page);
        }

        [Fact]
        public void PrintPageShowsTheRepeatScaledToTheMarginsAndThePenroseTabAsIs()
        {
            // With pen size 10 the dot is wide enough that the scaled, integer-divided point still
            // lands inside it.
            form.Get<NumericUpDown>("numericUpDownPenSize").Value = 10;
            form.Tap("pictureBoxRepeat", 60, 60);
            PictureBox view = form.Get<PictureBox>("pictureBoxRepeat");
            Bitmap page = new Bitmap(850, 1100);
            Rectangle margins = new Rectangle(100, 100, 650, 900);

            using (Graphics g = Graphics.FromImage(page))
                form.Call("patternPrint", null, new PrintPageEventArgs(g, margins, new Rectangle(0, 0, 850, 1100), null));
            // The view is scaled to the 650-pixel margin width. For a 500-pixel view, x = 100 +
            // 60·650/500 = 178 and y = 116 + 78 = 194.
            int x = 100 + 60 * 650 / view.Width;
            int y = 116 + 60 * 650 / view.Width;
            Assert.Equal(Ui.Red, page.GetPixel(x, y).ToArgb());

            // On the Penrose tab the panel is printed unscaled: panel point (75,76) lands at
            // (175,192), shifted by the same (100,116).
            ToPenrose();
            form.Drag("pictureBoxPenrose", new Point(70, 76), new Point(80, 76));
            page = new Bitmap(850, 1100);
            using (Graphics g = Graphics.FromImage(page))
                form.Call("patternPrint", null, new PrintPageEventArgs(g, margins, new Rectangle(0, 0, 850, 1100), null));
            Assert.Equal(Ui.Red, page.GetPixel(100 + 75, 116 + 76).ToArgb());
        }

        /// <summary>
        /// Save As, Clear, then Read must restore both the tap at (60,60) and its copy at
        /// (160,260).
        /// </summary>
        [Fact]
        public void ReadPutsASavedDrawingBackAndSaveRewritesIt()
        {
            string path = Path.Combine(dir, "a.bmp");
            form.Tap("pictureBoxRepeat", 60, 60);
            Ui.Answer(path, () => form.Choose("ToolStripMenuItemSaveAs"));
            form.Get<Button>("buttonClearRepeat").PerformClick();
            Assert.NotEqual(Ui.Red, form.Argb("pictureBoxRepeat", 60, 60));

            Ui.Answer(path, () => form.Choose("ToolStripMenuItemRead"));
            Assert.Equal(Ui.Red, form.Argb("pictureBoxRepeat", 60, 60));
            Assert.Equal(Ui.Red, form.Argb("pictureBoxRepeat", 160, 260));

            // A cancelled Save As keeps the file that Save writes to.
            Ui.Answer(null, () => form.Choose("ToolStripMenuItemSaveAs"));
            // The new dot at (80,80) shows up in the file at (75,75), the same 5-pixel shift seen
            // from (60,60) to (55,55).
            form.Tap("pictureBoxRepeat", 80, 80);
            form.Choose("ToolStripMenuItemSave");
            Assert.Equal(Ui.Red, Argb(path, 75, 75));

            // A cancelled Read leaves the current drawing untouched, so the dot at (80,80)
            // remains.
            Ui.Answer(null, () => form.Choose("ToolStripMenuItemRead"));
            Assert.Equal(Ui.Red, form.Argb("pictureBoxRepeat", 80, 80));
        }

        /// <summary>
        /// Black is picked by a left MouseUp on its palette button. After Clear and Read, tile A's
        /// centre is black again, its corner (0,0) stays fully transparent, and the sample tiling
        /// contains black.
        /// </summary>
        [Fact]
        public void ReadAndSaveOnThePenroseTab()
        {
            ToPenrose();
            string path = Path.Combine(dir, "p.bmp");
            form.Mouse("buttonBlack", "MouseUp", MouseButtons.Left, 1, 1);
            form.Drag("pictureBoxPenrose", new Point(70, 76), new Point(80, 76));
            Ui.Answer(path, () => form.Choose("ToolStripMenuItemSaveAs"));
            form.Get<Button>("buttonClearPenrose").PerformClick();

            Ui.Answer(path, () => form.Choose("ToolStripMenuItemRead"));
            int black = Color.Black.ToArgb();
            Assert.Equal(black, form.Argb("tileA", 41, 56));
            Assert.Equal(0, form.Get<Bitmap>("tileA").GetPixel(0, 0).A);
            Assert.True(PenroseTests.Count(form.Get<PictureBox>("pictureBoxPenroseSample").Image, black) > 0);

            // A later stroke on tile B is written by plain Save to the same file, at row 112 + 66,
            // where tile B is stacked.
            form.Drag("pictureBoxPenrose", new Point(70, 241), new Point(80, 241));
            form.Choose("ToolStripMenuItemSave");
            Assert.Equal(black, Argb(path, 21, 112 + 66));
        }

        [Fact]
        public void QuitClosesTheMainWindow()
        {
            // Quit is expected to leave the form disposed.
            form.Choose("ToolStripMenuItemQuit");
            Assert.True(form.IsDisposed);
        }
    }
}
