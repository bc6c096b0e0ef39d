/*
 * Tests pasting text from the system clipboard as text objects, copying image files into the
 * module's graphic folder, and saving a selection as a library file. Text reaches the clipboard
 * through the external xclip program, just as it would from another application. PasteText runs
 * the paste with a timer that watches for a modal dialog, then checks the one new selected object.
 * WhenShown and Find script modal dialogs: a Windows Forms timer still ticks inside a dialog's
 * modal message loop, so it can work the dialog while the command waits.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using GraphicModule;
using Xunit;
using RECT = NetTools.OldDefine.RECT;
using Timer = System.Windows.Forms.Timer;

namespace Studio.Tests
{
	public class PasteLibraryTests
	{
		/// <summary>
		/// Copies text in another program (xclip), as a user does, and waits until it is on the
		/// clipboard.
		/// </summary>
		private static void CopyInOtherProgram(string text)
		{
			// The option -selection clipboard makes xclip put its standard input on the clipboard
			// selection; closing the input lets it read the whole text.
			ProcessStartInfo info = new ProcessStartInfo("xclip", "-selection clipboard");
			info.UseShellExecute = false;
			info.RedirectStandardInput = true;
			using(Process p = Process.Start(info))
			{
				p.StandardInput.Write(text);
				p.StandardInput.Close();
				p.WaitForExit();
			}
			// Polls up to 40 times at 50 ms, about two seconds, and returns even if the text never
			// arrives; the later asserts then fail.
			for(int i = 0; i < 40 && Clipboard.GetText() != text; i++) Thread.Sleep(50);
		}

		/// <summary>
		/// Pastes text copied in another program and gives back the one object it added, selected.
		/// A dialog (the paste failed) is closed and fails the test.
		/// </summary>
		private static ObjectExpand PasteText(TestModule m, string text)
		{
			CopyInOtherProgram(text);
			string dialog = null;
			// dialog stays null unless a modal form shows; if one does, its title is kept and
			// WhenShown closes it.
			using(Timer closer = WhenShown<Form>(delegate(Form dlg) { dialog = dlg.Text; }))
			{
				ClassStudioEdit.EditClipboardPaste(m.form);
			}
			Clipboard.Clear();
			Assert.True(dialog == null, "The paste showed a dialog: " + dialog);
			Assert.Equal(1, m.Work.obj.groupRoot.GetObjectHap());
			Assert.Equal(1, m.Work.nSelectCount);
			Assert.EndsWith(" *", m.form.Text);
			ObjectExpand obj = (ObjectExpand)m.Work.obj.groupRoot.GetPoint(0);
			Assert.Same(obj, m.Work.selectList[0].obj);
			return obj;
		}

		/// <summary>
		/// Dark pixels the object draws on a white page.
		/// </summary>
		private static int DrawnPixels(ObjectExpand obj)
		{
			int count = 0;
			using(Bitmap page = new Bitmap(800, 600))
			{
				using(Graphics g = Graphics.FromImage(page))
				{
					g.Clear(Color.White);
					obj.Draw(g);
				}
				for(int x = 0; x < page.Width; x++)
				{
					for(int y = 0; y < page.Height; y++)
					{
						// The page starts white, with brightness 1, so only pixels drawn darker
						// than mid-grey count.
						if(page.GetPixel(x, y).GetBrightness() < 0.5f) count++;
					}
				}
			}
			return count;
		}

		private static string WritePng(string path, int w, int h, Color color)
		{
			using(Bitmap b = new Bitmap(w, h))
			{
				using(Graphics g = Graphics.FromImage(b)) g.Clear(color);
				b.Save(path, ImageFormat.Png);
			}
			return path;
		}

		[Fact]
		public void PasteOneLineMakesSingleTextSizedToIt()
		{
			using(TestModule m = new TestModule())
			{
				ObjectSingleText obj = Assert.IsType<ObjectSingleText>(PasteText(m, "Tank level"));
				Assert.Equal("Tank level", obj.objArgs.text);
				SizeF size;
				using(Graphics g = m.form.CreateGraphics()) size = g.MeasureString("Tank level", obj.font);
				RECT rc = TestModule.Zone(obj);
				// The zone is the measured string size rounded up, so a measured width of 61.3
				// gives a zone 62 wide.
				Assert.Equal((int)Math.Ceiling(size.Width), rc.right - rc.left);
				Assert.Equal((int)Math.Ceiling(size.Height), rc.bottom - rc.top);
				Assert.True(DrawnPixels(obj) > 20);
			}
		}

		[Fact]
		public void PasteTwoLinesMakesText()
		{
			using(TestModule m = new TestModule())
			{
				// The text goes where the mouse pointer is on the module.
				m.form.Show();
				// Converts client point 100,50 to screen coordinates; with no scroll it is also
				// the module point where the text's top-left corner must land.
				Cursor.Position = m.form.PointToScreen(new Point(100, 50));
				ObjectText obj = Assert.IsType<ObjectText>(PasteText(m, "Pump 1\r\nPump 2"));
				Assert.Equal("Pump 1\r\nPump 2", obj.objArgs.text);
				RECT rc = TestModule.Zone(obj);
				Assert.Equal(100, rc.left);
				Assert.Equal(50, rc.top);
				Assert.True(DrawnPixels(obj) > 20);
			}
		}

		[Fact]
		public void PasteWithEmptyClipboardDoesNothing()
		{
			using(TestModule m = new TestModule())
			{
				Clipboard.Clear();
				ClassStudioEdit.EditClipboardPaste(m.form);
				// An empty clipboard adds no object and leaves the title unmarked.
				Assert.Equal(0, m.Work.obj.groupRoot.GetObjectHap());
				Assert.False(m.form.Text.EndsWith(" *"));
			}
		}

		[Fact]
		public void CopyFileTakesAFreeNameWhenTheNameIsTaken()
		{
			using(TestModule m = new TestModule())
			{
				string graphic = Path.Combine(m.sDir, "graphic");
				// A 3 x 3 blue pic.png already holds the name in the graphic folder, so the red
				// source of the same name must get pic_1.png and leave that file untouched.
				byte[] taken = File.ReadAllBytes(WritePng(Path.Combine(graphic, "pic.png"), 3, 3, Color.Blue));
				string src = WritePng(Path.Combine(m.sDir, "pic.png"), 37, 23, Color.Red);
				string name;
				ClassStudioEditCopyFile.CopyFileToGraphicDirectory(m.form, src, out name);
				Assert.Equal("pic_1.png", name);
				Assert.Equal(File.ReadAllBytes(src), File.ReadAllBytes(Path.Combine(graphic, name)));
				Assert.Equal(taken, File.ReadAllBytes(Path.Combine(graphic, "pic.png")));
				// The same image again is not copied twice.
				ClassStudioEditCopyFile.CopyFileToGraphicDirectory(m.form, src, out name);
				Assert.Equal("pic_1.png", name);
				Assert.False(File.Exists(Path.Combine(graphic, "pic_2.png")));
			}
		}

		[Fact]
		public void BitmapOnACopiedFileTakesTheImageSize()
		{
			using(TestModule m = new TestModule())
			{
				string name;
				ClassStudioEditCopyFile.CopyFileToGraphicDirectory(m.form, WritePng(Path.Combine(m.sDir, "red.png"), 37, 23, Color.DarkRed), out name);
				ObjectArgsBitmap args = new ObjectArgsBitmap();
				args.sBitmapFile = name;
				ObjectBitmap obj = new ObjectBitmap(m.Common, m.form, TestModule.Rect(10, 10, 209, 59), null, null, args);
				// SetOriginalSize keeps the top-left at 10,10 and resizes the 200 x 50 zone to the
				// 37 x 23 image: right is 10 + 37 - 1 = 46 and bottom is 10 + 23 - 1 = 32. Dark
				// red has a brightness of about 0.27, so every image pixel counts, for a total of
				// 851.
				obj.SetOriginalSize();
				RECT rc = TestModule.Zone(obj);
				Assert.Equal(10, rc.left);
				Assert.Equal(10, rc.top);
				Assert.Equal(46, rc.right);
				Assert.Equal(32, rc.bottom);
				Assert.Equal(37 * 23, DrawnPixels(obj));
			}
		}

		/// <summary>
		/// Runs action on the first modal dialog of type T once it shows; closes it after.
		/// </summary>
		private static Timer WhenShown<T>(Action<T> action) where T : Form
		{
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				for(int i = 0; i < Application.OpenForms.Count; i++)
				{
					T form = Application.OpenForms[i] as T;
					// Skips forms that are not T, not visible or not modal.
					if(form == null || !form.Visible || !form.Modal) continue;
					// Stopping first makes the action run only once, even if it takes longer than
					// one interval.
					timer.Stop();
					action(form);
					// Closes the dialog if the action did not, for example when the action only
					// read the form.
					if(form.Visible) form.Close();
					return;
				}
			};
			timer.Start();
			// The caller disposes the timer after the command returns; if no dialog shows, it
			// keeps ticking until then.
			return timer;
		}

		private static Control Find(Control parent, Predicate<Control> match)
		{
			// Looks only at direct children; a null result for no match makes the caller's .Text
			// throw.
			foreach(Control c in parent.Controls)
			{
				if(match(c)) return c;
			}
			return null;
		}

		/// <summary>
		/// A bitmap and a rectangle selected are saved as a library file through the save dialog
		/// (register false) or registered by name into the project's library folder; the file,
		/// unscrambled, holds the group of both and the bitmap's file.
		/// </summary>
		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void LibraryFileHoldsTheGroupAndItsBitmap(bool register)
		{
			using(TestModule m = new TestModule())
			{
				string name;
				string src = WritePng(Path.Combine(m.sDir, "logo.png"), 12, 8, Color.Green);
				ClassStudioEditCopyFile.CopyFileToGraphicDirectory(m.form, src, out name);
				ObjectArgsBitmap args = new ObjectArgsBitmap();
				args.sBitmapFile = name;
				ObjectBitmap bitmap = new ObjectBitmap(m.Common, m.form, TestModule.Rect(10, 10, 21, 17), null, null, args);
				ClassEditInsert.InsertPublic(m.form, bitmap, "Insert Bitmap");
				ObjectRectangle rect = m.AddRectangle(40, 10, 79, 49);
				m.Select(bitmap, rect);

				string path;
				Timer answer;
				if(register)
				{
					path = Path.Combine(m.sDir, "library", "pumps.libx");
					answer = WhenShown<FormRegisterToLibrary>(delegate(FormRegisterToLibrary dlg)
					{
						Find(dlg, c => c is TextBox).Text = "pumps";
						((Button)dlg.AcceptButton).PerformClick();
					});
					ClassStudioEdit.EditRegisterToLibrary(m.form);
				}
				else
				{
					// Mono's save dialog: the editable combo box is the file name.
					path = Path.Combine(m.sDir, "pumps.libx");
					answer = WhenShown<Form>(delegate(Form dlg)
					{
						Find(dlg, c => c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown).Text = path;
						((Button)Find(dlg, c => c is Button && c.Text == "Save")).PerformClick();
					});
					ClassStudioEdit.EditRegisterToLibraryFile(m.form);
				}
				answer.Dispose();

				byte[] data = File.ReadAllBytes(path);
				// As written, the file does not deserialize. HashBuffer changes data in place, and
				// after that the same bytes read as a LIBRARY_FILE_STRUCT.
				Assert.ThrowsAny<Exception>(() => (LIBRARY_FILE_STRUCT)new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Deserialize(new MemoryStream(data)));
				WebLibraryUtil.HashBuffer(data);
				LIBRARY_FILE_STRUCT lib = (LIBRARY_FILE_STRUCT)new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Deserialize(new MemoryStream(data));
				// Only the registered library has a name; the one saved through the file dialog
				// carries an empty name.
				Assert.Equal(register ? "pumps" : "", lib.sName);
				Assert.Equal(2, lib.group.GetObjectHap());
				// The group keeps the selection order, bitmap first, and the library stores the
				// bitmap's file name beside that file's bytes, which equal the source PNG.
				Assert.Equal(name, Assert.IsType<ObjectBitmap>(lib.group.GetPoint(0)).objArgs.sBitmapFile);
				Assert.IsType<ObjectRectangle>(lib.group.GetPoint(1));
				Assert.Equal(new object[] { name }, lib.fileNames.ToArray());
				Assert.Equal(File.ReadAllBytes(src), (byte[])lib.fileDatas[0]);
			}
		}
	}
}
