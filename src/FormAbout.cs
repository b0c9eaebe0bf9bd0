/*
 * Shows a fixed dialog with read-only usage text beside a mascot picture loaded from an embedded
 * bitmap. Hovering over two areas of the picture shows a caption, and the close button disposes
 * the form.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.Drawing;

namespace kurikaeshikun3
{
	public class FormAbout : Form
	{
		private System.ComponentModel.IContainer components;
		private Button buttonClose;
		private PictureBox pictureBoxMascot;
		private TextBox textBoxHowto;
		private Label labelMessage;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			// The bitmap built in the constructor belongs to the form and is freed here.
			if (disposing && pictureBoxMascot.Image != null)
				pictureBoxMascot.Image.Dispose();

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAbout));
			this.buttonClose = new Button();
			this.pictureBoxMascot = new PictureBox();
			this.textBoxHowto = new TextBox();
			this.labelMessage = new Label();

			((System.ComponentModel.ISupportInitialize)(this.pictureBoxMascot)).BeginInit();
			this.SuspendLayout();

			// buttonClose
			this.buttonClose.Location = new System.Drawing.Point(351, 161);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(75, 23);
			this.buttonClose.TabIndex = 0;
			this.buttonClose.Text = "閉じる";
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);

			// pictureBoxMascot
			this.pictureBoxMascot.Location = new System.Drawing.Point(341, 51);
			this.pictureBoxMascot.Name = "pictureBoxMascot";
			this.pictureBoxMascot.Size = new System.Drawing.Size(100, 98);
			this.pictureBoxMascot.TabIndex = 3;
			this.pictureBoxMascot.TabStop = false;
			this.pictureBoxMascot.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxMascot_MouseMove);

			// textBoxHowto
			this.textBoxHowto.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textBoxHowto.Location = new System.Drawing.Point(12, 12);
			this.textBoxHowto.Multiline = true;
			this.textBoxHowto.Name = "textBoxHowto";
			this.textBoxHowto.ReadOnly = true;
			this.textBoxHowto.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxHowto.Size = new System.Drawing.Size(300, 172);
			this.textBoxHowto.TabIndex = 5;
			this.textBoxHowto.Text = resources.GetString("textBoxHowto.Text");

			// labelMessage
			this.labelMessage.AutoSize = true;
			this.labelMessage.Location = new System.Drawing.Point(317, 36);
			this.labelMessage.Name = "labelMessage";
			this.labelMessage.Size = new System.Drawing.Size(80, 12);
			this.labelMessage.TabIndex = 7;
			this.labelMessage.Text = "顔をつつくなぁ！";
			this.labelMessage.Visible = false;

			// FormAbout
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(455, 214);
			this.Controls.Add(this.labelMessage);
			this.Controls.Add(this.textBoxHowto);
			this.Controls.Add(this.pictureBoxMascot);
			this.Controls.Add(this.buttonClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormAbout";
			this.StartPosition = FormStartPosition.Manual;
			this.Text = "このソフトを使った講義方法";

			((System.ComponentModel.ISupportInitialize)(this.pictureBoxMascot)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		public FormAbout()
		{
			InitializeComponent();

			Assembly	asm = Assembly.GetExecutingAssembly();
			Bitmap		bm = new Bitmap(asm.GetManifestResourceStream("kurikaeshikun3.velvato.bmp"));
			// Uses the top-left pixel's colour as the background to make transparent.
			bm.MakeTransparent(bm.GetPixel(0,0));
			pictureBoxMascot.Image = bm;
		}

		private void buttonClose_Click(object sender, System.EventArgs e)
		{
			this.Dispose();
		}

		private void pictureBoxMascot_MouseMove(object sender, MouseEventArgs e)
		{
				// Coordinates are relative to the picture box, and the first match wins; e.g. (50,
				// 30) shows the first caption, while any point outside both boxes hides the label.
				if (40 < e.X && e.X < 70 && 25 < e.Y && e.Y < 50) {
					labelMessage.Text = "顔をつつくなぁ！";
					labelMessage.Visible = true;
				} else if (75 < e.X && e.X < 95 && 30 < e.Y && e.Y < 48) {
					labelMessage.Text = "握手，握手";
					labelMessage.Visible = true;
				} else {
					labelMessage.Visible = false;
				}
		}
	}
}
