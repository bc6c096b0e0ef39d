/*
 * Checks grouping and ungrouping, the conversion of rectangles, circles and round rectangles to
 * curve objects, and combining curves and breaking them apart again. Block reads a curve object's
 * segments, and AssertSegment checks a segment's type and its end point, which is the last of its
 * stored points. The break test puts a fresh FormMain in SharedStudio.formMain so its status text
 * can be read, and restores the old one in finally.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using GraphicModule;
using Xunit;
using RECT = NetTools.OldDefine.RECT;

namespace Studio.Tests
{
	public class GroupCurveTests
	{
		[Fact]
		public void GroupThenUngroupGivesTheSameZones()
		{
			using(TestModule m = new TestModule())
			{
				ObjectRectangle a = m.AddRectangle(10, 20, 59, 49);
				ObjectCircle b = new ObjectCircle(m.Common, TestModule.Rect(100, 5, 179, 84), null, null);
				ClassEditInsert.InsertPublic(m.form, b, "Insert Circle");
				m.Select(a, b);
				// The group's zone is the union 10..179 by 5..84, which is 170 x 80 counting both
				// edges. Its children are kept relative to that corner, so a at 10,20 becomes
				// 0,15.
				ClassStudioEdit.EditGroup(m.form);
				ObjectGroup group = (ObjectGroup)m.Work.obj.groupRoot.GetPoint(0);
				Assert.Equal(1, m.Work.obj.GetObjectHap());
				Assert.Equal(new RECT(10, 5, 179, 84), TestModule.Zone(group));
				Assert.Equal(new Size(170, 80), group.sizeGroup);
				Assert.Equal(new RECT(0, 15, 49, 44), TestModule.Zone(group.GetPoint(0)));

				// Ungrouping puts back the absolute zones, selects both children and leaves a's
				// border thickness at 1.
				ClassStudioEdit.EditUnGroup(m.form);
				Assert.Equal(2, m.Work.nSelectCount);
				Assert.Equal(new RECT(10, 20, 59, 49), TestModule.Zone(m.Work.obj.groupRoot.GetPoint(0)));
				Assert.Equal(new RECT(100, 5, 179, 84), TestModule.Zone(m.Work.obj.groupRoot.GetPoint(1)));
				Assert.Equal(1, a.GetBorderThick());
			}
		}

		private static ArrayList Block(ObjectPublic obj)
		{
			ArrayList block = new ArrayList();
			((ObjectCurve)obj).GetCurveBlock(block);
			return block;
		}

		private static void AssertSegment(object seg, EnumCurveType type, int x, int y)
		{
			CURVE_STRUCT cs = (CURVE_STRUCT)seg;
			Assert.Equal(type, cs.type);
			Assert.Equal(x, cs.x[cs.PointCount() - 1]);
			Assert.Equal(y, cs.y[cs.PointCount() - 1]);
		}

		[Fact]
		public void ConvertedRectangleAndCircleKeepTheirLooks()
		{
			using(TestModule m = new TestModule())
			{
				ObjectRectangle a = m.AddRectangle(10, 20, 59, 49);
				a.colorLine = Color.Red;
				a.brushFill = new BrushPublic(true, Color.Blue);
				a.nLineOption = 2;
				a.SetBorderThick(3);
				a.mouseResponse.mouse_response = 5;
				ObjectCircle b = new ObjectCircle(m.Common, TestModule.Rect(0, 100, 99, 199), null, null);
				ClassEditInsert.InsertPublic(m.form, b, "Insert Circle");
				ObjectRoundRectangle c = new ObjectRoundRectangle(m.Common, TestModule.Rect(0, 300, 99, 349), null, null);
				c.objArgs.round_x = 0;
				ClassEditInsert.InsertPublic(m.form, c, "Insert Round rectangle");
				m.Select(a, b, c);
				// Each converted object takes its source's place in the tree and in the selection.
				ClassStudioEdit.OnEditToCurveObject(m.form);

				// A rectangle becomes a start at its top-left corner, three lines clockwise
				// through the other corners and a close back at the start. Its line color, fill,
				// line option, border and mouse response carry over.
				ObjectCurve rect = (ObjectCurve)m.Work.obj.groupRoot.GetPoint(0);
				ArrayList block = Block(rect);
				Assert.Equal(5, block.Count);
				AssertSegment(block[0], EnumCurveType.start, 10, 20);
				AssertSegment(block[1], EnumCurveType.line, 59, 20);
				AssertSegment(block[2], EnumCurveType.line, 59, 49);
				AssertSegment(block[3], EnumCurveType.line, 10, 49);
				AssertSegment(block[4], EnumCurveType.close, 10, 20);
				Assert.Equal(new RECT(10, 20, 59, 49), TestModule.Zone(rect));
				Assert.Equal(Color.Red, rect.GetLineColor());
				Assert.Equal(Color.Blue, rect.GetFillColor().color);
				Assert.Equal(2, rect.nLineOption);
				Assert.Equal(3, rect.GetBorderThick());
				Assert.Equal(5, rect.mouseResponse.mouse_response);
				Assert.True(rect.bOnStudioSelected);

				// The circle 0..99 by 100..199 starts at its top middle (49,100), and its first
				// arc runs clockwise to the right middle (99,149).
				block = Block(m.Work.obj.groupRoot.GetPoint(1));
				Assert.Equal(5, block.Count);
				AssertSegment(block[0], EnumCurveType.arcStart, 49, 100);
				AssertSegment(block[1], EnumCurveType.arcCW, 99, 149);
				AssertSegment(block[4], EnumCurveType.arcCCW, 49, 100);
				Assert.Equal(49 + 27, ((CURVE_STRUCT)block[1]).x[0]);
				Assert.Same(m.Work.obj.groupRoot.GetPoint(1), m.Work.selectList[1].obj);

				// A round rectangle with one zero radius draws, and converts, as its plain rectangle.
				block = Block(m.Work.obj.groupRoot.GetPoint(2));
				Assert.Equal(5, block.Count);
				AssertSegment(block[2], EnumCurveType.line, 99, 349);
				AssertSegment(block[3], EnumCurveType.line, 0, 349);
				AssertSegment(block[4], EnumCurveType.close, 0, 300);
			}
		}

		[Fact]
		public void CombineThenBreakGivesTheOriginalBlocks()
		{
			using(TestModule m = new TestModule())
			{
				ObjectRectangle a = m.AddRectangle(10, 20, 59, 49);
				ObjectRectangle b = m.AddRectangle(100, 20, 159, 49);
				m.Select(a, b);
				ClassStudioEdit.OnEditToCurveObject(m.form);
				ArrayList first = Block(m.Work.obj.groupRoot.GetPoint(0));
				ArrayList second = Block(m.Work.obj.groupRoot.GetPoint(1));

				Assert.True(ClassStudioEdit.IsPossibleEditCombine(m.form));
				// Two five-segment curves combine into one curve of ten segments whose zone is the
				// union 10..159 by 20..49.
				ClassStudioEdit.OnEditCombine(m.form);
				Assert.Equal(1, m.Work.obj.GetObjectHap());
				Assert.Equal(10, Block(m.Work.obj.groupRoot.GetPoint(0)).Count);
				Assert.Equal(new RECT(10, 20, 159, 49), TestModule.Zone(m.Work.obj.groupRoot.GetPoint(0)));

				Assert.True(ClassStudioEdit.IsPossibleEditBreakObject(m.form));
				FormMain old = SharedStudio.formMain;
				SharedStudio.formMain = new FormMain();
				try
				{
					// Runs while the fresh FormMain is set; its private labelStatus field is then
					// read through reflection.
					ClassStudioEdit.OnEditBreakObject(m.form);
					// The status bar shows the selected pieces.
					object status = typeof(FormMain).GetField("labelStatus", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(SharedStudio.formMain);
					Assert.StartsWith("Selected: 2", ((ToolStripItem)status).Text);
				}
				finally
				{
					SharedStudio.formMain.Dispose();
					SharedStudio.formMain = old;
				}
				// Breaking gives back two curves with the same segments they had before combining,
				// and break is then no longer offered for the selection.
				Assert.Equal(2, m.Work.obj.GetObjectHap());
				Assert.Equal(first, Block(m.Work.obj.groupRoot.GetPoint(0)));
				Assert.Equal(second, Block(m.Work.obj.groupRoot.GetPoint(1)));
				Assert.False(ClassStudioEdit.IsPossibleEditBreakObject(m.form));
			}
		}
	}
}
