/*
 * Covers saving and loading a module that holds each object type, how the selection lists follow
 * the object tree, locked objects, wheel scrolling, and the main window keeping one window per
 * open module. The edit form's mouse handlers, FormMain's OpenModule and its labelStatus field are
 * non-public, so the tests reach them through reflection. Click sends one left mouse-down at
 * client coordinates. The last test puts its own FormMain into SharedStudio.formMain and restores
 * the old one in finally.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using GraphicModule;
using Xunit;
using RECT = NetTools.OldDefine.RECT;

namespace Studio.Tests
{
	public class ModuleTests
	{
		[Fact]
		public void SaveAndLoadKeepEveryObjectType()
		{
			using(TestModule m = new TestModule())
			{
				ObjectCommonProperty c = m.Common;
				ArrayList points = new ArrayList();
				points.Add(new Point(10, 10));
				points.Add(new Point(60, 20));
				points.Add(new Point(30, 70));
				ArrayList curve = new ArrayList();
				// Builds a two-segment curve: a start segment left at its default points, then a
				// line that ends at 40,30.
				CURVE_STRUCT cs = new CURVE_STRUCT();
				cs.type = EnumCurveType.start;
				curve.Add(cs);
				cs = new CURVE_STRUCT();
				cs.type = EnumCurveType.line;
				cs.x[0] = 40;
				cs.y[0] = 30;
				curve.Add(cs);
				ObjectArgsText text = new ObjectArgsText();
				text.text = "a\nb";
				ObjectArgsBitmap bitmap = new ObjectArgsBitmap();
				bitmap.sBitmapFile = "a.bmp";
				// MakeGroupRect runs after the child is added and before the group is inserted
				// with the other objects.
				ObjectGroup group = new ObjectGroup(null, null, null, null, null);
				group.AddObject(new ObjectRectangle(c, TestModule.Rect(100, 100, 139, 119), null, null));
				group.MakeGroupRect(m.form);

				ObjectExpand[] objs = new ObjectExpand[]
				{
					new ObjectLine(c, TestModule.Rect(1, 2, 30, 40), null, null),
					new ObjectRectangle(c, TestModule.Rect(5, 5, 50, 50), null, null),
					new ObjectRoundRectangle(c, TestModule.Rect(6, 6, 60, 60), null, null),
					new ObjectCircle(c, TestModule.Rect(7, 7, 70, 70), null, null),
					new ObjectPoly(c, points, null, null),
					new ObjectCurve(c, m.form, null, null, null, Color.Red, new BrushPublic(true, Color.Blue), 1, 2, curve),
					new ObjectBitmap(c, m.form, TestModule.Rect(8, 8, 20, 20), null, null, bitmap),
					new ObjectText(c, TestModule.Rect(9, 9, 90, 40), null, null, ClassEditInsert.GetNewFont(), text),
					new ObjectSingleText(c, m.form, TestModule.Rect(9, 50, 90, 70), null, null, ClassEditInsert.GetNewFont(), new ObjectArgsSingleText()),
					group,
					new ObjectGraph(c, TestModule.Rect(200, 10, 499, 209), null, null),
					new ObjectDatabaseTrend(c, TestModule.Rect(200, 210, 499, 409), null, null),
					new ObjectMilliDataTrend(c, TestModule.Rect(500, 10, 799, 209), null, null),
					new ObjectXYGraph(c, TestModule.Rect(500, 210, 799, 409), null, null),
				};
				// After saving, the title no longer ends with the " *" modified marker.
				for(int i = 0; i < objs.Length; i++) ClassEditInsert.InsertPublic(m.form, objs[i], "Insert");
				m.form.Save();
				Assert.False(m.form.Text.EndsWith(" *"));

				// A fresh root loads the file with the same count, order, types and zones, and
				// each object's parent is the loaded root's group layer. Index 7 is the text and
				// index 9 is the group.
				ObjectRoot root = new ObjectRoot();
				Assert.True(root.Load(null, m.Work.filename));
				Assert.Equal(objs.Length, root.GetObjectHap());
				for(int i = 0; i < objs.Length; i++)
				{
					ObjectPublic obj = root.groupRoot.GetPoint(i);
					Assert.Equal(objs[i].GetType(), obj.GetType());
					Assert.Equal(TestModule.Zone(objs[i]), TestModule.Zone(obj));
					Assert.Same(root.groupRoot, obj.parentGroupLayer);
				}
				Assert.Equal("a\nb", ((ObjectText)root.groupRoot.GetPoint(7)).objArgs.text);
				Assert.Equal(1, ((ObjectGroup)root.groupRoot.GetPoint(9)).GetObjectHap());
				// A form opened on the loaded root starts with one object selected, the last one
				// in the list.
				using(FormEditGraphic reopened = new FormEditGraphic(m.Work.filename, root))
				{
					Assert.Equal(1, reopened.workThis.nSelectCount);
					Assert.Same(root.groupRoot.GetPoint(objs.Length - 1), reopened.workThis.selectList[0].obj);
				}

				// Load reports a file that is not a module by returning false.
				File.WriteAllText(m.Work.filename, "not a module");
				Assert.False(new ObjectRoot().Load(null, m.Work.filename));
			}
		}

		[Fact]
		public void SelectionListsFollowTheTree()
		{
			using(TestModule m = new TestModule())
			{
				ObjectRectangle a = m.AddRectangle(0, 0, 9, 9);
				ObjectRectangle b = m.AddRectangle(20, 0, 29, 9);
				ObjectRectangle c = m.AddRectangle(40, 0, 49, 9);
				m.Select(a, b);
				ClassStudioEdit.EditGroup(m.form);
				ObjectGroup group = (ObjectGroup)m.Work.selectList[0].obj;

				// The group's child is selected on its own, the group is not: the walk finds it inside.
				m.form.SelectListClear(m.Work);
				// The flags are set by hand and SelectListReMake rebuilds the lists from them. In
				// opos, the index path, {0, 1} is child 1 of the group at root index 0, and {1} is
				// c.
				group.GetPoint(1).bOnStudioSelected = true;
				c.bOnStudioSelected = true;
				m.form.SelectListReMake();
				Assert.Equal(2, m.Work.selectList.Length);
				Assert.Equal(2, m.Work.selectListOnlyParent.Length);
				Assert.Equal(2, m.Work.nSelectCountOnlyChild);
				Assert.Equal(new int[] { 0, 1 }, m.Work.selectList[0].opos);
				Assert.Equal(new int[] { 1 }, m.Work.selectList[1].opos);

				// A selected group is taken whole.
				m.form.SelectListClear(m.Work);
				// Adding the group counts it as one entry even in the child list, and the clear
				// before it left c unselected.
				m.form.SelectListAdd(m.Work, group);
				Assert.Single(m.Work.selectList);
				Assert.Single(m.Work.selectListOnlyChild);
				Assert.Same(group, m.Work.selectListOnlyParent[0].obj);
				Assert.False(c.bOnStudioSelected);
			}
		}

		[Fact]
		public void LockedObjectsAreNotSelectedByClickOrSelectAll()
		{
			using(TestModule m = new TestModule())
			{
				ObjectRectangle a = m.AddRectangle(10, 10, 49, 49);
				ObjectRectangle b = m.AddRectangle(100, 10, 149, 49);
				m.Select(a);
				// Locking drops a from the selection and makes unlock possible.
				ClassStudioEdit.EditLock(m.form);
				Assert.Equal(0, m.Work.nSelectCount);
				Assert.True(ClassStudioEdit.IsPossibleEditUnLock(m.form));

				ClassStudioEdit.EditSelectAll(m.form);
				Assert.Equal(1, m.Work.nSelectCount);
				Assert.Same(b, m.Work.selectList[0].obj);

				m.form.SelectListClear(m.Work);
				// A click on the locked a selects nothing but still records the insert point; with
				// no scroll, client point 20,20 is module point 20,20.
				Click(m.form, 20, 20);
				Assert.Equal(0, m.Work.nSelectCount);
				Assert.Equal(new Point(20, 20), m.form.pointInsert);

				ClassStudioEdit.EditUnLock(m.form);
				Click(m.form, 20, 20);
				Assert.Same(a, m.Work.selectList[0].obj);
				// With nothing locked any more, unlock is no longer offered.
				Assert.False(ClassStudioEdit.IsPossibleEditUnLock(m.form));
			}
		}

		/// <summary>
		/// The wheel scrolls the view, and a click then lands on the module point under it.
		/// </summary>
		[Fact]
		public void WheelScrollMovesTheView()
		{
			using(TestModule m = new TestModule())
			{
				// The client area is made small and the form shown so the module can scroll. A
				// wheel delta of -120 is one notch toward the user; it scrolls down and makes
				// AutoScrollPosition.Y negative.
				m.form.ClientSize = new Size(200, 150);
				m.form.Show();
				typeof(FormEditGraphic).GetMethod("OnMouseWheel", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
					.Invoke(m.form, new object[] { new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.None, 0, 50, 50, -120) });
				Assert.True(m.form.AutoScrollPosition.Y < 0);
				Click(m.form, 50, 50);
				// The module point under a click is the client point minus the scroll position, so
				// y grows by the amount scrolled.
				Assert.Equal(new Point(50, 50 - m.form.AutoScrollPosition.Y), m.form.pointInsert);
			}
		}

		/// <summary>
		/// Opening a module that is open brings its window forward; closing one of two windows
		/// shows the selection of the one left.
		/// </summary>
		[Fact]
		public void OpenModulesEachHaveOneWindow()
		{
			using(TestModule m = new TestModule())
			using(FormMain main = new FormMain())
			{
				FormMain old = SharedStudio.formMain;
				SharedStudio.formMain = main;
				try
				{
					// Saving first gives m a file to open; other.modx is an empty module saved
					// next to it.
					m.form.Save();
					string other = Path.Combine(m.sDir, "graphic", "other.modx");
					new ObjectRoot().Save(other);
					main.Show();
					System.Reflection.MethodInfo open = typeof(FormMain).GetMethod("OpenModule", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
					open.Invoke(main, new object[] { m.Work.filename });
					open.Invoke(main, new object[] { other });
					// Opening m's file a second time adds no window, so two windows remain.
					open.Invoke(main, new object[] { m.Work.filename });
					Assert.Equal(2, main.MdiChildren.Length);

					// The active window is m's, brought forward by the repeated open. DoEvents
					// lets the close finish, and the status then reflects the remaining empty
					// module.
					main.ActiveMdiChild.Close();
					System.Windows.Forms.Application.DoEvents();
					Assert.Single(main.MdiChildren);
					object status = typeof(FormMain).GetField("labelStatus", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(main);
					Assert.Equal("Selected: 0", ((System.Windows.Forms.ToolStripItem)status).Text);
				}
				finally
				{
					SharedStudio.formMain = old;
				}
			}
		}

		private static void Click(FormEditGraphic form, int x, int y)
		{
			typeof(FormEditGraphic).GetMethod("OnMouseDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
				.Invoke(form, new object[] { new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, x, y, 0) });
		}
	}
}
