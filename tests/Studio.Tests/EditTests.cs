/*
 * Drives the studio's edit commands on a module held by TestModule and checks the results:
 * alignment, spacing and same size, flips and rotations, stacking order, copy and paste including
 * grid paste, delete, and a bitmap file carried along on paste. Each test inserts objects, sets
 * the selection with m.Select, runs ClassStudioEdit commands on m.form and then reads back zones,
 * tree positions, selection lists or files. A RECT zone includes its right and bottom edges, so 10
 * to 109 is 100 wide.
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
	public class EditTests
	{
		[Fact]
		public void AlignLeftMovesOthersAndIgnoresASingleObject()
		{
			using(TestModule m = new TestModule())
			{
				ObjectRectangle a = m.AddRectangle(100, 10, 149, 39);
				ObjectRectangle b = m.AddRectangle(180, 50, 219, 89);
				m.Select(b);
				// With only b selected, aligning must leave b in place and add no undo step; this
				// count lets the next lines check both.
				int undo = m.form.undoList.Count;
				ClassStudioEdit.EditArrangeSideLeft(m.form);
				Assert.Equal(180, TestModule.Zone(b).left);
				Assert.Equal(undo, m.form.undoList.Count);

				// With a selected first, b takes a's left edge 100 and keeps its width of 40, so
				// 180..219 becomes 100..139, while its top and bottom stay.
				m.Select(a, b);
				ClassStudioEdit.EditArrangeSideLeft(m.form);
				Assert.Equal(new RECT(100, 50, 139, 89), TestModule.Zone(b));
			}
		}

		[Fact]
		public void SpaceAndSameSizeUseTheFirstObjects()
		{
			using(TestModule m = new TestModule())
			{
				ObjectRectangle a = m.AddRectangle(0, 0, 19, 19);
				ObjectRectangle b = m.AddRectangle(30, 40, 69, 49);
				ObjectRectangle c = m.AddRectangle(100, 80, 109, 89);
				m.Select(a, b, c);
				ClassStudioEdit.OnEditSpaceHorz(m.form);
				ClassStudioEdit.OnEditSpaceVert(m.form);
				Assert.Equal(new RECT(50, 40, 89, 49), TestModule.Zone(b));

				// With both flags on, b and c take a's 20 x 20 size and keep their top-left
				// corners, so b becomes 50,40 to 69,59 and c becomes 100,80 to 119,99.
				ClassStudioEdit.EditMakeSameSize(m.form, true, true);
				Assert.Equal(new RECT(50, 40, 69, 59), TestModule.Zone(b));
				Assert.Equal(new RECT(100, 80, 119, 99), TestModule.Zone(c));
			}
		}

		/// <summary>
		/// Inserts a triangle whose zone spans 0..99 by 0..79; the flip and rotate steps act on it
		/// right after insertion, with no separate select.
		/// </summary>
		private static ObjectPoly AddTriangle(TestModule m)
		{
			ArrayList points = new ArrayList();
			points.Add(new Point(50, 0));
			points.Add(new Point(99, 79));
			points.Add(new Point(0, 79));
			ObjectPoly poly = new ObjectPoly(m.Common, points, null, null);
			ClassEditInsert.InsertPublic(m.form, poly, "Insert Polygon");
			return poly;
		}

		/// <summary>
		/// Turning the filled list into a Point array lets Assert.Equal compare every point in
		/// order.
		/// </summary>
		private static Point[] Points(ObjectPoly poly)
		{
			ArrayList block = new ArrayList();
			poly.GetPolyBlock(block);
			return (Point[])block.ToArray(typeof(Point));
		}

		[Fact]
		public void FlipAndRotateTurnAPolygonsPoints()
		{
			using(TestModule m = new TestModule())
			{
				ObjectPoly poly = AddTriangle(m);
				// A horizontal flip mirrors x inside the zone 0..99 as 99 minus x: 50 becomes 49,
				// 99 becomes 0 and 0 becomes 99, and a second flip gives back 50.
				ClassStudioEdit.OnEditFlipHorizontal(m.form);
				Assert.Equal(new Point[] { new Point(49, 0), new Point(0, 79), new Point(99, 79) }, Points(poly));
				ClassStudioEdit.OnEditFlipHorizontal(m.form);
				Assert.Equal(new Point[] { new Point(50, 0), new Point(99, 79), new Point(0, 79) }, Points(poly));

				ClassStudioEdit.OnEditFlipVertical(m.form);
				Assert.Equal(new Point(50, 79), Points(poly)[0]);
				ClassStudioEdit.OnEditFlipVertical(m.form);

				// Rotating right maps each point to (79 minus y, x): (50,0) goes to (79,50),
				// (99,79) to (0,99) and (0,79) to (0,0); rotating left undoes it.
				ClassStudioEdit.OnEditRotateRight(m.form);
				Assert.Equal(new Point[] { new Point(79, 50), new Point(0, 99), new Point(0, 0) }, Points(poly));
				ClassStudioEdit.OnEditRotateLeft(m.form);
				Assert.Equal(new Point[] { new Point(50, 0), new Point(99, 79), new Point(0, 79) }, Points(poly));
			}
		}

		[Fact]
		public void RotatingAndFlippingAGroupTurnItsChildren()
		{
			using(TestModule m = new TestModule())
			{
				ObjectRectangle a = m.AddRectangle(0, 0, 99, 9);
				ObjectRectangle b = m.AddRectangle(0, 40, 9, 49);
				m.Select(a, b);
				// The group spans 0..99 by 0..49. Rotating right and then flipping horizontally
				// swaps each child's x and y, so a turns from 99 wide and 9 high into 9 wide and
				// 99 high, and b moves from y 40 to x 40. GetNormalRect gives width and height as
				// right minus left.
				ClassStudioEdit.EditGroup(m.form);
				ClassStudioEdit.OnEditRotateRight(m.form);
				ClassStudioEdit.OnEditFlipHorizontal(m.form);
				ClassStudioEdit.EditUnGroup(m.form);
				Assert.Equal(new Rectangle(0, 0, 9, 99), a.GetNormalRect());
				Assert.Equal(new Rectangle(40, 0, 9, 9), b.GetNormalRect());
			}
		}

		[Fact]
		public void MoveCommandsChangeTheOrder()
		{
			using(TestModule m = new TestModule())
			{
				ObjectRectangle a = m.AddRectangle(0, 0, 9, 9);
				ObjectRectangle b = m.AddRectangle(20, 0, 29, 9);
				ObjectRectangle c = m.AddRectangle(40, 0, 49, 9);
				ObjectPublicGroupLayer root = m.Work.obj.groupRoot;
				m.Select(c);
				// c starts last, at index 2. MoveBack sends it to 0, MovePrevFront moves it one
				// step toward the end to 1, MovePost moves it to the last place 2, and
				// MoveNextBack moves it one step back to 1.
				ClassStudioEdit.EditMoveBack(m.form);
				Assert.Same(c, root.GetPoint(0));
				ClassStudioEdit.EditMovePrevFront(m.form);
				Assert.Same(c, root.GetPoint(1));
				ClassStudioEdit.EditMovePost(m.form);
				Assert.Same(c, root.GetPoint(2));
				ClassStudioEdit.EditMoveNextBack(m.form);
				Assert.Same(c, root.GetPoint(1));
				// The selection's index path follows the object to its new place.
				Assert.Equal(new int[] { 1 }, m.Work.selectListOnlyParent[0].opos);
				m.Select(a);
				ClassStudioEdit.EditMoveNextBack(m.form);
				Assert.Same(a, root.GetPoint(0));
			}
		}

		[Fact]
		public void PasteAddsSelectedCopiesAtTheOffset()
		{
			using(TestModule m = new TestModule())
			{
				ObjectRectangle a = m.AddRectangle(10, 20, 59, 49);
				m.Select(a);
				ClassStudioEdit.EditCopy(m.form);
				ClassStudioEdit.EditPaste(m.form);
				Assert.Equal(2, m.Work.obj.GetObjectHap());
				ObjectPublic copy = m.Work.selectList[0].obj;
				Assert.NotSame(a, copy);
				Assert.False(a.bOnStudioSelected);
				Assert.Equal(new RECT(10 + ConfigStudio.nPasteX, 20 + ConfigStudio.nPasteY, 59 + ConfigStudio.nPasteX, 49 + ConfigStudio.nPasteY), TestModule.Zone(copy));
				Assert.Same(m.Work.obj.groupRoot, copy.parentGroupLayer);
			}
		}

		/// <summary>
		/// Grid paste of a flipped 100 x 60 rectangle: the dialog shows its real size and the
		/// default 2 x 2 grid steps by size plus gap; the copies keep the flip.
		/// </summary>
		[Fact]
		public void GridPasteStepsByTheRealSizeOfAFlippedObject()
		{
			using(TestModule m = new TestModule())
			{
				ObjectRectangle a = m.AddRectangle(10, 20, 109, 79);
				m.Select(a);
				ClassStudioEdit.OnEditFlipHorizontal(m.form);
				ClassStudioEdit.EditCopy(m.form);
				string size = null;
				// Runs the grid paste with a handler that receives its dialog, reads the first
				// control's text and presses the accept button.
				TestDialogs.Modal(delegate { ClassStudioEdit.EditAutoPaste(m.form); }, delegate(System.Windows.Forms.Form f)
				{
					size = f.Controls[0].Text;
					f.AcceptButton.PerformClick();
				});
				Assert.Equal("Object size: 100 x 60", size);
				Assert.Equal(5, m.Work.obj.GetObjectHap());
				Assert.Equal(4, m.Work.nSelectCount);
				// Copy i sits in column i % 2 and row i / 2, so copy 3 lands at nPasteX + 110,
				// nPasteY + 70. Index i + 1 skips the original at 0, and each copy keeps left
				// greater than right, as the flip left it.
				for(int i = 0; i < 4; i++)
				{
					int x = ConfigStudio.nPasteX + 110 * (i % 2), y = ConfigStudio.nPasteY + 70 * (i / 2);
					Assert.Equal(new RECT(109 + x, 20 + y, 10 + x, 79 + y), TestModule.Zone(m.Work.obj.groupRoot.GetPoint(i + 1)));
				}
			}
		}

		[Fact]
		public void DeleteRemovesTheSelectedObjectsOnly()
		{
			using(TestModule m = new TestModule())
			{
				ObjectRectangle a = m.AddRectangle(0, 0, 9, 9);
				ObjectRectangle b = m.AddRectangle(20, 0, 29, 9);
				ObjectRectangle c = m.AddRectangle(40, 0, 49, 9);
				m.Select(a, c);
				// Removing the first and last objects leaves b, which moves up to index 0, and
				// empties the selection.
				ClassStudioEdit.EditDelete(m.form);
				Assert.Equal(1, m.Work.obj.GetObjectHap());
				Assert.Same(b, m.Work.obj.groupRoot.GetPoint(0));
				Assert.Equal(0, m.Work.nSelectCount);
			}
		}

		/// <summary>
		/// A bitmap pasted into a folder that holds another file of its name is copied under a new
		/// name; pasting the same copy back into its first folder brings that file along.
		/// </summary>
		[Fact]
		public void PasteIntoAnotherFolderCopiesTheBitmapFile()
		{
			using(TestModule m = new TestModule())
			{
				string graphic = Path.GetDirectoryName(m.Work.filename);
				File.WriteAllBytes(Path.Combine(graphic, "a.bmp"), new byte[] { 1, 2, 3 });
				ObjectArgsBitmap args = new ObjectArgsBitmap();
				args.sBitmapFile = "a.bmp";
				ObjectBitmap bitmap = new ObjectBitmap(m.Common, m.form, TestModule.Rect(0, 0, 9, 9), null, null, args);
				ClassEditInsert.InsertPublic(m.form, bitmap, "Insert Bitmap");
				ClassStudioEdit.EditCopy(m.form);

				string other = Path.Combine(m.sDir, "other");
				Directory.CreateDirectory(other);
				File.WriteAllBytes(Path.Combine(other, "a.bmp"), new byte[] { 9 });
				// A second editor whose module file sits in the other folder, where a different
				// a.bmp already exists.
				using(FormEditGraphic target = new FormEditGraphic(Path.Combine(other, "b.modx"), new ObjectRoot()))
				{
					ClassStudioEdit.EditPaste(target);
					string name = ((ObjectBitmap)target.workThis.obj.groupRoot.GetPoint(0)).objArgs.sBitmapFile;
					Assert.NotEqual("a.bmp", name);
					Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(other, name)));
					Assert.Equal(new byte[] { 9 }, File.ReadAllBytes(Path.Combine(other, "a.bmp")));

					ClassStudioEdit.EditPaste(m.form);
					Assert.Equal(name, ((ObjectBitmap)m.Work.obj.groupRoot.GetPoint(1)).objArgs.sBitmapFile);
					Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(graphic, name)));
				}
			}
		}
	}
}
