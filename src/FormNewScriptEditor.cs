using System;
using System.Windows.Forms;
using ScriptLibEdit.Editor;

namespace Studio
{
	/// <summary>
	/// MDI child window showing one script file (sFilePath).
	/// </summary>
	public class FormNewScriptEditor : System.Windows.Forms.Form
	{
		public FormNewScriptEditorChild formChild = new FormNewScriptEditorChild();
		public string sFilePath;

		public FormNewScriptEditor(string path)
		{
			sFilePath = path;
			Text = path;
			Size = new System.Drawing.Size(640, 480);
			formChild.Dock = DockStyle.Fill;
			Controls.Add(formChild);
			formChild.panelEditor.LoadFile(path);
		}
	}

	/// <summary>
	/// The editing area of FormNewScriptEditor.
	/// </summary>
	public class FormNewScriptEditorChild : System.Windows.Forms.Panel
	{
		public TextArea panelEditor = new TextArea();

		public FormNewScriptEditorChild()
		{
			panelEditor.Dock = DockStyle.Fill;
			Controls.Add(panelEditor);
		}
	}
}
