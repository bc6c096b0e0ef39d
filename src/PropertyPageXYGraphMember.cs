/*
 * Edits a list of XY graph members, each pairing an X tag with a Y tag, together with graph-wide
 * display flags and point size. A caller sets GraphMember to fill arrayTemp and the list view,
 * whose row index matches the array index. Selecting a row first writes the controls back into the
 * member at old_pos, then loads the newly selected member into the controls. Reading GraphMember
 * flushes the controls once more, so the last edits are included. ObjectArgs works apart from the
 * selection and maps checkboxes to flag bits and back.
 */
namespace Studio
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.Windows.Forms;
	using NetTools;
	using AutoLib;
	using DialogTag;
	using GraphicModule;

	public class PropertyPageXYGraphMember : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ListView m_list;
		private System.Windows.Forms.GroupBox groupBoxAxisPos0;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.ComboBox comboBoxPointType;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.NumericUpDown numericUpDownPointSize;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.CheckBox checkBoxDisplayX;
		private System.Windows.Forms.CheckBox checkBoxDisplayY;
		private System.Windows.Forms.CheckBox checkBoxDisplayTagName;
		private System.Windows.Forms.CheckBox checkBoxDisplayTagValue;
		private System.Windows.Forms.CheckBox checkBoxDisplayTagData;
		private System.Windows.Forms.CheckBox checkBoxDisplayMinMax;
		private System.Windows.Forms.CheckBox checkBoxDisplayBack;
		private System.Windows.Forms.CheckBox checkBoxDisplayTagDes; 
		private System.Windows.Forms.Button buttonAdd;
		private System.Windows.Forms.Button buttonDelete;
		private System.Windows.Forms.VScrollBar vScrollBarThick;
		private System.Windows.Forms.Panel panelThick;
		private System.Windows.Forms.Button buttonColor;
		private System.Windows.Forms.RadioButton radioButtonAxisPosX0;
		private System.Windows.Forms.CheckBox checkBoxReverseX;
		private System.Windows.Forms.CheckBox checkBoxReverseY;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.RadioButton radioButtonAxisPosX2;
		private System.Windows.Forms.RadioButton radioButtonAxisPosX1;
		private System.Windows.Forms.NumericUpDown numericUpDownLevelToX;
		private System.Windows.Forms.NumericUpDown numericUpDownLevelFromX;
		private System.Windows.Forms.NumericUpDown numericUpDownLevelToY;
		private System.Windows.Forms.NumericUpDown numericUpDownLevelFromY;
		private System.Windows.Forms.RadioButton radioButtonAxisPosY2;
		private System.Windows.Forms.RadioButton radioButtonAxisPosY1;
		private System.Windows.Forms.RadioButton radioButtonAxisPosY0;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ComboBox comboBoxGraphType;
		private System.Windows.Forms.Label label9;
		private System.ComponentModel.Container components = null;
	
		/// <summary>
		/// Parallel to m_list: row i shows entry i, and add and delete change both at the same
		/// index to keep that match.
		/// </summary>
		public ArrayList arrayTemp = new ArrayList();
	
		/// <summary>
		/// Default colours given to new members in turn: Red, Blue, Green, then Red again.
		/// </summary>
		private Color []preparedColor={Color.Red,Color.Blue,Color.Green};
		private int nPreparedColor=0;
		/// <summary>
		/// Thickness shown in panelThick and saved into the selected member; the scroll handler
		/// keeps it between 1 and 20.
		/// </summary>
		private int nLineThick=1; 
		/// <summary>
		/// Index of the member whose values the controls currently hold; -1 means none, so
		/// DialogToArray writes nothing.
		/// </summary>
		private int old_pos=-1; 
		
		public PropertyPageXYGraphMember()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropertyPageXYGraphMember));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.buttonDelete = new System.Windows.Forms.Button();
			this.buttonAdd = new System.Windows.Forms.Button();
			this.m_list = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.groupBoxAxisPos0 = new System.Windows.Forms.GroupBox();
			this.radioButtonAxisPosX2 = new System.Windows.Forms.RadioButton();
			this.radioButtonAxisPosX1 = new System.Windows.Forms.RadioButton();
			this.radioButtonAxisPosX0 = new System.Windows.Forms.RadioButton();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.numericUpDownLevelToX = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.numericUpDownLevelFromX = new System.Windows.Forms.NumericUpDown();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.buttonColor = new System.Windows.Forms.Button();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.vScrollBarThick = new System.Windows.Forms.VScrollBar();
			this.panelThick = new System.Windows.Forms.Panel();
			this.comboBoxPointType = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.checkBoxReverseX = new System.Windows.Forms.CheckBox();
			this.label7 = new System.Windows.Forms.Label();
			this.numericUpDownPointSize = new System.Windows.Forms.NumericUpDown();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.checkBoxDisplayTagDes = new System.Windows.Forms.CheckBox();
			this.checkBoxDisplayBack = new System.Windows.Forms.CheckBox();
			this.checkBoxDisplayMinMax = new System.Windows.Forms.CheckBox();
			this.checkBoxDisplayTagData = new System.Windows.Forms.CheckBox();
			this.checkBoxDisplayTagValue = new System.Windows.Forms.CheckBox();
			this.checkBoxDisplayTagName = new System.Windows.Forms.CheckBox();
			this.checkBoxDisplayY = new System.Windows.Forms.CheckBox();
			this.checkBoxDisplayX = new System.Windows.Forms.CheckBox();
			this.checkBoxReverseY = new System.Windows.Forms.CheckBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label4 = new System.Windows.Forms.Label();
			this.numericUpDownLevelToY = new System.Windows.Forms.NumericUpDown();
			this.label5 = new System.Windows.Forms.Label();
			this.numericUpDownLevelFromY = new System.Windows.Forms.NumericUpDown();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.radioButtonAxisPosY2 = new System.Windows.Forms.RadioButton();
			this.radioButtonAxisPosY1 = new System.Windows.Forms.RadioButton();
			this.radioButtonAxisPosY0 = new System.Windows.Forms.RadioButton();
			this.comboBoxGraphType = new System.Windows.Forms.ComboBox();
			this.label9 = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.groupBoxAxisPos0.SuspendLayout();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLevelToX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLevelFromX)).BeginInit();
			this.groupBox4.SuspendLayout();
			this.groupBox5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPointSize)).BeginInit();
			this.groupBox7.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLevelToY)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLevelFromY)).BeginInit();
			this.groupBox6.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = null;
			this.groupBox1.AccessibleName = null;
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.BackgroundImage = null;
			this.groupBox1.Controls.Add(this.buttonDelete);
			this.groupBox1.Controls.Add(this.buttonAdd);
			this.groupBox1.Controls.Add(this.m_list);
			this.groupBox1.Font = null;
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// buttonDelete
			// 
			this.buttonDelete.AccessibleDescription = null;
			this.buttonDelete.AccessibleName = null;
			resources.ApplyResources(this.buttonDelete, "buttonDelete");
			this.buttonDelete.BackgroundImage = null;
			this.buttonDelete.Font = null;
			this.buttonDelete.Name = "buttonDelete";
			this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
			// 
			// buttonAdd
			// 
			this.buttonAdd.AccessibleDescription = null;
			this.buttonAdd.AccessibleName = null;
			resources.ApplyResources(this.buttonAdd, "buttonAdd");
			this.buttonAdd.BackgroundImage = null;
			this.buttonAdd.Font = null;
			this.buttonAdd.Name = "buttonAdd";
			this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
			// 
			// m_list
			// 
			this.m_list.AccessibleDescription = null;
			this.m_list.AccessibleName = null;
			resources.ApplyResources(this.m_list, "m_list");
			this.m_list.BackgroundImage = null;
			this.m_list.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
			this.m_list.Font = null;
			this.m_list.FullRowSelect = true;
			this.m_list.HideSelection = false;
			this.m_list.MultiSelect = false;
			this.m_list.Name = "m_list";
			this.m_list.UseCompatibleStateImageBehavior = false;
			this.m_list.View = System.Windows.Forms.View.Details;
			this.m_list.SelectedIndexChanged += new System.EventHandler(this.m_list_SelectedIndexChanged);
			// 
			// columnHeader1
			// 
			resources.ApplyResources(this.columnHeader1, "columnHeader1");
			// 
			// columnHeader2
			// 
			resources.ApplyResources(this.columnHeader2, "columnHeader2");
			// 
			// groupBoxAxisPos0
			// 
			this.groupBoxAxisPos0.AccessibleDescription = null;
			this.groupBoxAxisPos0.AccessibleName = null;
			resources.ApplyResources(this.groupBoxAxisPos0, "groupBoxAxisPos0");
			this.groupBoxAxisPos0.BackgroundImage = null;
			this.groupBoxAxisPos0.Controls.Add(this.radioButtonAxisPosX2);
			this.groupBoxAxisPos0.Controls.Add(this.radioButtonAxisPosX1);
			this.groupBoxAxisPos0.Controls.Add(this.radioButtonAxisPosX0);
			this.groupBoxAxisPos0.Font = null;
			this.groupBoxAxisPos0.Name = "groupBoxAxisPos0";
			this.groupBoxAxisPos0.TabStop = false;
			// 
			// radioButtonAxisPosX2
			// 
			this.radioButtonAxisPosX2.AccessibleDescription = null;
			this.radioButtonAxisPosX2.AccessibleName = null;
			resources.ApplyResources(this.radioButtonAxisPosX2, "radioButtonAxisPosX2");
			this.radioButtonAxisPosX2.BackgroundImage = null;
			this.radioButtonAxisPosX2.Font = null;
			this.radioButtonAxisPosX2.Name = "radioButtonAxisPosX2";
			// 
			// radioButtonAxisPosX1
			// 
			this.radioButtonAxisPosX1.AccessibleDescription = null;
			this.radioButtonAxisPosX1.AccessibleName = null;
			resources.ApplyResources(this.radioButtonAxisPosX1, "radioButtonAxisPosX1");
			this.radioButtonAxisPosX1.BackgroundImage = null;
			this.radioButtonAxisPosX1.Font = null;
			this.radioButtonAxisPosX1.Name = "radioButtonAxisPosX1";
			this.radioButtonAxisPosX1.CheckedChanged += new System.EventHandler(this.radioButtonAxisPosX1_CheckedChanged);
			// 
			// radioButtonAxisPosX0
			// 
			this.radioButtonAxisPosX0.AccessibleDescription = null;
			this.radioButtonAxisPosX0.AccessibleName = null;
			resources.ApplyResources(this.radioButtonAxisPosX0, "radioButtonAxisPosX0");
			this.radioButtonAxisPosX0.BackgroundImage = null;
			this.radioButtonAxisPosX0.Font = null;
			this.radioButtonAxisPosX0.Name = "radioButtonAxisPosX0";
			// 
			// groupBox3
			// 
			this.groupBox3.AccessibleDescription = null;
			this.groupBox3.AccessibleName = null;
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.BackgroundImage = null;
			this.groupBox3.Controls.Add(this.label2);
			this.groupBox3.Controls.Add(this.numericUpDownLevelToX);
			this.groupBox3.Controls.Add(this.label1);
			this.groupBox3.Controls.Add(this.numericUpDownLevelFromX);
			this.groupBox3.Font = null;
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			// 
			// label2
			// 
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Font = null;
			this.label2.Name = "label2";
			// 
			// numericUpDownLevelToX
			// 
			this.numericUpDownLevelToX.AccessibleDescription = null;
			this.numericUpDownLevelToX.AccessibleName = null;
			resources.ApplyResources(this.numericUpDownLevelToX, "numericUpDownLevelToX");
			this.numericUpDownLevelToX.Font = null;
			this.numericUpDownLevelToX.Name = "numericUpDownLevelToX";
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			// 
			// numericUpDownLevelFromX
			// 
			this.numericUpDownLevelFromX.AccessibleDescription = null;
			this.numericUpDownLevelFromX.AccessibleName = null;
			resources.ApplyResources(this.numericUpDownLevelFromX, "numericUpDownLevelFromX");
			this.numericUpDownLevelFromX.Font = null;
			this.numericUpDownLevelFromX.Name = "numericUpDownLevelFromX";
			// 
			// groupBox4
			// 
			this.groupBox4.AccessibleDescription = null;
			this.groupBox4.AccessibleName = null;
			resources.ApplyResources(this.groupBox4, "groupBox4");
			this.groupBox4.BackgroundImage = null;
			this.groupBox4.Controls.Add(this.buttonColor);
			this.groupBox4.Font = null;
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.TabStop = false;
			// 
			// buttonColor
			// 
			this.buttonColor.AccessibleDescription = null;
			this.buttonColor.AccessibleName = null;
			resources.ApplyResources(this.buttonColor, "buttonColor");
			this.buttonColor.BackgroundImage = null;
			this.buttonColor.Font = null;
			this.buttonColor.Name = "buttonColor";
			this.buttonColor.Click += new System.EventHandler(this.buttonColor_Click);
			// 
			// groupBox5
			// 
			this.groupBox5.AccessibleDescription = null;
			this.groupBox5.AccessibleName = null;
			resources.ApplyResources(this.groupBox5, "groupBox5");
			this.groupBox5.BackgroundImage = null;
			this.groupBox5.Controls.Add(this.vScrollBarThick);
			this.groupBox5.Controls.Add(this.panelThick);
			this.groupBox5.Font = null;
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.TabStop = false;
			// 
			// vScrollBarThick
			// 
			this.vScrollBarThick.AccessibleDescription = null;
			this.vScrollBarThick.AccessibleName = null;
			resources.ApplyResources(this.vScrollBarThick, "vScrollBarThick");
			this.vScrollBarThick.BackgroundImage = null;
			this.vScrollBarThick.Font = null;
			this.vScrollBarThick.Name = "vScrollBarThick";
			this.vScrollBarThick.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBarThick_Scroll);
			// 
			// panelThick
			// 
			this.panelThick.AccessibleDescription = null;
			this.panelThick.AccessibleName = null;
			resources.ApplyResources(this.panelThick, "panelThick");
			this.panelThick.BackgroundImage = null;
			this.panelThick.Font = null;
			this.panelThick.Name = "panelThick";
			this.panelThick.Paint += new System.Windows.Forms.PaintEventHandler(this.panelThick_Paint);
			// 
			// comboBoxPointType
			// 
			this.comboBoxPointType.AccessibleDescription = null;
			this.comboBoxPointType.AccessibleName = null;
			resources.ApplyResources(this.comboBoxPointType, "comboBoxPointType");
			this.comboBoxPointType.BackgroundImage = null;
			this.comboBoxPointType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxPointType.Font = null;
			this.comboBoxPointType.Name = "comboBoxPointType";
			// 
			// label3
			// 
			this.label3.AccessibleDescription = null;
			this.label3.AccessibleName = null;
			resources.ApplyResources(this.label3, "label3");
			this.label3.Font = null;
			this.label3.Name = "label3";
			// 
			// checkBoxReverseX
			// 
			this.checkBoxReverseX.AccessibleDescription = null;
			this.checkBoxReverseX.AccessibleName = null;
			resources.ApplyResources(this.checkBoxReverseX, "checkBoxReverseX");
			this.checkBoxReverseX.BackgroundImage = null;
			this.checkBoxReverseX.Font = null;
			this.checkBoxReverseX.Name = "checkBoxReverseX";
			// 
			// label7
			// 
			this.label7.AccessibleDescription = null;
			this.label7.AccessibleName = null;
			resources.ApplyResources(this.label7, "label7");
			this.label7.Font = null;
			this.label7.Name = "label7";
			// 
			// numericUpDownPointSize
			// 
			this.numericUpDownPointSize.AccessibleDescription = null;
			this.numericUpDownPointSize.AccessibleName = null;
			resources.ApplyResources(this.numericUpDownPointSize, "numericUpDownPointSize");
			this.numericUpDownPointSize.Font = null;
			this.numericUpDownPointSize.Name = "numericUpDownPointSize";
			// 
			// groupBox7
			// 
			this.groupBox7.AccessibleDescription = null;
			this.groupBox7.AccessibleName = null;
			resources.ApplyResources(this.groupBox7, "groupBox7");
			this.groupBox7.BackgroundImage = null;
			this.groupBox7.Controls.Add(this.checkBoxDisplayTagDes);
			this.groupBox7.Controls.Add(this.checkBoxDisplayBack);
			this.groupBox7.Controls.Add(this.checkBoxDisplayMinMax);
			this.groupBox7.Controls.Add(this.checkBoxDisplayTagData);
			this.groupBox7.Controls.Add(this.checkBoxDisplayTagValue);
			this.groupBox7.Controls.Add(this.checkBoxDisplayTagName);
			this.groupBox7.Controls.Add(this.checkBoxDisplayY);
			this.groupBox7.Controls.Add(this.checkBoxDisplayX);
			this.groupBox7.Font = null;
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.TabStop = false;
			// 
			// checkBoxDisplayTagDes
			// 
			this.checkBoxDisplayTagDes.AccessibleDescription = null;
			this.checkBoxDisplayTagDes.AccessibleName = null;
			resources.ApplyResources(this.checkBoxDisplayTagDes, "checkBoxDisplayTagDes");
			this.checkBoxDisplayTagDes.BackgroundImage = null;
			this.checkBoxDisplayTagDes.Font = null;
			this.checkBoxDisplayTagDes.Name = "checkBoxDisplayTagDes";
			// 
			// checkBoxDisplayBack
			// 
			this.checkBoxDisplayBack.AccessibleDescription = null;
			this.checkBoxDisplayBack.AccessibleName = null;
			resources.ApplyResources(this.checkBoxDisplayBack, "checkBoxDisplayBack");
			this.checkBoxDisplayBack.BackgroundImage = null;
			this.checkBoxDisplayBack.Font = null;
			this.checkBoxDisplayBack.Name = "checkBoxDisplayBack";
			// 
			// checkBoxDisplayMinMax
			// 
			this.checkBoxDisplayMinMax.AccessibleDescription = null;
			this.checkBoxDisplayMinMax.AccessibleName = null;
			resources.ApplyResources(this.checkBoxDisplayMinMax, "checkBoxDisplayMinMax");
			this.checkBoxDisplayMinMax.BackgroundImage = null;
			this.checkBoxDisplayMinMax.Font = null;
			this.checkBoxDisplayMinMax.Name = "checkBoxDisplayMinMax";
			// 
			// checkBoxDisplayTagData
			// 
			this.checkBoxDisplayTagData.AccessibleDescription = null;
			this.checkBoxDisplayTagData.AccessibleName = null;
			resources.ApplyResources(this.checkBoxDisplayTagData, "checkBoxDisplayTagData");
			this.checkBoxDisplayTagData.BackgroundImage = null;
			this.checkBoxDisplayTagData.Font = null;
			this.checkBoxDisplayTagData.Name = "checkBoxDisplayTagData";
			// 
			// checkBoxDisplayTagValue
			// 
			this.checkBoxDisplayTagValue.AccessibleDescription = null;
			this.checkBoxDisplayTagValue.AccessibleName = null;
			resources.ApplyResources(this.checkBoxDisplayTagValue, "checkBoxDisplayTagValue");
			this.checkBoxDisplayTagValue.BackgroundImage = null;
			this.checkBoxDisplayTagValue.Font = null;
			this.checkBoxDisplayTagValue.Name = "checkBoxDisplayTagValue";
			// 
			// checkBoxDisplayTagName
			// 
			this.checkBoxDisplayTagName.AccessibleDescription = null;
			this.checkBoxDisplayTagName.AccessibleName = null;
			resources.ApplyResources(this.checkBoxDisplayTagName, "checkBoxDisplayTagName");
			this.checkBoxDisplayTagName.BackgroundImage = null;
			this.checkBoxDisplayTagName.Font = null;
			this.checkBoxDisplayTagName.Name = "checkBoxDisplayTagName";
			// 
			// checkBoxDisplayY
			// 
			this.checkBoxDisplayY.AccessibleDescription = null;
			this.checkBoxDisplayY.AccessibleName = null;
			resources.ApplyResources(this.checkBoxDisplayY, "checkBoxDisplayY");
			this.checkBoxDisplayY.BackgroundImage = null;
			this.checkBoxDisplayY.Font = null;
			this.checkBoxDisplayY.Name = "checkBoxDisplayY";
			// 
			// checkBoxDisplayX
			// 
			this.checkBoxDisplayX.AccessibleDescription = null;
			this.checkBoxDisplayX.AccessibleName = null;
			resources.ApplyResources(this.checkBoxDisplayX, "checkBoxDisplayX");
			this.checkBoxDisplayX.BackgroundImage = null;
			this.checkBoxDisplayX.Font = null;
			this.checkBoxDisplayX.Name = "checkBoxDisplayX";
			// 
			// checkBoxReverseY
			// 
			this.checkBoxReverseY.AccessibleDescription = null;
			this.checkBoxReverseY.AccessibleName = null;
			resources.ApplyResources(this.checkBoxReverseY, "checkBoxReverseY");
			this.checkBoxReverseY.BackgroundImage = null;
			this.checkBoxReverseY.Font = null;
			this.checkBoxReverseY.Name = "checkBoxReverseY";
			// 
			// groupBox2
			// 
			this.groupBox2.AccessibleDescription = null;
			this.groupBox2.AccessibleName = null;
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.BackgroundImage = null;
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.numericUpDownLevelToY);
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Controls.Add(this.numericUpDownLevelFromY);
			this.groupBox2.Font = null;
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// label4
			// 
			this.label4.AccessibleDescription = null;
			this.label4.AccessibleName = null;
			resources.ApplyResources(this.label4, "label4");
			this.label4.Font = null;
			this.label4.Name = "label4";
			// 
			// numericUpDownLevelToY
			// 
			this.numericUpDownLevelToY.AccessibleDescription = null;
			this.numericUpDownLevelToY.AccessibleName = null;
			resources.ApplyResources(this.numericUpDownLevelToY, "numericUpDownLevelToY");
			this.numericUpDownLevelToY.Font = null;
			this.numericUpDownLevelToY.Name = "numericUpDownLevelToY";
			// 
			// label5
			// 
			this.label5.AccessibleDescription = null;
			this.label5.AccessibleName = null;
			resources.ApplyResources(this.label5, "label5");
			this.label5.Font = null;
			this.label5.Name = "label5";
			// 
			// numericUpDownLevelFromY
			// 
			this.numericUpDownLevelFromY.AccessibleDescription = null;
			this.numericUpDownLevelFromY.AccessibleName = null;
			resources.ApplyResources(this.numericUpDownLevelFromY, "numericUpDownLevelFromY");
			this.numericUpDownLevelFromY.Font = null;
			this.numericUpDownLevelFromY.Name = "numericUpDownLevelFromY";
			// 
			// groupBox6
			// 
			this.groupBox6.AccessibleDescription = null;
			this.groupBox6.AccessibleName = null;
			resources.ApplyResources(this.groupBox6, "groupBox6");
			this.groupBox6.BackgroundImage = null;
			this.groupBox6.Controls.Add(this.radioButtonAxisPosY2);
			this.groupBox6.Controls.Add(this.radioButtonAxisPosY1);
			this.groupBox6.Controls.Add(this.radioButtonAxisPosY0);
			this.groupBox6.Font = null;
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.TabStop = false;
			// 
			// radioButtonAxisPosY2
			// 
			this.radioButtonAxisPosY2.AccessibleDescription = null;
			this.radioButtonAxisPosY2.AccessibleName = null;
			resources.ApplyResources(this.radioButtonAxisPosY2, "radioButtonAxisPosY2");
			this.radioButtonAxisPosY2.BackgroundImage = null;
			this.radioButtonAxisPosY2.Font = null;
			this.radioButtonAxisPosY2.Name = "radioButtonAxisPosY2";
			// 
			// radioButtonAxisPosY1
			// 
			this.radioButtonAxisPosY1.AccessibleDescription = null;
			this.radioButtonAxisPosY1.AccessibleName = null;
			resources.ApplyResources(this.radioButtonAxisPosY1, "radioButtonAxisPosY1");
			this.radioButtonAxisPosY1.BackgroundImage = null;
			this.radioButtonAxisPosY1.Font = null;
			this.radioButtonAxisPosY1.Name = "radioButtonAxisPosY1";
			// 
			// radioButtonAxisPosY0
			// 
			this.radioButtonAxisPosY0.AccessibleDescription = null;
			this.radioButtonAxisPosY0.AccessibleName = null;
			resources.ApplyResources(this.radioButtonAxisPosY0, "radioButtonAxisPosY0");
			this.radioButtonAxisPosY0.BackgroundImage = null;
			this.radioButtonAxisPosY0.Font = null;
			this.radioButtonAxisPosY0.Name = "radioButtonAxisPosY0";
			// 
			// comboBoxGraphType
			// 
			this.comboBoxGraphType.AccessibleDescription = null;
			this.comboBoxGraphType.AccessibleName = null;
			resources.ApplyResources(this.comboBoxGraphType, "comboBoxGraphType");
			this.comboBoxGraphType.BackgroundImage = null;
			this.comboBoxGraphType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxGraphType.Font = null;
			this.comboBoxGraphType.Name = "comboBoxGraphType";
			// 
			// label9
			// 
			this.label9.AccessibleDescription = null;
			this.label9.AccessibleName = null;
			resources.ApplyResources(this.label9, "label9");
			this.label9.Font = null;
			this.label9.Name = "label9";
			// 
			// PropertyPageXYGraphMember
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.comboBoxGraphType);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.groupBox7);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.numericUpDownPointSize);
			this.Controls.Add(this.checkBoxReverseX);
			this.Controls.Add(this.comboBoxPointType);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBoxAxisPos0);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox5);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.checkBoxReverseY);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox6);
			this.Icon = null;
			this.Name = "PropertyPageXYGraphMember";
			this.Load += new System.EventHandler(this.PropertyPageXYGraphMember_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBoxAxisPos0.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLevelToX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLevelFromX)).EndInit();
			this.groupBox4.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPointSize)).EndInit();
			this.groupBox7.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLevelToY)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLevelFromY)).EndInit();
			this.groupBox6.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public ObjectArgsXYGraph ObjectArgs
		{
			// Builds a new object on each read; e.g. with only Back and TagName checked,
			// wDisplayFlags is BACKGROUND | TAG.
			get
			{
				ObjectArgsXYGraph ObjectArgs = new ObjectArgsXYGraph();
				ObjectArgs.wDisplayFlags = 0;
				if (checkBoxDisplayBack.Checked) ObjectArgs.wDisplayFlags |= EnumDisplayFlag.DISPLAY_FLAG_BACKGROUND;
				if (checkBoxDisplayMinMax.Checked) ObjectArgs.wDisplayFlags |= EnumDisplayFlag.DISPLAY_FLAG_VERTICAL_MINMAX;
				if (checkBoxDisplayTagData.Checked) ObjectArgs.wDisplayFlags |= EnumDisplayFlag.DISPLAY_FLAG_POINT_DATA;
				if (checkBoxDisplayTagDes.Checked) ObjectArgs.wDisplayFlags |= EnumDisplayFlag.DISPLAY_FLAG_TAG_DESCRIPTION;
				if (checkBoxDisplayTagName.Checked) ObjectArgs.wDisplayFlags |= EnumDisplayFlag.DISPLAY_FLAG_TAG;
				if (checkBoxDisplayTagValue.Checked) ObjectArgs.wDisplayFlags |= EnumDisplayFlag.DISPLAY_FLAG_POINT;
				if (checkBoxDisplayX.Checked) ObjectArgs.wDisplayFlags |= EnumDisplayFlag.DISPLAY_FLAG_HORIZONTAL_SCALE;
				if (checkBoxDisplayY.Checked) ObjectArgs.wDisplayFlags |= EnumDisplayFlag.DISPLAY_FLAG_VERTICAL_SCALE;
				
                ObjectArgs.point_size = ConvertTool.ToInt32(numericUpDownPointSize.Value);

				return(ObjectArgs);
			}

            set
            {
                // A box is checked when its bit is set in wDisplayFlags; other bits are ignored.
                checkBoxDisplayBack.Checked = (value.wDisplayFlags & EnumDisplayFlag.DISPLAY_FLAG_BACKGROUND) > 0;
                checkBoxDisplayMinMax.Checked = (value.wDisplayFlags & EnumDisplayFlag.DISPLAY_FLAG_VERTICAL_MINMAX) > 0;
                checkBoxDisplayTagData.Checked =(value.wDisplayFlags & EnumDisplayFlag.DISPLAY_FLAG_POINT_DATA) > 0;
                checkBoxDisplayTagDes.Checked =(value.wDisplayFlags & EnumDisplayFlag.DISPLAY_FLAG_TAG_DESCRIPTION) > 0;
                checkBoxDisplayTagName.Checked = (value.wDisplayFlags & EnumDisplayFlag.DISPLAY_FLAG_TAG) > 0;
                checkBoxDisplayTagValue.Checked =(value.wDisplayFlags & EnumDisplayFlag.DISPLAY_FLAG_POINT) > 0;
                checkBoxDisplayX.Checked = (value.wDisplayFlags & EnumDisplayFlag.DISPLAY_FLAG_HORIZONTAL_SCALE) > 0;
                checkBoxDisplayY.Checked = (value.wDisplayFlags & EnumDisplayFlag.DISPLAY_FLAG_VERTICAL_SCALE) > 0;
				// NumericUpDown.Value throws ArgumentOutOfRangeException if point_size lies
				// outside the control's Minimum to Maximum range.
				numericUpDownPointSize.Value = value.point_size;
            }
		}

		
		/// <summary>
		/// Asks for the X tag, then the Y tag; cancelling either dialog returns before anything is
		/// added to the list or the array.
		/// </summary>
		private void buttonAdd_Click(object sender, System.EventArgs e)
		{
				  FormSelectTag	form;
							
				  XY_GRAPH_MEMBER member=new XY_GRAPH_MEMBER();


					form = new FormSelectTag();
					form.bUseTagAI=true;form.bUseTagDI=true;
					form.Text="Select X tag";
					if (form.ShowDialog(this)!=DialogResult.OK) { form.Dispose(); return; }
					
					member.tagX=form.sTag;
					form.Dispose();

					form = new FormSelectTag();
					form.bUseTagAI=true;form.bUseTagDI=true;
					form.Text="Select Y tag";
					if (form.ShowDialog(this)!=DialogResult.OK) { form.Dispose(); return; }
					
					member.tagY=form.sTag;
					form.Dispose();

					ListViewItem item=new ListViewItem(member.tagX);
					item.SubItems.Add(member.tagY);
					m_list.Items.Add(item); //  display list

					member.cLineThick=1;
					// Cycles the palette; e.g. with nPreparedColor at 2 the member gets Green and
					// the index wraps to 3 % 3 = 0.
					member.color=preparedColor[nPreparedColor];
					nPreparedColor++;nPreparedColor%=preparedColor.Length;
                    
					member.nLevelToX=100;  // default
					
					arrayTemp.Add(member); // save

					// Selecting fires SelectedIndexChanged, which saves the previous member and
					// loads this one; it must come after arrayTemp.Add, or ArrayToDialog would
					// read past the end of the array.
					item.Selected=true; // will trigger listview item change
					item.EnsureVisible();

		}

		private void buttonDelete_Click(object sender, System.EventArgs e)
		{
				
			if (m_list.SelectedItems.Count==0)
			{
				MessageBox.Show("Select item to delete","Select Error"); 
				return;
			}

			// Single selection is set on m_list, so the first selected item is the only one.
			int pos=m_list.SelectedItems[0].Index;

			// old_pos is cleared around the removal so that control values are never written back
			// into the removed slot or into the member that shifts into it; unsaved edits to the
			// deleted member are dropped.
			old_pos=-1;
			arrayTemp.RemoveAt(pos);
			m_list.Items.RemoveAt(pos);
			old_pos=-1;
		}

		/// <summary>
		/// The setter appends to arrayTemp, then adds one row per arrayTemp entry showing the X tag
		/// and the Y tag.
		/// </summary>
		public ArrayList GraphMember
		{
			set
			{
				XY_GRAPH_MEMBER member;
				for(int i=0;i<value.Count;i++)
				{
					arrayTemp.Add(Tools.CopyObject(value[i]));
				}
				for(int j=0;j<arrayTemp.Count;j++)
				{
					member=(XY_GRAPH_MEMBER)arrayTemp[j];
					ListViewItem item=new ListViewItem(member.tagX);
					item.SubItems.Add(member.tagY);
					m_list.Items.Add(item);
				}
		}
			get
			{
				// Saves pending edits of the current row, which would otherwise be stored only on
				// the next selection change, then returns arrayTemp itself.
				DialogToArray(); // save to internal structure
				return(arrayTemp);
			}
		}

		private void DialogToArray()
		{
			// Returns without effect when no row was loaded or old_pos is out of range.
			if (old_pos==-1) return;

			int pos=old_pos;

			if (!(pos<arrayTemp.Count)) return;

			XY_GRAPH_MEMBER member=(XY_GRAPH_MEMBER)arrayTemp[pos];

			// Maps the radio buttons to 0, 1 or 2, and falls back to 0 when none is checked.
			if (radioButtonAxisPosX0.Checked) member.cAxisPositionX=0; else
			if (radioButtonAxisPosX1.Checked) member.cAxisPositionX=1; else
			if (radioButtonAxisPosX2.Checked) member.cAxisPositionX=2; else
				member.cAxisPositionX=0;

            if (radioButtonAxisPosY0.Checked) member.cAxisPositionY = 0; else
            if (radioButtonAxisPosY1.Checked) member.cAxisPositionY = 1; else
            if (radioButtonAxisPosY2.Checked) member.cAxisPositionY = 2; else
                member.cAxisPositionY = 0;

			member.nLevelFromX=ConvertTool.ToInt32(numericUpDownLevelFromX.Value);
			member.nLevelToX=ConvertTool.ToInt32(numericUpDownLevelToX.Value);
            member.nLevelFromY = ConvertTool.ToInt32(numericUpDownLevelFromY.Value);
            member.nLevelToY = ConvertTool.ToInt32(numericUpDownLevelToY.Value);
			member.bReverseX=(sbyte)(checkBoxReverseX.Checked?1:0);
			member.bReverseY=(sbyte)(checkBoxReverseY.Checked?1:0);
			member.color=buttonColor.BackColor;
			member.cLineThick=(sbyte)nLineThick;
			// SelectedIndex is -1 when the combo has no selection, and that value is stored as it
			// is.
			member.cPointType=(sbyte)comboBoxPointType.SelectedIndex;

			member.nGraphType=comboBoxGraphType.SelectedIndex;
		}

		/// <summary>
		/// Loads the selected member into the controls; it does nothing without a selection.
		/// </summary>
		private void ArrayToDialog()
		{
			if (m_list.SelectedItems.Count==0) return;
			int pos=m_list.SelectedItems[0].Index;
			XY_GRAPH_MEMBER member=(XY_GRAPH_MEMBER)arrayTemp[pos];

			radioButtonAxisPosX0.Checked=member.cAxisPositionX==0;
			radioButtonAxisPosX1.Checked=member.cAxisPositionX==1;
			radioButtonAxisPosX2.Checked=member.cAxisPositionX==2;

			radioButtonAxisPosY0.Checked=member.cAxisPositionY==0;
			radioButtonAxisPosY1.Checked=member.cAxisPositionY==1;
			radioButtonAxisPosY2.Checked=member.cAxisPositionY==2;

			// Assigning NumericUpDown.Value throws if a stored level lies outside the control's
			// range.
			numericUpDownLevelFromX.Value=member.nLevelFromX;
			numericUpDownLevelToX.Value=member.nLevelToX;
            numericUpDownLevelFromY.Value = member.nLevelFromY;
            numericUpDownLevelToY.Value = member.nLevelToY;

			checkBoxReverseX.Checked=member.bReverseX==1;
			checkBoxReverseY.Checked=member.bReverseY==1;
			// The button's BackColor holds the current colour; DialogToArray reads it back from
			// there.
			buttonColor.BackColor=member.color;
			// Invalidate makes the preview panel repaint with the loaded thickness.
			nLineThick=member.cLineThick;panelThick.Invalidate();
			// The combos must already be filled by the Load handler, since a SelectedIndex beyond
			// their items throws.
			comboBoxPointType.SelectedIndex=member.cPointType;

			comboBoxGraphType.SelectedIndex=member.nGraphType;
		}

		/// <summary>
		/// Saves into old_pos before loading the new row, then moves old_pos to the new row so the
		/// next change saves there.
		/// </summary>
		private void m_list_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			DialogToArray();
			ArrayToDialog();
			
			if (m_list.SelectedItems.Count > 0)
				old_pos = m_list.SelectedItems[0].Index; 
			else
				old_pos=-1; 
		}

		private void panelThick_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Centres a bar nLineThick pixels tall; e.g. height 20 and thickness 4 give nTop = Top
			// + 10 - 2 = Top + 8.
			int nTop=panelThick.ClientRectangle.Top
				+panelThick.ClientSize.Height/2-nLineThick/2;

			Color cColor=Color.Black; ;

			// Passes a black rectangle inset 2 pixels on each side and spanning rows nTop through
			// nTop + nLineThick - 1, i.e. 8 to 11 in the example.
			DrawClass.gcls(e.Graphics
				,panelThick.ClientRectangle.Left+2,nTop
				,panelThick.ClientRectangle.Right-2,nTop+nLineThick-1,cColor);
		}

		/// <summary>
		/// The colour changes only when the dialog returns OK; otherwise the button keeps its
		/// colour.
		/// </summary>
		private void buttonColor_Click(object sender, System.EventArgs e)
		{
			FormColorDialog form=new FormColorDialog();
			form.SetSelectedColor(buttonColor.BackColor,true);
			if (form.ShowDialog(this)==DialogResult.OK)
			{
				buttonColor.BackColor=form.GetSelectedColor();
			}
			form.Dispose();
		}

		private void vScrollBarThick_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			// On this vertical bar SmallIncrement thins the line and SmallDecrement thickens it;
			// large steps and thumb drags are ignored. The new value reaches the member only at
			// the next DialogToArray.
			if (e.Type==ScrollEventType.SmallIncrement)
			{
				if (nLineThick>1)	{nLineThick--;panelThick.Invalidate();}
			}	
			else
				if (e.Type==ScrollEventType.SmallDecrement)
			{
					if (nLineThick<20)	{nLineThick++;panelThick.Invalidate();}
			}
		}

		/// <summary>
		/// Both branches add the same two entries in the same order, so index 0 means line and 1
		/// means point whatever the language; nGraphType stores this index.
		/// </summary>
		private void FillComboGraphType(System.Windows.Forms.ComboBox combo)
		{
		
			if (Tools.IsLangKorean())
			{
				combo.Items.Add("선");
				combo.Items.Add("점");
			}
			else
			{
				combo.Items.Add("Line");
				combo.Items.Add("Point");
			}
		}

		private void PropertyPageXYGraphMember_Load(object sender, System.EventArgs e)
		{
			// Combos are filled before the first row is selected, because that selection runs
			// ArrayToDialog, which sets their SelectedIndex.
			PropertyPageGraphMember.FillComboPointType(comboBoxPointType);
			FillComboGraphType(comboBoxGraphType);
			if (arrayTemp.Count>0)
				m_list.Items[0].Selected=true; // shown first record			
		}

		private void radioButtonAxisPosX1_CheckedChanged(object sender, System.EventArgs e)
		{
		
		}
	}
}
