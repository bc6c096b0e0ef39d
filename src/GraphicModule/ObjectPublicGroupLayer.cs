using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using RECT = NetTools.OldDefine.RECT;

namespace GraphicModule
{
	/// <summary>
	/// An object that holds other objects in order: index 0 is drawn first (back), the last
	/// index last (front). Positions of nested objects are index paths from the top layer.
	/// </summary>
	[Serializable]
	public class ObjectPublicGroupLayer : ObjectExpand
	{
		protected ArrayList		arrayObject = new ArrayList();

		public int GetObjectHap()
		{
			return arrayObject.Count;
		}

		public ObjectPublic GetPoint(int i)
		{
			return (ObjectPublic)arrayObject[i];
		}

		public void AddObject(object obj)
		{
			arrayObject.Add(obj);
			((ObjectPublic)obj).parentGroupLayer = this;
		}

		public void InsertObject(object obj, int i)
		{
			arrayObject.Insert(i, obj);
			((ObjectPublic)obj).parentGroupLayer = this;
		}

		public void DeleteOneObject(int i)
		{
			arrayObject.RemoveAt(i);
		}

		public void ChangeObject(int i, object obj)
		{
			arrayObject[i] = obj;
			((ObjectPublic)obj).parentGroupLayer = this;
		}

		private void MoveTo(int from, int to)
		{
			object obj = arrayObject[from];
			arrayObject.RemoveAt(from);
			arrayObject.Insert(to, obj);
		}

		public void MoveBack(int i)			{ MoveTo(i, 0); }
		public void MovePost(int i)			{ MoveTo(i, arrayObject.Count - 1); }
		public void MovePrevPost(int i)		{ MoveTo(i, i + 1); }
		public void MoveNextBack(int i)		{ MoveTo(i, i - 1); }

		/// <summary>
		/// Sets every child's parentGroupLayer, down the whole tree.
		/// </summary>
		public void UpdateParentGroupLayer()
		{
			ObjectPublic obj;
			for(int i = 0; i < arrayObject.Count; i++)
			{
				obj = (ObjectPublic)arrayObject[i];
				obj.parentGroupLayer = this;
				if(obj is ObjectPublicGroupLayer) ((ObjectPublicGroupLayer)obj).UpdateParentGroupLayer();
			}
		}

		/// <summary>
		/// Swaps the children with the list.
		/// </summary>
		public void TempUndo(ref ArrayList list)
		{
			ArrayList temp = arrayObject;
			arrayObject = list;
			list = temp;
		}

		private ObjectPublicGroupLayer ChildLayer(int[] pos, int level)
		{
			return (ObjectPublicGroupLayer)arrayObject[pos[level]];
		}

		/// <summary>
		/// Swaps the object at the path with obj.
		/// </summary>
		public void RecurseTempObject(ref object obj, int[] pos, int level)
		{
			if(level < pos.Length - 1)
			{
				ChildLayer(pos, level).RecurseTempObject(ref obj, pos, level + 1);
				return;
			}
			object temp = arrayObject[pos[level]];
			ChangeObject(pos[level], obj);
			obj = temp;
		}

		public object RecurseSeekObject(int[] pos, int level)
		{
			if(level < pos.Length - 1) return ChildLayer(pos, level).RecurseSeekObject(pos, level + 1);
			return arrayObject[pos[level]];
		}

		public void RecurseDeleteObject(int[] pos, int level)
		{
			if(level < pos.Length - 1) ChildLayer(pos, level).RecurseDeleteObject(pos, level + 1);
			else DeleteOneObject(pos[level]);
		}

		public void RecurseInsertObject(object obj, int[] pos, int level)
		{
			if(level < pos.Length - 1) ChildLayer(pos, level).RecurseInsertObject(obj, pos, level + 1);
			else InsertObject(obj, pos[level]);
		}

		/// <summary>
		/// Moves the object at pos1 to the index of pos2 in the same layer.
		/// </summary>
		public void RecurseChangePos(int[] pos1, int[] pos2, int level)
		{
			if(level < pos1.Length - 1) ChildLayer(pos1, level).RecurseChangePos(pos1, pos2, level + 1);
			else MoveTo(pos1[level], pos2[level]);
		}

		public override void GetFamilyFile(ArrayList list)
		{
			for(int i = 0; i < arrayObject.Count; i++)
			{
				((ObjectExpand)arrayObject[i]).GetFamilyFile(list);
			}
		}

		public override void ChangeFamilyFile(ArrayList list)
		{
			for(int i = 0; i < arrayObject.Count; i++)
			{
				((ObjectExpand)arrayObject[i]).ChangeFamilyFile(list);
			}
		}

		public override void Dispose()
		{
			for(int i = 0; i < arrayObject.Count; i++)
			{
				((ObjectExpand)arrayObject[i]).Dispose();
			}
		}

		public override void Draw(Graphics g)
		{
			for(int i = 0; i < arrayObject.Count; i++)
			{
				((ObjectExpand)arrayObject[i]).Draw(g);
			}
		}
	}

	/// <summary>
	/// The top layer of a module: its children stand in module coordinates.
	/// </summary>
	[Serializable]
	public class ObjectModuleRoot : ObjectPublicGroupLayer
	{
		public ObjectModuleRoot(ObjectCommonProperty common)
		{
			InitExpand(EnumObjectType.ModuleRoot, common, null, null, null, "Module");
		}
	}

