/*
 * Lets the user load an image file, pan and zoom it inside a picture box sized to the target
 * screen, and then render the visible part into the owner form's bitmap. The view is one source
 * rectangle in image pixels (origin_x, origin_y, drawWidth, drawHeight), and each paint stretches
 * it over the whole picture box. Load sets the screen size from ThemeID and Horrization. Importing
 * an image sets isEnabled and resets the view. Mouse drags move the origin, while the wheel and
 * the +/- buttons change sfScale through ScaleCalc. Paint clamps the view with IfOutEdge, and OK
 * draws the same rectangle into form.Bitimage before re-enabling the owner.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Serialization;
using System.Drawing.Drawing2D;
namespace UsbPCDisplay
{
	public partial class FormChaneBG : Form
	{
		/// <summary>
		/// ThemeID 0, 1 and 2 select 480x320, 800x480 and 1024x600. A Horrization of 0 keeps them
		/// landscape, and any other value swaps width and height.
		/// </summary>
		private byte ThemeID = 0;
		private byte Horrization = 0;
		/// <summary>
		/// Owner window: its Bitimage receives the result, and it is re-enabled when this form
		/// closes.
		/// </summary>
		private FormUI form;

		public int screenwidth = 480;
		public int screenhight = 320;
		public int fileBitmapX = 0;    //原始图片文件在X轴方向的长度
		public int fileBitmapY = 0;   //原始图片文件在Y轴方向的长度

		private Bitmap m_bmp;      //要显示的图像
		/// <summary>
		/// Picture-box pixels per image pixel, so 2 shows each image pixel twice as large. The
		/// wheel and buttons keep it between about 0.3 and 20.1 in 0.05 steps.
		/// </summary>
		private float sfScale = 1.0f;            //初始的伸缩为1比例

		/// <summary>
		/// Image coordinate at the middle of the view. ScaleCalc zooms around it, and Paint
		/// refreshes it after clamping.
		/// </summary>
		private PointF ptCentre = new PointF(0, 0);    //初始中心位置

		private float origin_x = 0;  //主绘图区左上角位置在m_bmp对应的横坐标
		private float origin_y = 0;   //主绘图区左上角位置在m_bmp对应的纵坐标
		private float drawWidth = 0;   //主绘图区左上角位置在m_bmp对应的宽度
		private float drawHeight = 0;   //主绘图区左上角位置在m_bmp对应的高度
		/// <summary>
		/// Origin captured at mouse-down, so a drag is measured from its start and does not build
		/// up across move events.
		/// </summary>
		private float tmp_origin_x = 0;  //主绘图区左上角暂存x坐标
		private float tmp_origin_y = 0;  //主绘图区左上角暂存y坐标

		private Point ptMouseDown;   //鼠标按下时的位置

		private string imagePath = "";

		/// <summary>
		/// Set only after a bitmap has loaded; painting, dragging, zooming and OK all check it.
		/// </summary>
		Boolean isEnabled = false;

		public FormChaneBG(byte themeID, byte horrization, Bitmap themeBitmap, FormUI form)
		{
			this.ThemeID = themeID;
			this.Horrization = horrization;
			this.form = form;
			// The layout depends on ThemeID and is applied in Load, after the designer has built
			// the controls.
			InitializeComponent();
		}

		private void FormChaneBG_Load(object sender, EventArgs e)
		{
			// Captions change only for English; otherwise the designer captions stay.
			if (form.ENG_Language == true)
			{
				buttonINPUT.Text = "Import image";
				buttonOK.Text = "OK";
				this.Text = "Change Back Image";
			}
			// Each window is the picture box plus a margin, for example 480+80 by 320+130. Other
			// ThemeID values keep the designer's 480x480 box.
			if (this.ThemeID == 0)
			{
				if (this.Horrization == 0)
				{
					screenwidth = 480;
					screenhight = 320;
					pictureBox.Location = new Point(40, 70);
					pictureBox.Size = new Size(screenwidth, screenhight);
					this.Width = 480 + 80;
					this.Height = 320 + 130;
				}
				else
				{
					screenwidth = 320;
					screenhight = 480;
					pictureBox.Location = new Point(40, 70);
					pictureBox.Size = new Size(screenwidth, screenhight);
					this.Width = 320 + 180;
					this.Height = 480 + 120;
				}
			}
			else if (this.ThemeID == 1)
			{
				if (this.Horrization == 0)
				{
					screenwidth = 800;
					screenhight = 480;
					pictureBox.Location = new Point(40, 70);
					pictureBox.Size = new Size(screenwidth, screenhight);
					this.Width = 800 + 80;
					this.Height = 480 + 120;
				}
				else
				{
					screenwidth = 480;
					screenhight = 800;
					pictureBox.Location = new Point(40, 70);
					pictureBox.Size = new Size(screenwidth, screenhight);
					this.Width = 480 + 80;
					this.Height = 800 + 120;

				}
			}
			else if (this.ThemeID == 2)
			{
				if (this.Horrization == 0)
				{
					screenwidth = 1024;
					screenhight = 600;
					pictureBox.Location = new Point(40, 70);
					pictureBox.Size = new Size(screenwidth, screenhight);
					this.Width = 1024 + 80;
					this.Height = 600 + 120;
				}
				else
				{
					screenwidth = 600;
					screenhight = 1024;
					pictureBox.Location = new Point(40, 70);
					pictureBox.Size = new Size(screenwidth, screenhight);
					this.Width = 600 + 80;
					this.Height = 1024 + 120;
				}
			}
		}
		/// <summary>
		/// 读取所选的图片文件
		/// </summary>
		/// <returns></returns>
		private Bitmap GetScreen()
		{
			// For a file that is not a valid image, the Bitmap constructor throws
			// ArgumentException, which the caller catches.
			return new Bitmap(imagePath);
		}

		/// <summary>
		/// 判断是否超出图片范围
		/// </summary>
		private void IfOutEdge()
		{
			// Later checks override earlier ones. With an image 1000 wide, drawWidth 480 and
			// origin_x 600, origin_x becomes 1000-480+10 = 530. If the view is wider than the
			// image, it is centred: with an image 300 wide, origin_x = -(480-300)/2 - 5 = -95.
			if (origin_x < 0)
			{
				origin_x = -0x05;

			}
			if (origin_y < 0)
			{
				origin_y = -0x05;
			}
			if (origin_x + drawWidth > m_bmp.Width)
			{
				origin_x = m_bmp.Width - drawWidth + 10;
			}
			if (origin_y + drawHeight > m_bmp.Height)
			{
				origin_y = m_bmp.Height - drawHeight + 10;
			}

			if (drawWidth > m_bmp.Width)
			{
				origin_x = -(drawWidth - m_bmp.Width) / 2 - 5;
			}
			if (drawHeight > m_bmp.Height)
			{
				origin_y = -(drawHeight - m_bmp.Height) / 2 - 5;
			}
		}

		/// <summary>
		/// 放大缩小计算
		/// </summary>
		private void ScaleCalc()
		{

			//计算初绘区长、宽
			drawWidth = pictureBox.Width / sfScale;
			// Source size is the box size divided by the scale, so 480 at scale 2 gives 240. The
			// origin is set so that ptCentre stays in the middle.
			drawHeight = pictureBox.Height / sfScale;

			//计算主绘图区左上角在图片坐标
			origin_x = ptCentre.X - drawWidth / 2;
			origin_y = ptCentre.Y - drawHeight / 2;

			//重绘
			pictureBox.Invalidate();
		}

		/// <summary>
		/// 绘图
		/// </summary>
		private void pictureBox_Paint(object sender, PaintEventArgs e)
		{
			if (isEnabled)
			{
				if (m_bmp == null)
					return;
				// Clamp before drawing. ptCentre is then recomputed from the clamped origin, so
				// the next zoom centres on what is actually shown.
				IfOutEdge();
				Graphics g = e.Graphics;

				g.InterpolationMode = InterpolationMode.High;
				g.SmoothingMode = SmoothingMode.HighQuality;
				// Parts of the source rectangle outside the image, such as a negative origin, are
				// left blank.
				g.DrawImage(m_bmp, new RectangleF(0, 0, pictureBox.Width, pictureBox.Height),
								   new RectangleF(origin_x, origin_y, drawWidth, drawHeight),
								   GraphicsUnit.Pixel);
				ptCentre = new PointF(drawWidth / 2 + origin_x, drawHeight / 2 + origin_y);

				//重绘
				pictureBox.Invalidate();
			}

		}

		/// <summary>
		/// 输入图像
		/// </summary>
		private void buttonINPUT_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog ofd = new OpenFileDialog())
			{
				ofd.Filter = "jpg,bmp,png,jpeg(*.jpg *.bmp *.png *.jpeg)|*.jpg;*.bmp;*.png;*.jpeg";
				if (ofd.ShowDialog() == DialogResult.OK)
				{
					imagePath = ofd.FileName;
					ofd.Dispose();

					// Only ArgumentException is caught. On failure the previous m_bmp and view
					// stay unchanged, and the old bitmap is disposed only once a new one has
					// loaded.
					Bitmap bmp;
					try
					{
						//获取位图
						bmp = GetScreen();
					}
					catch (ArgumentException ex)
					{
						MessageBox.Show(ex.Message, "提示");
						return;
					}
					if (m_bmp != null)
						m_bmp.Dispose();
					m_bmp = bmp;
					isEnabled = true;

					//计算图片中心
					ptCentre = new Point(pictureBox.Width / 2, pictureBox.Height / 2);

					//初始化
					origin_x = 0;
					origin_y = 0;
					drawWidth = pictureBox.Width;
					drawHeight = pictureBox.Height;

					//重绘
					pictureBox.Invalidate();
				}
			}
		}

		/// <summary>
		/// 按下鼠标
		/// </summary>
		private void pictureBox_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left && isEnabled)
			{
				// Start point and origin are recorded only for the left button with an image
				// loaded.
				this.ptMouseDown = e.Location;           //记录鼠标按下的起点
				tmp_origin_x = origin_x;       //暂存起点位置
				tmp_origin_y = origin_y;
			}
			// Focus is taken on every press because MouseMove and MouseWheel act only while the
			// box is focused.
			pictureBox.Focus();      //picBox获取焦点
		}

		/// <summary>
		/// 鼠标移动事件
		/// </summary>
		private void pictureBox_MouseMove(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left && pictureBox.Focused == true && isEnabled)
			{
				// The origin moves opposite to the mouse, in image pixels. Dragging 30 px right at
				// sfScale 2 lowers origin_x by 15, so the image follows the cursor.
				origin_x = tmp_origin_x - (e.Location.X - ptMouseDown.X) / sfScale;
				origin_y = tmp_origin_y - (e.Location.Y - ptMouseDown.Y) / sfScale;
				pictureBox.Invalidate();
			}
		}

		/// <summary>
		/// 鼠标滚动
		/// </summary>
		private void pictureBox_MouseWheel(object sender, MouseEventArgs e)
		{
			if (pictureBox.Focused == true && isEnabled)
			{
				// Stops zooming out at about 0.3 and in at about 20.1. The buttons use the same
				// bounds.
				if (sfScale <= 0.3 && e.Delta <= 0)
					return;
				if (sfScale >= 20.1 && e.Delta >= 0)
					return;

				//鼠标滚动向上，放大，否则缩小
				if (e.Delta > 0)
					sfScale += 0.05f;
				else
					sfScale -= 0.05f;

				ScaleCalc();
			}
		}


		private void buttonBig_Click(object sender, EventArgs e)
		{
			if (isEnabled)
			{
				if (sfScale >= 20.1)
					return;

				sfScale += 0.05f;
				ScaleCalc();
			}
		}

		private void buttonSmall_Click(object sender, EventArgs e)
		{
			if (isEnabled)
			{
				if (sfScale <= 0.3)
					return;

				sfScale -= 0.05f;
				ScaleCalc();
			}
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			// Copies exactly the on-screen view into form.Bitimage over a cleared background. It
			// then asks the owner to render and save, re-enables it, and closes.
			if (form.Bitimage != null && isEnabled)
			{
				Graphics g = Graphics.FromImage(form.Bitimage);
				//把背景清空
				g.Clear(System.Drawing.SystemColors.Control);
				//让图像写入场景
				g.InterpolationMode = InterpolationMode.High;
				g.SmoothingMode = SmoothingMode.HighQuality;
				g.DrawImage(m_bmp, new RectangleF(0, 0, pictureBox.Width, pictureBox.Height),
							   new RectangleF(origin_x, origin_y, drawWidth, drawHeight),
							   GraphicsUnit.Pixel);
				//保存资源
				g.Dispose();
				form.PIC_Rend();
				form.savefile(); //保存分辨率设定文件
				form.Enabled = true;
				this.Close();

			}
			else
			{
				MessageBox.Show("未选择图片", "提示");
			}
		}

		private void FormChaneBG_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Also runs after OK, because Close raises FormClosed.
			if (m_bmp != null)
				m_bmp.Dispose();
			form.Enabled = true;
			this.Dispose();
		}
	}
}
