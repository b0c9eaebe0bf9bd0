/*
 * Tool window that previews an image in a bordered box above a placement prompt; Cancel disposes
 * it, and the internal controls are reached from outside.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace kurikaeshikun3
{
	/// <summary>
	/// クリップボード貼付ウィンドウ。貼付ボタンは FormMain が受ける
	/// </summary>
	public class FormPaste : Form
	{
		internal PictureBox pictureBoxPaste;
		internal Label labelMessage;
		internal Button buttonPaste;
		private Button buttonCancel;

		private void InitializeComponent()
		{
			this.pictureBoxPaste = new PictureBox();
			this.labelMessage = new Label();
			this.buttonPaste = new Button();
			this.buttonCancel = new Button();

			((System.ComponentModel.ISupportInitialize)(this.pictureBoxPaste)).BeginInit();
			this.SuspendLayout();

			// pictureBoxPaste
			this.pictureBoxPaste.BorderStyle = BorderStyle.FixedSingle;
			this.pictureBoxPaste.Location = new System.Drawing.Point(12, 12);
			this.pictureBoxPaste.Name = "pictureBoxPaste";
			this.pictureBoxPaste.Size = new System.Drawing.Size(102, 92);
			this.pictureBoxPaste.TabIndex = 0;
			this.pictureBoxPaste.TabStop = false;

			// labelMessage
			this.labelMessage.AutoSize = true;
			this.labelMessage.Location = new System.Drawing.Point(12, 112);
			this.labelMessage.Name = "labelMessage";
			this.labelMessage.Size = new System.Drawing.Size(221, 12);
			this.labelMessage.TabIndex = 1;
			this.labelMessage.Text = "貼り付ける場所を左クリックで選んでください";

			// buttonPaste
			this.buttonPaste.Location = new System.Drawing.Point(12, 134);
			this.buttonPaste.Name = "buttonPaste";
			this.buttonPaste.Size = new System.Drawing.Size(75, 23);
			this.buttonPaste.TabIndex = 2;
			this.buttonPaste.Text = "貼り付け";
			this.buttonPaste.UseVisualStyleBackColor = true;

			// buttonCancel
			this.buttonCancel.Location = new System.Drawing.Point(93, 134);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "キャンセル";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);

			// FormPaste
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(250, 169);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonPaste);
			this.Controls.Add(this.labelMessage);
			this.Controls.Add(this.pictureBoxPaste);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "FormPaste";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.Manual;
			this.Text = "クリップボード貼付";

			((System.ComponentModel.ISupportInitialize)(this.pictureBoxPaste)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		public FormPaste()
		{
			InitializeComponent();
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			this.Dispose();
		}
	}
}
