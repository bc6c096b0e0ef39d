using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using DialogTag;
using GraphicModule;
using Xunit;

namespace Studio.Tests
{
	/// <summary>
	/// Edit > Properties on each chart object: its member page in the OK/Cancel sheet.
	/// Kinds: 0 graph, 1 database trend, 2 milli-data trend, 3 XY graph.
	/// </summary>
	public class ChartPageTests
	{
		const BindingFlags ANY = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
		const EnumDisplayFlag FLAGS = EnumDisplayFlag.DISPLAY_FLAG_BACKGROUND | EnumDisplayFlag.DISPLAY_FLAG_POINT_DATA
			| EnumDisplayFlag.DISPLAY_FLAG_TAG | EnumDisplayFlag.DISPLAY_FLAG_VERTICAL_SCALE;
		/// <summary>
		/// The check box of each display flag bit, lowest first.
		/// </summary>
		static readonly string[] BOXES = { "checkBoxDisplayBack", "checkBoxDisplayMinMax", "checkBoxDisplayTagData",
			"checkBoxDisplayTagDes", "checkBoxDisplayTagName", "checkBoxDisplayTagValue", "checkBoxDisplayX", "checkBoxDisplayY" };

		/// <summary>
		/// Per page: a chart with a member set to non-default values in every field is edited: the
		/// flag boxes map to their bits and the options read back as set; Delete with nothing
		/// selected warns; Add makes two members through the page's helper dialogs (the milli-data
		/// trend makes the column an MDB name); the second gets a colour, axis position, thickness
		/// and a flag. OK writes all back with an undo entry; the page shows the same when reopened
		/// (Cancel then keeps a change out) and after the module is saved and loaded.
		/// </summary>
		[Theory]
		[InlineData(0, "TI101 Reactor temperature Red False 1|PI102 Steam pressure Orange True 3|True")]
		[InlineData(1, "TI101 temp Red False 1|PI102 a.b Orange True 3|True")]
		[InlineData(2, "TI101 temp Red False 1|PI102 a_b Orange True 3|True")]
		[InlineData(3, "TI101 PI102 Red False 1|FI103 LI104 Orange True 3|True")]
		public void PropertiesEditMembersAndOptionsThatStayAfterSaving(int kind, string expected)
		{
			using(TestModule m = new TestModule())
			using(FormMain main = new FormMain())
			{
				Directory.CreateDirectory(Path.Combine(m.sDir, "tag"));
				File.WriteAllText(Path.Combine(m.sDir, "tag", "TagList.txt"), "TI101\tAI\tReactor temperature\n" +
					"PI102\tAI\tSteam pressure\nFI103\tAI\tFeed water flow\nLI104\tAI\tTank level\nBATCH\tSTRING\tBatch\n");
				ObjectChart chart = Chart(kind, m.Common);
				chart.GraphMember.Add(Member(kind));
				chart.GetType().GetField("objArgs").SetValue(chart, Args(kind, FLAGS));
				ClassEditInsert.InsertPublic(m.form, chart, "Insert");
				string axis = kind == 3 ? "radioButtonAxisPosX1" : "radioButtonAxisPos1";
				Action<Form>[] dialogs = kind == 0 ? new Action<Form>[] { Close, Pick("TI101", "PI102") }
					: kind == 3 ? new Action<Form>[] { Close, Pick("TI101"), Pick("PI102"), Pick("FI103"), Pick("LI104") }
					: new Action<Form>[] { Close, Fill("TI101", "temp"), Fill("PI102", "a.b") };

				ArrayList titles = Properties(main, m.form, true, delegate(Form page)
				{
					PropertyInfo args = page.GetType().GetProperty("ObjectArgs");
					for(int bit = 0; bit < BOXES.Length; bit++)
					{
						object one = Args(kind, (EnumDisplayFlag)(1 << bit));
						args.SetValue(page, one);
						for(int k = 0; k < BOXES.Length; k++) Assert.Equal(k == bit, TestDialogs.Get<CheckBox>(page, BOXES[k]).Checked);
						Assert.Equal(Bytes(one), Bytes(args.GetValue(page)));
					}
					args.SetValue(page, Args(kind, FLAGS));
					ListView list = TestDialogs.Get<ListView>(page, "m_list");
					list.SelectedItems.Clear();
					TestDialogs.Get<Button>(page, "buttonDelete").PerformClick();
					for(int i = kind == 0 ? 1 : 2; i > 0; i--) TestDialogs.Get<Button>(page, "buttonAdd").PerformClick();
					Assert.Equal(3, list.Items.Count);
					list.Items[2].Selected = true;
					TestDialogs.Get<Button>(page, "buttonColor").BackColor = Color.Orange;
					TestDialogs.Get<RadioButton>(page, axis).Checked = true;
					for(int i = 0; i < 2; i++)
						page.GetType().GetMethod("vScrollBarThick_Scroll", ANY).Invoke(page, new object[] { null, new ScrollEventArgs(ScrollEventType.SmallDecrement, 0) });
					TestDialogs.Get<CheckBox>(page, "checkBoxDisplayTagValue").Checked = true;
				}, dialogs);

				Assert.Equal("Select Error", titles[1]);
				Assert.Equal(3, chart.GraphMember.Count);
				Assert.Equal(Bytes(Member(kind)), Bytes(chart.GraphMember[0]));
				Assert.Equal(Bytes(Args(kind, FLAGS | EnumDisplayFlag.DISPLAY_FLAG_POINT)), Bytes(chart.GetType().GetField("objArgs").GetValue(chart)));
				string title = "";
				Assert.True(ClassStudioEditUndo.IsPossibleEditUndo(m.form, ref title));
				Assert.EndsWith("[Properties]", title);
				Assert.Equal(expected, Look(main, m.form, axis));

				m.form.Save();
				ObjectRoot root = new ObjectRoot();
				Assert.True(root.Load(null, m.Work.filename));
				using(FormEditGraphic reopened = new FormEditGraphic(m.Work.filename, root))
				{
					reopened.SelectListClear(reopened.workThis);
					reopened.SelectListAdd(reopened.workThis, root.groupRoot.GetPoint(0));
					Assert.Equal(expected, Look(main, reopened, axis));
				}
			}
		}

