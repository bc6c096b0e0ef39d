/*
 * Asks how many copies to paste as a grid and the gaps between them, laid out in code. Each spin
 * box starts from its public field and keeps its value inside a fixed range. SetValue only changes
 * two labels. OK copies the four spin-box values into the fields and closes the dialog. Cancel
 * closes it and leaves the fields unchanged.
 */
using NetTools;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Studio
{
	/// <summary>
	/// Asks how many copies to paste in columns and rows and the gaps between them. SetValue shows
	/// the sizes of the object and the module; OK stores the values in the public fields.
	/// </summary>
	public class FormDialogAutoPaste : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label			labelObjectSize;
		private System.Windows.Forms.Label			labelModuleSize;
		private System.Windows.Forms.Label			labelColumnCount;
		private System.Windows.Forms.Label			labelColumnspace;
		private System.Windows.Forms.Label			labelRowCount;
		private System.Windows.Forms.Label			labelRowspace;
		private System.Windows.Forms.NumericUpDown	numericColumnCount;
		private System.Windows.Forms.NumericUpDown	numericColumnspace;
		private System.Windows.Forms.NumericUpDown	numericRowCount;
		private System.Windows.Forms.NumericUpDown	numericRowspace;
		private System.Windows.Forms.Button			buttonOK;
		private System.Windows.Forms.Button			buttonCancel;

		/// <summary>
		/// The constructor copies these values into the spin boxes. Changing them afterwards does
		/// not update the controls.
		/// </summary>
		public int	nColumnCount = 2;
		public int	nColumnspace = 10;
		public int	nRowCount = 2;
		public int	nRowspace = 10;

		public FormDialogAutoPaste()
		{
			labelObjectSize = new Label();
			labelModuleSize = new Label();
			labelColumnCount = new Label();
			labelColumnspace = new Label();
			labelRowCount = new Label();
			labelRowspace = new Label();
			// Counts run from 1 to 100 and gaps from 0 to 10000. The defaults lie inside these
			// ranges.
			numericColumnCount = NewNumeric(1, 100, nColumnCount);
			numericColumnspace = NewNumeric(0, 10000, nColumnspace);
			numericRowCount = NewNumeric(1, 100, nRowCount);
			numericRowspace = NewNumeric(0, 10000, nRowspace);
			buttonOK = new Button();
			buttonCancel = new Button();

			if(Tools.IsLangKorean())
			{
				Text = "자동 붙여넣기";
				labelColumnCount.Text = "열 개수";
				labelColumnspace.Text = "열 간격";
				labelRowCount.Text = "행 개수";
				labelRowspace.Text = "행 간격";
				buttonOK.Text = "확인";
				buttonCancel.Text = "취소";
			}
			else
			{
				Text = "Auto paste";
				labelColumnCount.Text = "Columns";
				labelColumnspace.Text = "Column gap";
				labelRowCount.Text = "Rows";
				labelRowspace.Text = "Row gap";
				buttonOK.Text = "OK";
				buttonCancel.Text = "Cancel";
			}

			// Labels sit at x 12 and spin boxes at x 108, with rows 28 pixels apart.
			labelObjectSize.SetBounds(12, 12, 260, 20);
			labelModuleSize.SetBounds(12, 34, 260, 20);
			labelColumnCount.SetBounds(12, 66, 90, 20);
			numericColumnCount.SetBounds(108, 64, 80, 21);
			labelColumnspace.SetBounds(12, 94, 90, 20);
			numericColumnspace.SetBounds(108, 92, 80, 21);
			labelRowCount.SetBounds(12, 122, 90, 20);
			numericRowCount.SetBounds(108, 120, 80, 21);
			labelRowspace.SetBounds(12, 150, 90, 20);
			numericRowspace.SetBounds(108, 148, 80, 21);
			buttonOK.SetBounds(116, 184, 75, 25);
			buttonCancel.SetBounds(197, 184, 75, 25);

			buttonOK.Click += new EventHandler(buttonOK_Click);
			// Cancel needs no handler. Its DialogResult closes the modal form.
			buttonCancel.DialogResult = DialogResult.Cancel;

			Controls.Add(labelObjectSize);
			Controls.Add(labelModuleSize);
			Controls.Add(labelColumnCount);
			Controls.Add(numericColumnCount);
			Controls.Add(labelColumnspace);
			Controls.Add(numericColumnspace);
			Controls.Add(labelRowCount);
			Controls.Add(numericRowCount);
			Controls.Add(labelRowspace);
			Controls.Add(numericRowspace);
			Controls.Add(buttonOK);
			Controls.Add(buttonCancel);

			AcceptButton = buttonOK;
			CancelButton = buttonCancel;
			ClientSize = new Size(284, 221);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
		}

		private static NumericUpDown NewNumeric(int min, int max, int value)
		{
			NumericUpDown	numeric = new NumericUpDown();
			numeric.Minimum = min;
			numeric.Maximum = max;
			// Value is set after Minimum and Maximum, because NumericUpDown checks a new Value
			// against the range it has at that moment.
			numeric.Value = value;
			return numeric;
		}

		/// <summary>
		/// Shows the size of the object to paste and of the module.
		/// </summary>
		public void SetValue(int objW, int objH, int moduleW, int moduleH)
		{
			// The sizes are for reference only. Nothing checks the counts or gaps against them.
			if(Tools.IsLangKorean())
			{
				labelObjectSize.Text = String.Format("요소 크기: {0} x {1}", objW, objH);
				labelModuleSize.Text = String.Format("모듈 크기: {0} x {1}", moduleW, moduleH);
			}
			else
			{
				labelObjectSize.Text = String.Format("Object size: {0} x {1}", objW, objH);
				labelModuleSize.Text = String.Format("Module size: {0} x {1}", moduleW, moduleH);
			}
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// Value is a decimal. With the default of no decimal places it holds a whole number,
			// which goes into the int field.
			nColumnCount = ConvertTool.ToInt32(numericColumnCount.Value);
			nColumnspace = ConvertTool.ToInt32(numericColumnspace.Value);
			nRowCount = ConvertTool.ToInt32(numericRowCount.Value);
			nRowspace = ConvertTool.ToInt32(numericRowspace.Value);
			// Setting DialogResult on a modal form closes it, so no Close call is needed.
			DialogResult = DialogResult.OK;
		}
	}
}
