/*
 * Fixed 300×300 tool window whose picture box gets a blank bitmap of its own size when
 * constructed, ready to be drawn into.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace kurikaeshikun3
{
	/// <summary>
	/// ピクセル修正の拡大ウィンドウ。中身は FormMain が描き、クリックも FormMain が受ける
	/// </summary>
	public class FormZoom : Form
	{
		internal PictureBox pictureBoxZoom;

		private void InitializeComponent()
		{
			this.pictureBoxZoom = new PictureBox();

			((System.ComponentModel.ISupportInitialize)(this.pictureBoxZoom)).BeginInit();
			this.SuspendLayout();

			// pictureBoxZoom
			this.pictureBoxZoom.Location = new System.Drawing.Point(0, 0);
			this.pictureBoxZoom.Name = "pictureBoxZoom";
			this.pictureBoxZoom.Size = new System.Drawing.Size(300, 300);
			this.pictureBoxZoom.TabIndex = 0;
			this.pictureBoxZoom.TabStop = false;

			// FormZoom
			// Not scaled with the font, so each magnified pixel stays ZOOM_RATE screen pixels.
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(300, 300);
			this.Controls.Add(this.pictureBoxZoom);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "FormZoom";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.Manual;
			this.Text = "ピクセル修正";

			((System.ComponentModel.ISupportInitialize)(this.pictureBoxZoom)).EndInit();
			this.ResumeLayout(false);

		}

		public FormZoom()
		{
			InitializeComponent();

			pictureBoxZoom.Image = new Bitmap(pictureBoxZoom.Width, pictureBoxZoom.Height);
		}
	}
}
