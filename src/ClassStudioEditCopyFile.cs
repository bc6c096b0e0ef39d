using GraphicModule;
using System;
using System.IO;

namespace Studio
{
	/// <summary>
	/// Copies the files that objects use into a module's folder. Objects name their files
	/// relative to their module's folder.
	/// </summary>
	public class ClassStudioEditCopyFile
	{
		/// <summary>
		/// Copies src into the folder of the form's module and gives back the file name there: the
		/// original name when it is free, else the name with a number before the extension. A file
		/// of that name holding the same bytes is used without a new copy.
		/// </summary>
		public static void CopyFileToGraphicDirectory(FormEditGraphic form, string src, out string name)
		{
			string	dir = Path.GetDirectoryName(form.workThis.obj.objCommonProperty.sModuleName);
			name = FreeName(dir, Path.GetFileName(src), src);
			string	target = Path.Combine(dir, name);
			if(!File.Exists(target)) File.Copy(src, target);
		}

		/// <summary>
		/// Copies family.filename from sourceDir to targetDir when the target lacks it. When the
		/// target holds a different file of that name, the file is copied under a free name that
		/// is recorded in family.newfilename (ObjectExpand.ChangeFamilyFile applies it). A file
		/// missing from sourceDir is left out.
		/// </summary>
		public static void CopyFileToGraphicDirectoryFamily(string targetDir, string sourceDir, FAMILY_FILE_STRUCT family)
		{
			string	src = Path.Combine(sourceDir, family.filename);
			if(!File.Exists(src)) return;

			string	name = FreeName(targetDir, family.filename, src);
			string	target = Path.Combine(targetDir, name);
			if(!File.Exists(target))
			{
				Directory.CreateDirectory(Path.GetDirectoryName(target));
				File.Copy(src, target);
			}
			if(name != family.filename) family.newfilename = name;
		}

		/// <summary>
		/// name, or name_1, name_2.. (before the extension): the first that is absent from dir or
		/// holds the same bytes as src.
		/// </summary>
		private static string FreeName(string dir, string name, string src)
		{
			string	sub = Path.GetDirectoryName(name);
			string	title = Path.GetFileNameWithoutExtension(name);
			string	ext = Path.GetExtension(name);
			string	candidate = name;
			string	path;
			for(int i = 1; ; i++)
			{
				path = Path.Combine(dir, candidate);
				if(!File.Exists(path) || IsSameFile(path, src)) return candidate;
				candidate = Path.Combine(sub, String.Format("{0}_{1}{2}", title, i, ext));
			}
		}

		private static bool IsSameFile(string path1, string path2)
		{
			if(new FileInfo(path1).Length != new FileInfo(path2).Length) return false;
			byte[]	data1 = File.ReadAllBytes(path1);
			byte[]	data2 = File.ReadAllBytes(path2);
			for(int i = 0; i < data1.Length; i++)
			{
				if(data1[i] != data2[i]) return false;
			}
			return true;
		}
	}
}
