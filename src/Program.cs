using System;
using System.IO;
using System.Windows.Forms;
using AutoLibLocal;
using Studio.Script;

namespace Studio
{
	static class Program
	{
		/// <summary>
		/// Starts Studio on the project folder given as the first argument (default: the current
		/// folder).
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			TotalConfig.sDirWorkProject = Path.GetFullPath(args.Length > 0 ? args[0] : Directory.GetCurrentDirectory());
			Application.EnableVisualStyles();
			SharedStudio.formMain = new FormMain();
			ScriptDebuggerHook.Init();
			Application.Run(SharedStudio.formMain);
			ScriptDebuggerHook.UnInit();
		}
	}
}
