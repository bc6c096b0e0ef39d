using System;
using System.Collections;
using System.IO;

namespace AutoLibLocal
{
	/// <summary>
	/// One tag of the project's tag file.
	/// </summary>
	public class TagPublicClass
	{
		public string name = "";
		public string type = "";
		public string description = "";
	}

	/// <summary>
	/// Reads the project's tag file, &lt;project&gt;\tag\TagList.txt: one tag a line,
	/// NAME&lt;TAB&gt;TYPE&lt;TAB&gt;DESCRIPTION, TYPE being AI, DI or another word.
	/// </summary>
	public class TagLib
	{
		public const int TYPE_NONE = -1;
		public const int TYPE_AI = 0;
		public const int TYPE_DI = 1;
		public const int TYPE_OTHER = 2;

		public static string GetTagFileName()
		{
			return String.Format("{0}\\tag\\TagList.txt", TotalConfig.sDirWorkProject);
		}

		/// <summary>
		/// Every tag of the file in its order (ArrayList of TagPublicClass). No file gives an empty list.
		/// Blank lines are skipped; missing fields are empty.
		/// </summary>
		public static ArrayList LoadTagList()
		{
			ArrayList list = new ArrayList();
			string path = GetTagFileName();
			if(!File.Exists(path))
				return list;

			string[] lines = File.ReadAllLines(path);
			for(int i=0;i<lines.Length;i++)
			{
				string[] field = lines[i].Split('\t');
				if(field[0].Trim().Length == 0)
					continue;
				TagPublicClass tag = new TagPublicClass();
				tag.name = field[0].Trim();
				if(field.Length > 1) tag.type = field[1].Trim();
				if(field.Length > 2) tag.description = field[2].Trim();
				list.Add(tag);
			}
			return list;
		}

		public static int GetTypeFlag(string type)
		{
			if(type == "AI") return TYPE_AI;
			if(type == "DI") return TYPE_DI;
			return TYPE_OTHER;
		}

		/// <summary>
		/// The tag of that name. typeFlag[0] gets its TYPE_ value. A tag not in the file gives an
		/// empty description and TYPE_NONE.
		/// </summary>
		public static TagPublicClass GetStructPublic(string tag, ref int[] typeFlag)
		{
			ArrayList list = LoadTagList();
			for(int i=0;i<list.Count;i++)
			{
				TagPublicClass t = (TagPublicClass) list[i];
				if(t.name == tag)
				{
					typeFlag[0] = GetTypeFlag(t.type);
					return t;
				}
			}
			typeFlag[0] = TYPE_NONE;
			TagPublicClass none = new TagPublicClass();
			none.name = tag;
			return none;
		}
	}
}
