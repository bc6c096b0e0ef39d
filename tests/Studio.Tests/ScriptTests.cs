using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using GraphicModule;
using ScriptLibRun;
using ScriptLibRun.Debugger;
using Xunit;

namespace Studio.Tests
{
	/// <summary>
	/// The mouse response page (one or many objects, script file and inline script) and the
	/// debugger stop that opens the script at its row and lists the locals.
	/// </summary>
	public class ScriptTests
	{
		/// <summary>
		/// Runs open and answers its modal dialogs with the steps, one each.
		/// </summary>
		private static void WithDialogs(Action open, params Action<Form>[] steps)
		{
			Assert.Equal(steps.Length, TestDialogs.Modal(open, steps).Count);
		}

		private static PropertyPageMouseResponseString Page(Form sheet)
		{
			foreach(Control c in sheet.Controls)
			{
				if(c is PropertyPageMouseResponseString) return (PropertyPageMouseResponseString)c;
			}
			throw new InvalidOperationException("no mouse response page");
		}

		/// <summary>
		/// A script editor step: checks the text it opened with, types text and presses OK (null:
		/// Cancel).
		/// </summary>
		private static Action<Form> EditScript(string expected, string text)
		{
			return delegate(Form f)
			{
				Assert.IsType<Studio.Script.FormScriptEditor>(f);
				TextBox area = (TextBox)f.Controls[0];
				Assert.Equal(expected, area.Text);
				if(text == null)
				{
					f.DialogResult = DialogResult.Cancel;
					return;
				}
				area.Text = text;
				foreach(Control c in f.Controls)
				{
					if(c is Button && c.Text == "OK") ((Button)c).PerformClick();
				}
			};
		}

		private static void EditMouseResponse(TestModule m, params Action<Form>[] steps)
		{
			using(FormMain main = new FormMain())
			{
				MethodInfo edit = typeof(FormMain).GetMethod("EditMouseResponse", BindingFlags.NonPublic | BindingFlags.Instance);
				WithDialogs(delegate { edit.Invoke(main, new object[] { m.form }); }, steps);
			}
		}

		private static MOUSE_RESPONSE_STRUCT Response(int response, string file, string script)
		{
			MOUSE_RESPONSE_STRUCT r = new MOUSE_RESPONSE_STRUCT();
			r.mouse_response = response;
			r.scriptFilename = file;
			r.scriptInclude.Script = script;
			return r;
		}

		/// <summary>
		/// Edit > Mouse response: an inline script (8) on one rectangle, a script file (7) on two
		/// at once; each OK saves an undo entry, and the saved module holds them.
		/// </summary>
		[Fact]
		public void MouseResponseOnOneAndTwoObjectsIsSavedWithTheModule()
		{
			using(TestModule m = new TestModule())
			{
				ObjectRectangle a = m.AddRectangle(10, 10, 59, 39);
				ObjectRectangle b = m.AddRectangle(100, 10, 149, 39);
				ObjectRectangle c = m.AddRectangle(200, 10, 249, 39);
				string script = "void main()\r\n{\r\n\tcount = 1;\r\n}\r\n";
				int undo = m.form.undoList.Count;

				m.Select(a);
				EditMouseResponse(m, delegate(Form sheet)
				{
					PropertyPageMouseResponseString page = Page(sheet);
					Assert.True(TestDialogs.Get<RadioButton>(page, "radioButtonResponse0").Checked);
					TestDialogs.Get<RadioButton>(page, "radioButtonResponse8").Checked = true;
					Assert.True(TestDialogs.Get<Button>(page, "buttonEditScript").Enabled);
					Assert.False(TestDialogs.Get<Button>(page, "buttonFileScript").Enabled);
					TestDialogs.Get<Button>(page, "buttonEditScript").PerformClick();
					Assert.Equal(script, TestDialogs.Get<RichTextBox>(page, "richTextBoxScript").Text);
					sheet.DialogResult = DialogResult.OK;
				}, EditScript(new ScriptClass().Script, script));
				Assert.Equal(8, a.mouseResponse.mouse_response);
				Assert.Equal(script, a.mouseResponse.scriptInclude.Script);
				Assert.Equal(undo + 1, m.form.undoList.Count);

				m.Select(b, c);
				EditMouseResponse(m, delegate(Form sheet)
				{
					PropertyPageMouseResponseString page = Page(sheet);
					TestDialogs.Get<RadioButton>(page, "radioButtonResponse7").Checked = true;
					TestDialogs.Get<TextBox>(page, "textBoxFileScript").Text = "btn1.ctlx";
					sheet.DialogResult = DialogResult.OK;
				});
				Assert.Equal(undo + 2, m.form.undoList.Count);

				m.form.Save();
				ObjectRoot root = new ObjectRoot();
				Assert.True(root.Load(null, m.Work.filename));
				MOUSE_RESPONSE_STRUCT ra = ((ObjectExpand)root.groupRoot.GetPoint(0)).mouseResponse;
				Assert.Equal(8, ra.mouse_response);
				Assert.Equal(script, ra.scriptInclude.Script);
				for(int i = 1; i < 3; i++)
				{
					MOUSE_RESPONSE_STRUCT r = ((ObjectExpand)root.groupRoot.GetPoint(i)).mouseResponse;
					Assert.Equal(7, r.mouse_response);
					Assert.Equal("btn1.ctlx", r.scriptFilename);
				}

				m.Select(a);
				EditMouseResponse(m, delegate(Form sheet) { sheet.DialogResult = DialogResult.Cancel; });
				Assert.Equal(undo + 2, m.form.undoList.Count);
			}
		}

