using System;
using System.Drawing;
using GraphicModule;
using Studio.Layer;

namespace Studio
{
	public class ClassEditInsert
	{
		/// <summary>
		/// Index path of target from root; an empty path when target is root. False when target
		/// is not in the tree.
		/// </summary>
		public static bool RecurseMakePos(ObjectPublicGroupLayer root, object target, ref int[] pos)
		{
			if(root == target)
			{
				pos = new int[0];
				return true;
			}
			ObjectPublic obj;
			int[] sub = null;
			for(int i = 0; i < root.GetObjectHap(); i++)
			{
				obj = root.GetPoint(i);
				if(obj == target) sub = new int[0];
				else if(!(obj is ObjectPublicGroupLayer) || !RecurseMakePos((ObjectPublicGroupLayer)obj, target, ref sub)) continue;
				pos = new int[sub.Length + 1];
				pos[0] = i;
				sub.CopyTo(pos, 1);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Adds a new object to the module (undo saved first) and selects it.
		/// </summary>
		public static void InsertPublic(FormEditGraphic form, ObjectExpand obj, string title)
		{
			WORK_MODULE_STRUCT work = form.workThis;
			ObjectPublicGroupLayer target = ClassStudioEdit.GetTargetRoot(form);
			int[] pos = null;
			RecurseMakePos(work.obj.groupRoot, target, ref pos);
			ClassStudioEditUndo.UndoSave_Add(form, title, pos, target.GetObjectHap(), 1);

			target.AddObject(obj);
			work.obj.SetCommonProperty();
			form.SelectListClear(work);
			form.SelectListAdd(work, obj);
			form.SetChangeFlag();
			FormLayer.InvalidateDisplay();
			form.DisplayAfterSelectedChanged();
		}

		/// <summary>
		/// Font of new text objects.
		/// </summary>
		public static Font GetNewFont()
		{
			return new Font(FontFamily.GenericSansSerif, 12f);
		}
	}
}
