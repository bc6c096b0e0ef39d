/*
 * Drives the editor's undo history through its static entry points on a TestModule: alignment and
 * delete entries that hold selected objects, the cap on entry count with redo dropped by a new
 * edit, and a root entry that swaps the background. Save is called before an undo or redo so the
 * title's " *" suffix shows the step marked the module modified again.
 */
using System;
using System.Drawing;
using GraphicModule;
using Xunit;
using RECT = NetTools.OldDefine.RECT;

namespace Studio.Tests
{
	public class UndoTests
	{
		[Fact]
		public void UndoAndRedoRestoreSelectedAndWholeModuleEntries()
		{
			using(TestModule m = new TestModule())
			{
				ObjectRectangle a = m.AddRectangle(100, 10, 149, 39);
				ObjectRectangle b = m.AddRectangle(180, 50, 219, 89);
				m.Select(a, b);
				// Aligning left moves b from 180..219 to 100..139 and keeps its 40-pixel width,
				// hence RECT(100, 50, 139, 89) after redo.
				ClassStudioEdit.EditArrangeSideLeft(m.form);
				string title = "";
				Assert.True(ClassStudioEditUndo.IsPossibleEditUndo(m.form, ref title));
				Assert.EndsWith("[Align to left]", title);

				m.form.Save();
				ClassStudioEditUndo.menuItemEditUndo_Click(m.form);
				Assert.Equal(new RECT(180, 50, 219, 89), TestModule.Zone(m.Work.obj.groupRoot.GetPoint(1)));
				Assert.Equal(2, m.Work.nSelectCount);
				Assert.EndsWith(" *", m.form.Text);
				m.form.Save();
				ClassStudioEditUndo.menuItemEditRedo_Click(m.form);
				Assert.EndsWith(" *", m.form.Text);
				Assert.Equal(new RECT(100, 50, 139, 89), TestModule.Zone(m.Work.obj.groupRoot.GetPoint(1)));

				ClassStudioEdit.EditDelete(m.form);
				// Undoing the delete must bring both objects back at their aligned zones and
				// reattach them to the root group.
				Assert.Equal(0, m.Work.obj.GetObjectHap());
				ClassStudioEditUndo.menuItemEditUndo_Click(m.form);
				Assert.Equal(2, m.Work.obj.GetObjectHap());
				Assert.Equal(new RECT(100, 50, 139, 89), TestModule.Zone(m.Work.obj.groupRoot.GetPoint(1)));
				Assert.Same(m.Work.obj.groupRoot, m.Work.obj.groupRoot.GetPoint(1).parentGroupLayer);
				ClassStudioEditUndo.menuItemEditRedo_Click(m.form);
				Assert.Equal(0, m.Work.obj.GetObjectHap());
			}
		}

		[Fact]
		public void HistoryIsCappedAndANewEditDropsRedo()
		{
			int count = ConfigStudio.nUndoCount;
			try
			{
				ConfigStudio.nUndoCount = 3;
				using(TestModule m = new TestModule())
				{
					// Five inserts with a cap of 3 keep only the latest 3 entries.
					for(int i = 0; i < 5; i++) m.AddRectangle(i * 10, 0, i * 10 + 9, 9);
					Assert.Equal(3, m.form.undoList.Count);

					ClassStudioEditUndo.menuItemEditUndo_Click(m.form);
					ClassStudioEditUndo.menuItemEditUndo_Click(m.form);
					// Two undos remove two of the five rectangles.
					Assert.Equal(3, m.Work.obj.GetObjectHap());
					string title = "";
					Assert.True(ClassStudioEditUndo.IsPossibleEditRedo(m.form, ref title));

					m.AddRectangle(100, 0, 109, 9);
					Assert.False(ClassStudioEditUndo.IsPossibleEditRedo(m.form, ref title));
					// The two undone entries are dropped and the new insert is added after the one
					// left, so 1 + 1 = 2.
					Assert.Equal(2, m.form.undoList.Count);
				}
			}
			finally
			{
				// The cap is a shared setting, so it is restored even if an assertion fails.
				ConfigStudio.nUndoCount = count;
			}
		}

		[Fact]
		public void RootEntrySwapsTheBackground()
		{
			using(TestModule m = new TestModule())
			{
				ObjectRoot root = m.Work.obj;
				root.SetBackImage("back.bmp", 5, 6);
				// The entry records the background as it is before the changes below: white,
				// back.bmp at 5, 6.
				ClassStudioEditUndo.UndoSave_Root(m.form, "Background colour");
				root.SetBackGroundColor(Color.Red);
				root.SetBackImage("", 0, 0);

				ClassStudioEditUndo.menuItemEditUndo_Click(m.form);
				int x, y;
				Assert.Equal(Color.White, root.GetBackGroundColor());
				Assert.Equal("back.bmp", root.GetBackImage(out x, out y));
				Assert.Equal(6, y);
				ClassStudioEditUndo.menuItemEditRedo_Click(m.form);
				Assert.Equal(Color.Red, root.GetBackGroundColor());
				Assert.Equal("", root.GetBackImage(out x, out y));
			}
		}
	}
}