	/// <summary>
	/// Objects kept together: the children stand in the group's own coordinates, 0 to
	/// sizeGroup - 1, and are drawn scaled onto the group's zone.
	/// </summary>
	[Serializable]
	public class ObjectGroup : ObjectPublicGroupLayer
	{
		public Size		sizeGroup = new Size(1, 1);

		public ObjectGroup(ObjectCommonProperty common, Form form, ObjectPublicGroupLayer parent, EXPAND_ID_STRUCT exid, ObjectGeneral general)
		{
			InitExpand(EnumObjectType.Group, common, parent, exid, general, "Group1");
		}

		/// <summary>
		/// Makes the zone the union of the children's zones and moves the children into group
		/// coordinates.
		/// </summary>
		public void MakeGroupRect(Form form)
		{
			int		x1 = 0, y1 = 0, x2 = 0, y2 = 0;
			int		l = 0, t = 0, r = 0, b = 0;
			ObjectExpand	obj;
			for(int i = 0; i < arrayObject.Count; i++)
			{
				((ObjectExpand)arrayObject[i]).GetZone(ref x1, ref y1, ref x2, ref y2);
				if(i == 0 || Math.Min(x1, x2) < l) l = Math.Min(x1, x2);
				if(i == 0 || Math.Min(y1, y2) < t) t = Math.Min(y1, y2);
				if(i == 0 || Math.Max(x1, x2) > r) r = Math.Max(x1, x2);
				if(i == 0 || Math.Max(y1, y2) > b) b = Math.Max(y1, y2);
			}
			for(int i = 0; i < arrayObject.Count; i++)
			{
				obj = (ObjectExpand)arrayObject[i];
				obj.GetZone(ref x1, ref y1, ref x2, ref y2);
				obj.UpdateZone(form, x1 - l, y1 - t, x2 - l, y2 - t);
			}
			sizeGroup = new Size(r - l + 1, b - t + 1);
			UpdateZone(form, l, t, r, b);
		}

		public void GetGroupRealSize(ref int width, ref int height)
		{
			width = sizeGroup.Width;
			height = sizeGroup.Height;
		}

		/// <summary>
		/// Zone of child i, in group coordinates.
		/// </summary>
		public void GetZone(int i, ref int left, ref int top, ref int right, ref int bottom)
		{
			((ObjectExpand)arrayObject[i]).GetZone(ref left, ref top, ref right, ref bottom);
		}

		public void SetZoneAtPercent100(Size size, RECT rect)
		{
			sizeGroup = size;
			UpdateZone(null, rect.left, rect.top, rect.right, rect.bottom);
		}

		/// <summary>
		/// The children carry any mirroring, so the group's own corners are kept in order.
		/// </summary>
		public override void UpdateZone(Form form, int x1, int y1, int x2, int y2)
		{
			base.UpdateZone(form, Math.Min(x1, x2), Math.Min(y1, y2), Math.Max(x1, x2), Math.Max(y1, y2));
		}

		public override void EditFlipHorz()
		{
			FlipChildren(true);
		}

		public override void EditFlipVert()
		{
			FlipChildren(false);
		}

		/// <summary>
		/// Mirrors the children inside the group's own space.
		/// </summary>
		private void FlipChildren(bool horz)
		{
			int		x1 = 0, y1 = 0, x2 = 0, y2 = 0;
			int		w = sizeGroup.Width - 1, h = sizeGroup.Height - 1;
			ObjectExpand	obj;
			for(int i = 0; i < arrayObject.Count; i++)
			{
				obj = (ObjectExpand)arrayObject[i];
				obj.GetZone(ref x1, ref y1, ref x2, ref y2);
				if(horz)
				{
					obj.EditFlipHorz();
					obj.UpdateZone(null, w - x1, y1, w - x2, y2);
				}
				else
				{
					obj.EditFlipVert();
					obj.UpdateZone(null, x1, h - y1, x2, h - y2);
				}
			}
		}

		protected override void Rotate(bool right, int x1, int y1, int x2, int y2)
		{
			RotateChildren(right);
			base.Rotate(right, x1, y1, x2, y2);
		}

		/// <summary>
		/// Turns the children inside the group's own space, whose width and height swap.
		/// </summary>
		private void RotateChildren(bool right)
		{
			int		x1 = 0, y1 = 0, x2 = 0, y2 = 0;
			int		w = sizeGroup.Width, h = sizeGroup.Height;
			ObjectExpand	obj;
			for(int i = 0; i < arrayObject.Count; i++)
			{
				obj = (ObjectExpand)arrayObject[i];
				obj.GetZone(ref x1, ref y1, ref x2, ref y2);
				if(right) obj.EditRotateRight(h - 1 - y1, x1, h - 1 - y2, x2);
				else obj.EditRotateLeft(y1, w - 1 - x1, y2, w - 1 - x2);
			}
			sizeGroup = new Size(h, w);
		}

		private System.Drawing.Drawing2D.Matrix GroupMatrix()
		{
			float sx = (float)(nX2 - nX1 + 1) / sizeGroup.Width;
			float sy = (float)(nY2 - nY1 + 1) / sizeGroup.Height;
			return new System.Drawing.Drawing2D.Matrix(sx, 0, 0, sy, nX1, nY1);
		}

		public override void Draw(Graphics g)
		{
			System.Drawing.Drawing2D.GraphicsState state = g.Save();
			using(System.Drawing.Drawing2D.Matrix m = GroupMatrix())
			{
				g.MultiplyTransform(m);
				base.Draw(g);
			}
			g.Restore(state);
		}
	}
}
