using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GraphicModule;
using NetTools;
using Studio.Layer;
using POINT = NetTools.OldDefine.POINT;

namespace Studio
{
	/// <summary>
	/// The editor window of one open module: draws it, keeps its selection and its undo history.
	/// </summary>
	public class FormEditGraphic : Form
	{
		public WORK_MODULE_STRUCT	workThis = new WORK_MODULE_STRUCT();
		public ArrayList			undoList = new ArrayList();
		public int					nUndoPos = 0;
		/// <summary>
		/// Where Insert puts a new object: the last click on empty canvas.
		/// </summary>
		public Point				pointInsert = new Point(20, 20);
		private bool				bChanged = false;
		private ArrayList			arrayNode = new ArrayList();

		public FormEditGraphic(string filename, ObjectRoot root)
		{
			workThis.filename = filename;
			workThis.obj = root;
			root.objCommonProperty.sModuleName = filename;
			root.SetCommonProperty();
			root.groupRoot.UpdateParentGroupLayer();
			this.DoubleBuffered = true;
			this.AutoScroll = true;
			this.BackColor = Color.Gray;
			this.AutoScrollMinSize = new Size(root.nModuleSizeX, root.nModuleSizeY);
			this.ClientSize = new Size(Math.Min(root.nModuleSizeX, 800), Math.Min(root.nModuleSizeY, 600));
			// The objects keep their selected flags in the file: they make the selection again.
			SelectListReMake();
			UpdateTitle();
		}

		private void UpdateTitle()
		{
			Text = Path.GetFileName(workThis.filename) + (bChanged ? " *" : "");
		}

		/// <summary>
		/// Marks the module modified; its title shows it until it is saved.
		/// </summary>
		public void SetChangeFlag()
		{
			bChanged = true;
			UpdateTitle();
			FormLayer.InvalidateDisplay();
		}

		public void Save()
		{
			workThis.obj.Save(workThis.filename);
			bChanged = false;
			UpdateTitle();
		}

		#region selection
		private static SELECT_LIST[] ToArray(ArrayList list)
		{
			return (SELECT_LIST[])list.ToArray(typeof(SELECT_LIST));
		}

		private SELECT_LIST MakeEntry(ObjectPublic obj)
		{
			SELECT_LIST sel = new SELECT_LIST();
			sel.obj = obj;
			ClassEditInsert.RecurseMakePos(workThis.obj.groupRoot, obj, ref sel.opos);
			((ObjectExpand)obj).GetZone(ref sel.zone);
			return sel;
		}

		public void SelectListClear(WORK_MODULE_STRUCT work)
		{
			for(int i = 0; i < work.nSelectCount; i++)
			{
				work.selectList[i].obj.bOnStudioSelected = false;
			}
			work.selectList = new SELECT_LIST[0];
			work.nSelectCount = 0;
			work.selectListOnlyParent = new SELECT_LIST[0];
			work.nSelectCountOnlyParent = 0;
			work.selectListOnlyChild = new SELECT_LIST[0];
			work.nSelectCountOnlyChild = 0;
			SelectNodeClear();
		}

		/// <summary>
		/// Selects obj, after the ones already selected.
		/// </summary>
		public void SelectListAdd(WORK_MODULE_STRUCT work, object obj)
		{
			((ObjectPublic)obj).bOnStudioSelected = true;
			ArrayList list = new ArrayList(work.selectList);
			list.Add(MakeEntry((ObjectPublic)obj));
			work.selectList = ToArray(list);
			work.nSelectCount = list.Count;
			MakeParentChildList(work);
			SelectNodePrepare();
		}

		/// <summary>
		/// Takes the selection again from the objects' selected flags, in tree order.
		/// </summary>
		public void SelectListReMake()
		{
			MakeParentChildList(workThis);
			workThis.selectList = (SELECT_LIST[])workThis.selectListOnlyParent.Clone();
			workThis.nSelectCount = workThis.nSelectCountOnlyParent;
			SelectNodePrepare();
		}

		private void MakeParentChildList(WORK_MODULE_STRUCT work)
		{
			ArrayList list = new ArrayList();
			ArrayList child = new ArrayList();
			RecurseMakeSelect(work.obj.groupRoot, list, child);
			work.selectListOnlyParent = ToArray(list);
			work.nSelectCountOnlyParent = list.Count;
			work.selectListOnlyChild = ToArray(child);
			work.nSelectCountOnlyChild = child.Count;
		}

