/*
 * xUnit tests of the repeat tab that draw on pictureBoxRepeat through mouse events and check
 * single view pixels: each ink point, its copy one lattice period to the right, and its image
 * under the chosen symmetry, which the theory recomputes with trigonometry. The static tables are
 * indexed by the comboBoxLattice index 0, 1 or 2. An empty view is expected to be GhostWhite with
 * Gray lattice lines, and the fill tests also read the bitmap named tmpBmpLarge.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace kurikaeshikun3.Tests
{
    /// <summary>The periodic repeat tab: brush, line, fill, colours, lattices and undo.</summary>
    public class RepeatTests : IDisposable
    {
        readonly FormMain form = Ui.Start();

        // View point of each lattice's middle cell centre, and the step to the next cell across.
        static readonly Point[] Centre = { new Point(155, 155), new Point(161, 155), new Point(305, 155) };
        /// <summary>
        /// For lattice 1, Centre (161,155) plus 104 gives (265,155), the centre of the next cell
        /// across.
        /// </summary>
        static readonly int[] Period = { 100, 104, 200 };
        /// <summary>
        /// Colour of an empty view; Gray is the colour of the lattice lines.
        /// </summary>
        static readonly int GhostWhite = Color.GhostWhite.ToArgb();
        static readonly int Gray = Color.Gray.ToArgb();

        public void Dispose()
        {
            form.Dispose();
        }

        [Fact]
        public void StartShowsBothTabsAndTheSquareLattice()
        {
            Assert.Equal(2, form.Get<TabControl>("tabControl1").TabCount);
            Assert.Equal(0, form.Get<ComboBox>("comboBoxLattice").SelectedIndex);
            // Column 105 is a gray lattice line and column 106 is already background, so the
            // square lattice's line has its right edge at x = 105.
            Assert.Equal(Gray, form.Argb("pictureBoxRepeat", 105, 50));
            Assert.Equal(GhostWhite, form.Argb("pictureBoxRepeat", 106, 50));
        }

        /// <summary>
        /// Each case gives the lattice index, the symmetry radio button, a kind ('n' none, 'm'
        /// mirror, 'r' rotation) and its value: a mirror angle in degrees or a rotation order.
        /// </summary>
        [Theory]
        [InlineData(0, "radioButtonRotation1", 'n', 0)]
        [InlineData(0, "radioButtonMirrorVertical", 'm', 90)]
        [InlineData(0, "radioButtonMirrorHorizontal", 'm', 0)]
        [InlineData(0, "radioButtonMirror45", 'm', 45)]
        [InlineData(0, "radioButtonMirror45N", 'm', -45)]
        [InlineData(0, "radioButtonRotation2", 'r', 2)]
        [InlineData(0, "radioButtonRotation4", 'r', 4)]
        [InlineData(1, "radioButtonMirror30", 'm', 30)]
        [InlineData(1, "radioButtonMirror30N", 'm', -30)]
        [InlineData(1, "radioButtonMirror60", 'm', 60)]
        [InlineData(1, "radioButtonMirror60N", 'm', -60)]
        [InlineData(1, "radioButtonRotation3", 'r', 3)]
        [InlineData(1, "radioButtonRotation6", 'r', 6)]
        [InlineData(2, "radioButtonMirrorVertical", 'm', 90)]
        [InlineData(2, "radioButtonRotation2", 'r', 2)]
        public void BrushRepeatsTheStrokeUnderEachLatticeAndSymmetry(int lattice, string radio, char kind, int value)
        {
            form.Get<ComboBox>("comboBoxLattice").SelectedIndex = lattice;
            form.Pick(radio);
            form.Get<NumericUpDown>("numericUpDownPenSize").Value = 6;
            Point c = Centre[lattice];
            // The offset (20,−10) lies at about 26.6° on screen, on none of the mirror lines used
            // here, so each symmetric image is a point distinct from the tap.
            int dx = 20, dy = -10;

            form.Tap("pictureBoxRepeat", c.X + dx, c.Y + dy);

            Assert.Equal(Ui.Red, form.Argb("pictureBoxRepeat", c.X + dx, c.Y + dy));
            // Translation check: the same dot appears one period to the right.
            Assert.Equal(Ui.Red, form.Argb("pictureBoxRepeat", c.X + dx + Period[lattice], c.Y + dy));
            double x, y;
            if (kind == 'm')
            {
                // Reflection in the line at that angle, counted anticlockwise on the screen.
                double a = -2 * value * Math.PI / 180;
                // For 45°, a = −π/2 gives (10,−20), the tap's coordinates swapped and negated; for
                // 90°, a = −π gives (−20,−10).
                x = dx * Math.Cos(a) + dy * Math.Sin(a);
                y = dx * Math.Sin(a) - dy * Math.Cos(a);
            }
            else if (kind == 'r')
            {
                // Rotation by a full turn divided by the order; since y points down, positive
                // angles turn clockwise on screen. Order 4 gives (10,20) and order 2 gives
                // (−20,10).
                double a = 2 * Math.PI / value;
                x = dx * Math.Cos(a) - dy * Math.Sin(a);
                y = dx * Math.Sin(a) + dy * Math.Cos(a);
            }
            else
            {
                // No symmetry: the mirror image stays empty.
                Assert.Equal(GhostWhite, form.Argb("pictureBoxRepeat", c.X - dx, c.Y + dy));
                return;
            }
            // Trig results are rounded to the nearest pixel: order 3 gives (−1.34, 22.32), which
            // becomes (−1,22), inside the 6-wide dot.
            Assert.Equal(Ui.Red, form.Argb("pictureBoxRepeat", c.X + (int)Math.Round(x), c.Y + (int)Math.Round(y)));
        }

        [Fact]
        public void LineToolDrawsTheReleasedLineAndDropsThePreview()
        {
            form.Pick("radioButtonLine");
            form.Mouse("pictureBoxRepeat", "MouseDown", MouseButtons.Left, 115, 125);
            form.Mouse("pictureBoxRepeat", "MouseMove", MouseButtons.Left, 190, 125);
            // While dragging, the preview line to (190,125) passes through (150,125).
            Assert.Equal(Ui.Red, form.Argb("pictureBoxRepeat", 150, 125));
            form.Mouse("pictureBoxRepeat", "MouseMove", MouseButtons.Left, 115, 185);
            form.Mouse("pictureBoxRepeat", "MouseUp", MouseButtons.Left, 115, 185);

            // After release only the final line from (115,125) to (115,185) remains, with its copy
            // 100 to the right; the earlier preview pixel is background again.
            Assert.Equal(Ui.Red, form.Argb("pictureBoxRepeat", 115, 155));
            Assert.Equal(Ui.Red, form.Argb("pictureBoxRepeat", 215, 155));
            Assert.Equal(GhostWhite, form.Argb("pictureBoxRepeat", 150, 125));
        }

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        [InlineData(2)]
        public void PaletteSetsTheColourAndRightClickPicksItFromTheDrawing(int lattice)
        {
            form.Get<ComboBox>("comboBoxLattice").SelectedIndex = lattice;
            Point c = Centre[lattice];
            // The palette reacts to a left MouseUp on its button, while the gray button is pressed
            // with a normal click.
            form.Mouse("buttonBlue", "MouseUp", MouseButtons.Left, 1, 1);
            Button swatch = form.Get<Button>("buttonColor");
            Assert.Equal(Color.Blue.ToArgb(), swatch.BackColor.ToArgb());
            form.Tap("pictureBoxRepeat", c.X, c.Y);
            form.Get<Button>("buttonGray").PerformClick();
            Assert.Equal(form.Get<Button>("buttonGray").BackColor.ToArgb(), swatch.BackColor.ToArgb());

            // A right-button MouseUp on the view copies the colour under the pointer into the
            // swatch: blue on the dot, GhostWhite 20 pixels away in both directions.
            form.Mouse("pictureBoxRepeat", "MouseUp", MouseButtons.Right, c.X, c.Y);
            Assert.Equal(Color.Blue.ToArgb(), swatch.BackColor.ToArgb());
            form.Mouse("pictureBoxRepeat", "MouseUp", MouseButtons.Right, c.X + 20, c.Y + 20);
            Assert.Equal(GhostWhite, swatch.BackColor.ToArgb());
        }

        [Fact]
        public void LatticeChangeClearsTheDrawingAndOffersThatLatticesSymmetries()
        {
            form.Tap("pictureBoxRepeat", 60, 60);
            // Switching to lattice 1 clears the drawing, draws its gray lines (one passes
            // (57,65)), enables rotation 3 but not rotation 4 or the 45° mirror, and resets the
            // choice to Rotation1.
            form.Get<ComboBox>("comboBoxLattice").SelectedIndex = 1;

            Assert.Equal(GhostWhite, form.Argb("pictureBoxRepeat", 60, 60));
            Assert.Equal(Gray, form.Argb("pictureBoxRepeat", 57, 65));
            Assert.True(form.Get<RadioButton>("radioButtonRotation3").Enabled);
            Assert.False(form.Get<RadioButton>("radioButtonRotation4").Enabled);
            Assert.False(form.Get<RadioButton>("radioButtonMirror45").Enabled);
            Assert.True(form.Get<RadioButton>("radioButtonRotation1").Checked);

            // Lattice 2 has a line at x = 405 and offers no rotation 3.
            form.Get<ComboBox>("comboBoxLattice").SelectedIndex = 2;
            Assert.Equal(Gray, form.Argb("pictureBoxRepeat", 405, 50));
            Assert.False(form.Get<RadioButton>("radioButtonRotation3").Enabled);
        }

        [Fact]
        public void LatticeLinesToggleAndClearEmptiesTheDrawing()
        {
            // With lattice lines off, the former line pixel (105,50) is background, and drawing
            // still works.
            form.Get<CheckBox>("checkBoxMakeLattice").Checked = false;
            Assert.Equal(GhostWhite, form.Argb("pictureBoxRepeat", 105, 50));
            form.Tap("pictureBoxRepeat", 60, 60);
            Assert.Equal(Ui.Red, form.Argb("pictureBoxRepeat", 60, 60));

            form.Get<Button>("buttonClearRepeat").PerformClick();
            Assert.Equal(GhostWhite, form.Argb("pictureBoxRepeat", 60, 60));
        }

        [Fact]
        public void UndoTakesBackOneStrokeAtATime()
        {
            // Two separate taps are two undo steps, and each Undo removes the latest one.
            form.Tap("pictureBoxRepeat", 60, 60);
            form.Tap("pictureBoxRepeat", 80, 80);

            form.Choose("ToolStripMenuItemUndo");
            Assert.Equal(GhostWhite, form.Argb("pictureBoxRepeat", 80, 80));
            Assert.Equal(Ui.Red, form.Argb("pictureBoxRepeat", 60, 60));
            form.Choose("ToolStripMenuItemUndo");
            Assert.Equal(GhostWhite, form.Argb("pictureBoxRepeat", 60, 60));
        }

        /// <summary>
        /// borderLeft and borderRight lie on the centre row just either side of the lattice line
        /// between cells, around 105, 213 and 405 for lattices 0, 1 and 2.
        /// </summary>
        [Theory]
        [InlineData(0, 103, 107)]
        [InlineData(1, 211, 215)]
        [InlineData(2, 403, 407)]
        public void FillColoursTheInsideOfARingInEveryCellAndTheBackgroundWithoutSeams(int lattice, int borderLeft, int borderRight)
        {
            form.Get<ComboBox>("comboBoxLattice").SelectedIndex = lattice;
            Point c = Centre[lattice];
            int blue = Color.Blue.ToArgb();
            int green = Color.Green.ToArgb();
            // A ring of radius 25 around the cell centre encloses a region: filling inside it
            // turns blue in this cell and in the next one across, while a point 35 away, outside
            // the ring, stays background.
            form.Drag("pictureBoxRepeat", Ui.Ring(c.X, c.Y, 25));
            form.Pick("radioButtonFill");
            form.Mouse("buttonBlue", "MouseUp", MouseButtons.Left, 1, 1);

            form.Tap("pictureBoxRepeat", c.X, c.Y);
            Assert.Equal(blue, form.Argb("pictureBoxRepeat", c.X, c.Y));
            Assert.Equal(blue, form.Argb("pictureBoxRepeat", c.X + Period[lattice], c.Y));
            Assert.Equal(GhostWhite, form.Argb("pictureBoxRepeat", c.X + 35, c.Y));

            form.Mouse("buttonGreen", "MouseUp", MouseButtons.Left, 1, 1);
            // The green background fill must reach both sides of the lattice line, so the fill
            // crosses cell boundaries, and it must leave the blue inside unchanged.
            form.Tap("pictureBoxRepeat", c.X + 35, c.Y);
            Assert.Equal(green, form.Argb("pictureBoxRepeat", c.X + 35, c.Y));
            Assert.Equal(green, form.Argb("pictureBoxRepeat", borderLeft, c.Y));
            Assert.Equal(green, form.Argb("pictureBoxRepeat", borderRight, c.Y));
            Assert.Equal(blue, form.Argb("pictureBoxRepeat", c.X, c.Y));
            // The corner (5,5) of tmpBmpLarge keeps GhostWhite after the background fill.
            Assert.Equal(GhostWhite, form.Argb("tmpBmpLarge", 5, 5));
        }

        [Fact]
        public void FillWithTheColourAlreadyThereChangesNothing()
        {
            // The same ring in the default red; the tap at (180,155) lands on the ring itself, 25
            // right of its centre, while red is still selected.
            form.Drag("pictureBoxRepeat", Ui.Ring(155, 155, 25));
            Bitmap large = form.Get<Bitmap>("tmpBmpLarge");
            // Snapshot taken before the tap; large still refers to the bitmap read from the form
            // and is compared with the snapshot afterwards.
            Bitmap before = (Bitmap)large.Clone();
            form.Pick("radioButtonFill");

            form.Tap("pictureBoxRepeat", 180, 155);
            // Checks every third pixel from (195,195) to (498,498), outside the ring, for any
            // change.
            for (int x = 195; x < 500; x += 3)
                for (int y = 195; y < 500; y += 3)
                    Assert.Equal(before.GetPixel(x, y).ToArgb(), large.GetPixel(x, y).ToArgb());
        }
    }
}
