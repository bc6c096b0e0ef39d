using System;
using System.Diagnostics;
using System.IO;

namespace Studio.Script
{
	/// <summary>
	/// The external script editor: the program named by the environment variable
	/// STUDIO_SCRIPT_EDITOR.
	/// </summary>
	public class FormScriptAlways
	{
		private static string GetExternalScriptEditor()
		{
			return Environment.GetEnvironmentVariable("STUDIO_SCRIPT_EDITOR");
		}

		public static bool IsExternalScriptEditorKey()
		{
			string editor = GetExternalScriptEditor();
			return editor != null && editor.Length > 0;
		}

		/// <summary>
		/// Starts the external editor with the file; the editor gets the path with this system's
		/// folder separator.
		/// </summary>
		public static void RunExternalScriptEditor(string path)
		{
			string file = path.Replace('\\', Path.DirectorySeparatorChar);
			Process.Start(GetExternalScriptEditor(), "\"" + file + "\"");
		}
	}
}
