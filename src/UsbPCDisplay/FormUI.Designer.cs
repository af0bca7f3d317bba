namespace UsbPCDisplay
{
	partial class FormUI
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.labelScreen = new System.Windows.Forms.Label();
			this.comboBoxScreen = new System.Windows.Forms.ComboBox();
			this.buttonChangeBG = new System.Windows.Forms.Button();
			this.checkBoxENG = new System.Windows.Forms.CheckBox();
			this.pictureBox = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// labelScreen
			// 
			this.labelScreen.AutoSize = true;
			this.labelScreen.Location = new System.Drawing.Point(12, 22);
			this.labelScreen.Name = "labelScreen";
			this.labelScreen.TabIndex = 0;
			this.labelScreen.Text = "分辨率";
			// 
			// comboBoxScreen
			// 
			this.comboBoxScreen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxScreen.Items.AddRange(new object[] {
			"480x320",
			"320x480",
			"800x480",
			"480x800",
			"1024x600",
			"600x1024"});
			this.comboBoxScreen.Location = new System.Drawing.Point(84, 18);
			this.comboBoxScreen.Name = "comboBoxScreen";
			this.comboBoxScreen.Size = new System.Drawing.Size(100, 20);
			this.comboBoxScreen.TabIndex = 1;
			// 
			// buttonChangeBG
			// 
			this.buttonChangeBG.Location = new System.Drawing.Point(196, 12);
			this.buttonChangeBG.Name = "buttonChangeBG";
			this.buttonChangeBG.Size = new System.Drawing.Size(130, 32);
			this.buttonChangeBG.TabIndex = 2;
			this.buttonChangeBG.Text = "更换背景";
			this.buttonChangeBG.UseVisualStyleBackColor = true;
			this.buttonChangeBG.Click += new System.EventHandler(this.buttonChangeBG_Click);
			// 
			// checkBoxENG
			// 
			this.checkBoxENG.Location = new System.Drawing.Point(340, 18);
			this.checkBoxENG.Name = "checkBoxENG";
			this.checkBoxENG.Size = new System.Drawing.Size(80, 20);
			this.checkBoxENG.TabIndex = 3;
			this.checkBoxENG.Text = "English";
			this.checkBoxENG.UseVisualStyleBackColor = true;
			// 
			// pictureBox
			// 
			this.pictureBox.BackColor = System.Drawing.Color.Black;
			this.pictureBox.Location = new System.Drawing.Point(12, 60);
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.Size = new System.Drawing.Size(480, 320);
			this.pictureBox.TabIndex = 4;
			this.pictureBox.TabStop = false;
			// 
			// FormUI
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(504, 392);
			this.Controls.Add(this.labelScreen);
			this.Controls.Add(this.comboBoxScreen);
			this.Controls.Add(this.buttonChangeBG);
			this.Controls.Add(this.checkBoxENG);
			this.Controls.Add(this.pictureBox);
			this.Name = "FormUI";
			this.Text = "UsbPCMonitor";
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private System.Windows.Forms.Label labelScreen;
		private System.Windows.Forms.ComboBox comboBoxScreen;
		private System.Windows.Forms.Button buttonChangeBG;
		private System.Windows.Forms.CheckBox checkBoxENG;
		private System.Windows.Forms.PictureBox pictureBox;
	}
}
