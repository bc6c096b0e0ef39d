using System;
using System.IO;

namespace GraphicModule
{
	/// <summary>
	/// The text of one script; a new one holds the default script.
	/// </summary>
	[Serializable]
	public class ScriptClass
	{
		public string Script = "// script\r\nvoid main()\r\n{\r\n}\r\n";

		/// <summary>
		/// Writes the script text to the file, creating its folder.
		/// </summary>
		public void SaveFileToMODX(string path)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			File.WriteAllText(path, Script);
		}
	}
}
