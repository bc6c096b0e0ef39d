using System;
using System.Windows.Forms;

namespace Studio
{
	/// <summary>
	/// A group of radio buttons (index = value) shown for one or more selected objects:
	/// Set is called once per object; equal values check their button, differing ones leave
	/// none checked, and Get then leaves each object's value as it was.
	/// </summary>
	public class MultiSelectRadioButton
	{
		private object[] objButtons = null;
		private int nSetCount = 0;
		private int nValue = 0;

		public void Add(object[] buttons)
		{
			objButtons = buttons;
		}

		public void Set(int value)
		{
			if(nSetCount == 0)
			{
				nValue = value;
				((RadioButton)objButtons[value]).Checked = true;
			}
			else if(value != nValue)
			{
				for(int i = 0; i < objButtons.Length; i++) ((RadioButton)objButtons[i]).Checked = false;
			}
			nSetCount++;
		}

		/// <summary>
		/// Writes the index of the checked button; none checked leaves value unchanged.
		/// </summary>
		public void Get(ref int value)
		{
			for(int i = 0; i < objButtons.Length; i++)
			{
				if(((RadioButton)objButtons[i]).Checked)
				{
					value = i;
					return;
				}
			}
		}
	}
}
