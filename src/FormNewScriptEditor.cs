using System;
using System.Windows.Forms;
using NetTools;
using ScriptLibEdit.Editor;

namespace Studio
{
	/// <summary>
	/// MDI child window editing one script file (sFilePath); closing it offers to save changes.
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

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);
			if(formChild.panelEditor.Modified == false) return;

			string msg;
			if(Tools.IsLangKorean()) msg = string.Format("{0}\n변경 내용을 저장하시겠습니까?", sFilePath);
			else msg = string.Format("{0}\nSave the changes?", sFilePath);
			DialogResult result = MessageBox.Show(this, msg, Text, MessageBoxButtons.YesNoCancel);
			if(result == DialogResult.Cancel) e.Cancel = true;
			else if(result == DialogResult.Yes)
			{
				GraphicModule.ScriptClass script = new GraphicModule.ScriptClass();
				script.Script = formChild.panelEditor.Text;
				script.SaveFileToMODX(sFilePath);
			}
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