		/// <summary>
		/// A selected object is taken whole; an unselected Group or ModuleRoot is searched. For
		/// the child list a selected ModuleRoot gives its children instead of itself.
		/// </summary>
		private void RecurseMakeSelect(ObjectPublicGroupLayer gl, ArrayList list, ArrayList child)
		{
			ObjectPublic obj;
			for(int i = 0; i < gl.GetObjectHap(); i++)
			{
				obj = gl.GetPoint(i);
				if(obj.bOnStudioSelected)
				{
					SELECT_LIST sel = MakeEntry(obj);
					list.Add(sel);
					if(obj.enumObjectType != EnumObjectType.ModuleRoot)
					{
						child.Add(sel);
						continue;
					}
					ObjectPublicGroupLayer root = (ObjectPublicGroupLayer)obj;
					for(int k = 0; k < root.GetObjectHap(); k++)
					{
						child.Add(MakeEntry(root.GetPoint(k)));
					}
				}
				else if(obj.enumObjectType == EnumObjectType.Group || obj.enumObjectType == EnumObjectType.ModuleRoot)
				{
					RecurseMakeSelect((ObjectPublicGroupLayer)obj, list, child);
				}
			}
		}

		/// <summary>
		/// Marks every unlocked object of the layer selected.
		/// </summary>
		public void RecurseSelectAll(ObjectPublicGroupLayer gl)
		{
			ObjectPublic obj;
			for(int i = 0; i < gl.GetObjectHap(); i++)
			{
				obj = gl.GetPoint(i);
				if(!obj.objGeneral.bOnStudioLocked) obj.bOnStudioSelected = true;
			}
		}

		/// <summary>
		/// Sorts the first count entries by their paths, front of the tree first.
		/// </summary>
		public void SelectListSortSmallToBig(ref SELECT_LIST[] list, int count)
		{
			SELECT_LIST temp;
			int small;
			for(int i = 0; i < count - 1; i++)
			{
				small = i;
				for(int j = i + 1; j < count; j++)
				{
					if(ClassStudioEditUndo.ComparePos(list[j].opos, list[small].opos) < 0) small = j;
				}
				if(small != i)
				{
					temp = list[i];
					list[i] = list[small];
					list[small] = temp;
				}
			}
		}

		/// <summary>
		/// After the selected objects moved: their zones, handles and the status bar.
		/// </summary>
		public void SelectListUpdate()
		{
			ClassEditObjectMove.SelectListGetZone(workThis);
			SelectNodePrepare();
			ClassEditProperty.SelectChanged(this);
			Invalidate();
		}

		/// <summary>
		/// After the selected objects were replaced at the same paths: takes them from there.
		/// </summary>
		public void SelectListUpdateByPos()
		{
			SELECT_LIST[][] lists = new SELECT_LIST[][] { workThis.selectList, workThis.selectListOnlyParent, workThis.selectListOnlyChild };
			for(int k = 0; k < lists.Length; k++)
			{
				for(int i = 0; i < lists[k].Length; i++)
				{
					lists[k][i].obj = (ObjectPublic)workThis.obj.groupRoot.RecurseSeekObject(lists[k][i].opos, 0);
				}
			}
			SelectListUpdate();
		}

		/// <summary>
		/// Makes the handles at the corners and edge centres of each selected zone.
		/// </summary>
		public void SelectNodePrepare()
		{
			arrayNode.Clear();
			for(int i = 0; i < workThis.nSelectCount; i++)
			{
				Rectangle rc = ((ObjectExpand)workThis.selectList[i].obj).GetNormalRect();
				int[] xs = { rc.Left, rc.Left + rc.Width / 2, rc.Right };
				int[] ys = { rc.Top, rc.Top + rc.Height / 2, rc.Bottom };
				for(int x = 0; x < 3; x++)
				{
					for(int y = 0; y < 3; y++)
					{
						if(x == 1 && y == 1) continue;
						arrayNode.Add(new Rectangle(xs[x] - 3, ys[y] - 3, 6, 6));
					}
				}
			}
		}

		public void SelectNodeClear()
		{
			arrayNode.Clear();
		}

