/*
 * About dialog that shows two fixed resource images and, when loaded, copies the owner window's
 * caption into the bold title label; Close disposes the form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace kurikaeshikun3
{
	public class FormAbout2 : Form
	{
		private Button buttonClose;
		private Label labelTitle;
		private PictureBox pictureBoxAtusuko;
		private PictureBox pictureBoxBoku;

		private void InitializeComponent()
		{
			this.buttonClose = new Button();
			this.labelTitle = new Label();
			this.pictureBoxAtusuko = new PictureBox();
			this.pictureBoxBoku = new PictureBox();

			((System.ComponentModel.ISupportInitialize)(this.pictureBoxAtusuko)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxBoku)).BeginInit();
			this.SuspendLayout();

			// buttonClose
			this.buttonClose.Location = new System.Drawing.Point(187, 181);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(75, 23);
			this.buttonClose.TabIndex = 0;
			this.buttonClose.Text = "閉じる";
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);

			// labelTitle
			this.labelTitle.AutoSize = true;
			this.labelTitle.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labelTitle.Location = new System.Drawing.Point(12, 12);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(0, 19);
			this.labelTitle.TabIndex = 1;

			// pictureBoxAtusuko
			this.pictureBoxAtusuko.Location = new System.Drawing.Point(12, 45);
			this.pictureBoxAtusuko.Name = "pictureBoxAtusuko";
			this.pictureBoxAtusuko.Size = new System.Drawing.Size(120, 120);
			this.pictureBoxAtusuko.SizeMode = PictureBoxSizeMode.Zoom;
			this.pictureBoxAtusuko.TabIndex = 2;
			this.pictureBoxAtusuko.TabStop = false;

			// pictureBoxBoku
			this.pictureBoxBoku.Location = new System.Drawing.Point(142, 45);
			this.pictureBoxBoku.Name = "pictureBoxBoku";
			this.pictureBoxBoku.Size = new System.Drawing.Size(120, 120);
			this.pictureBoxBoku.SizeMode = PictureBoxSizeMode.Zoom;
			this.pictureBoxBoku.TabIndex = 3;
			this.pictureBoxBoku.TabStop = false;

			// FormAbout2
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(274, 216);
			this.Controls.Add(this.pictureBoxBoku);
			this.Controls.Add(this.pictureBoxAtusuko);
			this.Controls.Add(this.labelTitle);
			this.Controls.Add(this.buttonClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormAbout2";
			this.StartPosition = FormStartPosition.Manual;
			this.Text = "このソフトについて";
			this.Load += new System.EventHandler(this.FormAbout2_Load);

			((System.ComponentModel.ISupportInitialize)(this.pictureBoxAtusuko)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxBoku)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		public FormAbout2()
		{
			InitializeComponent();

			pictureBoxAtusuko.Image = Properties.Resources.atusuko;
			pictureBoxBoku.Image = Properties.Resources.boku;
		}

		/// <summary>
		/// Reads Owner, so the form must be shown with an owner set.
		/// </summary>
		private void FormAbout2_Load(object sender, System.EventArgs e)
		{
			// The title is the owner's, so it is written only once, on the main window.
			labelTitle.Text = this.Owner.Text;
		}

		private void buttonClose_Click(object sender, System.EventArgs e)
		{
			this.Dispose();
		}
	}
}
