using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using AutoLibLocal;
using NetTools;

namespace DialogTag
{
	/// <summary>
	/// Lists the tags of the project's tag file whose type the flags allow (AI, DI) and gives
	/// back the chosen one in sTag and sDes.
	/// </summary>
	public class FormSelectTag : System.Windows.Forms.Form
	{
		public bool bUseTagAI = false;
		public bool bUseTagDI = false;
		/// <summary>
		/// Shows checkBoxMultiSelect, which lets m_list select several rows.
		/// </summary>
		public bool bUseMultiSelection = false;
		public string sTag = "";
		public string sDes = "";

		public System.Windows.Forms.ListView m_list;
		public System.Windows.Forms.CheckBox checkBoxMultiSelect;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;

		public FormSelectTag()
		{
			m_list = new ListView();
			m_list.Location = new Point(8, 8);
			m_list.Size = new Size(376, 300);
			m_list.View = View.Details;
			m_list.FullRowSelect = true;
			m_list.HideSelection = false;
			m_list.MultiSelect = false;
			m_list.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			m_list.DoubleClick += new EventHandler(buttonOK_Click);

			checkBoxMultiSelect = new CheckBox();
			checkBoxMultiSelect.Location = new Point(8, 318);
			checkBoxMultiSelect.Size = new Size(180, 24);
			checkBoxMultiSelect.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			checkBoxMultiSelect.Visible = false;
			checkBoxMultiSelect.CheckedChanged += new EventHandler(checkBoxMultiSelect_CheckedChanged);

			buttonOK = new Button();
			buttonOK.Location = new Point(224, 318);
			buttonOK.Size = new Size(75, 24);
			buttonOK.Text = "OK";
			buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			buttonOK.Click += new EventHandler(buttonOK_Click);

			buttonCancel = new Button();
			buttonCancel.Location = new Point(309, 318);
			buttonCancel.Size = new Size(75, 24);
			buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			buttonCancel.DialogResult = DialogResult.Cancel;

			if(Tools.IsLangKorean())
			{
				Text = "태그 선택";
				m_list.Columns.Add("태그", 150);
				m_list.Columns.Add("설명", 200);
				checkBoxMultiSelect.Text = "여러 개 선택";
				buttonCancel.Text = "취소";
			}
			else
			{
				Text = "Select Tag";
				m_list.Columns.Add("Tag", 150);
				m_list.Columns.Add("Description", 200);
				checkBoxMultiSelect.Text = "Multiple selection";
				buttonCancel.Text = "Cancel";
			}

			ClientSize = new Size(392, 350);
			Controls.Add(m_list);
			Controls.Add(checkBoxMultiSelect);
			Controls.Add(buttonOK);
			Controls.Add(buttonCancel);
			AcceptButton = buttonOK;
			CancelButton = buttonCancel;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Load += new EventHandler(FormSelectTag_Load);
		}

		/// <summary>
		/// The tag name of a row of m_list. The rows hold the names as the tag file writes them,
		/// which are the full names.
		/// </summary>
		public string GetFullTagName(string name)
		{
			return name;
		}

		private void FormSelectTag_Load(object sender, EventArgs e)
		{
			// The flags are set after the constructor, so the list is filled here.
			checkBoxMultiSelect.Visible = bUseMultiSelection;
			m_list.MultiSelect = bUseMultiSelection && checkBoxMultiSelect.Checked;

			ArrayList list = TagLib.LoadTagList();
			for(int i=0;i<list.Count;i++)
			{
				TagPublicClass tag = (TagPublicClass) list[i];
				int type = TagLib.GetTypeFlag(tag.type);
				if((type == TagLib.TYPE_AI && bUseTagAI) || (type == TagLib.TYPE_DI && bUseTagDI))
				{
					ListViewItem item = new ListViewItem(tag.name);
					item.SubItems.Add(tag.description);
					m_list.Items.Add(item);
				}
			}
			if(m_list.Items.Count > 0)
				m_list.Items[0].Selected = true;
		}

		private void checkBoxMultiSelect_CheckedChanged(object sender, EventArgs e)
		{
			m_list.MultiSelect = checkBoxMultiSelect.Checked;
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			if(m_list.SelectedItems.Count == 0)
			{
				if(Tools.IsLangKorean())
					MessageBox.Show("태그를 선택한 후 다시 하세요.", "선택 오류");
				else
					MessageBox.Show("Select a tag.", "Select Error");
				return;
			}
			ListViewItem item = m_list.SelectedItems[0];
			sTag = GetFullTagName(item.SubItems[0].Text);
			sDes = item.SubItems[1].Text;
			DialogResult = DialogResult.OK;
			Close();
		}
	}

	/// <summary>
	/// Shortcuts that open FormSelectTag for one tag.
	/// </summary>
	public class SelectTag
	{
		/// <summary>
		/// Picks a DI tag.
		/// </summary>
		public static DialogResult SelectDi(IWin32Window owner, out string tag, out string text)
		{
			return Select(owner, false, true, out tag, out text);
		}

		/// <summary>
		/// Picks an AI or a DI tag.
		/// </summary>
		public static DialogResult SelectAll(IWin32Window owner, out string tag, out string text)
		{
			return Select(owner, true, true, out tag, out text);
		}

		static DialogResult Select(IWin32Window owner, bool bAI, bool bDI, out string tag, out string text)
		{
			FormSelectTag f = new FormSelectTag();
			f.bUseTagAI = bAI;
			f.bUseTagDI = bDI;
			DialogResult result = f.ShowDialog(owner);
			tag = f.sTag;
			text = f.sDes;
			f.Dispose();
			return result;
		}
	}
}
