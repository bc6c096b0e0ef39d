using System;
using System.IO;

namespace AutoLibLocal
{
	/// <summary>
	/// The OEM build. Standard is the default and is neither of the builds the code asks about.
	/// </summary>
	public enum EnumOemType
	{
		Standard,
		Display,
		RENRIVIK,
	}

	/// <summary>
	/// Settings shared by the whole program.
	/// </summary>
	public class TotalConfig
	{
		/// <summary>
		/// The project folder. Its subfolders are graphic, tag, config and so on.
		/// </summary>
		public static string sDirWorkProject = Directory.GetCurrentDirectory();
		public static EnumOemType eOemType = EnumOemType.Standard;
	}
}
