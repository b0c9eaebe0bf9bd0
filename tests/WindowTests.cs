/*
 * Tests the windows the main window owns by working them through the Ui helpers: each test opens a
 * window from a menu item, a mouse tap or a radio button, finds it with Owned<T>, and checks
 * results by reading single pixels as ARGB integers. xUnit builds a new instance for each test, so
 * each test gets its own FormMain from the field initializer and disposes it in Dispose. Pixel
 * checks work only after the handler has run, so steps that open or close windows call Pump before
 * the next assert.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace kurikaeshikun3.Tests
{
    /// <summary>The owned windows: lecture notes, about, close-up, paste and lattice move.</summary>
    public class WindowTests : IDisposable
    {
        /// <summary>
        /// Ui.Start shows the window and pumps messages, so Shown has run before a test touches any
        /// control.
        /// </summary>
        readonly FormMain form = Ui.Start();
        /// <summary>
        /// Kept as ARGB integers because Ui.Argb returns GetPixel(...).ToArgb(), and Color structs
        /// with different names would not compare equal to read pixels.
        /// </summary>
        static readonly int Blue = Color.Blue.ToArgb();
        static readonly int GhostWhite = Color.GhostWhite.ToArgb();
        static readonly int Gray = Color.Gray.ToArgb();

        /// <summary>
        /// Runs after every test, so windows do not pile up from one test to the next.
        /// </summary>
        public void Dispose()
        {
            form.Dispose();
        }

        [Fact]
        public void LectureWindowShowsTheTextAndTheMascotAnswersTheMouse()
        {
            form.Choose("ToolStripMenuItemAboutLecture");
            FormAbout about = form.Owned<FormAbout>();
            Assert.Contains("講義", about.Get<TextBox>("textBoxHowto").Text);
            Assert.Equal(new Size(100, 98), about.Get<PictureBox>("pictureBoxMascot").Image.Size);
            Label message = about.Get<Label>("labelMessage");

            // Moves with no button pressed, so only the hover handler runs. The expected text
            // depends on where the pointer is: (50,30) gives the face message, (80,40) the
            // handshake one, and (10,10) hides the label.
            about.Mouse("pictureBoxMascot", "MouseMove", MouseButtons.None, 50, 30);
            Assert.True(message.Visible);
            Assert.Equal("顔をつつくなぁ！", message.Text);
            about.Mouse("pictureBoxMascot", "MouseMove", MouseButtons.None, 80, 40);
            Assert.Equal("握手，握手", message.Text);
            about.Mouse("pictureBoxMascot", "MouseMove", MouseButtons.None, 10, 10);
            Assert.False(message.Visible);

            about.Get<Button>("buttonClose").PerformClick();
            Assert.True(about.IsDisposed);
        }

        [Fact]
        public void AboutWindowShowsTheTitleAndBothPictures()
        {
            form.Choose("ToolStripMenuItemAbout");
            FormAbout2 about = form.Owned<FormAbout2>();
            Assert.Equal(form.Text, about.Get<Label>("labelTitle").Text);
            Assert.NotNull(about.Get<PictureBox>("pictureBoxAtusuko").Image);
            Assert.NotNull(about.Get<PictureBox>("pictureBoxBoku").Image);

            about.Get<Button>("buttonClose").PerformClick();
            Assert.True(about.IsDisposed);
        }

        [Fact]
        public void CloseUpSetsTheClickedPixelInEveryCell()
        {
            // The test expects a tap in close-up mode to open a FormZoom and draw a red marker 16
            // px left of the tapped point: 175 - 16 = 159.
            form.Pick("radioButtonZoom");
            form.Tap("pictureBoxRepeat", 175, 145);
            FormZoom zoom = form.Owned<FormZoom>();
            Assert.NotNull(zoom);
            Assert.Equal(Ui.Red, form.Argb("pictureBoxRepeat", 159, 145));

            // Raises MouseUp directly because the colour button reacts to that event rather than
            // to Click.
            form.Mouse("buttonBlue", "MouseUp", MouseButtons.Left, 1, 1);
            // One click in the close-up is expected to set exactly one pixel, (185,145), in every
            // cell. (85,245) is the same spot 100 px left and 100 px down, and the right and lower
            // neighbours stay GhostWhite.
            zoom.Mouse("pictureBoxZoom", "MouseUp", MouseButtons.Left, 255, 155);
            Assert.Equal(Blue, form.Argb("pictureBoxRepeat", 185, 145));
            Assert.Equal(Blue, form.Argb("pictureBoxRepeat", 85, 245));
            Assert.Equal(GhostWhite, form.Argb("pictureBoxRepeat", 186, 145));
            Assert.Equal(GhostWhite, form.Argb("pictureBoxRepeat", 185, 146));
            Assert.Equal(Blue, zoom.Argb("pictureBoxZoom", 255, 155));

            form.Choose("ToolStripMenuItemUndo");
            Assert.Equal(GhostWhite, form.Argb("pictureBoxRepeat", 185, 145));

            // Leaving close-up mode is expected to close the FormZoom and wipe the red marker.
            form.Pick("radioButtonBrush");
            Assert.Null(form.Owned<FormZoom>());
            Assert.Equal(GhostWhite, form.Argb("pictureBoxRepeat", 159, 145));
        }

        [Fact]
        public void CloseUpOnThePenroseTabSetsOnePixelOfTheTile()
        {
            // Selects the second tab, then pumps so its change handlers run before zoom mode is
            // picked.
            form.Get<TabControl>("tabControl1").SelectedIndex = 1;
            Ui.Pump();
            form.Pick("radioButtonZoom");
            form.Tap("pictureBoxPenrose", 75, 76);
            FormZoom zoom = form.Owned<FormZoom>();
            form.Mouse("buttonBlue", "MouseUp", MouseButtons.Left, 1, 1);

            // On this tab a close-up click at (155,155) is expected to change only tileA's pixel
            // (41,56), with (42,56) left alone, and the blue is expected to show up in the sample
            // picture too.
            zoom.Mouse("pictureBoxZoom", "MouseUp", MouseButtons.Left, 155, 155);
            Assert.Equal(Blue, form.Argb("tileA", 41, 56));
            Assert.NotEqual(Blue, form.Argb("tileA", 42, 56));
            Assert.True(PenroseTests.Count(form.Get<PictureBox>("pictureBoxPenroseSample").Image, Blue) > 0);

            zoom.Close();
            Ui.Pump();
            // The marker sits 16 px left of the tap, as on the repeat tab, so (59,76) is checked
            // to make sure closing the window wiped it.
            Assert.NotEqual(Ui.Red, form.Argb("pictureBoxPenrose", 75 - 16, 76));
        }

        /// <summary>
        /// Puts a blue square on the clipboard and opens the paste window. Mono's X11 clipboard
        /// hands back no image at all, not even one this process set, so where the window reports
        /// none the test fills the buffer and paste mode as showPasteForm does with an image.
        /// </summary>
        FormPaste OpenPasteWithABlueSquare()
        {
            Bitmap image = new Bitmap(20, 20);
            using (Graphics g = Graphics.FromImage(image))
                g.Clear(Color.Blue);
            Clipboard.SetImage(image);
            form.Choose("ToolStripMenuItemPaste");
            FormPaste paste = form.Owned<FormPaste>();
            if (!paste.Get<Button>("buttonPaste").Enabled)
            {
                // Draws into the form's own paste buffer and sets its paste flag, so the rest of
                // the test follows the path a readable clipboard image would take.
                using (Graphics g = Graphics.FromImage(form.Get<Bitmap>("bmpPastebuffer")))
                    g.DrawImage(image, 0, 0, 20, 20);
                form.Set("isPaste", true);
                paste.Get<Button>("buttonPaste").Enabled = true;
            }
            return paste;
        }

        [Fact]
        public void PasteFixesTheClipboardImageInEveryCellAndUndoRemovesIt()
        {
            FormPaste paste = OpenPasteWithABlueSquare();
            // Before the paste button is pressed, the tap is expected to preview the square at one
            // place only: (110,115) is blue but the same spot in the next cell, (210,115), is
            // still blank.
            form.Tap("pictureBoxRepeat", 155, 155);
            Assert.Equal(Blue, form.Argb("pictureBoxRepeat", 110, 115));
            Assert.Equal(GhostWhite, form.Argb("pictureBoxRepeat", 210, 115));

            // Pressing paste is expected to fix the square in every cell, so (210,215), one cell
            // right and one down, turns blue. It also closes the window and clears paste mode.
            paste.Get<Button>("buttonPaste").PerformClick();
            Ui.Pump();
            Assert.True(paste.IsDisposed);
            Assert.False(form.Get<bool>("isPaste"));
            Assert.Equal(Blue, form.Argb("pictureBoxRepeat", 110, 115));
            Assert.Equal(Blue, form.Argb("pictureBoxRepeat", 210, 215));
            Assert.Equal(GhostWhite, form.Argb("pictureBoxRepeat", 130, 115));

            form.Choose("ToolStripMenuItemUndo");
            Assert.Equal(GhostWhite, form.Argb("pictureBoxRepeat", 210, 215));
        }

        [Fact]
        public void PasteCancelOrAnEmptyClipboardLeavesTheDrawing()
        {
            FormPaste paste = OpenPasteWithABlueSquare();
            form.Tap("pictureBoxRepeat", 155, 155);
            Assert.Equal(Blue, form.Argb("pictureBoxRepeat", 110, 115));
            // Cancel is expected to remove the preview and clear paste mode.
            paste.Get<Button>("buttonCancel").PerformClick();
            Ui.Pump();
            Assert.False(form.Get<bool>("isPaste"));
            Assert.Equal(GhostWhite, form.Argb("pictureBoxRepeat", 110, 115));

            // A clipboard holding only text is expected to give the no-image message and leave the
            // paste button disabled.
            Clipboard.SetText("文字だけ");
            form.Choose("ToolStripMenuItemPaste");
            paste = form.Owned<FormPaste>();
            Assert.Equal("クリップボードに画像がありません", paste.Get<Label>("labelMessage").Text);
            Assert.False(paste.Get<Button>("buttonPaste").Enabled);
            Assert.False(form.Get<bool>("isPaste"));

            // An image copied by another X program, which Mono's clipboard cannot read.
            string png = System.IO.Path.Combine(Ui.TempDir(), "blue.png");
            new Bitmap(20, 20).Save(png, System.Drawing.Imaging.ImageFormat.Png);
            // -quiet keeps xclip in the foreground, serving the clipboard until it is killed. Its
            // output is redirected so nothing reaches the test output.
            System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo("xclip", "-quiet -selection clipboard -t image/png -i " + png);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            using (System.Diagnostics.Process xclip = System.Diagnostics.Process.Start(info))
            {
                // Gives xclip time to take the clipboard before the menu reads it.
                System.Threading.Thread.Sleep(500);
                form.Choose("ToolStripMenuItemPaste");
                // Disposing a Process does not end it, so xclip is killed before the using block
                // closes.
                xclip.Kill();
            }
            Assert.False(form.Owned<FormPaste>().Get<Button>("buttonPaste").Enabled);
            Assert.False(form.Get<bool>("isPaste"));
        }

        /// <summary>
        /// Each row gives a lattice kind and a point on one of its gray lines before the move.
        /// </summary>
        [Theory]
        [InlineData(0, 105, 50)]
        [InlineData(1, 57, 65)]
        [InlineData(2, 405, 50)]
        public void LatticeMoveShiftsTheLinesOverTheUnchangedDrawing(int lattice, int x, int y)
        {
            form.Get<ComboBox>("comboBoxLattice").SelectedIndex = lattice;
            // Marks the drawing at (60,100), so the test can check that moving the lattice leaves
            // the drawing in place.
            form.Tap("pictureBoxRepeat", 60, 100);
            form.Choose("ToolStripMenuItemMoveLattice");
            FormMoveLattice move = form.Owned<FormMoveLattice>();
            Assert.Equal(Gray, form.Argb("pictureBoxRepeat", x, y));

            // One press right and one down are expected to shift the lines by 5 px on each axis,
            // from (x,y) to (x+5,y+5).
            move.Get<Button>("buttonRight").PerformClick();
            move.Get<Button>("buttonDown").PerformClick();
            Assert.NotEqual(Gray, form.Argb("pictureBoxRepeat", x, y));
            Assert.Equal(Gray, form.Argb("pictureBoxRepeat", x + 5, y + 5));
            Assert.Equal(Ui.Red, form.Argb("pictureBoxRepeat", 60, 100));

            move.Close();
            Ui.Pump();
            // Switching the lattice off and on redraws it, and the moved offset is expected to
            // survive the redraw.
            form.Get<CheckBox>("checkBoxMakeLattice").Checked = false;
            form.Get<CheckBox>("checkBoxMakeLattice").Checked = true;
            Assert.Equal(Gray, form.Argb("pictureBoxRepeat", x + 5, y + 5));
        }
    }
}
