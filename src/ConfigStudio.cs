using System;

namespace Studio
{
	public class ConfigStudio
	{
		/// <summary>
		/// Entries the undo history keeps.
		/// </summary>
		public static int	nUndoCount = 20;
		/// <summary>
		/// Offset of pasted copies from their originals.
		/// </summary>
		public static int	nPasteX = 10;
		public static int	nPasteY = 10;
	}
}
