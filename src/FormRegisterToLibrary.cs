/*
 * Takes a name and writes zcut's serialized group to a library file. The constructor builds the
 * label, text box and buttons with localized text. Cancel closes the dialog through its
 * DialogResult, while OK runs buttonOK_Click. That handler checks the name and creates the library
 * folder under TotalConfig.sDirWorkProject. It then asks before replacing an existing file,
 * serializes the group with ObjectToStream, passes the bytes to HashBuffer and writes them. Any
 * rejection or refusal leaves the dialog open.
 */
using AutoLibLocal;
using NetTools;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Studio
{
	/// <summary>
	/// Asks a name and writes the group of zcut as "name.sLibExt" into the project's library
	/// folder. The caller sets Text and sSourceDirectory (the folder of the group's files).
	/// </summary>
	public class FormRegisterToLibrary : System.Windows.Forms.Form
	{
		private WebLibraryModCut			zcut;
		private System.Windows.Forms.Label		labelName;
		private System.Windows.Forms.TextBox	textBoxName;
		private System.Windows.Forms.Button		buttonOK;
		private System.Windows.Forms.Button		buttonCancel;

		public string	sSourceDirectory = "";

		public FormRegisterToLibrary(WebLibraryModCut zcut)
		{
			this.zcut = zcut;
			labelName = new Label();
			textBoxName = new TextBox();
			buttonOK = new Button();
			buttonCancel = new Button();

			if(Tools.IsLangKorean())
			{
				Text = "라이브러리로 등록";
				labelName.Text = "이름";
				buttonOK.Text = "확인";
				buttonCancel.Text = "취소";
			}
			else
			{
				Text = "Register to library";
				labelName.Text = "Name";
				buttonOK.Text = "OK";
				buttonCancel.Text = "Cancel";
			}

			labelName.SetBounds(12, 15, 70, 20);
			textBoxName.SetBounds(88, 12, 240, 21);
			buttonOK.SetBounds(172, 48, 75, 25);
			buttonCancel.SetBounds(253, 48, 75, 25);

			buttonOK.Click += new EventHandler(buttonOK_Click);
			buttonCancel.DialogResult = DialogResult.Cancel;

			Controls.Add(labelName);
			Controls.Add(textBoxName);
			Controls.Add(buttonOK);
			Controls.Add(buttonCancel);

			AcceptButton = buttonOK;
			CancelButton = buttonCancel;
			ClientSize = new Size(340, 85);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			string	name = textBoxName.Text.Trim();
			// The name is trimmed first, so a name of only spaces counts as empty. A name with a
			// character not allowed in file names, such as "a/b" on most systems, is refused as
			// well.
			if(name.Length == 0 || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
			{
				if(Tools.IsLangKorean()) MessageBox.Show(this, "올바른 이름을 입력하세요.", "이름오류");
				else MessageBox.Show(this, "Enter a valid name.", "Name error");
				return;
			}

			string	dir = Path.Combine(TotalConfig.sDirWorkProject, "library");
			// CreateDirectory succeeds when the folder already exists, so no existence check is
			// needed here.
			Directory.CreateDirectory(dir);
			string	path = Path.Combine(dir, name + "." + zcut.sLibExt);
			if(File.Exists(path))
			{
				DialogResult	result;
				if(Tools.IsLangKorean()) result = MessageBox.Show(this, String.Format("{0} 이(가) 이미 있습니다. 덮어쓰시겠습니까?", name), "라이브러리 등록", MessageBoxButtons.YesNo);
				else result = MessageBox.Show(this, String.Format("{0} already exists. Overwrite it?", name), "Register to library", MessageBoxButtons.YesNo);
				// Answering No returns with nothing written and the dialog still open.
				if(result != DialogResult.Yes) return;
			}

			byte[]	data = zcut.ObjectToStream(sSourceDirectory, name).ToArray();
			// HashBuffer receives the same array that is written next, after serialization and
			// before the write.
			WebLibraryUtil.HashBuffer(data);
			File.WriteAllBytes(path, data);
			// Setting DialogResult on a modal dialog closes it and returns OK to the caller.
			DialogResult = DialogResult.OK;
		}
	}
}
