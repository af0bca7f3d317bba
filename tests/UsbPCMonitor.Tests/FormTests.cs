/*
 * Drives FormUI and FormChaneBG in code through reflection: private fields and handlers are read,
 * set or invoked by name, buttons are clicked with PerformClick, and a timer answers modal
 * dialogs. Each test starts from deleted settings files and checks sizes, language texts, zoom and
 * pan bounds, and what the dialog draws back and saves.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using UsbPCDisplay;
using Xunit;

// The forms share the settings files beside the test's exe.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace UsbPCMonitor.Tests
{
	public class FormTests
	{
		private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		public FormTests()
		{
			// File.Delete does not throw for a missing file, so every test starts as a first run:
			// 480x320, Chinese and a blank background.
			File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "set.xml"));
			File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "background.png"));
		}

		private static T Get<T>(object o, string name) => (T)o.GetType().GetField(name, Members).GetValue(o);

		private static void Set(object o, string name, object value) => o.GetType().GetField(name, Members).SetValue(o, value);

		private static void Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, Members).Invoke(o, args);

		// Answers each modal form that opens: the file dialog with the path, a message with OK.
		// Mono's file dialog deadlocks if it closes while it still makes its thumbnails, so each
		// answer waits a second.
		private static Timer Answer(string path, List<string> answered)
		{
			// A Windows Forms timer ticks on the UI thread, so it still fires while a modal dialog
			// runs its own message loop inside PerformClick.
			Timer timer = new Timer { Interval = 1000 };
			timer.Tick += (s, e) =>
			{
				// The last open form is the modal one; while it is still one of the program's own
				// windows, nothing has opened yet and the tick waits.
				Form top = Application.OpenForms.Cast<Form>().Last();
				if (top is FormUI || top is FormChaneBG)
					return;
				// The file dialog's editable combo box takes the path; a message box has none, so
				// only its accept button is clicked.
				ComboBox fileName = top.Controls.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
				if (fileName != null)
					fileName.Text = path;
				answered.Add(top.Text);
				((Button)top.AcceptButton).PerformClick();
			};
			timer.Start();
			return timer;
		}

		private static FormChaneBG OpenDialog(FormUI form)
		{
			Get<Button>(form, "buttonChangeBG").PerformClick();
			return Application.OpenForms.OfType<FormChaneBG>().Single();
		}

		[Fact]
		public void ChangeBackgroundDrawsTheViewIntoTheMainWindowAndSavesIt()
		{
			using (FormUI form = new FormUI())
			{
				form.Show();
				FormChaneBG dialog = OpenDialog(form);
				Assert.False(form.Enabled);
				// In place of the open-file pick: left half red, right half blue, as buttonINPUT sets it up.
				Bitmap picked = new Bitmap(480, 320);
				using (Graphics g = Graphics.FromImage(picked))
				{
					g.Clear(Color.Red);
					g.FillRectangle(Brushes.Blue, 240, 0, 240, 320);
				}
				// Setting the image, the enabled flag and a 480x320 view makes one view pixel
				// match one image pixel on the 480x320 screen.
				Set(dialog, "m_bmp", picked);
				Set(dialog, "isEnabled", true);
				Set(dialog, "drawWidth", 480f);
				Set(dialog, "drawHeight", 320f);

				// An unreadable second import is reported and keeps the picture that is shown.
				string unreadable = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "unreadable.png");
				File.WriteAllText(unreadable, "not an image");
				List<string> answered = new List<string>();
				using (Answer(unreadable, answered))
				{
					Get<Button>(dialog, "buttonINPUT").PerformClick();
				}
				Assert.Equal("提示", answered.Last());
				Assert.Same(picked, Get<Bitmap>(dialog, "m_bmp"));

				Get<Button>(dialog, "buttonOK").PerformClick();

				Assert.True(form.Enabled);
				Assert.True(dialog.IsDisposed);
				// x 100 lies in the red half and x 400 in the blue half, so the picture came back
				// unshifted and unmirrored.
				Assert.Equal(Color.Red.ToArgb(), form.Bitimage.GetPixel(100, 160).ToArgb());
				Assert.Equal(Color.Blue.ToArgb(), form.Bitimage.GetPixel(400, 160).ToArgb());
				Assert.Same(form.Bitimage, Get<PictureBox>(form, "pictureBox").Image);
				using (Bitmap saved = new Bitmap(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "background.png")))
				{
					Assert.Equal(Color.Blue.ToArgb(), saved.GetPixel(400, 160).ToArgb());
				}
				Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "set.xml")));
			}
		}

		[Fact]
		public void DialogZoomStaysInItsBoundsAndTheViewOnTheImage()
		{
			using (FormUI form = new FormUI())
			{
				FormChaneBG dialog = new FormChaneBG(0, 0, form.Bitimage, form);
				dialog.Show();
				Set(dialog, "m_bmp", new Bitmap(400, 300));
				Set(dialog, "isEnabled", true);

				// One zoom-in step leaves the scale at 1.05 and the view width at 480 / 1.05,
				// about 457.14 image pixels.
				Call(dialog, "buttonBig_Click", null, EventArgs.Empty);
				Assert.Equal(1.05f, Get<float>(dialog, "sfScale"), 4);
				Assert.Equal(480 / 1.05f, Get<float>(dialog, "drawWidth"), 2);
				for (int i = 0; i < 500; i++)
					Call(dialog, "buttonBig_Click", null, EventArgs.Empty);
				Assert.InRange(Get<float>(dialog, "sfScale"), 20.1f, 20.15f);
				for (int i = 0; i < 500; i++)
					Call(dialog, "buttonSmall_Click", null, EventArgs.Empty);
				Assert.InRange(Get<float>(dialog, "sfScale"), 0.25f, 0.3f);

				// A drag moves the origin opposite to the mouse, by the screen distance in image pixels.
				Set(dialog, "origin_x", 50f);
				Call(dialog, "pictureBox_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 100, 100, 0));
				Call(dialog, "pictureBox_MouseMove", null, new MouseEventArgs(MouseButtons.Left, 0, 70, 100, 0));
				// The mouse moved 30 pixels left, so origin_x grows by 30 / sfScale; at a scale of
				// 0.25 that would take it from 50 to 170.
				Assert.Equal(50f + 30 / Get<float>(dialog, "sfScale"), Get<float>(dialog, "origin_x"), 3);

				// Clamped to the near and far edges, and centred where the view is wider.
				Set(dialog, "drawWidth", 200f);
				Set(dialog, "drawHeight", 100f);
				Set(dialog, "origin_x", -50f);
				Set(dialog, "origin_y", 250f);
				Call(dialog, "IfOutEdge");
				Assert.Equal(-5f, Get<float>(dialog, "origin_x"));
				Assert.Equal(210f, Get<float>(dialog, "origin_y"));
				Set(dialog, "drawWidth", 600f);
				Call(dialog, "IfOutEdge");
				Assert.Equal(-105f, Get<float>(dialog, "origin_x"));
				dialog.Close();
			}
		}

		[Fact]
		public void EachScreenChoiceSizesTheMainWindowAndTheDialog()
		{
			Size[] sizes = { new Size(480, 320), new Size(320, 480), new Size(800, 480), new Size(480, 800), new Size(1024, 600), new Size(600, 1024) };
			using (FormUI form = new FormUI())
			{
				form.Show();
				// Index 0 comes last because the box already starts at 0, and setting it first
				// would raise no change event.
				foreach (int i in new[] { 1, 2, 3, 4, 5, 0 })
				{
					Get<ComboBox>(form, "comboBoxScreen").SelectedIndex = i;
					// Index i gives ThemeID i / 2 and Horrization i % 2. For example, 3 gives 1
					// and 1, so 800x480 turns into 480x800.
					Assert.Equal(i / 2, form.ThemeID);
					Assert.Equal(i % 2, form.Horrization);
					Assert.Equal(sizes[i], form.Bitimage.Size);
					Assert.Equal(sizes[i], Get<PictureBox>(form, "pictureBox").Size);
					FormChaneBG dialog = OpenDialog(form);
					Assert.Equal(sizes[i], Get<PictureBox>(dialog, "pictureBox").Size);
					dialog.Close();
					Assert.True(form.Enabled);
				}
				// An unknown ThemeID keeps the 480x320 fields and the designer's square box (scaled
				// with the font).
				FormChaneBG unknown = new FormChaneBG(3, 1, form.Bitimage, form);
				unknown.Show();
				Size box = Get<PictureBox>(unknown, "pictureBox").Size;
				Assert.Equal(box.Width, box.Height);
				Assert.Equal(480, unknown.screenwidth);
				Assert.Equal(320, unknown.screenhight);
				unknown.Close();
			}
		}

		[Fact]
		public void EnglishSwitchesTheMainWindowAndTheDialog()
		{
			using (FormUI form = new FormUI())
			{
				form.Show();
				// The check raises CheckedChanged because the constructor joined its handler only
				// after restoring the box.
				Get<CheckBox>(form, "checkBoxENG").Checked = true;
				Assert.True(form.ENG_Language);
				Assert.Equal("Change Back Image", Get<Button>(form, "buttonChangeBG").Text);
				Assert.Equal("Resolution", Get<Label>(form, "labelScreen").Text);
				FormChaneBG dialog = OpenDialog(form);
				Assert.Equal("Import image", Get<Button>(dialog, "buttonINPUT").Text);
				Assert.Equal("OK", Get<Button>(dialog, "buttonOK").Text);
				Assert.Equal("Change Back Image", dialog.Text);
				dialog.Close();
			}
		}

		[Fact]
		public void NewMainWindowRestoresTheScreenLanguageAndBackground()
		{
			using (FormUI form = new FormUI())
			{
				// Without saved files: 480x320, Chinese, blank.
				Assert.Equal(new Size(480, 320), form.Bitimage.Size);
				Assert.Equal("更换背景", Get<Button>(form, "buttonChangeBG").Text);
				// A new Bitmap starts with every pixel transparent, so alpha 0 marks the blank
				// background.
				Assert.Equal(0, form.Bitimage.GetPixel(10, 10).A);
				// Index 3 and the check each save at once. The green fill comes after them, so
				// savefile is called again to store it.
				Get<ComboBox>(form, "comboBoxScreen").SelectedIndex = 3;
				Get<CheckBox>(form, "checkBoxENG").Checked = true;
				using (Graphics g = Graphics.FromImage(form.Bitimage))
				{
					g.Clear(Color.Green);
				}
				form.savefile();
			}
			// The second window reads set.xml and background.png. Index 1 * 2 + 1 = 3 is restored,
			// and pixel (300, 700) exists only in the 480x800 image.
			using (FormUI again = new FormUI())
			{
				Assert.Equal(1, again.ThemeID);
				Assert.Equal(1, again.Horrization);
				Assert.True(again.ENG_Language);
				Assert.Equal(3, Get<ComboBox>(again, "comboBoxScreen").SelectedIndex);
				Assert.True(Get<CheckBox>(again, "checkBoxENG").Checked);
				Assert.Equal("Change Back Image", Get<Button>(again, "buttonChangeBG").Text);
				Assert.Equal(new Size(480, 800), Get<PictureBox>(again, "pictureBox").Size);
				Assert.Equal(Color.Green.ToArgb(), again.Bitimage.GetPixel(300, 700).ToArgb());
			}
		}
	}
}
