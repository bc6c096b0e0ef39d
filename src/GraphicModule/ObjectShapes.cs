/*
 * Shape objects of a module: line, rectangle, rounded rectangle, ellipse and closed polygon.
 * Constructors run InitExpand with the type and a default title, then set the zone, except the
 * polygon, which takes its zone from its points' bounds. The closed shapes build a GraphicsPath
 * and hand it to FillAndDraw, while the line strokes with CreatePen. The polygon keeps its points
 * in step with the zone through its UpdateZone and Rotate overrides.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using RECT = NetTools.OldDefine.RECT;

namespace GraphicModule
{
	/// <summary>
	/// A line from the zone's first corner to its second.
	/// </summary>
	[Serializable]
	public class ObjectLine : ObjectExpand
	{
		public ObjectLine(ObjectCommonProperty common, RECT rect, ObjectPublicGroupLayer parent, ObjectGeneral general)
		{
			InitExpand(EnumObjectType.Line, common, parent, null, general, "Line1");
			UpdateZone(null, rect.left, rect.top, rect.right, rect.bottom);
		}

		public override void Draw(Graphics g)
		{
			using(Pen pen = CreatePen())
			{
				// Uses the raw corners, not a normalized rectangle, so the line keeps its
				// direction, e.g. bottom-left to top-right.
				g.DrawLine(pen, nX1, nY1, nX2, nY2);
			}
		}

		public override bool HitTest(Point p)
		{
			double dx = nX2 - nX1, dy = nY2 - nY1;
			double len = dx * dx + dy * dy;
			// Projects p onto the segment: t is the clamped fraction along it of the nearest
			// point, and a zero-length line measures from its first corner. Example: line
			// (0,0)-(10,0) and p=(5,2) give t=0.5, nearest (5,0), distance 2, a hit when
			// nBorderThick is 2 (limit 1+3=4); p=(15,0) clamps t to 1, distance 5, a miss.
			double t = len == 0 ? 0 : ((p.X - nX1) * dx + (p.Y - nY1) * dy) / len;
			t = Math.Max(0, Math.Min(1, t));
			double ex = nX1 + t * dx - p.X, ey = nY1 + t * dy - p.Y;
			return Math.Sqrt(ex * ex + ey * ey) <= nBorderThick / 2.0 + 3;
		}
	}

	[Serializable]
	public class ObjectRectangle : ObjectExpand
	{
		public ObjectRectangle(ObjectCommonProperty common, RECT rect, ObjectPublicGroupLayer parent, ObjectGeneral general)
		{
			InitExpand(EnumObjectType.Rectangle, common, parent, null, general, "Rectangle1");
			UpdateZone(null, rect.left, rect.top, rect.right, rect.bottom);
		}

		public override void Draw(Graphics g)
		{
			using(GraphicsPath path = new GraphicsPath())
			{
				path.AddRectangle(GetNormalRect());
				FillAndDraw(g, path);
			}
		}
	}

	[Serializable]
	public class ObjectArgsRoundRectangle
	{
		public int	round_x = 20;
		public int	round_y = 20;
	}

	[Serializable]
	public class ObjectRoundRectangle : ObjectExpand
	{
		public ObjectArgsRoundRectangle	objArgs = new ObjectArgsRoundRectangle();

		public ObjectRoundRectangle(ObjectCommonProperty common, RECT rect, ObjectPublicGroupLayer parent, ObjectGeneral general)
		{
			InitExpand(EnumObjectType.RoundRectangle, common, parent, null, general, "RoundRectangle1");
			UpdateZone(null, rect.left, rect.top, rect.right, rect.bottom);
		}

		public override void Draw(Graphics g)
		{
			Rectangle rc = GetNormalRect();
			// Each arc box is rx by ry, so a corner curve spans round_x/2; clamping to the
			// rectangle keeps the arcs inside its sides, and a zero size falls back to a plain
			// rectangle.
			int rx = Math.Min(objArgs.round_x, rc.Width);
			int ry = Math.Min(objArgs.round_y, rc.Height);
			using(GraphicsPath path = new GraphicsPath())
			{
				if(rx <= 0 || ry <= 0) path.AddRectangle(rc);
				else
				{
					// Corners go clockwise from the top-right; the path joins consecutive arcs
					// with straight edges, and CloseFigure adds the last edge.
					path.AddArc(rc.Right - rx, rc.Top, rx, ry, 270, 90);
					path.AddArc(rc.Right - rx, rc.Bottom - ry, rx, ry, 0, 90);
					path.AddArc(rc.Left, rc.Bottom - ry, rx, ry, 90, 90);
					path.AddArc(rc.Left, rc.Top, rx, ry, 180, 90);
					path.CloseFigure();
				}
				FillAndDraw(g, path);
			}
		}
	}

	[Serializable]
	public class ObjectCircle : ObjectExpand
	{
		public ObjectCircle(ObjectCommonProperty common, RECT rect, ObjectPublicGroupLayer parent, ObjectGeneral general)
		{
			InitExpand(EnumObjectType.Circle, common, parent, null, general, "Circle1");
			UpdateZone(null, rect.left, rect.top, rect.right, rect.bottom);
		}

		public override void Draw(Graphics g)
		{
			using(GraphicsPath path = new GraphicsPath())
			{
				path.AddEllipse(GetNormalRect());
				FillAndDraw(g, path);
			}
		}
	}

	/// <summary>
	/// A closed polygon. Its points follow the zone: they are mapped onto a new zone and turned
	/// with it.
	/// </summary>
	[Serializable]
	public class ObjectPoly : ObjectExpand
	{
		private ArrayList	arrayPoint = new ArrayList();

		public ObjectPoly(ObjectCommonProperty common, ArrayList points, ObjectPublicGroupLayer parent, ObjectGeneral general)
		{
			InitExpand(EnumObjectType.Poly, common, parent, null, general, "Poly1");
			arrayPoint.AddRange(points);
			// Needs at least one point. The zone fields are set directly rather than through
			// UpdateZone, whose override would remap the points from an unset zone; e.g.
			// (5,8),(2,10),(7,3) give the zone (2,3)-(7,10).
			Point p = (Point)points[0];
			nX1 = nX2 = p.X;
			nY1 = nY2 = p.Y;
			for(int i = 1; i < points.Count; i++)
			{
				p = (Point)points[i];
				nX1 = Math.Min(nX1, p.X);
				nY1 = Math.Min(nY1, p.Y);
				nX2 = Math.Max(nX2, p.X);
				nY2 = Math.Max(nY2, p.Y);
			}
		}

		/// <summary>
		/// Fills the list with the polygon's points (what it held before is dropped).
		/// </summary>
		public void GetPolyBlock(ArrayList block)
		{
			block.Clear();
			block.AddRange(arrayPoint);
		}

		public override void UpdateZone(Form form, int x1, int y1, int x2, int y2)
		{
			Point p;
			for(int i = 0; i < arrayPoint.Count; i++)
			{
				p = (Point)arrayPoint[i];
				// Maps from the current zone before the base stores the new one; in the other
				// order old and new would match and nothing would move.
				arrayPoint[i] = new Point(MapSpan(p.X, nX1, nX2, x1, x2), MapSpan(p.Y, nY1, nY2, y1, y2));
			}
			base.UpdateZone(form, x1, y1, x2, y2);
		}

		protected override void Rotate(bool right, int x1, int y1, int x2, int y2)
		{
			for(int i = 0; i < arrayPoint.Count; i++)
			{
				arrayPoint[i] = RotatePoint((Point)arrayPoint[i], right, x1, y1);
			}
			// Calls the base, not the override, so the turned points are not remapped a second
			// time.
			base.UpdateZone(null, x1, y1, x2, y2);
		}

		public override void Draw(Graphics g)
		{
			using(GraphicsPath path = new GraphicsPath())
			{
				path.AddPolygon((Point[])arrayPoint.ToArray(typeof(Point)));
				FillAndDraw(g, path);
			}
		}
	}
}
