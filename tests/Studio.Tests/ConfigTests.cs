/*
 * Drives the Config menu's DI on/off list dialog and its bitmap-arrange dialog through their
 * buttons, then reads back list views, check boxes and files. Each test starts from NewProject,
 * which builds a temporary project and resets OnOffList's static state. The dialogs under test are
 * shown without ShowDialog. Every modal dialog they open is handled by WithDialogs: a 30 ms timer
 * passes each newly shown modal form to the next step and collects its title. Pick, Answer, Fill
 * and ClickText are such steps, and Click pairs a button press with its steps.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using AutoLib;
using DialogTag;
using GraphicModule;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace Studio.Tests
{
	/// <summary>
	/// The Config menu's dialogs: the DI on/off list and the arrangement of unused bitmap files.
	/// </summary>
	public class ConfigTests
	{
		/// <summary>
		/// One tag per line, as name, type and description separated by tabs. There are two DI
		/// tags, two AI tags and one STRING tag, so the pickers' filtering can be seen: DI only, or
		/// AI and DI without BATCH.
		/// </summary>
		const string TAGS = "TI101\tAI\tReactor temperature\nPUMP1_RUN\tDI\tPump 1 running\n" +
			"PUMP2_RUN\tDI\tPump 2 running\nLI104\tAI\tTank level\nBATCH\tSTRING\tBatch name\n";

		/// <summary>
		/// A project with a tag file and one named connection string; the on/off list starts unloaded.
		/// </summary>
		private static TestModule NewProject()
		{
			TestModule m = new TestModule();
			Directory.CreateDirectory(Path.Combine(m.sDir, "tag"));
			Directory.CreateDirectory(Path.Combine(m.sDir, "config"));
			File.WriteAllText(Path.Combine(m.sDir, "tag", "TagList.txt"), TAGS);
			// PlantDB is the only name present at the start. It is index 0 of the DSN combo, and
			// the DSN test's second attempt to add it must be refused.
			File.WriteAllText(Path.Combine(m.sDir, "config", "ConnectionString.txt"), "PlantDB\tServer=db1\n");
			// These are static fields, so fresh instances keep a list loaded or saved by an
			// earlier test out of this one.
			OnOffList.configOnOffList = new CONFIG_ON_OFF_LIST();
			OnOffList.blockOnOffList = new ArrayList();
			return m;
		}

		/// <summary>
		/// Runs open; every modal dialog that shows meanwhile gets the next step, in order. A dialog
		/// with no step left is closed. Gives back the dialogs' titles. A step that opens another
		/// dialog drives it with its own WithDialogs (Mono does not tick a timer inside its own tick).
		/// </summary>
		private static ArrayList WithDialogs(Action open, params Action<Form>[] steps)
		{
			ArrayList handled = new ArrayList();
			ArrayList titles = new ArrayList();
			using(Timer timer = new Timer())
			{
				timer.Interval = 30;
				timer.Tick += delegate
				{
					// Walks OpenForms from its end and handles at most one form per tick.
					for(int i = Application.OpenForms.Count - 1; i >= 0; i--)
					{
						Form f = Application.OpenForms[i];
						// The form under test was opened with Show, so it is not modal and is
						// passed over. Forms already handled are skipped, so each dialog gets
						// exactly one step.
						if(!f.Visible || !f.Modal || handled.Contains(f)) continue;
						handled.Add(f);
						titles.Add(f.Text);
						// handled.Count is already one more than the step index. With two steps,
						// the first dialog gets steps[0], the second steps[1], and a third is just
						// closed.
						if(handled.Count <= steps.Length) steps[handled.Count - 1](f);
						else f.Close();
						// Stops after one form so a step's own dialogs are found on a later tick,
						// not mixed into this scan.
						return;
					}
				};
				timer.Start();
				// open() blocks while a modal dialog runs; that dialog's message loop is what lets
				// the timer tick. Leaving the using block disposes the timer, so no tick outlives
				// the call.
				open();
			}
			// Titles come back in the order the dialogs were handled, including those closed for
			// want of a step.
			return titles;
		}

		private static Action<Form> Pick(string tag)
		{
			return delegate(Form f)
			{
				ListView list = ((FormSelectTag)f).m_list;
				// Every other row is deselected, so exactly the named tag is picked. A tag not
				// listed leaves nothing selected.
				for(int i = 0; i < list.Items.Count; i++) list.Items[i].Selected = list.Items[i].Text == tag;
				f.AcceptButton.PerformClick();
			};
		}

		private static void Answer(Form f)
		{
			// Setting DialogResult on a modal form closes it with Yes, which confirms a delete or
			// arrange prompt.
			f.DialogResult = DialogResult.Yes;
		}

		private static void Click(Form form, string button, params Action<Form>[] steps)
		{
			WithDialogs(delegate { TestDialogs.Get<Button>(form, button).PerformClick(); }, steps);
		}

		private static FormConfigOnOffList OpenOnOffList()
		{
			// Shown modelessly, so the test keeps control and WithDialogs never treats this form
			// as a dialog to answer.
			FormConfigOnOffList form = new FormConfigOnOffList();
			form.Show();
			return form;
		}

		private static string Rows(ListView list)
		{
			string s = "";
			// Joins item texts with commas; an empty list gives "".
			for(int i = 0; i < list.Items.Count; i++) s += (i > 0 ? "," : "") + list.Items[i].Text;
			return s;
		}

		/// <summary>
		/// Two DI tags with members picked from the tag file and the settings, saved by OK, are what
		/// the dialog shows when it opens again from the file.
		/// </summary>
		[Fact]
		public void OnOffListOkSavesWhatTheReopenedDialogShows()
		{
			using(TestModule m = NewProject())
			{
				FormConfigOnOffList form = OpenOnOffList();
				Click(form, "buttonDiAdd", Pick("PUMP1_RUN"));
				Click(form, "buttonMemberAdd", Pick("LI104"));
				// Insert puts TI101 before the selected LI104, giving TI101,LI104. TI101 is then
				// the selected member, so the When1 choice below is stored for TI101 only.
				Click(form, "buttonMemberInsert", Pick("TI101"));
				TestDialogs.Get<RadioButton>(form, "radioButtonWhen1").Checked = true;
				Click(form, "buttonDiAdd", Pick("PUMP2_RUN"));
				Click(form, "buttonMemberAdd", Pick("PUMP1_RUN"));
				TestDialogs.Get<RadioButton>(form, "radioButtonSaveType1").Checked = true;
				TestDialogs.Get<CheckBox>(form, "checkBoxStartEveryDay").Checked = true;
				TestDialogs.Get<CheckBox>(form, "checkBoxSaveDescription").Checked = true;
				// Index 0 is PlantDB, read from the connection string file.
				TestDialogs.Get<ComboBox>(form, "comboBoxDsn").SelectedIndex = 0;
				TestDialogs.Get<TextBox>(form, "textBoxTable").Text = "onoff_log";
				TestDialogs.Get<Button>(form, "buttonOK").PerformClick();
				Assert.Equal(DialogResult.OK, form.DialogResult);

				// Emptying the static state makes the reopened form load the list from the saved
				// file instead of from memory.
				OnOffList.configOnOffList = new CONFIG_ON_OFF_LIST();
				OnOffList.blockOnOffList = new ArrayList();
				form = OpenOnOffList();
				ListView di = TestDialogs.Get<ListView>(form, "listViewDi");
				ListView member = TestDialogs.Get<ListView>(form, "listViewMember");
				Assert.Equal("PUMP1_RUN,PUMP2_RUN", Rows(di));
				Assert.Equal("TI101,LI104", Rows(member));
				Assert.Equal("TI101", member.SelectedItems[0].Text);
				Assert.True(TestDialogs.Get<RadioButton>(form, "radioButtonWhen1").Checked);
				// Selecting LI104 shows its own When0 setting, so the when choice is kept per
				// member.
				member.Items[1].Selected = true;
				Assert.True(TestDialogs.Get<RadioButton>(form, "radioButtonWhen0").Checked);
				// Selecting the second DI swaps the member list to that DI's members.
				di.Items[1].Selected = true;
				Assert.Equal("PUMP1_RUN", Rows(member));
				Assert.True(TestDialogs.Get<RadioButton>(form, "radioButtonSaveType1").Checked);
				Assert.True(TestDialogs.Get<CheckBox>(form, "checkBoxStartEveryDay").Checked);
				Assert.True(TestDialogs.Get<CheckBox>(form, "checkBoxSaveDescription").Checked);
				Assert.False(TestDialogs.Get<CheckBox>(form, "checkBoxClearOnStart").Checked);
				Assert.Equal("PlantDB", TestDialogs.Get<ComboBox>(form, "comboBoxDsn").Text);
				Assert.Equal("onoff_log", TestDialogs.Get<TextBox>(form, "textBoxTable").Text);
				form.Close();
			}
		}

		/// <summary>
		/// Edits closed without OK touch neither the saved list nor the one in memory.
		/// </summary>
		[Fact]
		public void OnOffListCancelKeepsTheSavedList()
		{
			using(TestModule m = NewProject())
			{
				FormConfigOnOffList form = OpenOnOffList();
				Click(form, "buttonDiAdd", Pick("PUMP1_RUN"));
				Click(form, "buttonMemberAdd", Pick("TI101"));
				// Saves one DI, PUMP1_RUN, whose single member TI101 keeps When0.
				TestDialogs.Get<Button>(form, "buttonOK").PerformClick();

				form = OpenOnOffList();
				TestDialogs.Get<RadioButton>(form, "radioButtonWhen1").Checked = true;
				Click(form, "buttonMemberAdd", Pick("LI104"));
				Click(form, "buttonDiAdd", Pick("PUMP2_RUN"));
				// Answer confirms the delete prompt.
				Click(form, "buttonDiDelete", Answer);
				TestDialogs.Get<Button>(form, "buttonCancel").PerformClick();
				form.Close();
				// After Cancel, memory still holds the saved DI with one member whose bWhen is 0,
				// although When1, a new member, a new DI and a delete were made.
				ON_OFF_LIST kept = (ON_OFF_LIST)Assert.Single(OnOffList.blockOnOffList);
				Assert.Equal(0, ((ON_OFF_LIST_MEMBER)Assert.Single(kept.blockList)).bWhen);

				// Reopened without resetting the statics, so it reflects what Cancel left in
				// memory.
				form = OpenOnOffList();
				Assert.Equal("PUMP1_RUN", Rows(TestDialogs.Get<ListView>(form, "listViewDi")));
				Assert.Equal("TI101", Rows(TestDialogs.Get<ListView>(form, "listViewMember")));
				form.Close();
			}
		}

		/// <summary>
		/// Delete with nothing selected and Add member with no DI show their message and change nothing;
		/// a tag already listed is selected instead of added twice.
		/// </summary>
		[Fact]
		public void OnOffListButtonsWithoutSelectionWarnAndTagsAreNotDoubled()
		{
			using(TestModule m = NewProject())
			{
				FormConfigOnOffList form = OpenOnOffList();
				ArrayList titles = new ArrayList();
				// With no steps, each message box is closed and only its title is kept.
				titles.AddRange(WithDialogs(delegate { TestDialogs.Get<Button>(form, "buttonDiDelete").PerformClick(); }));
				titles.AddRange(WithDialogs(delegate { TestDialogs.Get<Button>(form, "buttonMemberAdd").PerformClick(); }));
				titles.AddRange(WithDialogs(delegate { TestDialogs.Get<Button>(form, "buttonMemberDelete").PerformClick(); }));
				Assert.Equal(new object[] { "Delete Error", "Select Error", "Delete Error" }, titles.ToArray());

				Click(form, "buttonDiAdd", Pick("PUMP1_RUN"));
				Click(form, "buttonDiAdd", Pick("PUMP2_RUN"));
				// Picking PUMP1_RUN again selects its existing row 0 instead of adding a third
				// row.
				Click(form, "buttonDiAdd", Pick("PUMP1_RUN"));
				ListView di = TestDialogs.Get<ListView>(form, "listViewDi");
				Assert.Equal("PUMP1_RUN,PUMP2_RUN", Rows(di));
				Assert.Equal(0, di.SelectedItems[0].Index);
				Click(form, "buttonMemberAdd", Pick("TI101"));
				Click(form, "buttonMemberAdd", Pick("LI104"));
				// Inserting TI101 again only selects its row, index 0, so the list stays two long.
				Click(form, "buttonMemberInsert", Pick("TI101"));
				ListView member = TestDialogs.Get<ListView>(form, "listViewMember");
				Assert.Equal("TI101,LI104", Rows(member));
				Assert.Equal(0, member.SelectedItems[0].Index);
				form.Close();
			}
		}

		/// <summary>
		/// Add DI offers only the DI tags of the tag file; the member picker offers AI and DI tags.
		/// </summary>
		[Fact]
		public void TagPickersListTheAllowedTypes()
		{
			using(TestModule m = NewProject())
			{
				string tag = null, text = null, di = null, all = null;
				DialogResult result = DialogResult.None;
				// No owner is passed; the step records the offered rows before picking.
				WithDialogs(delegate { result = SelectTag.SelectDi(null, out tag, out text); },
					delegate(Form f) { di = Rows(((FormSelectTag)f).m_list); Pick("PUMP2_RUN")(f); });
				// The AI tags and BATCH are left out of the DI picker.
				Assert.Equal("PUMP1_RUN,PUMP2_RUN", di);
				Assert.Equal(DialogResult.OK, result);
				Assert.Equal("PUMP2_RUN", tag);
				Assert.Equal("Pump 2 running", text);
				WithDialogs(delegate { result = SelectTag.SelectAll(null, out tag, out text); },
					delegate(Form f) { all = Rows(((FormSelectTag)f).m_list); f.Close(); });
				Assert.Equal("TI101,PUMP1_RUN,PUMP2_RUN,LI104", all);
				Assert.NotEqual(DialogResult.OK, result);
			}
		}

		/// <summary>
		/// The DSN button adds a named connection string: it is saved and offered by the combo.
		/// A name already used is refused.
		/// </summary>
		[Fact]
		public void DsnButtonAddsANamedConnectionString()
		{
			using(TestModule m = NewProject())
			{
				FormConfigOnOffList form = OpenOnOffList();
				TestDialogs.Get<RadioButton>(form, "radioButtonSaveType2").Checked = true;
				ArrayList error = null;
				// Three levels of WithDialogs: the outer one drives the connection string list,
				// the next its edit dialog, and the innermost the message shown for the duplicate
				// name.
				WithDialogs(delegate { TestDialogs.Get<Button>(form, "buttonDsn").PerformClick(); }, delegate(Form f)
				{
					WithDialogs(delegate { ClickText(f, "Add"); }, delegate(Form edit)
					{
						// PlantDB already exists, so OK shows a Name Error and leaves the edit
						// dialog open for the second Fill.
						Fill(edit, "PlantDB", "x");
						error = WithDialogs(delegate { edit.AcceptButton.PerformClick(); });
						Fill(edit, "Archive", "Server=db2");
						edit.AcceptButton.PerformClick();
					});
					ClickText(f, "OK");
				});
				Assert.Equal(new object[] { "Name Error" }, error.ToArray());
				ComboBox combo = TestDialogs.Get<ComboBox>(form, "comboBoxDsn");
				Assert.Equal(new object[] { "PlantDB", "Archive" }, new ArrayList(combo.Items).ToArray());
				form.Close();
				// The existing line stays first and the new pair is written after it.
				Assert.Equal(new string[] { "PlantDB\tServer=db1", "Archive\tServer=db2" },
					File.ReadAllLines(Path.Combine(m.sDir, "config", "ConnectionString.txt")));
			}
		}

		private static void ClickText(Form f, string text)
		{
			Button button = null;
			foreach(Control c in f.Controls)
			{
				// The last button with this text wins. If none matches, button stays null and
				// PerformClick throws.
				if(c is Button && c.Text == text) button = (Button)c;
			}
			button.PerformClick();
		}

		/// <summary>
		/// Relies on Controls order: the first text box takes the name, the second the connection
		/// string.
		/// </summary>
		private static void Fill(Form f, string name, string connection)
		{
			ArrayList boxes = new ArrayList();
			foreach(Control c in f.Controls)
			{
				if(c is TextBox) boxes.Add(c);
			}
			((TextBox)boxes[0]).Text = name;
			((TextBox)boxes[1]).Text = connection;
		}

		private static void MakeBitmap(string path)
		{
			// The file is written as BMP whatever its extension, so c.png and d.png also hold BMP
			// data.
			using(Bitmap bmp = new Bitmap(4, 4)) bmp.Save(path, ImageFormat.Bmp);
		}

		/// <summary>
		/// With a saved module using a.bmp and d.png, the dialog lists only b.bmp and c.png of the
		/// graphic folder's image files, and Arrange moves them into graphic/temp.
		/// </summary>
		[Fact]
		public void ArrangeListsUnusedBitmapsAndMovesThemToTemp()
		{
			using(TestModule m = NewProject())
			{
				string graphic = Path.Combine(m.sDir, "graphic");
				MakeBitmap(Path.Combine(graphic, "a.bmp"));
				MakeBitmap(Path.Combine(graphic, "b.bmp"));
				MakeBitmap(Path.Combine(graphic, "c.png"));
				MakeBitmap(Path.Combine(graphic, "d.png"));
				// Not an image file, so it must not appear among the unused files.
				File.WriteAllText(Path.Combine(graphic, "notes.txt"), "not an image");
				ObjectArgsBitmap args = new ObjectArgsBitmap();
				args.sBitmapFile = "a.bmp";
				// Bitmap1 uses a.bmp and Bitmap2 uses d.png, so b.bmp and c.png are the only
				// unused images.
				ClassEditInsert.InsertPublic(m.form, new ObjectBitmap(m.Common, null, TestModule.Rect(10, 10, 13, 13), null, new ObjectGeneral("Bitmap1"), args), "Insert Bitmap");
				args = new ObjectArgsBitmap();
				args.sBitmapFile = "d.png";
				ClassEditInsert.InsertPublic(m.form, new ObjectBitmap(m.Common, null, TestModule.Rect(20, 10, 23, 13), null, new ObjectGeneral("Bitmap2"), args), "Insert Bitmap");
				// The dialog reads saved module files, so the module has to be saved before it
				// opens.
				m.form.Save();

				FormConfigArrangeBitmapFiles form = new FormConfigArrangeBitmapFiles();
				form.Show();
				ListView list = TestDialogs.Get<ListView>(form, "m_list");
				ArrayList names = new ArrayList();
				foreach(ListViewItem item in list.Items) names.Add(item.SubItems[1].Text);
				names.Sort();
				Assert.Equal(new object[] { "b.bmp", "c.png" }, names.ToArray());
				// Answer says Yes to the File Arrange prompt; the second step closes the Arrange
				// OK message.
				ArrayList titles = WithDialogs(delegate { TestDialogs.Get<Button>(form, "buttonArrange").PerformClick(); }, Answer, delegate(Form f) { f.Close(); });
				Assert.Equal(new object[] { "File Arrange", "Arrange OK" }, titles.ToArray());
				Assert.True(File.Exists(Path.Combine(graphic, "temp", "b.bmp")));
				Assert.True(File.Exists(Path.Combine(graphic, "temp", "c.png")));
				Assert.False(File.Exists(Path.Combine(graphic, "b.bmp")));
				Assert.True(File.Exists(Path.Combine(graphic, "a.bmp")));
				Assert.True(File.Exists(Path.Combine(graphic, "d.png")));

				// The moved files now sit in graphic/temp and are not listed again, so the list is
				// empty and Arrange is disabled.
				form = new FormConfigArrangeBitmapFiles();
				form.Show();
				Assert.Empty(TestDialogs.Get<ListView>(form, "m_list").Items);
				Assert.False(TestDialogs.Get<Button>(form, "buttonArrange").Enabled);
				form.Close();
			}
		}

		/// <summary>
		/// A module that cannot be read stops the listing with its message: nothing is offered to move.
		/// </summary>
		[Fact]
		public void ArrangeStopsWhenAModuleCannotBeRead()
		{
			using(TestModule m = NewProject())
			{
				string graphic = Path.Combine(m.sDir, "graphic");
				MakeBitmap(Path.Combine(graphic, "b.bmp"));
				// A module file that does not hold a module, to make the listing fail.
				File.WriteAllText(Path.Combine(graphic, "bad.modx"), "not a module");
				FormConfigArrangeBitmapFiles form = null;
				// Created inside WithDialogs because opening the form already shows the error
				// message. Its title ends with the failing file's name.
				ArrayList titles = WithDialogs(delegate { form = new FormConfigArrangeBitmapFiles(); form.Show(); });
				Assert.EndsWith("bad.modx", (string)Assert.Single(titles));
				Assert.Empty(TestDialogs.Get<ListView>(form, "m_list").Items);
				Assert.False(TestDialogs.Get<Button>(form, "buttonArrange").Enabled);
				// The failed listing leaves b.bmp where it was.
				Assert.True(File.Exists(Path.Combine(graphic, "b.bmp")));
				form.Close();
			}
		}
	}
}
