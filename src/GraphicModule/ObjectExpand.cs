using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using RECT = NetTools.OldDefine.RECT;

namespace GraphicModule
{
	/// <summary>
	/// An object with a zone on the module: two corners kept in the order they were given, so a
	/// reversed zone (x2 &lt; x1) is a mirrored object. Shapes derive from it.
	/// </summary>
	[Serializable]
	public class ObjectExpand : ObjectType
	{
		protected int				nX1, nY1, nX2, nY2;
		public EXPAND_ID_STRUCT		objExpandId = new EXPAND_ID_STRUCT();
		public Color				colorLine = Color.Black;
		public BrushPublic			brushFill = new BrushPublic(false, Color.White);
		public int					nBorderThick = 1;
		public int					nLineOption = 0;

		protected void InitExpand(EnumObjectType etype, ObjectCommonProperty common, ObjectPublicGroupLayer parent, EXPAND_ID_STRUCT exid, ObjectGeneral general, string title)
		{
			enumObjectType = etype;
			objCommonProperty = common;
			parentGroupLayer = parent;
			if(exid != null) objExpandId = (EXPAND_ID_STRUCT)NetTools.Tools.CopyObject(exid);
			if(general == null) general = new ObjectGeneral(title);
			objGeneral = general;
		}

		public MOUSE_RESPONSE_STRUCT mouseResponse
		{
			get { return objExpandId.mouseResponse; }
			set { objExpandId.mouseResponse = value; }
		}

		/// <summary>
		/// True when the expand options are in use.
		/// </summary>
		public bool ExpandActive
		{
			get { return objExpandId.mouseResponse.mouse_response != 0; }
		}

		public void GetZone(ref int x1, ref int y1, ref int x2, ref int y2)
		{
			x1 = nX1;
			y1 = nY1;
			x2 = nX2;
			y2 = nY2;
		}

		public void GetZone(ref RECT rect)
		{
			rect.left = nX1;
			rect.top = nY1;
			rect.right = nX2;
			rect.bottom = nY2;
		}

		/// <summary>
		/// Sets the zone. Points inside the object follow it, a reversed pair of corners mirrors
		/// them.
		/// </summary>
		public virtual void UpdateZone(Form form, int x1, int y1, int x2, int y2)
		{
			nX1 = x1;
			nY1 = y1;
			nX2 = x2;
			nY2 = y2;
		}

		/// <summary>
		/// Maps v from the span o1..o2 onto n1..n2.
		/// </summary>
		protected static int MapSpan(int v, int o1, int o2, int n1, int n2)
		{
			if(o1 == o2) return n1 + (v - o1);
			return n1 + (int)Math.Round((double)(v - o1) * (n2 - n1) / (o2 - o1));
		}

		/// <summary>
		/// The zone with its corners in order, its width and height inclusive of both edges less one.
		/// </summary>
		public Rectangle GetNormalRect()
		{
			return new Rectangle(Math.Min(nX1, nX2), Math.Min(nY1, nY2), Math.Abs(nX2 - nX1), Math.Abs(nY2 - nY1));
		}

		public int GetBorderThick()				{ return nBorderThick; }
		public void SetBorderThick(int thick)	{ nBorderThick = thick; }
		public Color GetLineColor()				{ return colorLine; }
		public BrushPublic GetFillColor()		{ return brushFill; }

		public void GetExpandIdStruct(EXPAND_ID_STRUCT exid)
		{
			exid.mouseResponse = (MOUSE_RESPONSE_STRUCT)NetTools.Tools.CopyObject(objExpandId.mouseResponse);
		}

		/// <summary>
		/// Called before the zone is mirrored. Shapes drawn from their zone need nothing more: the
		/// reversed corners mirror them. A group mirrors its children instead.
		/// </summary>
		public virtual void EditFlipHorz()
		{
		}

		public virtual void EditFlipVert()
		{
		}

		/// <summary>
		/// Turns the object 90 degrees clockwise: x1,y1 and x2,y2 are where the old corners land.
		/// </summary>
		public void EditRotateRight(int x1, int y1, int x2, int y2)
		{
			Rotate(true, x1, y1, x2, y2);
		}

		public void EditRotateLeft(int x1, int y1, int x2, int y2)
		{
			Rotate(false, x1, y1, x2, y2);
		}

		/// <summary>
		/// Shapes drawn from their zone only take the new corners; points inside turn with them.
		/// </summary>
		protected virtual void Rotate(bool right, int x1, int y1, int x2, int y2)
		{
			UpdateZone(null, x1, y1, x2, y2);
		}

		/// <summary>
		/// Where a point of the object lands when it turns 90 degrees, given where its first
		/// corner lands (nx1, ny1).
		/// </summary>
		protected Point RotatePoint(Point p, bool right, int nx1, int ny1)
		{
			if(right) return new Point(nx1 - (p.Y - nY1), ny1 + (p.X - nX1));
			return new Point(nx1 + (p.Y - nY1), ny1 - (p.X - nX1));
		}

		/// <summary>
		/// Adds the files this object uses (names relative to its module's folder).
		/// </summary>
		public virtual void GetFamilyFile(ArrayList list)
		{
		}

		public virtual void ChangeFamilyFile(ArrayList list)
		{
		}

		/// <summary>
		/// Frees what the object holds for drawing.
		/// </summary>
		public virtual void Dispose()
		{
		}

		public virtual void Draw(Graphics g)
		{
			Rectangle rc = GetNormalRect();
			using(Pen pen = CreatePen())
			{
				g.DrawRectangle(pen, rc);
			}
		}

		public virtual bool HitTest(Point p)
		{
			Rectangle rc = GetNormalRect();
			rc.Inflate(3, 3);
			return rc.Contains(p);
		}

		protected Pen CreatePen()
		{
			Pen pen = new Pen(colorLine, nBorderThick);
			switch(nLineOption)
			{
				case 1: pen.DashStyle = DashStyle.Dash; break;
				case 2: pen.DashStyle = DashStyle.Dot; break;
				case 3: pen.DashStyle = DashStyle.DashDot; break;
				case 4: pen.DashStyle = DashStyle.DashDotDot; break;
			}
			return pen;
		}

		protected void FillAndDraw(Graphics g, GraphicsPath path)
		{
			if(brushFill != null && brushFill.bUse)
			{
				using(SolidBrush brush = new SolidBrush(brushFill.color))
				{
					g.FillPath(brush, path);
				}
			}
			using(Pen pen = CreatePen())
			{
				g.DrawPath(pen, path);
			}
		}
	}
}