		/// <summary>
		/// Several objects: what they share is shown and kept, what differs shows nothing and stays
		/// each object's own unless the user picks it; the inline script is never touched.
		/// </summary>
		[Fact]
		public void ManyObjectsKeepWhatTheUserLeftUndecided()
		{
			MOUSE_RESPONSE_STRUCT[] org = new MOUSE_RESPONSE_STRUCT[]
			{
				Response(8, "", "a();"), Response(7, "btn1.ctlx", "b();"), Response(7, "btn1.ctlx", "c();"),
			};

			PropertyPageMouseResponseString page = new PropertyPageMouseResponseString();
			page.SetMouseResponse(org[1], true);
			page.SetMouseResponse(org[2], true);
			Assert.True(TestDialogs.Get<RadioButton>(page, "radioButtonResponse7").Checked);
			Assert.Equal("btn1.ctlx", TestDialogs.Get<TextBox>(page, "textBoxFileScript").Text);

			page = new PropertyPageMouseResponseString();
			for(int i = 0; i < org.Length; i++) page.SetMouseResponse(org[i], true);
			page.Show();
			for(int i = 0; i < 9; i++) Assert.False(TestDialogs.Get<RadioButton>(page, "radioButtonResponse" + i).Checked);
			Assert.Equal("", TestDialogs.Get<TextBox>(page, "textBoxFileScript").Text);
			Assert.Equal("", TestDialogs.Get<RichTextBox>(page, "richTextBoxScript").Text);
			for(int i = 0; i < org.Length; i++)
			{
				MOUSE_RESPONSE_STRUCT r = page.GetMouseResponse(org[i]);
				Assert.Equal(org[i].mouse_response, r.mouse_response);
				Assert.Equal(org[i].scriptFilename, r.scriptFilename);
				Assert.NotSame(org[i], r);
			}

			TestDialogs.Get<RadioButton>(page, "radioButtonResponse3").Checked = true;
			Assert.Equal(3, page.GetMouseResponse(org[0]).mouse_response);
			Assert.Equal("", page.GetMouseResponse(org[0]).scriptFilename);
			TestDialogs.Get<TextBox>(page, "textBoxFileScript").Text = "all.ctlx";
			for(int i = 0; i < org.Length; i++)
			{
				MOUSE_RESPONSE_STRUCT r = page.GetMouseResponse(org[i]);
				Assert.Equal(3, r.mouse_response);
				Assert.Equal("all.ctlx", r.scriptFilename);
				Assert.Equal(org[i].scriptInclude.Script, r.scriptInclude.Script);
			}
			page.Dispose();
		}

		/// <summary>
		/// Response 7: the edit button opens Control\Button\&lt;base&gt;.ctlx in the script editor;
		/// OK saves it and the name becomes &lt;base&gt;.ctlx, the file the object then names, and the
		/// next edit shows it. Cancel keeps the name. An empty name only shows the message; an
		/// external editor gets the name as typed, with a default script written first.
		/// </summary>
		[Fact]
		public void ScriptFileOfResponse7LivesInControlButton()
		{
			using(TestModule m = new TestModule())
			{
				PropertyPageMouseResponseString page = new PropertyPageMouseResponseString();
				page.SetMouseResponse(Response(7, "btn1.ctlx", ""), false);
				page.Show();
				TextBox name = TestDialogs.Get<TextBox>(page, "textBoxFileScript");
				Button edit = TestDialogs.Get<Button>(page, "buttonFileScript");
				string dir = Path.Combine(m.sDir, "Control", "Button");

				WithDialogs(delegate { edit.PerformClick(); }, EditScript(new ScriptClass().Script, "open_screen(2);"));
				Assert.Equal("btn1.ctlx", name.Text);
				Assert.Equal("open_screen(2);", File.ReadAllText(Path.Combine(dir, "btn1.ctlx")));
				WithDialogs(delegate { edit.PerformClick(); }, EditScript("open_screen(2);", null));
				Assert.Equal("btn1.ctlx", page.GetMouseResponse(new MOUSE_RESPONSE_STRUCT()).scriptFilename);

				name.Text = "sub\\btn2.txt";
				WithDialogs(delegate { edit.PerformClick(); }, EditScript(new ScriptClass().Script, "b();"));
				Assert.Equal("btn2.ctlx", name.Text);
				Assert.Equal("b();", File.ReadAllText(Path.Combine(dir, "btn2.ctlx")));
				WithDialogs(delegate { edit.PerformClick(); }, EditScript("b();", null));

				name.Text = "";
				WithDialogs(delegate { edit.PerformClick(); }, delegate(Form f)
				{
					Assert.Equal("Error", f.Text);
					f.Close();
				});

				name.Text = "ext1";
				Environment.SetEnvironmentVariable("STUDIO_SCRIPT_EDITOR", "true");
				try
				{
					WithDialogs(delegate { edit.PerformClick(); });
				}
				finally
				{
					Environment.SetEnvironmentVariable("STUDIO_SCRIPT_EDITOR", null);
				}
				Assert.Equal("ext1", name.Text);
				Assert.Equal(new ScriptClass().Script, File.ReadAllText(Path.Combine(dir, "ext1")));
				page.Dispose();
			}
		}

