using System;
using System.Collections;
using System.Drawing;

namespace GraphicModule
{
	public enum EnumObjectType
	{
		ModuleRoot,
		Group,
		Line,
		Circle,
		Rectangle,
		RoundRectangle,
		Poly,
		Curve,
		Bitmap,
		Button,
		Calendar,
		Chart,
		CheckBox,
		QRCode,
		Text,
		SingleText,
	}

	/// <summary>
	/// Module-wide values every object of a module points at. It travels with a copied object, so
	/// a pasted copy still knows the module it came from until SetCommonProperty relinks it.
	/// </summary>
	[Serializable]
	public class ObjectCommonProperty
	{
		public string	sModuleName = "";
	}

	[Serializable]
	public class ObjectGeneral
	{
		public string	sOnStudioTitle;
		public bool		bOnStudioLocked = false;

		public ObjectGeneral(string title)
		{
			sOnStudioTitle = title;
		}
	}

	/// <summary>
	/// Fill of a shape: bUse false draws no fill.
	/// </summary>
	[Serializable]
	public class BrushPublic
	{
		public bool		bUse;
		public Color	color;

		public BrushPublic(bool use, Color c)
		{
			bUse = use;
			color = c;
		}
	}

	/// <summary>
	/// The expand options of an object (here its mouse response). A curve made from another
	/// object takes them over.
	/// </summary>
	[Serializable]
	public class EXPAND_ID_STRUCT
	{
		public MOUSE_RESPONSE_STRUCT	mouseResponse = new MOUSE_RESPONSE_STRUCT();
	}

	/// <summary>
	/// A file an object uses, named relative to its module's folder. newfilename is set when the
	/// file had to be copied into another folder under another name.
	/// </summary>
	[Serializable]
	public class FAMILY_FILE_STRUCT
	{
		public string	filename;
		public string	newfilename = null;

		public static void AddFamilyFile(ArrayList list, string filename)
		{
			if(filename == null || filename.Length == 0) return;
			for(int i = 0; i < list.Count; i++)
			{
				if(string.Compare(((FAMILY_FILE_STRUCT)list[i]).filename, filename, true) == 0) return;
			}
			FAMILY_FILE_STRUCT family = new FAMILY_FILE_STRUCT();
			family.filename = filename;
			list.Add(family);
		}

		public static string ChangedName(ArrayList list, string filename)
		{
			FAMILY_FILE_STRUCT family;
			for(int i = 0; i < list.Count; i++)
			{
				family = (FAMILY_FILE_STRUCT)list[i];
				if(family.newfilename != null && string.Compare(family.filename, filename, true) == 0) return family.newfilename;
			}
			return filename;
		}
	}

	[Serializable]
	public class ObjectPublic
	{
		public EnumObjectType			enumObjectType;
		[NonSerialized]
		public ObjectPublicGroupLayer	parentGroupLayer;
		public ObjectCommonProperty		objCommonProperty;
		public bool						bOnStudioSelected = false;
		public ObjectGeneral			objGeneral;
	}

	[Serializable]
	public class ObjectType : ObjectPublic
	{
	}
}