		public void DisplayAfterSelectedChanged()
		{
			ClassEditObjectMove.SelectListGetZone(workThis);
			SelectNodePrepare();
			ClassEditProperty.SelectChanged(this);
			FormLayer.SelectedChanged();
			Invalidate();
		}
		#endregion

		#region view
		private void ApplyView(Graphics g)
		{
			POINT pt = new POINT();
			workThis.obj.GetBasePoint(pt);
			g.TranslateTransform(pt.x, pt.y);
			g.ScaleTransform(workThis.obj.nOpticRate / 100f, workThis.obj.nOpticRate / 100f);
		}

		/// <summary>
		/// A point of the window in module coordinates.
		/// </summary>
		public Point ToModule(Point p)
		{
			POINT pt = new POINT();
			workThis.obj.GetBasePoint(pt);
			return new Point((p.X - pt.x) * 100 / workThis.obj.nOpticRate, (p.Y - pt.y) * 100 / workThis.obj.nOpticRate);
		}

		protected override void OnScroll(ScrollEventArgs se)
		{
			base.OnScroll(se);
			workThis.nScrollHorPos = -AutoScrollPosition.X;
			workThis.nScrollVerPos = -AutoScrollPosition.Y;
			workThis.obj.SetBasePoint(-workThis.nScrollHorPos, -workThis.nScrollVerPos);
			Invalidate();
		}

		/// <summary>
		/// The wheel scrolls without a Scroll event; the view follows it the same way.
		/// </summary>
		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			OnScroll(new ScrollEventArgs(ScrollEventType.EndScroll, 0));
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			ApplyView(g);
			workThis.obj.Draw(g);
			g.DrawLine(Pens.Blue, pointInsert.X - 4, pointInsert.Y, pointInsert.X + 4, pointInsert.Y);
			g.DrawLine(Pens.Blue, pointInsert.X, pointInsert.Y - 4, pointInsert.X, pointInsert.Y + 4);
			for(int i = 0; i < arrayNode.Count; i++)
			{
				g.FillRectangle(Brushes.Blue, (Rectangle)arrayNode[i]);
			}
		}

		/// <summary>
		/// A click selects the front-most unlocked object under it, Ctrl adds or removes it; a
		/// click on empty canvas clears the selection and sets the insert point.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if(e.Button != MouseButtons.Left) return;
			Point p = ToModule(e.Location);
			ObjectPublicGroupLayer root = workThis.obj.groupRoot;
			ObjectExpand hit = null;
			for(int i = root.GetObjectHap() - 1; i >= 0; i--)
			{
				ObjectExpand obj = (ObjectExpand)root.GetPoint(i);
				if(!obj.objGeneral.bOnStudioLocked && obj.HitTest(p))
				{
					hit = obj;
					break;
				}
			}
			bool ctrl = (Control.ModifierKeys & Keys.Control) == Keys.Control;
			if(hit == null)
			{
				if(!ctrl)
				{
					SelectListClear(workThis);
					pointInsert = p;
				}
			}
			else if(ctrl && hit.bOnStudioSelected)
			{
				hit.bOnStudioSelected = false;
				SelectListReMake();
			}
			else if(ctrl || !hit.bOnStudioSelected)
			{
				if(!ctrl) SelectListClear(workThis);
				SelectListAdd(workThis, hit);
			}
			DisplayAfterSelectedChanged();
		}
		#endregion

		protected override void OnActivated(EventArgs e)
		{
			base.OnActivated(e);
			FormLayer.InvalidateDisplay();
			ClassEditProperty.SelectChanged(this);
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);
			if(bChanged && !e.Cancel)
			{
				string message;
				if(Tools.IsLangKorean()) message = String.Format("{0} 모듈이 변경되었습니다. 저장할까요?", Path.GetFileName(workThis.filename));
				else message = String.Format("Module {0} has changed. Save it?", Path.GetFileName(workThis.filename));
				DialogResult result = MessageBox.Show(this, message, "Studio", MessageBoxButtons.YesNoCancel);
				if(result == DialogResult.Cancel) e.Cancel = true;
				else if(result == DialogResult.Yes) Save();
			}
			// Cleared before the window goes; the module window active next shows its own selection.
			if(!e.Cancel && SharedStudio.formMain != null) SharedStudio.formMain.SetStatusText("");
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			base.OnFormClosed(e);
			ClassStudioEditUndo.UndoClose(this);
			FormLayer.InvalidateDisplay();
		}
	}
}
