using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Studio
{
	/// <summary>
	/// Asks the tag and the column of one trend member. The caller sets Text and, for a trend read
	/// from an MDB file, bConvertMdbColumn.
	/// </summary>
	public class PropertyPageObjectDatabaseTrendMemberModify : System.Windows.Forms.Form
	{
		public System.Windows.Forms.TextBox textBoxTag;
		public System.Windows.Forms.TextBox textBoxColumn;
		private System.Windows.Forms.Label labelTag;
		private System.Windows.Forms.Label labelColumn;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;

		/// <summary>
		/// When set, OK turns the column into a name an MDB table accepts.
		/// </summary>
		public bool bConvertMdbColumn = false;

		public PropertyPageObjectDatabaseTrendMemberModify()
		{
			labelTag = new Label();
			labelColumn = new Label();
			textBoxTag = new TextBox();
			textBoxColumn = new TextBox();
			buttonOK = new Button();
			buttonCancel = new Button();

			if(NetTools.Tools.IsLangKorean())
			{
				labelTag.Text = "태그";
				labelColumn.Text = "컬럼";
				buttonOK.Text = "확인";
				buttonCancel.Text = "취소";
			}
			else
			{
				labelTag.Text = "Tag";
				labelColumn.Text = "Column";
				buttonOK.Text = "OK";
				buttonCancel.Text = "Cancel";
			}

			labelTag.SetBounds(12, 15, 70, 20);
			textBoxTag.SetBounds(88, 12, 240, 21);
			labelColumn.SetBounds(12, 45, 70, 20);
			textBoxColumn.SetBounds(88, 42, 240, 21);
			buttonOK.SetBounds(172, 78, 75, 25);
			buttonCancel.SetBounds(253, 78, 75, 25);

			buttonOK.Click += new EventHandler(buttonOK_Click);
			buttonCancel.DialogResult = DialogResult.Cancel;

			Controls.Add(labelTag);
			Controls.Add(textBoxTag);
			Controls.Add(labelColumn);
			Controls.Add(textBoxColumn);
			Controls.Add(buttonOK);
			Controls.Add(buttonCancel);

			AcceptButton = buttonOK;
			CancelButton = buttonCancel;
			ClientSize = new Size(340, 115);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			if(bConvertMdbColumn) textBoxColumn.Text = ToMdbColumnName(textBoxColumn.Text);
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// An MDB column name holds no . ! ` [ ] or control characters, does not start with a
		/// space and is at most 64 characters: those characters become '_', leading spaces go.
		/// </summary>
		private static string ToMdbColumnName(string s)
		{
			StringBuilder sb = new StringBuilder();
			for(int i = 0; i < s.Length; i++)
			{
				char c = s[i];
				if(c == '.' || c == '!' || c == '`' || c == '[' || c == ']' || Char.IsControl(c))
					sb.Append('_');
				else
					sb.Append(c);
			}
			string name = sb.ToString().TrimStart(' ');
			if(name.Length > 64) name = name.Substring(0, 64);
			return name;
		}
	}
}