		/// <summary>
		/// The graph page keeps the edits of the shown member made before Up moves it and after.
		/// </summary>
		[Fact]
		public void GraphPageKeepsAnEditWhenTheMemberMoves()
		{
			using(PropertyPageGraphMember page = new PropertyPageGraphMember())
			{
				ArrayList members = new ArrayList();
				members.Add(new ANALOG_GRAPH_MEMBER());
				members.Add(new ANALOG_GRAPH_MEMBER());
				((ANALOG_GRAPH_MEMBER)members[1]).tag = "B";
				page.ObjectArgs = new ObjectArgsGraphPublic();
				page.GraphMember = members;
				page.Show();
				TestDialogs.Get<ListView>(page, "m_list").Items[1].Selected = true;
				TestDialogs.Get<NumericUpDown>(page, "numericUpDownLevelTo").Value = 42;
				TestDialogs.Get<Button>(page, "buttonUp").PerformClick();
				TestDialogs.Get<NumericUpDown>(page, "numericUpDownLevelFrom").Value = 7;
				TestDialogs.Get<Button>(page, "buttonDown").PerformClick();
				ANALOG_GRAPH_MEMBER moved = (ANALOG_GRAPH_MEMBER)page.GraphMember[1];
				Assert.Equal("B", moved.tag);
				Assert.Equal(42, moved.nLevelTo);
				Assert.Equal(7, moved.nLevelFrom);
			}
		}

