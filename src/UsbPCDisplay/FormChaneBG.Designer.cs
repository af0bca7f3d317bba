namespace UsbPCDisplay
{
	partial class FormChaneBG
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormChaneBG));
			this.buttonSmall = new System.Windows.Forms.Button();
			this.buttonBig = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonINPUT = new System.Windows.Forms.Button();
			this.pictureBox = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonSmall
			// 
			this.buttonSmall.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonSmall.Location = new System.Drawing.Point(268, 20);
			this.buttonSmall.Name = "buttonSmall";
			this.buttonSmall.Size = new System.Drawing.Size(30, 30);
			this.buttonSmall.TabIndex = 11;
			this.buttonSmall.Text = "-";
			this.buttonSmall.UseVisualStyleBackColor = true;
			this.buttonSmall.Click += new System.EventHandler(this.buttonSmall_Click);
			// 
			// buttonBig
			// 
			this.buttonBig.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonBig.Location = new System.Drawing.Point(173, 20);
			this.buttonBig.Name = "buttonBig";
			this.buttonBig.Size = new System.Drawing.Size(30, 30);
			this.buttonBig.TabIndex = 10;
			this.buttonBig.Text = "+";
			this.buttonBig.UseVisualStyleBackColor = true;
			this.buttonBig.Click += new System.EventHandler(this.buttonBig_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonOK.Location = new System.Drawing.Point(374, 12);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(80, 40);
			this.buttonOK.TabIndex = 9;
			this.buttonOK.Text = "确定";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonINPUT
			// 
			this.buttonINPUT.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonINPUT.Location = new System.Drawing.Point(12, 12);
			this.buttonINPUT.Name = "buttonINPUT";
			this.buttonINPUT.Size = new System.Drawing.Size(71, 38);
			this.buttonINPUT.TabIndex = 8;
			this.buttonINPUT.Text = "导入图片";
			this.buttonINPUT.UseVisualStyleBackColor = true;
			this.buttonINPUT.Click += new System.EventHandler(this.buttonINPUT_Click);
			// 
			// pictureBox
			// 
			this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox.ErrorImage = null;
			this.pictureBox.InitialImage = null;
			this.pictureBox.Location = new System.Drawing.Point(38, 70);
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.Size = new System.Drawing.Size(480, 480);
			this.pictureBox.TabIndex = 7;
			this.pictureBox.TabStop = false;
			this.pictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_Paint);
			this.pictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseDown);
			this.pictureBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseMove);
			this.pictureBox.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseWheel);
			// 
			// FormChaneBG
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(584, 562);
			this.Controls.Add(this.buttonSmall);
			this.Controls.Add(this.buttonBig);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonINPUT);
			this.Controls.Add(this.pictureBox);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormChaneBG";
			this.Text = "更换背景";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormChaneBG_FormClosed);
			this.Load += new System.EventHandler(this.FormChaneBG_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
			this.ResumeLayout(false);

		}

		private System.Windows.Forms.Button buttonSmall;
		private System.Windows.Forms.Button buttonBig;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonINPUT;
		private System.Windows.Forms.PictureBox pictureBox;
	}
}
