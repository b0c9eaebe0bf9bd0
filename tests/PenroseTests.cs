/*
 * xUnit tests of the Penrose tab that draw on pictureBoxPenrose and then check the two tile
 * bitmaps, the panel image and the sample tiling. Every instance switches to the tab in its
 * constructor and disposes its form afterwards. Count scans a whole image for one exact ARGB value
 * and is also used by FileTests; SampleCount limits the scan to the 500×400 area. A panel point
 * minus a tile's origin gives the tile pixel that is checked.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Xunit;

namespace kurikaeshikun3.Tests
{
    /// <summary>
    /// The Penrose tab. Tile A sits at (34,20) of the panel and tile B at (54,175), so the
    /// panel points (75,76) and (75,241) are the tiles' centres (41,56) and (21,66).
    /// </summary>
    public class PenroseTests : IDisposable
    {
        readonly FormMain form = Ui.Start();
        static readonly int Blue = Color.Blue.ToArgb();

        /// <summary>
        /// Runs before every fact, since xUnit constructs a new instance per test, so each fact
        /// starts on tab index 1.
        /// </summary>
        public PenroseTests()
        {
            form.Get<TabControl>("tabControl1").SelectedIndex = 1;
            Ui.Pump();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        /// <summary>
        /// Counts exact matches only, so smoothed edge pixels of a similar colour are not counted;
        /// the image must be a Bitmap or the cast throws.
        /// </summary>
        public static int Count(Image image, int argb)
        {
            Bitmap bmp = (Bitmap)image;
            int n = 0;
            for (int x = 0; x < bmp.Width; x++)
                for (int y = 0; y < bmp.Height; y++)
                    if (bmp.GetPixel(x, y).ToArgb() == argb)
                        n++;
            return n;
        }

        /// <summary>
        /// Counts within the sample's designed 500×400, which the pattern always covers; where the
        /// form is scaled, the strip beyond keeps what was drawn there before.
        /// </summary>
        int SampleCount(int argb)
        {
            Bitmap sample = (Bitmap)form.Get<PictureBox>("pictureBoxPenroseSample").Image;
            return Count(sample.Clone(new Rectangle(0, 0, 500, 400), sample.PixelFormat), argb);
        }

        [Fact]
        public void BrushPaintsUnderTheMouseOnBothTilesAndTheTilingShowsIt()
        {
            // The panel must be at least 150 wide so that both tile centres at x = 75 fall inside
            // it.
            Assert.True(form.Get<PictureBox>("pictureBoxPenrose").Width >= 150);
            form.Drag("pictureBoxPenrose", new Point(70, 76), new Point(75, 76), new Point(80, 76));
            form.Drag("pictureBoxPenrose", new Point(75, 236), new Point(75, 241), new Point(75, 246));

            // Each tile keeps its own ink, and the panel shows it at the same point the brush
            // passed over.
            Assert.Equal(Ui.Red, form.Argb("tileA", 41, 56));
            Assert.Equal(Ui.Red, form.Argb("pictureBoxPenrose", 75, 76));
            Assert.Equal(Ui.Red, form.Argb("tileB", 21, 66));
            Assert.Equal(Ui.Red, form.Argb("pictureBoxPenrose", 75, 241));
            Assert.True(SampleCount(Ui.Red) > 0);

            // A stroke from tile B up across the gap into tile A starts again where it enters A.
            form.Drag("pictureBoxPenrose", new Point(60, 185), new Point(60, 150), new Point(60, 128));
            // Mapped into tile A, the stroke's points are (60−34, 150−20) = (26,130) and (26,108),
            // both below the checked strip x < 30, y < 100, so red there would mean ink reached
            // above the point where the stroke entered A.
            Assert.Equal(0, Count(form.Get<Bitmap>("tileA").Clone(new Rectangle(0, 0, 30, 100), PixelFormat.Format32bppArgb), Ui.Red));
        }

        [Fact]
        public void HintLinesShowAtTheFootOfTheBlackPanel()
        {
            // The text is smoothed, so its colours are told by hue rather than matched exactly.
            Bitmap panel = (Bitmap)form.Get<PictureBox>("pictureBoxPenrose").Image;
            // Counts pixels by colour band in the panel strip x < 150, y 320–369. The bands never
            // overlap because orange needs G > 80 and red needs G < 40: (255,165,0) counts only as
            // orange and (200,20,20) only as red.
            int orange = 0, red = 0;
            for (int x = 0; x < 150; x++)
            {
                for (int y = 320; y < 370; y++)
                {
                    Color c = panel.GetPixel(x, y);
                    if (c.R > 150 && c.G > 80 && c.B < 50)
                        orange++;
                    if (c.R > 150 && c.G < 40 && c.B < 40)
                        red++;
                }
            }
            Assert.True(orange > 0);
            Assert.True(red > 0);
        }

        [Fact]
        public void WhiteDrawsNothingOnTheTiles()
        {
            // Pure white comes only from the colour dialog, which sets the swatch.
            form.Get<Button>("buttonColor").BackColor = Color.White;
            // The move puts the pointer over tile A before the tap.
            form.Mouse("pictureBoxPenrose", "MouseMove", MouseButtons.None, 75, 76);
            form.Tap("pictureBoxPenrose", 75, 76);

            // White ink leaves (254,254,254) at tile A's centre rather than (255,255,255).
            Assert.Equal(Color.FromArgb(254, 254, 254).ToArgb(), form.Argb("tileA", 41, 56));
        }

        [Fact]
        public void LineToolDrawsOnTheTileWhereItStarts()
        {
            form.Pick("radioButtonLine");
            // Down at (60,60) and up at (90,90) map to tile A's (26,40) and (56,70); the line's
            // midpoint (75,75) is tile A's (41,55), the pixel checked.
            form.Mouse("pictureBoxPenrose", "MouseDown", MouseButtons.Left, 60, 60);
            form.Mouse("pictureBoxPenrose", "MouseMove", MouseButtons.Left, 90, 90);
            form.Mouse("pictureBoxPenrose", "MouseUp", MouseButtons.Left, 90, 90);

            Assert.Equal(Ui.Red, form.Argb("tileA", 41, 55));
            // Tile B stays free of red, so the line is drawn only on tile A.
            Assert.Equal(0, Count(form.Get<Bitmap>("tileB"), Ui.Red));
        }

        [Fact]
        public void BoundaryHintMarksTheJoiningEdgesOnlyWhenChecked()
        {
            // A stroke across tile A's upper-left edge near (21,29).
            Point[] stroke = { new Point(50, 49), new Point(55, 49), new Point(60, 49) };
            // With the marker unchecked, the stroke near tile A's edge puts nothing on tile B.
            form.Drag("pictureBoxPenrose", stroke);
            Assert.Equal(0, Count(form.Get<Bitmap>("tileB"), Ui.Red));

            form.Get<CheckBox>("checkBoxPenroseMarker").Checked = true;
            form.Drag("pictureBoxPenrose", stroke);
            // With the marker checked, the same stroke also puts red on tile B.
            Assert.True(Count(form.Get<Bitmap>("tileB"), Ui.Red) > 0);
        }

        [Fact]
        public void ClearUndoAndPatternChange()
        {
            // Two strokes at tile rows 56 and 70; one Undo removes only the later one.
            form.Drag("pictureBoxPenrose", new Point(70, 76), new Point(80, 76));
            form.Drag("pictureBoxPenrose", new Point(70, 90), new Point(80, 90));
            form.Choose("ToolStripMenuItemUndo");
            Assert.Equal(Ui.Red, form.Argb("tileA", 41, 56));
            Assert.NotEqual(Ui.Red, form.Argb("tileA", 41, 70));

            // Cloned so the comparison still works if the sample is redrawn into the same Bitmap.
            Bitmap before = (Bitmap)form.Get<PictureBox>("pictureBoxPenroseSample").Image.Clone();
            form.Get<Button>("buttonChange").PerformClick();
            Bitmap after = (Bitmap)form.Get<PictureBox>("pictureBoxPenroseSample").Image;
            bool changed = false;
            // Samples every 7th pixel from 10 up to 499 by 399 and stops at the first difference.
            for (int x = 10; x < 500 && !changed; x += 7)
                for (int y = 10; y < 400 && !changed; y += 7)
                    changed = before.GetPixel(x, y) != after.GetPixel(x, y);
            Assert.True(changed);
            // Changing the pattern keeps the tile drawing.
            Assert.Equal(Ui.Red, form.Argb("tileA", 41, 56));

            // Clear removes red from tile A and from the sample's 500×400 area.
            form.Get<Button>("buttonClearPenrose").PerformClick();
            Assert.Equal(0, Count(form.Get<Bitmap>("tileA"), Ui.Red));
            Assert.Equal(0, SampleCount(Ui.Red));
        }

        [Fact]
        public void FillColoursOnlyTheClickedTile()
        {
            form.Pick("radioButtonFill");
            form.Mouse("buttonBlue", "MouseUp", MouseButtons.Left, 1, 1);
            // Filling at (75,76) colours tile A's centre (41,56) and its point (41,5) near the
            // top, while corner (3,3) stays transparent and tile B gets no blue.
            form.Tap("pictureBoxPenrose", 75, 76);

            Assert.Equal(Blue, form.Argb("tileA", 41, 56));
            Assert.Equal(Blue, form.Argb("tileA", 41, 5));
            Assert.Equal(0, form.Get<Bitmap>("tileA").GetPixel(3, 3).A);
            Assert.Equal(0, Count(form.Get<Bitmap>("tileB"), Blue));
            Assert.True(SampleCount(Blue) > 0);

            // A second fill, in green, on tile B's centre (21,66) leaves tile A blue.
            form.Mouse("buttonGreen", "MouseUp", MouseButtons.Left, 1, 1);
            form.Tap("pictureBoxPenrose", 75, 241);
            Assert.Equal(Color.Green.ToArgb(), form.Argb("tileB", 21, 66));
            Assert.Equal(Blue, form.Argb("tileA", 41, 56));
        }
    }
}
