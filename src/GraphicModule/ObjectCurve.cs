/*
 * Keeps a free-form shape as a list of CURVE_STRUCT segments, with the zone set to the bounding
 * box of their points. Resizing and rotating rewrite the points before the zone is replaced, so
 * the points stay in the same coordinates as nX1..nY2. Draw replays the segments into one
 * GraphicsPath, then fills and outlines it. It starts figures, adds lines or Beziers from the
 * current point, and closes figures.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace GraphicModule
{
	/// <summary>
	/// Segment types of a curve. A type with bit 0 set opens a sub-path.
	/// </summary>
	public enum EnumCurveType
	{
		line = 0,
		start = 1,
		close = 2,
		arcStart = 3,
		arcCW = 4,
		arcCCW = 6,
		bezier3CW = 8,
		bezier3CWClose = 10,
	}

	/// <summary>
	/// One segment: start, arcStart, line and close use point 0; the arc and bezier3 types are a
	/// Bezier segment through the control points 0 and 1 to point 2.
	/// </summary>
	[Serializable]
	public class CURVE_STRUCT
	{
		public EnumCurveType	type;
		public int[]			x = new int[3];
		public int[]			y = new int[3];

		public int PointCount()
		{
			// Only the arc and Bezier types carry three points. Every other value, including ones
			// not in the enum, uses point 0 alone.
			if(type == EnumCurveType.arcCW || type == EnumCurveType.arcCCW || type == EnumCurveType.bezier3CW || type == EnumCurveType.bezier3CWClose) return 3;
			return 1;
		}
	}

	[Serializable]
	public class ObjectCurve : ObjectExpand
	{
		private ArrayList	blockCurve = new ArrayList();

		public ObjectCurve(ObjectCommonProperty common, Form form, ObjectPublicGroupLayer parent, EXPAND_ID_STRUCT exid, ObjectGeneral general,
			Color lineColor, BrushPublic fill, int lineOption, int thick, ArrayList block)
		{
			InitExpand(EnumObjectType.Curve, common, parent, exid, general, "Curve1");
			colorLine = lineColor;
			brushFill = fill;
			nLineOption = lineOption;
			nBorderThick = thick;
			// AddRange copies references, so the CURVE_STRUCT objects are shared with the caller's
			// block, and later point edits change them there too.
			blockCurve.AddRange(block);
			CURVE_STRUCT cs;
			// The flag seeds all four bounds from the first point. With no segments, the zone
			// keeps its default of zero.
			bool first = true;
			for(int i = 0; i < blockCurve.Count; i++)
			{
				cs = (CURVE_STRUCT)blockCurve[i];
				for(int k = 0; k < cs.PointCount(); k++)
				{
					if(first || cs.x[k] < nX1) nX1 = cs.x[k];
					if(first || cs.y[k] < nY1) nY1 = cs.y[k];
					if(first || cs.x[k] > nX2) nX2 = cs.x[k];
					if(first || cs.y[k] > nY2) nY2 = cs.y[k];
					first = false;
				}
			}
		}

		/// <summary>
		/// Fills the list with the curve's segments (what it held before is dropped).
		/// </summary>
		public void GetCurveBlock(ArrayList block)
		{
			block.Clear();
			block.AddRange(blockCurve);
		}

		public override void UpdateZone(Form form, int x1, int y1, int x2, int y2)
		{
			CURVE_STRUCT cs;
			for(int i = 0; i < blockCurve.Count; i++)
			{
				cs = (CURVE_STRUCT)blockCurve[i];
				for(int k = 0; k < cs.PointCount(); k++)
				{
					// Scales each point from the old zone onto the new one. For example, with an
					// old x span of 0..100 and a new one of 0..50, x = 40 becomes 20. A reversed
					// new span of 50..0 gives 50 - 20 = 30, which mirrors the point.
					cs.x[k] = MapSpan(cs.x[k], nX1, nX2, x1, x2);
					cs.y[k] = MapSpan(cs.y[k], nY1, nY2, y1, y2);
				}
			}
			// The base call comes after the loop because MapSpan reads the old nX1..nY2.
			base.UpdateZone(form, x1, y1, x2, y2);
		}

		protected override void Rotate(bool right, int x1, int y1, int x2, int y2)
		{
			CURVE_STRUCT cs;
			Point p;
			for(int i = 0; i < blockCurve.Count; i++)
			{
				cs = (CURVE_STRUCT)blockCurve[i];
				for(int k = 0; k < cs.PointCount(); k++)
				{
					p = RotatePoint(new Point(cs.x[k], cs.y[k]), right, x1, y1);
					cs.x[k] = p.X;
					cs.y[k] = p.Y;
				}
			}
			// Calls the base method rather than this class's UpdateZone, because the points have
			// already been turned and scaling them again would move them.
			base.UpdateZone(null, x1, y1, x2, y2);
		}

		public override void Draw(Graphics g)
		{
			CURVE_STRUCT cs;
			Point cur = Point.Empty;
			using(GraphicsPath path = new GraphicsPath())
			{
				for(int i = 0; i < blockCurve.Count; i++)
				{
					cs = (CURVE_STRUCT)blockCurve[i];
					// Odd types (start, arcStart) only begin a new figure and draw nothing. Their
					// point 0 becomes the current point.
					if(((int)cs.type & 1) == 1)
					{
						path.StartFigure();
					}
					else if(cs.PointCount() == 3)
					{
						path.AddBezier(cur, new Point(cs.x[0], cs.y[0]), new Point(cs.x[1], cs.y[1]), new Point(cs.x[2], cs.y[2]));
					}
					else
					{
						path.AddLine(cur, new Point(cs.x[0], cs.y[0]));
					}
					// The segment's last point becomes the start of the next segment. That is
					// point 2 for three-point types and point 0 otherwise.
					cur = new Point(cs.x[cs.PointCount() - 1], cs.y[cs.PointCount() - 1]);
					// For close, the line to point 0 is added first, then the figure is closed
					// back to where it started.
					if(cs.type == EnumCurveType.close || cs.type == EnumCurveType.bezier3CWClose) path.CloseFigure();
				}
				FillAndDraw(g, path);
			}
		}
	}
}
