using System;
using System.Windows.Forms;

namespace Studio
{
	/// <summary>
	/// A text box shown for one or more selected objects: Set is called once per object; differing
	/// texts leave the box empty, and Get then leaves each object's text as it was unless the
	/// text was changed after Set.
	/// </summary>
	public class MultiSelectTextBox
	{
		private TextBox textBox = null;
		private int nSetCount = 0;
		private bool bDiffer = false;		// the objects' texts differ
		private bool bChanged = false;		// the text changed after Set
		private bool bSetting = false;

		public void Add(TextBox box)
		{
			textBox = box;
			textBox.TextChanged += new EventHandler(textBox_TextChanged);
		}

		public void Set(string text)
		{
			bSetting = true;
			if(nSetCount == 0) textBox.Text = text;
			else if(text != textBox.Text && bDiffer == false)
			{
				bDiffer = true;
				textBox.Text = "";
			}
			bSetting = false;
			nSetCount++;
		}

		public void Get(ref string text)
		{
			if(bDiffer == false || bChanged) text = textBox.Text;
		}

		private void textBox_TextChanged(object sender, EventArgs e)
		{
			if(bSetting == false) bChanged = true;
		}
	}
}
