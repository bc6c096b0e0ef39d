using System;
using GraphicModule;
using RECT = NetTools.OldDefine.RECT;

namespace Studio
{
	/// <summary>
	/// One selected object: the object, its index path from groupRoot and the zone its handles
	/// stand on.
	/// </summary>
	public class SELECT_LIST
	{
		public ObjectPublic		obj;
		public int[]			opos;
		public RECT				zone;
	}

	/// <summary>
	/// The module an editor window works on and its selection. Each list is exactly as long as
	/// its count. selectListOnlyParent holds the outermost selected objects, selectListOnlyChild
	/// the same with a selected ModuleRoot replaced by its children.
	/// </summary>
	public class WORK_MODULE_STRUCT
	{
		public ObjectRoot		obj;
		public string			filename;
		public int				nScrollHorPos = 0;
		public int				nScrollVerPos = 0;
		public SELECT_LIST[]	selectList = new SELECT_LIST[0];
		public int				nSelectCount = 0;
		public SELECT_LIST[]	selectListOnlyParent = new SELECT_LIST[0];
		public int				nSelectCountOnlyParent = 0;
		public SELECT_LIST[]	selectListOnlyChild = new SELECT_LIST[0];
		public int				nSelectCountOnlyChild = 0;
	}
}