		/// <summary>
		/// On both trend pages, deleting the shown middle member of three leaves the last one, which
		/// moves up into its row, with its own values.
		/// </summary>
		[Theory]
		[InlineData(1)]
		[InlineData(2)]
		public void TrendPageDeleteKeepsTheMemberThatMovesUp(int kind)
		{
			Form page = kind == 1 ? (Form)new PropertyPageObjectDatabaseTrendMember() : new PropertyPageObjectMilliDataTrendMember();
			using(page)
			{
				ArrayList members = new ArrayList();
				members.Add(Member(kind));
				members.Add(Member(kind));
				members.Add(kind == 1 ? (object)new DB_TREND_MEMBER { tag = "FI103", column = "flow" } : new MD_TREND_MEMBER { tag = "FI103", column = "flow" });
				byte[] last = Bytes(members[2]);
				page.GetType().GetProperty("ObjectArgs").SetValue(page, Args(kind, FLAGS));
				page.GetType().GetProperty("GraphMember").SetValue(page, members);
				page.Show();
				TestDialogs.Get<ListView>(page, "m_list").Items[1].Selected = true;
				TestDialogs.Get<Button>(page, "buttonDelete").PerformClick();
				ArrayList result = (ArrayList)page.GetType().GetProperty("GraphMember").GetValue(page);
				Assert.Equal(2, result.Count);
				Assert.Equal(last, Bytes(result[1]));
			}
		}

		private static ObjectChart Chart(int kind, ObjectCommonProperty c)
		{
			NetTools.OldDefine.RECT rc = TestModule.Rect(20, 20, 319, 219);
			if(kind == 0) return new ObjectGraph(c, rc, null, null);
			if(kind == 1) return new ObjectDatabaseTrend(c, rc, null, null);
			if(kind == 2) return new ObjectMilliDataTrend(c, rc, null, null);
			return new ObjectXYGraph(c, rc, null, null);
		}

		/// <summary>
		/// The chart's options with these flags and every other field off its default.
		/// </summary>
		private static object Args(int kind, EnumDisplayFlag flags)
		{
			if(kind == 3)
				return new ObjectArgsXYGraph { wDisplayFlags = flags, point_size = 7 };
			ObjectArgsGraphPublic pub = new ObjectArgsGraphPublic { wDisplayFlags = flags, nLevelDisplaySize = 12, wPointSize = 7,
				colorHiHi = Color.Purple, colorHigh = Color.Gold, colorLow = Color.Cyan, colorLoLo = Color.Navy,
				colorPanelBack = Color.Beige, colorPanelText = Color.Brown };
			if(kind == 1) return new ObjectArgsDatabaseTrend { pub = pub };
			if(kind == 2) return new ObjectArgsMilliDataTrend { pub = pub };
			return pub;
		}

		/// <summary>
		/// A member with every field the page shows off its default.
		/// </summary>
		private static object Member(int kind)
		{
			if(kind == 0)
				return new ANALOG_GRAPH_MEMBER { tag = "LI104", nAxisPosition = 2, nLevelFrom = 10, nLevelTo = 90, nTagDisplaySize = 12,
					bReverseY = 1, wFlags = 9, color = Color.Teal, nLineThick = 4, nPointType = 3, nValueType = 5, nTimeShift = 7, nGraphType = 1 };
			if(kind == 1)
				return new DB_TREND_MEMBER { tag = "LI104", column = "level", sTable = "t", sWhereString = "x>1", sDescription = "d",
					nAxisPosition = 2, nLevelFrom = 10, nLevelTo = 90, nTagDisplaySize = 12, nReverseY = 1, wFlags = 0x19,
					color = Color.Teal, nLineThick = 4, nGraphType = 1, nPointType = 3 };
			if(kind == 2)
				return new MD_TREND_MEMBER { tag = "LI104", column = "level", sDescription = "d", nAxisPosition = 2, nLevelFrom = 10,
					nLevelTo = 90, nTagDisplaySize = 12, nReverseY = 1, wFlags = 9, color = Color.Teal, nLineThick = 4, nGraphType = 1, nPointType = 3 };
			return new XY_GRAPH_MEMBER { tagX = "LI104", tagY = "TI101", cAxisPositionX = 2, cAxisPositionY = 1, nLevelFromX = 10,
				nLevelToX = 90, nLevelFromY = 20, nLevelToY = 80, bReverseX = 1, bReverseY = 1, color = Color.Teal, cLineThick = 4,
				cPointType = 3, nGraphType = 1 };
		}

