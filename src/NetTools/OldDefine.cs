/*
 * Holds RECT, a struct copied on assignment, and POINT, a class callers pass in to be filled.
 */
using System;

namespace NetTools
{
	public class OldDefine
	{
		[Serializable]
		public struct RECT
		{
			public int left;
			public int top;
			public int right;
			public int bottom;

			public RECT(int l, int t, int r, int b)
			{
				left = l;
				top = t;
				right = r;
				bottom = b;
			}
		}

		[Serializable]
		public class POINT
		{
			public int x;
			public int y;
		}
	}
}
