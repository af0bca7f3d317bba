using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Xml.Serialization;
namespace UsbPCDisplay
{
	/// <summary>
	/// The main window: the screen choice, the language and the background that FormChaneBG
	/// draws, shown at the screen's pixel size and kept beside the exe.
	/// </summary>
	public partial class FormUI : Form
	{
		/// <summary>
		/// What savefile writes to set.xml, and the start reads back.
		/// </summary>
		public class SetFile
		{
			public byte ThemeID;
			public byte Horrization;
			public bool ENG_Language;
		}

		// ThemeID 0, 1 and 2; a nonzero Horrization swaps width and height.
		private static readonly Size[] screenSizes = { new Size(480, 320), new Size(800, 480), new Size(1024, 600) };

		public byte ThemeID = 0;
		public byte Horrization = 0;
		public bool ENG_Language = false;
		public Bitmap Bitimage;       //屏幕背景图像

		private string setPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "set.xml");
		private string bgPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "background.png");

		public FormUI()
		{
			InitializeComponent();
			//读取设定文件
			if (File.Exists(setPath))
			{
				using (FileStream fs = File.OpenRead(setPath))
				{
					SetFile set = (SetFile)new XmlSerializer(typeof(SetFile)).Deserialize(fs);
					ThemeID = set.ThemeID;
					Horrization = set.Horrization;
					ENG_Language = set.ENG_Language;
				}
			}
			SetScreen();
			//读取背景图片，复制后释放文件
			if (File.Exists(bgPath))
			{
				using (Bitmap bmp = new Bitmap(bgPath))
				{
					Bitimage = new Bitmap(bmp);
				}
			}
			else
			{
				Bitimage = new Bitmap(pictureBox.Width, pictureBox.Height);
			}
			PIC_Rend();
			SetLanguage();
			// The handlers are joined only now, so restoring the controls saves nothing and keeps
			// the restored background.
			comboBoxScreen.SelectedIndex = ThemeID * 2 + (Horrization == 0 ? 0 : 1);
			checkBoxENG.Checked = ENG_Language;
			comboBoxScreen.SelectedIndexChanged += new EventHandler(this.comboBoxScreen_SelectedIndexChanged);
			checkBoxENG.CheckedChanged += new EventHandler(this.checkBoxENG_CheckedChanged);
		}

		/// <summary>
		/// 按屏幕分辨率设定预览区大小
		/// </summary>
		private void SetScreen()
		{
			Size size = screenSizes[ThemeID];
			if (Horrization != 0)
			{
				size = new Size(size.Height, size.Width);
			}
			pictureBox.Size = size;
			this.ClientSize = new Size(Math.Max(pictureBox.Right, checkBoxENG.Right) + 12, pictureBox.Bottom + 12);
		}

		private void SetLanguage()
		{
			if (ENG_Language == true)
			{
				labelScreen.Text = "Resolution";
				buttonChangeBG.Text = "Change Back Image";
			}
			else
			{
				labelScreen.Text = "分辨率";
				buttonChangeBG.Text = "更换背景";
			}
		}

		/// <summary>
		/// 显示背景图像
		/// </summary>
		public void PIC_Rend()
		{
			pictureBox.Image = Bitimage;
			pictureBox.Invalidate();
		}

		/// <summary>
		/// 保存分辨率设定文件和背景图片
		/// </summary>
		public void savefile()
		{
			using (FileStream fs = File.Create(setPath))
			{
				new XmlSerializer(typeof(SetFile)).Serialize(fs, new SetFile { ThemeID = ThemeID, Horrization = Horrization, ENG_Language = ENG_Language });
			}
			Bitimage.Save(bgPath, ImageFormat.Png);
		}

		private void comboBoxScreen_SelectedIndexChanged(object sender, EventArgs e)
		{
			ThemeID = (byte)(comboBoxScreen.SelectedIndex / 2);
			Horrization = (byte)(comboBoxScreen.SelectedIndex % 2);
			SetScreen();
			//新的空白背景
			Bitimage = new Bitmap(pictureBox.Width, pictureBox.Height);
			PIC_Rend();
			savefile();
		}

		private void checkBoxENG_CheckedChanged(object sender, EventArgs e)
		{
			ENG_Language = checkBoxENG.Checked;
			SetLanguage();
			savefile();
		}

		private void buttonChangeBG_Click(object sender, EventArgs e)
		{
			// The dialog enables this window again when it closes.
			this.Enabled = false;
			FormChaneBG formChaneBG = new FormChaneBG(ThemeID, Horrization, Bitimage, this);
			formChaneBG.Show();
		}
	}
}
