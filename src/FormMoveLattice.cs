/*
 * Tool window with four arrow buttons; each button's Tag is a Point step of 5 pixels, and negative
 * y means up on screen.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace kurikaeshikun3
{
	/// <summary>
	/// 格子移動ウィンドウ。各ボタンのTagが格子線を動かす量で、押されたボタンは FormMain が受ける
	/// </summary>
	public class FormMoveLattice : Form
	{
		internal Button buttonUp;
		internal Button buttonLeft;
		internal Button buttonRight;
		internal Button buttonDown;

		private void InitializeComponent()
		{
			this.buttonUp = new Button();
			this.buttonLeft = new Button();
			this.buttonRight = new Button();
			this.buttonDown = new Button();

			this.SuspendLayout();

			// buttonUp
			this.buttonUp.Location = new System.Drawing.Point(56, 12);
			this.buttonUp.Name = "buttonUp";
			this.buttonUp.Size = new System.Drawing.Size(40, 23);
			this.buttonUp.TabIndex = 0;
			this.buttonUp.Tag = new System.Drawing.Point(0, -5);
			this.buttonUp.Text = "上";
			this.buttonUp.UseVisualStyleBackColor = true;

			// buttonLeft
			this.buttonLeft.Location = new System.Drawing.Point(12, 41);
			this.buttonLeft.Name = "buttonLeft";
			this.buttonLeft.Size = new System.Drawing.Size(40, 23);
			this.buttonLeft.TabIndex = 1;
			this.buttonLeft.Tag = new System.Drawing.Point(-5, 0);
			this.buttonLeft.Text = "左";
			this.buttonLeft.UseVisualStyleBackColor = true;

			// buttonRight
			this.buttonRight.Location = new System.Drawing.Point(100, 41);
			this.buttonRight.Name = "buttonRight";
			this.buttonRight.Size = new System.Drawing.Size(40, 23);
			this.buttonRight.TabIndex = 2;
			this.buttonRight.Tag = new System.Drawing.Point(5, 0);
			this.buttonRight.Text = "右";
			this.buttonRight.UseVisualStyleBackColor = true;

			// buttonDown
			this.buttonDown.Location = new System.Drawing.Point(56, 70);
			this.buttonDown.Name = "buttonDown";
			this.buttonDown.Size = new System.Drawing.Size(40, 23);
			this.buttonDown.TabIndex = 3;
			this.buttonDown.Tag = new System.Drawing.Point(0, 5);
			this.buttonDown.Text = "下";
			this.buttonDown.UseVisualStyleBackColor = true;

			// FormMoveLattice
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(152, 105);
			this.Controls.Add(this.buttonDown);
			this.Controls.Add(this.buttonRight);
			this.Controls.Add(this.buttonLeft);
			this.Controls.Add(this.buttonUp);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "FormMoveLattice";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.Manual;
			this.Text = "格子移動";

			this.ResumeLayout(false);

		}

		public FormMoveLattice()
		{
			InitializeComponent();
		}
	}
}
