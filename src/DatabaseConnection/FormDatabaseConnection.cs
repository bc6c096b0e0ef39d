/*
 * Edits a copy of a named connection-string list in a modal window and writes it back only when OK
 * is pressed. The constructor fills tempList from the caller's list and shows one row per entry.
 * Add, Edit and Delete change tempList and its rows at the same index. Add and Edit open
 * FormConnectionStringEdit, which checks the name against tempList before it closes. OK hands
 * tempList's ArrayList to the caller's list and saves it to the file.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using NetTools;

namespace DatabaseConnection
{
	/// <summary>
	/// Edits the named connection strings of a ConnectionStringList. OK puts the edits into the
	/// list and saves it; Cancel leaves it as it was.
	/// </summary>
	public class FormDatabaseConnection : System.Windows.Forms.Form
	{
		/// <summary>
		/// The caller's list. Only buttonOK_Click changes it, by replacing its ArrayList and
		/// saving.
		/// </summary>
		ConnectionStringList dsnList;
		/// <summary>
		/// The edited copy; its order matches listView's rows.
		/// </summary>
		ConnectionStringList tempList = new ConnectionStringList();
		private System.Windows.Forms.ListView listView;

		public FormDatabaseConnection(ConnectionStringList list)
		{
			dsnList = list;
			// Add, Edit and Delete all work on tempList. dsnList.list is replaced only in
			// buttonOK_Click.
			tempList.list = (ArrayList) Tools.CopyObject(list.list);

			bool bKorean = Tools.IsLangKorean();
			Text = bKorean ? "데이터베이스 연결" : "Database Connection";
			ClientSize = new Size(472, 260);
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;

			listView = new ListView();
			listView.Location = new Point(8, 8);
			listView.Size = new Size(370, 244);
			listView.View = View.Details;
			listView.FullRowSelect = true;
			listView.HideSelection = false;
			listView.MultiSelect = false;
			listView.Columns.Add(bKorean ? "이름" : "Name", 100);
			listView.Columns.Add(bKorean ? "연결 문자열" : "Connection string", 250);
			// Double-clicking a row runs the same handler as the Edit button.
			listView.DoubleClick += new EventHandler(buttonEdit_Click);
			Controls.Add(listView);

			AddButton(bKorean ? "추가" : "Add", 8, new EventHandler(buttonAdd_Click));
			AddButton(bKorean ? "수정" : "Edit", 40, new EventHandler(buttonEdit_Click));
			AddButton(bKorean ? "삭제" : "Delete", 72, new EventHandler(buttonDelete_Click));
			// Enter runs buttonOK_Click, which saves the file.
			AcceptButton = AddButton("OK", 196, new EventHandler(buttonOK_Click));
			Button buttonCancel = AddButton(bKorean ? "취소" : "Cancel", 228, null);
			// Cancel has no click handler: its DialogResult closes the modal form without reaching
			// the code that assigns dsnList.
			buttonCancel.DialogResult = DialogResult.Cancel;
			CancelButton = buttonCancel;

			// Rows are added in list order, so row index equals position in tempList. Edit and
			// Delete depend on this.
			for(int i=0;i<tempList.list.Count;i++)
			{
				listView.Items.Add(MakeItem((CONNECTION_STRING) tempList.list[i]));
			}
		}

		/// <summary>
		/// Stacks a button at x 386, right of the 370-wide list view, at the given y. A null
		/// handler suits buttons that close through their DialogResult.
		/// </summary>
		Button AddButton(string text, int y, EventHandler click)
		{
			Button button = new Button();
			button.Text = text;
			button.Location = new Point(386, y);
			button.Size = new Size(78, 24);
			if(click != null)
				button.Click += click;
			Controls.Add(button);
			return button;
		}

		static ListViewItem MakeItem(CONNECTION_STRING cs)
		{
			ListViewItem item = new ListViewItem(cs.sName);
			item.SubItems.Add(cs.sConnectionString);
			return item;
		}

		private void buttonAdd_Click(object sender, EventArgs e)
		{
			CONNECTION_STRING cs = new CONNECTION_STRING();
			// Position -1 makes any existing name a clash. The new entry is added only when the
			// dialog returns true.
			if(!FormConnectionStringEdit.Edit(this, tempList, -1, cs))
				return;
			tempList.list.Add(cs);
			ListViewItem item = MakeItem(cs);
			listView.Items.Add(item);
			// Selecting the new row lets Edit or Delete act on it at once.
			item.Selected = true;
		}

		private void buttonEdit_Click(object sender, EventArgs e)
		{
			if(listView.SelectedItems.Count == 0)
				return;
			// MultiSelect is off, so at most one row is selected, and its index is also its
			// position in tempList.
			int pos = listView.SelectedItems[0].Index;
			CONNECTION_STRING cs = (CONNECTION_STRING) tempList.list[pos];
			if(!FormConnectionStringEdit.Edit(this, tempList, pos, cs))
				return;
			// Edit changed the entry inside tempList in place, so only the row's text needs
			// refreshing.
			listView.Items[pos].SubItems[0].Text = cs.sName;
			listView.Items[pos].SubItems[1].Text = cs.sConnectionString;
		}

		private void buttonDelete_Click(object sender, EventArgs e)
		{
			if(listView.SelectedItems.Count == 0)
				return;
			int pos = listView.SelectedItems[0].Index;
			string question = Tools.IsLangKorean() ? "선택한 항목을 삭제할까요?" : "Delete selected item ?";
			if(MessageBox.Show(question, listView.Items[pos].Text, MessageBoxButtons.YesNo) != DialogResult.Yes)
				return;
			// Removing at the same index from both keeps rows and entries aligned.
			tempList.list.RemoveAt(pos);
			listView.Items.RemoveAt(pos);
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			// dsnList now holds tempList's ArrayList itself, and ConnectionStringSave writes it to
			// the project's file.
			dsnList.list = tempList.list;
			dsnList.ConnectionStringSave();
			DialogResult = DialogResult.OK;
			Close();
		}
	}

	/// <summary>
	/// Asks a name and a connection string. The name must be given and not be used by another entry.
	/// </summary>
	class FormConnectionStringEdit : System.Windows.Forms.Form
	{
		/// <summary>
		/// The list names are checked against, and the position of the entry being edited (-1 for a
		/// new one).
		/// </summary>
		ConnectionStringList list;
		int nPos;
		TextBox textBoxName = new TextBox();
		TextBox textBoxConnection = new TextBox();

		/// <summary>
		/// Edits cs, which is entry pos of the list (-1 for a new one). True when OK changed it.
		/// </summary>
		public static bool Edit(IWin32Window owner, ConnectionStringList list, int pos, CONNECTION_STRING cs)
		{
			FormConnectionStringEdit f = new FormConnectionStringEdit();
			f.list = list;
			f.nPos = pos;
			f.textBoxName.Text = cs.sName;
			f.textBoxConnection.Text = cs.sConnectionString;
			// cs is changed only on OK. The name is trimmed as in buttonOK_Click, so the stored
			// name is the one that was checked.
			bool bOK = f.ShowDialog(owner) == DialogResult.OK;
			if(bOK)
			{
				cs.sName = f.textBoxName.Text.Trim();
				cs.sConnectionString = f.textBoxConnection.Text;
			}
			// A form shown with ShowDialog is hidden, not disposed, when it closes, so it is
			// disposed here after its text is read.
			f.Dispose();
			return bOK;
		}

		FormConnectionStringEdit()
		{
			bool bKorean = Tools.IsLangKorean();
			Text = bKorean ? "연결 문자열" : "Connection String";
			ClientSize = new Size(400, 100);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;

			Label labelName = new Label();
			labelName.Text = bKorean ? "이름" : "Name";
			labelName.Location = new Point(8, 11);
			labelName.Size = new Size(110, 20);
			Label labelConnection = new Label();
			labelConnection.Text = bKorean ? "연결 문자열" : "Connection string";
			labelConnection.Location = new Point(8, 41);
			labelConnection.Size = new Size(110, 20);
			textBoxName.Location = new Point(120, 8);
			textBoxName.Size = new Size(272, 20);
			textBoxConnection.Location = new Point(120, 38);
			textBoxConnection.Size = new Size(272, 20);

			Button buttonOK = new Button();
			buttonOK.Text = "OK";
			buttonOK.Location = new Point(236, 68);
			buttonOK.Size = new Size(75, 24);
			buttonOK.Click += new EventHandler(buttonOK_Click);
			Button buttonCancel = new Button();
			buttonCancel.Text = bKorean ? "취소" : "Cancel";
			buttonCancel.Location = new Point(317, 68);
			buttonCancel.Size = new Size(75, 24);
			buttonCancel.DialogResult = DialogResult.Cancel;

			Controls.AddRange(new Control[] { labelName, textBoxName, labelConnection, textBoxConnection, buttonOK, buttonCancel });
			AcceptButton = buttonOK;
			CancelButton = buttonCancel;
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			string name = textBoxName.Text.Trim();
			int found = list.Find(name);
			// Find compares exact, case-sensitive strings. Example: editing entry 2 while keeping
			// its own name, Find returns 2, which equals nPos, so it is accepted. A name held by
			// entry 0 gives 0, which is not 2, so it is refused. For a new entry nPos is -1, so
			// any match is refused.
			if(name.Length == 0 || (found != -1 && found != nPos))
			{
				if(Tools.IsLangKorean())
					MessageBox.Show("비어 있지 않고 겹치지 않는 이름을 넣으세요.", "이름 오류");
				else
					MessageBox.Show("Enter a name that is not empty and not used yet.", "Name Error");
				// No DialogResult is set here, so the dialog stays open for a new name.
				return;
			}
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
