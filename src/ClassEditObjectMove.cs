using System;
using GraphicModule;

namespace Studio
{
	public class ClassEditObjectMove
	{
		/// <summary>
		/// Takes each selected object's zone again for its handles.
		/// </summary>
		public static void SelectListGetZone(WORK_MODULE_STRUCT work)
		{
			for(int i = 0; i < work.nSelectCount; i++)
			{
				((ObjectExpand)work.selectList[i].obj).GetZone(ref work.selectList[i].zone);
			}
		}
	}
}
