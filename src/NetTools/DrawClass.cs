using System;
using System.Drawing;

namespace NetTools
{
	public class DrawClass
	{
		/// <summary>
		/// Fills the box x1,y1 - x2,y2, both corners included.
		/// </summary>
		public static void gcls(Graphics g, int x1, int y1, int x2, int y2, Color color)
		{
			if(x2 < x1) Tools.Temp(ref x1, ref x2);
			if(y2 < y1) Tools.Temp(ref y1, ref y2);
			using(SolidBrush brush = new SolidBrush(color))
			{
				g.FillRectangle(brush, x1, y1, x2 - x1 + 1, y2 - y1 + 1);
			}
		}
	}
}
