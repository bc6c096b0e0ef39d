using System;
using System.Drawing;
using System.Windows.Forms;

namespace NetTools
{
	/// <summary>
	/// Colour picker: the standard colour dialog with the colour it starts from.
	/// </summary>
	public class FormColorDialog
	{
		private ColorDialog dlg = new ColorDialog();
		public FormStartPosition StartPosition = FormStartPosition.CenterParent;

		public void SetSelectedColor(Color color, bool bFullOpen)
		{
			dlg.Color = color;
			dlg.FullOpen = bFullOpen;
		}

		public Color GetSelectedColor()
		{
			return dlg.Color;
		}

		public DialogResult ShowDialog(IWin32Window owner)
		{
			return dlg.ShowDialog(owner);
		}

		public void Dispose()
		{
			dlg.Dispose();
		}
	}
}
