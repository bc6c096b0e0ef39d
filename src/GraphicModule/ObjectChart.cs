/*
 * Draws chart objects in the studio only as a placeholder. Each one is a panel filled with a
 * color, framed with the object's pen and labelled with its kind and member count. ObjectChart
 * holds the member list and does the drawing. Each of the four subclasses owns its options object
 * and calls InitChart from its constructor. InitChart sets the type to Chart, the default title to
 * kind plus "1", and the zone. The graph and the two trends override PanelColor to take the
 * background from their options. The XY graph has no panel color option and stays white.
 */
using System;
using System.Collections;
using System.Drawing;
using RECT = NetTools.OldDefine.RECT;

namespace GraphicModule
{
	/// <summary>
	/// A chart object: shared options and a member list, which its member page edits. The studio
	/// shows it as a framed box with its kind and number of members.
	/// </summary>
	[Serializable]
	public class ObjectChart : ObjectExpand
	{
		public ArrayList	GraphMember = new ArrayList();
		protected string	sKind;

		/// <summary>
		/// InitChart passes null for the expand id, so the object keeps its default expand options.
		/// It also passes no form to UpdateZone.
		/// </summary>
		protected void InitChart(ObjectCommonProperty common, RECT rect, ObjectPublicGroupLayer parent, ObjectGeneral general, string kind)
		{
			InitExpand(EnumObjectType.Chart, common, parent, null, general, kind + "1");
			sKind = kind;
			UpdateZone(null, rect.left, rect.top, rect.right, rect.bottom);
		}

		protected virtual Color PanelColor()
		{
			return Color.White;
		}

		public override void Draw(Graphics g)
		{
			Rectangle rc = GetNormalRect();
			using(SolidBrush brush = new SolidBrush(PanelColor()))
			{
				g.FillRectangle(brush, rc);
			}
			using(Pen pen = CreatePen())
			{
				g.DrawRectangle(pen, rc);
			}
			// The label reads, for example, "Graph (3)" for a graph with three members, drawn two
			// pixels inside the zone's top-left corner.
			g.DrawString(String.Format("{0} ({1})", sKind, GraphMember.Count), SystemFonts.DefaultFont, Brushes.Black, rc.Left + 2, rc.Top + 2);
		}
	}

	[Serializable]
	public class ObjectGraph : ObjectChart
	{
		public ObjectArgsGraphPublic	objArgs = new ObjectArgsGraphPublic();

		public ObjectGraph(ObjectCommonProperty common, RECT rect, ObjectPublicGroupLayer parent, ObjectGeneral general)
		{
			InitChart(common, rect, parent, general, "Graph");
		}

		protected override Color PanelColor() { return objArgs.colorPanelBack; }
	}

	[Serializable]
	public class ObjectDatabaseTrend : ObjectChart
	{
		public ObjectArgsDatabaseTrend	objArgs = new ObjectArgsDatabaseTrend();

		public ObjectDatabaseTrend(ObjectCommonProperty common, RECT rect, ObjectPublicGroupLayer parent, ObjectGeneral general)
		{
			InitChart(common, rect, parent, general, "DatabaseTrend");
		}

		protected override Color PanelColor() { return objArgs.pub.colorPanelBack; }
	}

	[Serializable]
	public class ObjectMilliDataTrend : ObjectChart
	{
		public ObjectArgsMilliDataTrend	objArgs = new ObjectArgsMilliDataTrend();

		public ObjectMilliDataTrend(ObjectCommonProperty common, RECT rect, ObjectPublicGroupLayer parent, ObjectGeneral general)
		{
			InitChart(common, rect, parent, general, "MilliDataTrend");
		}

		protected override Color PanelColor() { return objArgs.pub.colorPanelBack; }
	}

	[Serializable]
	public class ObjectXYGraph : ObjectChart
	{
		public ObjectArgsXYGraph	objArgs = new ObjectArgsXYGraph();

		public ObjectXYGraph(ObjectCommonProperty common, RECT rect, ObjectPublicGroupLayer parent, ObjectGeneral general)
		{
			InitChart(common, rect, parent, general, "XYGraph");
		}
	}
}
