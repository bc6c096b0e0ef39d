/*
 * Text objects and their argument classes: ObjectText wraps its string inside the zone, while
 * ObjectSingleText draws one line from the zone's top-left corner and can resize the zone to the
 * measured text. Both store the Font and argument object they are given, set their type and title
 * through InitExpand, then the zone.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RECT = NetTools.OldDefine.RECT;

namespace GraphicModule
{
	[Serializable]
	public class ObjectArgsText
	{
		public string	text = "";
		public Color	textColor = Color.Black;
	}

	[Serializable]
	public class ObjectArgsSingleText
	{
		public string	text = "";
		public Color	textColor = Color.Black;
	}

	/// <summary>
	/// Text of several lines, wrapped inside the zone.
	/// </summary>
	[Serializable]
	public class ObjectText : ObjectExpand
	{
		public Font				font;
		public ObjectArgsText	objArgs;

		public ObjectText(ObjectCommonProperty common, RECT rect, ObjectPublicGroupLayer parent, ObjectGeneral general, Font f, ObjectArgsText args)
		{
			InitExpand(EnumObjectType.Text, common, parent, null, general, "Text1");
			font = f;
			objArgs = args;
			UpdateZone(null, rect.left, rect.top, rect.right, rect.bottom);
		}

		public override void Draw(Graphics g)
		{
			using(SolidBrush brush = new SolidBrush(objArgs.textColor))
			{
				// The rectangle overload wraps lines at the zone's width and lays them out from
				// its top.
				g.DrawString(objArgs.text, font, brush, GetNormalRect());
			}
		}
	}

	/// <summary>
	/// One line of text; its zone is sized to the text.
	/// </summary>
	[Serializable]
	public class ObjectSingleText : ObjectExpand
	{
		public Font					font;
		public ObjectArgsSingleText	objArgs;

		public ObjectSingleText(ObjectCommonProperty common, Form form, RECT rect, ObjectPublicGroupLayer parent, ObjectGeneral general, Font f, ObjectArgsSingleText args)
		{
			InitExpand(EnumObjectType.SingleText, common, parent, null, general, "SingleText1");
			font = f;
			objArgs = args;
			UpdateZone(form, rect.left, rect.top, rect.right, rect.bottom);
		}

		/// <summary>
		/// Sizes the zone to the text, keeping its top-left corner.
		/// </summary>
		public void RecalcRectSize(Graphics g)
		{
			SizeF size = g.MeasureString(objArgs.text, font);
			Rectangle rc = GetNormalRect();
			// Rounds the measured size up so the zone covers the whole text; e.g. a width of 53.2
			// at left 10 gives a right edge of 64.
			UpdateZone(null, rc.Left, rc.Top, rc.Left + (int)Math.Ceiling(size.Width), rc.Top + (int)Math.Ceiling(size.Height));
		}

		public override void Draw(Graphics g)
		{
			Rectangle rc = GetNormalRect();
			using(SolidBrush brush = new SolidBrush(objArgs.textColor))
			{
				g.DrawString(objArgs.text, font, brush, rc.Left, rc.Top);
			}
		}
	}
}