		/// <summary>
		/// Response 8: OK in the script editor replaces the page's script, Cancel keeps it.
		/// </summary>
		[Fact]
		public void InlineScriptChangesOnlyOnOK()
		{
			PropertyPageMouseResponseString page = new PropertyPageMouseResponseString();
			MOUSE_RESPONSE_STRUCT org = Response(8, "", "a();");
			page.SetMouseResponse(org, false);
			page.Show();
			Button edit = TestDialogs.Get<Button>(page, "buttonEditScript");
			WithDialogs(delegate { edit.PerformClick(); }, EditScript("a();", "b();"));
			WithDialogs(delegate { edit.PerformClick(); }, EditScript("b();", null));
			Assert.Equal("b();", TestDialogs.Get<RichTextBox>(page, "richTextBoxScript").Text);
			Assert.Equal("b();", page.GetMouseResponse(org).scriptInclude.Script);
			Assert.Equal("a();", org.scriptInclude.Script);
			page.Dispose();
		}

		/// <summary>
		/// A debugger stop opens the script in one editor window with its row selected from the
		/// column, and lists both stacks in the message panel; the next stop in the same file reuses
		/// the window.
		/// </summary>
		[Fact]
		public void DebuggerStopOpensTheScriptAtItsRowAndListsTheLocals()
		{
			using(TestModule m = new TestModule())
			{
				TcpListener free = new TcpListener(IPAddress.Loopback, 0);
				free.Start();
				string port = ((IPEndPoint)free.LocalEndpoint).Port.ToString();
				free.Stop();
				Environment.SetEnvironmentVariable("STUDIO_DEBUG_PORT", port);

				string path = Path.Combine(m.sDir, "test.txt");
				File.WriteAllText(path, "int count;\nvoid main()\n{\n  int x = 2;\n  count = x;\n}\n");
				FormMain old = SharedStudio.formMain;
				Type debuggerHook = typeof(FormMain).Assembly.GetType("Studio.Script.ScriptDebuggerHook");
				SharedStudio.formMain = new FormMain();
				debuggerHook.GetMethod("Init").Invoke(null, null);
				try
				{
					ClassDataStack class_stack = new ClassDataStack();
					class_stack.Add("count", "1");
					ClassDataStack data_stack = new ClassDataStack();
					data_stack.Add("x", "2");
					data_stack.Add("y", "");
					DebuggerEditService.procGotoCursor(path, 3, 4, class_stack, data_stack);

					Assert.Single(SharedStudio.formMain.MdiChildren);
					FormNewScriptEditor editor = (FormNewScriptEditor)SharedStudio.formMain.MdiChildren[0];
					Assert.Equal(path, editor.sFilePath);
					Assert.Equal("int x = 2;", editor.formChild.panelEditor.SelectedText);
					ListView list = (ListView)FormMessagePanel.formThis.Controls[0];
					Assert.True(FormMessagePanel.formThis.Visible);
					Assert.Equal(3, list.Items.Count);
					Assert.Equal("count", list.Items[0].SubItems[1].Text);
					Assert.Equal("1", list.Items[0].SubItems[2].Text);
					Assert.Equal("y", list.Items[2].SubItems[1].Text);
					Assert.NotEqual(list.Items[0].Text, list.Items[1].Text);

					DebuggerEditService.procGotoCursor(path, 1, 5, new ClassDataStack(), data_stack);
					Assert.Single(SharedStudio.formMain.MdiChildren);
					Assert.Equal("  count = x;", editor.formChild.panelEditor.SelectedText);
					Assert.Equal(2, list.Items.Count);
				}
				finally
				{
					debuggerHook.GetMethod("UnInit").Invoke(null, null);
					Environment.SetEnvironmentVariable("STUDIO_DEBUG_PORT", null);
					SharedStudio.formMain.Dispose();
					SharedStudio.formMain = old;
				}
			}
		}
	}
}
