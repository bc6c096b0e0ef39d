// Stand-in for the script engine's debugger/editor library (another program): its script
// editor control, here a plain multi-line text box.
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ScriptLibEdit.Editor
{
	public class TextArea : TextBox
	{
		/// <summary>
		/// The editor that shows the current breakpoint stop.
		/// </summary>
		private static TextArea textAreaBreak = null;

		public TextArea()
		{
			Multiline = true;
			AcceptsReturn = true;
			AcceptsTab = true;
			WordWrap = false;
			ScrollBars = ScrollBars.Both;
			HideSelection = false;
			Font = new Font(FontFamily.GenericMonospace, 10);
		}

		/// <summary>
		/// A new stop begins: clears the mark of the previous one.
		/// </summary>
		public static void DebugStart()
		{
			if(textAreaBreak == null) return;
			if(textAreaBreak.IsDisposed == false) textAreaBreak.Select(textAreaBreak.SelectionStart, 0);
			textAreaBreak = null;
		}

		/// <summary>
		/// A missing file gives an empty text.
		/// </summary>
		public void LoadFile(string path)
		{
			if(File.Exists(path)) Text = File.ReadAllText(path);
			else Text = "";
		}

		/// <summary>
		/// col and row start at 1: selects the row from col to its end (col 1 selects the whole
		/// row) and scrolls it into view.
		/// </summary>
		public void GotoBreakPoint(int col, int row)
		{
			string[] lines = Lines;
			if(row > lines.Length) row = lines.Length;
			if(row < 1) return;

			int start = GetFirstCharIndexFromLine(row - 1);
			int length = lines[row - 1].Length;
			if(col > length + 1) col = length + 1;
			if(col < 1) col = 1;

			Select(start + col - 1, length - (col - 1));
			ScrollToCaret();
			textAreaBreak = this;
		}
	}
}