		/// <summary>
		/// Opens Properties, notes what the page shows of the two added members (list row, colour,
		/// axis box, thickness) and the Tag value flag, changes a colour and presses Cancel.
		/// </summary>
		private static string Look(FormMain main, FormEditGraphic form, string axis)
		{
			string shown = null;
			Properties(main, form, false, delegate(Form page)
			{
				ListView list = TestDialogs.Get<ListView>(page, "m_list");
				shown = "";
				for(int row = 1; row < 3; row++)
				{
					list.Items[row].Selected = true;
					shown += String.Format("{0} {1} {2} {3} {4}|", list.Items[row].Text, list.Items[row].SubItems[1].Text,
						TestDialogs.Get<Button>(page, "buttonColor").BackColor.Name, TestDialogs.Get<RadioButton>(page, axis).Checked,
						page.GetType().GetField("nLineThick", ANY).GetValue(page));
				}
				shown += TestDialogs.Get<CheckBox>(page, "checkBoxDisplayTagValue").Checked;
				TestDialogs.Get<Button>(page, "buttonColor").BackColor = Color.Blue;
			});
			return shown;
		}

		/// <summary>
		/// Runs the Properties command on the form: the page gets onPage, then OK or Cancel is
		/// pressed; the dialogs it opens meanwhile get the nested steps in order.
		/// </summary>
		private static ArrayList Properties(FormMain main, FormEditGraphic form, bool ok, Action<Form> onPage, params Action<Form>[] nested)
		{
			Action<Form>[] steps = new Action<Form>[nested.Length + 1];
			steps[0] = delegate(Form sheet)
			{
				onPage((Form)sheet.Controls[0]);
				foreach(Control c in sheet.Controls)
				{
					if(c is Button && ((Button)c).DialogResult == (ok ? DialogResult.OK : DialogResult.Cancel)) ((Button)c).PerformClick();
				}
			};
			nested.CopyTo(steps, 1);
			return TestDialogs.Modal(delegate { typeof(FormMain).GetMethod("EditProperties", ANY).Invoke(main, new object[] { form }); }, steps);
		}

		private static void Close(Form f)
		{
			f.Close();
		}

		/// <summary>
		/// Selects these tags in the tag picker and presses OK.
		/// </summary>
		private static Action<Form> Pick(params string[] tags)
		{
			return delegate(Form f)
			{
				ListView list = ((FormSelectTag)f).m_list;
				for(int i = 0; i < list.Items.Count; i++) list.Items[i].Selected = Array.IndexOf(tags, list.Items[i].Text) >= 0;
				f.AcceptButton.PerformClick();
			};
		}

		/// <summary>
		/// Types the tag and column into the trend member dialog and presses OK.
		/// </summary>
		private static Action<Form> Fill(string tag, string column)
		{
			return delegate(Form f)
			{
				PropertyPageObjectDatabaseTrendMemberModify dlg = (PropertyPageObjectDatabaseTrendMemberModify)f;
				dlg.textBoxTag.Text = tag;
				dlg.textBoxColumn.Text = column;
				f.AcceptButton.PerformClick();
			};
		}

		private static byte[] Bytes(object obj)
		{
			using(MemoryStream ms = new MemoryStream())
			{
				new BinaryFormatter().Serialize(ms, obj);
				return ms.ToArray();
			}
		}
	}
}
