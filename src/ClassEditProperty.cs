using System;
using GraphicModule;
using NetTools;
using RECT = NetTools.OldDefine.RECT;

namespace Studio
{
	public class ClassEditProperty
	{
		/// <summary>
		/// Shows the selection in the main window's status bar: the count, and the title, type
		/// and zone of the first selected object.
		/// </summary>
		public static void SelectChanged(FormEditGraphic form)
		{
			if(SharedStudio.formMain == null) return;
			WORK_MODULE_STRUCT work = form.workThis;
			string text;
			if(Tools.IsLangKorean()) text = String.Format("선택: {0}", work.nSelectCount);
			else text = String.Format("Selected: {0}", work.nSelectCount);
			if(work.nSelectCount > 0)
			{
				ObjectExpand obj = (ObjectExpand)work.selectList[0].obj;
				RECT rc = new RECT();
				obj.GetZone(ref rc);
				text += String.Format("   {0} ({1})  {2},{3} - {4},{5}", obj.objGeneral.sOnStudioTitle, obj.enumObjectType, rc.left, rc.top, rc.right, rc.bottom);
			}
			SharedStudio.formMain.SetStatusText(text);
		}
	}
}
