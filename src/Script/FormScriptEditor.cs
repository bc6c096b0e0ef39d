using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GraphicModule;
using NetTools;
using ScriptLibEdit.Editor;

namespace Studio.Script
{
	/// <summary>
	/// Edits a script: a script file (SetScript(path), OK saves it) or an inline script
	/// (SetScript(title, script), GetScript after OK).
	/// </summary>
	public class FormScriptEditor : System.Windows.Forms.Form
	{
		private TextArea textAreaScript = new TextArea();
		private System.Windows.Forms.Button buttonOK = new System.Windows.Forms.Button();
		private System.Windows.Forms.Button buttonCancel = new System.Windows.Forms.Button();

		private string sFilePath = null;	// null: inline script

		public FormScriptEditor()
		{
			ClientSize = new Size(640, 480);
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = false;
			ShowInTaskbar = false;

			textAreaScript.Location = new Point(8, 8);
			textAreaScript.Size = new Size(624, 428);
			textAreaScript.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

			buttonOK.Text = "OK";
			buttonOK.Location = new Point(476, 446);
			buttonOK.Size = new Size(75, 26);
			buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			buttonOK.Click += new EventHandler(buttonOK_Click);

			if(Tools.IsLangKorean()) buttonCancel.Text = "취소";
			else buttonCancel.Text = "Cancel";
			buttonCancel.Location = new Point(557, 446);
			buttonCancel.Size = new Size(75, 26);
			buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			buttonCancel.DialogResult = DialogResult.Cancel;

			Controls.Add(textAreaScript);
			Controls.Add(buttonOK);
			Controls.Add(buttonCancel);
			CancelButton = buttonCancel;
		}

		/// <summary>
		/// Edits the file; a missing file starts with the default script.
		/// </summary>
		public void SetScript(string path)
		{
			sFilePath = path;
			Text = path;
			if(File.Exists(path)) textAreaScript.LoadFile(path);
			else textAreaScript.Text = new ScriptClass().Script;
		}

		/// <summary>
		/// Edits the inline script; a null script starts with the default script.
		/// </summary>
		public void SetScript(string title, ScriptClass script)
		{
			Text = title;
			if(script == null) textAreaScript.Text = new ScriptClass().Script;
			else textAreaScript.Text = script.Script;
		}

		public ScriptClass GetScript()
		{
			ScriptClass script = new ScriptClass();
			script.Script = textAreaScript.Text;
			return script;
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			// Saves the file, creating its folder; a failed save keeps the dialog open.
			if(sFilePath != null)
			{
				try
				{
					GetScript().SaveFileToMODX(sFilePath);
				}
				catch(Exception ex)
				{
					MessageBox.Show(this, ex.Message, "Error");
					return;
				}
			}
			DialogResult = DialogResult.OK;
		}
	}
}
