/*
 * Shows a debugger stop's variables in a details list with one row per value, giving its stack,
 * name and value. The window title and column headers are chosen once, in the constructor, by
 * Tools.IsLangKorean. The constructor stores the instance in the static formThis. FillLocals then
 * clears the list and refills it from the class stack followed by the data stack.
 */
using System;
using System.Windows.Forms;
using NetTools;
using ScriptLibRun;

namespace Studio
{
	/// <summary>
	/// Tool window listing the variables of a debugger stop. Closing it only hides it, so
	/// formThis stays usable.
	/// </summary>
	public class FormMessagePanel : System.Windows.Forms.Form
	{
		/// <summary>
		/// Holds the most recently constructed panel and stays null until one is built.
		/// </summary>
		public static FormMessagePanel formThis = null;

		private ListView listViewLocals = new ListView();

		public FormMessagePanel()
		{
			formThis = this;

			FormBorderStyle = FormBorderStyle.SizableToolWindow;
			ShowInTaskbar = false;
			ClientSize = new System.Drawing.Size(400, 240);

			listViewLocals.Dock = DockStyle.Fill;
			listViewLocals.View = View.Details;
			listViewLocals.FullRowSelect = true;
			if(Tools.IsLangKorean())
			{
				Text = "메시지";
				listViewLocals.Columns.Add("스택", 60);
				listViewLocals.Columns.Add("이름", 120);
				listViewLocals.Columns.Add("값", 200);
			}
			else
			{
				Text = "Messages";
				listViewLocals.Columns.Add("Stack", 60);
				listViewLocals.Columns.Add("Name", 120);
				listViewLocals.Columns.Add("Value", 200);
			}
			Controls.Add(listViewLocals);
		}

		/// <summary>
		/// Lists the class stack's values, then the data stack's, and shows the panel.
		/// </summary>
		public void FillLocals(ClassDataStack class_stack, ClassDataStack data_stack)
		{
			Show();
			// BeginUpdate and EndUpdate bracket the clear and the refill, so the list repaints
			// once rather than once per added row.
			listViewLocals.BeginUpdate();
			listViewLocals.Items.Clear();
			AddStack("Class", class_stack);
			AddStack("Data", data_stack);
			listViewLocals.EndUpdate();
		}

		private void AddStack(string stack_name, ClassDataStack stack)
		{
			for(int i = 0; i < stack.Count; i++)
			{
				ListViewItem item = new ListViewItem(stack_name);
				item.SubItems.Add(stack.GetName(i));
				item.SubItems.Add(stack.GetValue(i));
				listViewLocals.Items.Add(item);
			}
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);
			// Only closes started by the user are cancelled. Closes for other reasons, such as the
			// application exiting, go ahead.
			if(e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = true;
				Hide();
			}
		}
	}
}
