using System;
using System.Drawing;
using System.Windows.Forms;
using NetTools;

namespace Studio
{
	/// <summary>
	/// Dialog that hosts a property page (the pages have no buttons of their own) with OK and
	/// Cancel under it.
	/// </summary>
	public class FormPropertySheet : Form
	{
		private Form	formPage;

		public FormPropertySheet(Form page)
		{
			formPage = page;
			Button buttonOK = new Button();
			Button buttonCancel = new Button();
			Text = page.Text;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			page.TopLevel = false;
			page.FormBorderStyle = FormBorderStyle.None;
			page.Location = new Point(0, 0);
			Controls.Add(page);
			ClientSize = new Size(page.Width, page.Height + 40);

			buttonOK.Text = Tools.IsLangKorean() ? "확인" : "OK";
			buttonOK.DialogResult = DialogResult.OK;
			buttonOK.SetBounds(page.Width - 170, page.Height + 8, 75, 25);
			buttonCancel.Text = Tools.IsLangKorean() ? "취소" : "Cancel";
			buttonCancel.DialogResult = DialogResult.Cancel;
			buttonCancel.SetBounds(page.Width - 88, page.Height + 8, 75, 25);
			Controls.Add(buttonOK);
			Controls.Add(buttonCancel);
			CancelButton = buttonCancel;
			page.Show();
		}

		/// <summary>
		/// A modal dialog disables the other open forms, the hosted page among them (Mono).
		/// </summary>
		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			formPage.Enabled = true;
		}
	}
}
