// Stand-in for the script engine's runtime library (another program): the hook the debugger
// calls when a script stops at a breakpoint.
namespace ScriptLibRun.Debugger
{
	public class DebuggerEditService
	{
		public delegate void DelegateGotoCursor(string file, int col, int row, ClassDataStack class_stack, ClassDataStack data_stack);

		/// <summary>
		/// Called on EditScriptConfig.formMainEditor's UI thread for every breakpoint stop.
		/// </summary>
		public static DelegateGotoCursor procGotoCursor = null;
	}
}
