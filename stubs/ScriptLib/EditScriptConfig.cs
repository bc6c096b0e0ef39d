// Stand-in for the script engine's debugger/editor library (another program): its settings.
using System.Windows.Forms;

namespace ScriptLibEdit
{
	public class EditScriptConfig
	{
		/// <summary>
		/// The editor's main window: debugger stops are handed to its UI thread.
		/// </summary>
		public static Form formMainEditor = null;
	}
}
