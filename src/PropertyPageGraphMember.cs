/*
 * Provides a modal dialog for editing the tags a graph plots, with each tag's drawing settings and
 * some graph-wide display options. Setting GraphMember fills arrayTemp and the list, and row i of
 * m_list always describes arrayTemp[i]; add, delete, up and down change both collections at the
 * same index. The per-tag controls show one member at a time. On each selection change,
 * DialogToArray writes the controls back into arrayTemp[old_pos], and then ArrayToDialog loads the
 * newly selected member. Reading GraphMember runs DialogToArray once more, so the last edits are
 * kept. ObjectArgs reads and writes only the graph-wide controls.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using AutoLibLocal;
using NetTools;
using GraphicModule;
using DialogTag;

namespace Studio
{
	public class PropertyPageGraphMember : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ListView m_list;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.GroupBox groupBoxAxisPos0;
		private System.Windows.Forms.RadioButton radioButtonAxisPos0;
		private System.Windows.Forms.RadioButton radioButtonAxisPos1;
		private System.Windows.Forms.RadioButton radioButtonAxisPos2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.NumericUpDown numericUpDownLevelFrom;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown numericUpDownLevelTo;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.ComboBox comboBoxPointType;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.CheckBox checkBoxReverseY;
		private System.Windows.Forms.NumericUpDown numericUpDownTagDisplaySize;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.CheckBox checkBoxDisplayHiHi;
		private System.Windows.Forms.CheckBox checkBoxDisplayHigh;
		private System.Windows.Forms.CheckBox checkBoxDisplayLow;
		private System.Windows.Forms.CheckBox checkBoxDisplayLoLo;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.NumericUpDown numericUpDownLevelDisplaySize;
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
		private System.Windows.Forms.ComboBox comboBoxValueType;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox textBoxTimeShift;
		private System.Windows.Forms.Button buttonColorLoLo;
		private System.Windows.Forms.Button buttonColorLow;
		private System.Windows.Forms.Button buttonColorHigh;
		private System.Windows.Forms.Button buttonColorHiHi;
		private System.Windows.Forms.ComboBox comboBoxGraphType;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Button buttonDown;
		private System.Windows.Forms.Button buttonUp;
		private System.Windows.Forms.Label lb_PanelTextColor;
		private System.Windows.Forms.Label lb_PanelBackColor;
		private System.Windows.Forms.Button buttonPanelTextColor;
		private System.Windows.Forms.Button buttonPanelBackColor;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// 数据类型表示
		/// </summary>
		public bool bUseDataType = true;

		/// <summary>
		/// Read once in the Load handler to enable textBoxTimeShift, so it must be set before the
		/// form is shown.
		/// </summary>
		public bool bUseTimeShift = false;

		/// <summary>
		/// 临时使用的数组,用于在对话框中临时显示.
		/// </summary>
		public System.Collections.ArrayList arrayTemp = new System.Collections.ArrayList();

		/// <summary>
		/// 由于曲线颜色是预先设定的,添加后当前预设颜色对应下一个颜色,在此保存.
		/// </summary>
		private System.Drawing.Color[] preparedColor = 
			new System.Drawing.Color[] {System.Drawing.Color.Red, System.Drawing.Color.Blue, System.Drawing.Color.Green};

		/// <summary>
		/// Index into preparedColor for the next added tag; it wraps with modulo, so the fourth
		/// added tag is Red again.
		/// </summary>
		private int nPreparedColor = 0;
		/// <summary>
		/// Thickness of the selected member while it is being edited, kept between 1 and 20 by the
		/// scroll handler; ArrayToDialog loads it and DialogToArray stores it.
		/// </summary>
		private int nLineThick = 1;
		/// <summary>
		/// Index of the row whose values the controls currently hold; -1 means none, and
		/// DialogToArray then writes nothing.
		/// </summary>
		private int old_pos = -1;
		/// <summary>
		/// While true, m_list_SelectedIndexChanged returns at once, so rows that are being removed
		/// or moved do not trigger a save or load against shifting indexes.
		/// </summary>
		private bool bDeleting = false;
		/// <summary>
		/// Static, so the multi-select choice carries over to every later instance of this dialog
		/// in the same process.
		/// </summary>
		static private bool bTagMultiSelection = true;

		public PropertyPageGraphMember()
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropertyPageGraphMember));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.buttonDown = new System.Windows.Forms.Button();
			this.buttonUp = new System.Windows.Forms.Button();
			this.buttonDelete = new System.Windows.Forms.Button();
			this.buttonAdd = new System.Windows.Forms.Button();
			this.m_list = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.groupBoxAxisPos0 = new System.Windows.Forms.GroupBox();
			this.radioButtonAxisPos2 = new System.Windows.Forms.RadioButton();
			this.radioButtonAxisPos1 = new System.Windows.Forms.RadioButton();
			this.radioButtonAxisPos0 = new System.Windows.Forms.RadioButton();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.numericUpDownLevelTo = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.numericUpDownLevelFrom = new System.Windows.Forms.NumericUpDown();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.buttonColor = new System.Windows.Forms.Button();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.vScrollBarThick = new System.Windows.Forms.VScrollBar();
			this.panelThick = new System.Windows.Forms.Panel();
			this.comboBoxPointType = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.comboBoxValueType = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.checkBoxReverseY = new System.Windows.Forms.CheckBox();
			this.numericUpDownTagDisplaySize = new System.Windows.Forms.NumericUpDown();
			this.label5 = new System.Windows.Forms.Label();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.buttonColorLoLo = new System.Windows.Forms.Button();
			this.buttonColorLow = new System.Windows.Forms.Button();
			this.buttonColorHigh = new System.Windows.Forms.Button();
			this.buttonColorHiHi = new System.Windows.Forms.Button();
			this.checkBoxDisplayLoLo = new System.Windows.Forms.CheckBox();
			this.checkBoxDisplayLow = new System.Windows.Forms.CheckBox();
			this.checkBoxDisplayHigh = new System.Windows.Forms.CheckBox();
			this.checkBoxDisplayHiHi = new System.Windows.Forms.CheckBox();
			this.label6 = new System.Windows.Forms.Label();
			this.numericUpDownLevelDisplaySize = new System.Windows.Forms.NumericUpDown();
			this.label7 = new System.Windows.Forms.Label();
			this.numericUpDownPointSize = new System.Windows.Forms.NumericUpDown();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.buttonPanelTextColor = new System.Windows.Forms.Button();
			this.buttonPanelBackColor = new System.Windows.Forms.Button();
			this.lb_PanelTextColor = new System.Windows.Forms.Label();
			this.lb_PanelBackColor = new System.Windows.Forms.Label();
			this.checkBoxDisplayTagDes = new System.Windows.Forms.CheckBox();
			this.checkBoxDisplayBack = new System.Windows.Forms.CheckBox();
			this.checkBoxDisplayMinMax = new System.Windows.Forms.CheckBox();
			this.checkBoxDisplayTagData = new System.Windows.Forms.CheckBox();
			this.checkBoxDisplayTagValue = new System.Windows.Forms.CheckBox();
			this.checkBoxDisplayTagName = new System.Windows.Forms.CheckBox();
			this.checkBoxDisplayY = new System.Windows.Forms.CheckBox();
			this.checkBoxDisplayX = new System.Windows.Forms.CheckBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.comboBoxGraphType = new System.Windows.Forms.ComboBox();
			this.label9 = new System.Windows.Forms.Label();
			this.textBoxTimeShift = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.groupBoxAxisPos0.SuspendLayout();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLevelTo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLevelFrom)).BeginInit();
			this.groupBox4.SuspendLayout();
			this.groupBox5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownTagDisplaySize)).BeginInit();
			this.groupBox6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLevelDisplaySize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPointSize)).BeginInit();
			this.groupBox7.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = null;
			this.groupBox1.AccessibleName = null;
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.BackgroundImage = null;
			this.groupBox1.Controls.Add(this.buttonDown);
			this.groupBox1.Controls.Add(this.buttonUp);
			this.groupBox1.Controls.Add(this.buttonDelete);
			this.groupBox1.Controls.Add(this.buttonAdd);
			this.groupBox1.Controls.Add(this.m_list);
			this.groupBox1.Font = null;
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// buttonDown
			// 
			this.buttonDown.AccessibleDescription = null;
			this.buttonDown.AccessibleName = null;
			resources.ApplyResources(this.buttonDown, "buttonDown");
			this.buttonDown.BackgroundImage = null;
			this.buttonDown.Font = null;
			this.buttonDown.Name = "buttonDown";
			this.buttonDown.UseVisualStyleBackColor = true;
			this.buttonDown.Click += new System.EventHandler(this.buttonDown_Click);
			// 
			// buttonUp
			// 
			this.buttonUp.AccessibleDescription = null;
			this.buttonUp.AccessibleName = null;
			resources.ApplyResources(this.buttonUp, "buttonUp");
			this.buttonUp.BackgroundImage = null;
			this.buttonUp.Font = null;
			this.buttonUp.Name = "buttonUp";
			this.buttonUp.UseVisualStyleBackColor = true;
			this.buttonUp.Click += new System.EventHandler(this.buttonUp_Click);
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
			this.groupBoxAxisPos0.Controls.Add(this.radioButtonAxisPos2);
			this.groupBoxAxisPos0.Controls.Add(this.radioButtonAxisPos1);
			this.groupBoxAxisPos0.Controls.Add(this.radioButtonAxisPos0);
			this.groupBoxAxisPos0.Font = null;
			this.groupBoxAxisPos0.Name = "groupBoxAxisPos0";
			this.groupBoxAxisPos0.TabStop = false;
			// 
			// radioButtonAxisPos2
			// 
			this.radioButtonAxisPos2.AccessibleDescription = null;
			this.radioButtonAxisPos2.AccessibleName = null;
			resources.ApplyResources(this.radioButtonAxisPos2, "radioButtonAxisPos2");
			this.radioButtonAxisPos2.BackgroundImage = null;
			this.radioButtonAxisPos2.Font = null;
			this.radioButtonAxisPos2.Name = "radioButtonAxisPos2";
			this.radioButtonAxisPos2.CheckedChanged += new System.EventHandler(this.radioButtonAxisPos2_CheckedChanged);
			// 
			// radioButtonAxisPos1
			// 
			this.radioButtonAxisPos1.AccessibleDescription = null;
			this.radioButtonAxisPos1.AccessibleName = null;
			resources.ApplyResources(this.radioButtonAxisPos1, "radioButtonAxisPos1");
			this.radioButtonAxisPos1.BackgroundImage = null;
			this.radioButtonAxisPos1.Font = null;
			this.radioButtonAxisPos1.Name = "radioButtonAxisPos1";
			// 
			// radioButtonAxisPos0
			// 
			this.radioButtonAxisPos0.AccessibleDescription = null;
			this.radioButtonAxisPos0.AccessibleName = null;
			resources.ApplyResources(this.radioButtonAxisPos0, "radioButtonAxisPos0");
			this.radioButtonAxisPos0.BackgroundImage = null;
			this.radioButtonAxisPos0.Font = null;
			this.radioButtonAxisPos0.Name = "radioButtonAxisPos0";
			// 
			// groupBox3
			// 
			this.groupBox3.AccessibleDescription = null;
			this.groupBox3.AccessibleName = null;
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.BackgroundImage = null;
			this.groupBox3.Controls.Add(this.label2);
			this.groupBox3.Controls.Add(this.numericUpDownLevelTo);
			this.groupBox3.Controls.Add(this.label1);
			this.groupBox3.Controls.Add(this.numericUpDownLevelFrom);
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
			// numericUpDownLevelTo
			// 
			this.numericUpDownLevelTo.AccessibleDescription = null;
			this.numericUpDownLevelTo.AccessibleName = null;
			resources.ApplyResources(this.numericUpDownLevelTo, "numericUpDownLevelTo");
			this.numericUpDownLevelTo.Font = null;
			this.numericUpDownLevelTo.Name = "numericUpDownLevelTo";
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			// 
			// numericUpDownLevelFrom
			// 
			this.numericUpDownLevelFrom.AccessibleDescription = null;
			this.numericUpDownLevelFrom.AccessibleName = null;
			resources.ApplyResources(this.numericUpDownLevelFrom, "numericUpDownLevelFrom");
			this.numericUpDownLevelFrom.Font = null;
			this.numericUpDownLevelFrom.Name = "numericUpDownLevelFrom";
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
			// comboBoxValueType
			// 
			this.comboBoxValueType.AccessibleDescription = null;
			this.comboBoxValueType.AccessibleName = null;
			resources.ApplyResources(this.comboBoxValueType, "comboBoxValueType");
			this.comboBoxValueType.BackgroundImage = null;
			this.comboBoxValueType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxValueType.Font = null;
			this.comboBoxValueType.Name = "comboBoxValueType";
			// 
			// label4
			// 
			this.label4.AccessibleDescription = null;
			this.label4.AccessibleName = null;
			resources.ApplyResources(this.label4, "label4");
			this.label4.Font = null;
			this.label4.Name = "label4";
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
			// numericUpDownTagDisplaySize
			// 
			this.numericUpDownTagDisplaySize.AccessibleDescription = null;
			this.numericUpDownTagDisplaySize.AccessibleName = null;
			resources.ApplyResources(this.numericUpDownTagDisplaySize, "numericUpDownTagDisplaySize");
			this.numericUpDownTagDisplaySize.Font = null;
			this.numericUpDownTagDisplaySize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownTagDisplaySize.Name = "numericUpDownTagDisplaySize";
			this.numericUpDownTagDisplaySize.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
			// 
			// label5
			// 
			this.label5.AccessibleDescription = null;
			this.label5.AccessibleName = null;
			resources.ApplyResources(this.label5, "label5");
			this.label5.Font = null;
			this.label5.Name = "label5";
			// 
			// groupBox6
			// 
			this.groupBox6.AccessibleDescription = null;
			this.groupBox6.AccessibleName = null;
			resources.ApplyResources(this.groupBox6, "groupBox6");
			this.groupBox6.BackgroundImage = null;
			this.groupBox6.Controls.Add(this.buttonColorLoLo);
			this.groupBox6.Controls.Add(this.buttonColorLow);
			this.groupBox6.Controls.Add(this.buttonColorHigh);
			this.groupBox6.Controls.Add(this.buttonColorHiHi);
			this.groupBox6.Controls.Add(this.checkBoxDisplayLoLo);
			this.groupBox6.Controls.Add(this.checkBoxDisplayLow);
			this.groupBox6.Controls.Add(this.checkBoxDisplayHigh);
			this.groupBox6.Controls.Add(this.checkBoxDisplayHiHi);
			this.groupBox6.Font = null;
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.TabStop = false;
			// 
			// buttonColorLoLo
			// 
			this.buttonColorLoLo.AccessibleDescription = null;
			this.buttonColorLoLo.AccessibleName = null;
			resources.ApplyResources(this.buttonColorLoLo, "buttonColorLoLo");
			this.buttonColorLoLo.BackgroundImage = null;
			this.buttonColorLoLo.Font = null;
			this.buttonColorLoLo.Name = "buttonColorLoLo";
			this.buttonColorLoLo.Click += new System.EventHandler(this.buttonColorLoLo_Click);
			// 
			// buttonColorLow
			// 
			this.buttonColorLow.AccessibleDescription = null;
			this.buttonColorLow.AccessibleName = null;
			resources.ApplyResources(this.buttonColorLow, "buttonColorLow");
			this.buttonColorLow.BackgroundImage = null;
			this.buttonColorLow.Font = null;
			this.buttonColorLow.Name = "buttonColorLow";
			this.buttonColorLow.Click += new System.EventHandler(this.buttonColorLow_Click);
			// 
			// buttonColorHigh
			// 
			this.buttonColorHigh.AccessibleDescription = null;
			this.buttonColorHigh.AccessibleName = null;
			resources.ApplyResources(this.buttonColorHigh, "buttonColorHigh");
			this.buttonColorHigh.BackgroundImage = null;
			this.buttonColorHigh.Font = null;
			this.buttonColorHigh.Name = "buttonColorHigh";
			this.buttonColorHigh.Click += new System.EventHandler(this.buttonColorHigh_Click);
			// 
			// buttonColorHiHi
			// 
			this.buttonColorHiHi.AccessibleDescription = null;
			this.buttonColorHiHi.AccessibleName = null;
			resources.ApplyResources(this.buttonColorHiHi, "buttonColorHiHi");
			this.buttonColorHiHi.BackgroundImage = null;
			this.buttonColorHiHi.Font = null;
			this.buttonColorHiHi.Name = "buttonColorHiHi";
			this.buttonColorHiHi.Click += new System.EventHandler(this.buttonColorHiHi_Click);
			// 
			// checkBoxDisplayLoLo
			// 
			this.checkBoxDisplayLoLo.AccessibleDescription = null;
			this.checkBoxDisplayLoLo.AccessibleName = null;
			resources.ApplyResources(this.checkBoxDisplayLoLo, "checkBoxDisplayLoLo");
			this.checkBoxDisplayLoLo.BackgroundImage = null;
			this.checkBoxDisplayLoLo.Font = null;
			this.checkBoxDisplayLoLo.Name = "checkBoxDisplayLoLo";
			// 
			// checkBoxDisplayLow
			// 
			this.checkBoxDisplayLow.AccessibleDescription = null;
			this.checkBoxDisplayLow.AccessibleName = null;
			resources.ApplyResources(this.checkBoxDisplayLow, "checkBoxDisplayLow");
			this.checkBoxDisplayLow.BackgroundImage = null;
			this.checkBoxDisplayLow.Font = null;
			this.checkBoxDisplayLow.Name = "checkBoxDisplayLow";
			this.checkBoxDisplayLow.CheckedChanged += new System.EventHandler(this.checkBoxDisplayLow_CheckedChanged);
			// 
			// checkBoxDisplayHigh
			// 
			this.checkBoxDisplayHigh.AccessibleDescription = null;
			this.checkBoxDisplayHigh.AccessibleName = null;
			resources.ApplyResources(this.checkBoxDisplayHigh, "checkBoxDisplayHigh");
			this.checkBoxDisplayHigh.BackgroundImage = null;
			this.checkBoxDisplayHigh.Font = null;
			this.checkBoxDisplayHigh.Name = "checkBoxDisplayHigh";
			// 
			// checkBoxDisplayHiHi
			// 
			this.checkBoxDisplayHiHi.AccessibleDescription = null;
			this.checkBoxDisplayHiHi.AccessibleName = null;
			resources.ApplyResources(this.checkBoxDisplayHiHi, "checkBoxDisplayHiHi");
			this.checkBoxDisplayHiHi.BackgroundImage = null;
			this.checkBoxDisplayHiHi.Font = null;
			this.checkBoxDisplayHiHi.Name = "checkBoxDisplayHiHi";
			this.checkBoxDisplayHiHi.CheckedChanged += new System.EventHandler(this.checkBoxDisplayHiHi_CheckedChanged);
			// 
			// label6
			// 
			this.label6.AccessibleDescription = null;
			this.label6.AccessibleName = null;
			resources.ApplyResources(this.label6, "label6");
			this.label6.Font = null;
			this.label6.Name = "label6";
			// 
			// numericUpDownLevelDisplaySize
			// 
			this.numericUpDownLevelDisplaySize.AccessibleDescription = null;
			this.numericUpDownLevelDisplaySize.AccessibleName = null;
			resources.ApplyResources(this.numericUpDownLevelDisplaySize, "numericUpDownLevelDisplaySize");
			this.numericUpDownLevelDisplaySize.Font = null;
			this.numericUpDownLevelDisplaySize.Name = "numericUpDownLevelDisplaySize";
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
			this.groupBox7.Controls.Add(this.buttonPanelTextColor);
			this.groupBox7.Controls.Add(this.buttonPanelBackColor);
			this.groupBox7.Controls.Add(this.lb_PanelTextColor);
			this.groupBox7.Controls.Add(this.lb_PanelBackColor);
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
			// buttonPanelTextColor
			// 
			this.buttonPanelTextColor.AccessibleDescription = null;
			this.buttonPanelTextColor.AccessibleName = null;
			resources.ApplyResources(this.buttonPanelTextColor, "buttonPanelTextColor");
			this.buttonPanelTextColor.BackColor = System.Drawing.SystemColors.Control;
			this.buttonPanelTextColor.BackgroundImage = null;
			this.buttonPanelTextColor.Font = null;
			this.buttonPanelTextColor.Name = "buttonPanelTextColor";
			this.buttonPanelTextColor.UseVisualStyleBackColor = false;
			this.buttonPanelTextColor.Click += new System.EventHandler(this.buttonPanelTextColor_Click);
			// 
			// buttonPanelBackColor
			// 
			this.buttonPanelBackColor.AccessibleDescription = null;
			this.buttonPanelBackColor.AccessibleName = null;
			resources.ApplyResources(this.buttonPanelBackColor, "buttonPanelBackColor");
			this.buttonPanelBackColor.BackColor = System.Drawing.SystemColors.Control;
			this.buttonPanelBackColor.BackgroundImage = null;
			this.buttonPanelBackColor.Font = null;
			this.buttonPanelBackColor.Name = "buttonPanelBackColor";
			this.buttonPanelBackColor.UseVisualStyleBackColor = false;
			this.buttonPanelBackColor.Click += new System.EventHandler(this.buttonPanelBackColor_Click);
			// 
			// lb_PanelTextColor
			// 
			this.lb_PanelTextColor.AccessibleDescription = null;
			this.lb_PanelTextColor.AccessibleName = null;
			resources.ApplyResources(this.lb_PanelTextColor, "lb_PanelTextColor");
			this.lb_PanelTextColor.Font = null;
			this.lb_PanelTextColor.Name = "lb_PanelTextColor";
			// 
			// lb_PanelBackColor
			// 
			this.lb_PanelBackColor.AccessibleDescription = null;
			this.lb_PanelBackColor.AccessibleName = null;
			resources.ApplyResources(this.lb_PanelBackColor, "lb_PanelBackColor");
			this.lb_PanelBackColor.Font = null;
			this.lb_PanelBackColor.Name = "lb_PanelBackColor";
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
			// groupBox2
			// 
			this.groupBox2.AccessibleDescription = null;
			this.groupBox2.AccessibleName = null;
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.BackgroundImage = null;
			this.groupBox2.Controls.Add(this.comboBoxGraphType);
			this.groupBox2.Controls.Add(this.label9);
			this.groupBox2.Controls.Add(this.textBoxTimeShift);
			this.groupBox2.Controls.Add(this.label8);
			this.groupBox2.Controls.Add(this.groupBox1);
			this.groupBox2.Controls.Add(this.groupBox6);
			this.groupBox2.Controls.Add(this.numericUpDownTagDisplaySize);
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.groupBox5);
			this.groupBox2.Controls.Add(this.checkBoxReverseY);
			this.groupBox2.Controls.Add(this.groupBoxAxisPos0);
			this.groupBox2.Controls.Add(this.comboBoxValueType);
			this.groupBox2.Controls.Add(this.groupBox3);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.groupBox4);
			this.groupBox2.Controls.Add(this.comboBoxPointType);
			this.groupBox2.Font = null;
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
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
			// textBoxTimeShift
			// 
			this.textBoxTimeShift.AccessibleDescription = null;
			this.textBoxTimeShift.AccessibleName = null;
			resources.ApplyResources(this.textBoxTimeShift, "textBoxTimeShift");
			this.textBoxTimeShift.BackgroundImage = null;
			this.textBoxTimeShift.Font = null;
			this.textBoxTimeShift.Name = "textBoxTimeShift";
			// 
			// label8
			// 
			this.label8.AccessibleDescription = null;
			this.label8.AccessibleName = null;
			resources.ApplyResources(this.label8, "label8");
			this.label8.Font = null;
			this.label8.Name = "label8";
			// 
			// PropertyPageGraphMember
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox7);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.numericUpDownPointSize);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.numericUpDownLevelDisplaySize);
			this.Icon = null;
			this.Name = "PropertyPageGraphMember";
			this.Load += new System.EventHandler(this.PropertyPageGraphMember_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBoxAxisPos0.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLevelTo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLevelFrom)).EndInit();
			this.groupBox4.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownTagDisplaySize)).EndInit();
			this.groupBox6.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLevelDisplaySize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPointSize)).EndInit();
			this.groupBox7.ResumeLayout(false);
			this.groupBox7.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Get builds a new ObjectArgsGraphPublic from the controls on every read; set pushes the
		/// given values into the same controls.
		/// </summary>
		public ObjectArgsGraphPublic ObjectArgs
		{
			get 
			{ 
				ObjectArgsGraphPublic all = new ObjectArgsGraphPublic();

				// Starts from zero so only checked boxes contribute bits; with only X and Y
				// checked the result is HORIZONTAL_SCALE | VERTICAL_SCALE.
				all.wDisplayFlags = 0;
				if(checkBoxDisplayBack.Checked)all.wDisplayFlags |= EnumDisplayFlag.DISPLAY_FLAG_BACKGROUND;
				if(checkBoxDisplayMinMax.Checked)all.wDisplayFlags |= EnumDisplayFlag.DISPLAY_FLAG_VERTICAL_MINMAX;
				if(checkBoxDisplayTagData.Checked)all.wDisplayFlags |= EnumDisplayFlag.DISPLAY_FLAG_POINT_DATA;
				if(checkBoxDisplayTagDes.Checked)all.wDisplayFlags |= EnumDisplayFlag.DISPLAY_FLAG_TAG_DESCRIPTION;
				if(checkBoxDisplayTagName.Checked)all.wDisplayFlags |= EnumDisplayFlag.DISPLAY_FLAG_TAG;
				if(checkBoxDisplayTagValue.Checked)all.wDisplayFlags |= EnumDisplayFlag.DISPLAY_FLAG_POINT;
				if(checkBoxDisplayX.Checked)all.wDisplayFlags |= EnumDisplayFlag.DISPLAY_FLAG_HORIZONTAL_SCALE;
				if(checkBoxDisplayY.Checked)all.wDisplayFlags |= EnumDisplayFlag.DISPLAY_FLAG_VERTICAL_SCALE; 
				all.nLevelDisplaySize = ConvertTool.ToInt32(numericUpDownLevelDisplaySize.Value);
				all.wPointSize = ConvertTool.ToInt32(numericUpDownPointSize.Value);
				// The color buttons' BackColor serves both as the visible swatch and as the stored
				// value.
				all.colorHiHi = buttonColorHiHi.BackColor; 
				all.colorHigh = buttonColorHigh.BackColor; 
				all.colorLow = buttonColorLow.BackColor;
				all.colorLoLo  = buttonColorLoLo.BackColor;
				all.colorPanelBack = buttonPanelBackColor.BackColor;
				all.colorPanelText = buttonPanelTextColor.BackColor;
				return all; 
			}
			set 
			{ 
				// Each box is checked when its flag bit is present in wDisplayFlags.
				checkBoxDisplayBack.Checked = (value.wDisplayFlags & EnumDisplayFlag.DISPLAY_FLAG_BACKGROUND) > 0;
				checkBoxDisplayMinMax.Checked = (value.wDisplayFlags & EnumDisplayFlag.DISPLAY_FLAG_VERTICAL_MINMAX) > 0;
				checkBoxDisplayTagData.Checked = (value.wDisplayFlags & EnumDisplayFlag.DISPLAY_FLAG_POINT_DATA) > 0; 
				checkBoxDisplayTagDes.Checked = (value.wDisplayFlags & EnumDisplayFlag.DISPLAY_FLAG_TAG_DESCRIPTION) > 0;
				checkBoxDisplayTagName.Checked = (value.wDisplayFlags & EnumDisplayFlag.DISPLAY_FLAG_TAG) > 0;
				checkBoxDisplayTagValue.Checked = (value.wDisplayFlags & EnumDisplayFlag.DISPLAY_FLAG_POINT) > 0;
				checkBoxDisplayX.Checked = (value.wDisplayFlags & EnumDisplayFlag.DISPLAY_FLAG_HORIZONTAL_SCALE) > 0;
				checkBoxDisplayY.Checked = (value.wDisplayFlags & EnumDisplayFlag.DISPLAY_FLAG_VERTICAL_SCALE) > 0; 
                // NumericUpDown throws ArgumentOutOfRangeException if the assigned value lies
                // outside the control's Minimum and Maximum.
                numericUpDownLevelDisplaySize.Value = value.nLevelDisplaySize; 
				numericUpDownPointSize.Value = value.wPointSize; 
				buttonColorHiHi.BackColor = value.colorHiHi;
				buttonColorHigh.BackColor = value.colorHigh;
				buttonColorLow.BackColor = value.colorLow;
				buttonColorLoLo.BackColor = value.colorLoLo ;
				buttonPanelBackColor.BackColor = value.colorPanelBack;
				buttonPanelTextColor.BackColor = value.colorPanelText;
			}
		}

		#region AddDeleteTagToSubscribe(添加删除显示的点)

		/// <summary>
		/// Adds a row and a matching member at the same index. The member gets thickness 1,
		/// nLevelTo 100 and the next prepared color. Selecting the new row fires the selection
		/// handler, which saves the previously shown member and loads this one.
		/// </summary>
		private void AddOneTag(string tag, string des)
		{
			ListViewItem item = new ListViewItem(tag);
			item.SubItems.Add(des);
			m_list.Items.Add(item);

			ANALOG_GRAPH_MEMBER member = new ANALOG_GRAPH_MEMBER();
			member.nLineThick = 1;
			member.color = preparedColor[nPreparedColor];
			// With three colors, after Green (index 2) the index becomes 3 % 3 = 0, which is Red.
			nPreparedColor++;
			nPreparedColor %= preparedColor.Length;
			member.nLevelTo = 100;
			member.tag = tag;

			arrayTemp.Add(member);

			item.Selected = true;
			item.EnsureVisible();
		}

		/// <summary>
		/// 添加Tag
		/// </summary>
		private void buttonAdd_Click(object sender, System.EventArgs e)
		{
			// 调用对话框
			FormSelectTag f = new FormSelectTag();

			// Both analog and digital tags may be picked.
			f.bUseTagAI = true;//使用模拟量
			f.bUseTagDI = true;

			f.bUseMultiSelection = true;
			f.checkBoxMultiSelect.Checked = bTagMultiSelection;

			if(f.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
			{
				// The loop runs only when multi-select is on and more than one row is selected;
				// one selected row, even with multi-select on, goes through the single-tag branch.
				if(f.checkBoxMultiSelect.Checked && f.m_list.SelectedItems.Count > 1)
				{
					for(int i = 0; i < f.m_list.SelectedItems.Count ; i++)
					{
						System.Windows.Forms.ListViewItem item =  f.m_list.SelectedItems[i];
						// Names in the loop go through GetFullTagName, while the single-tag branch
						// uses f.sTag as given.
						string tag = f.GetFullTagName(item.SubItems[0].Text);
						string des = item.SubItems[1].Text;
						AddOneTag(tag, des);
					}
				}
				else
				{
					AddOneTag(f.sTag, f.sDes);
				}
				// Stored only on OK; a cancelled dialog leaves the remembered choice unchanged.
				bTagMultiSelection = f.checkBoxMultiSelect.Checked;
			}//end of f.ShowDialog
			f.Dispose();
		}//end of function

		/// <summary>
		/// 删除Tag
		/// </summary>
		private void buttonDelete_Click(object sender, System.EventArgs e)
		{
			// With no selection there is nothing to remove, so both collections are left
			// untouched.
			if(m_list.SelectedItems.Count == 0)
			{
				System.Windows.Forms.MessageBox.Show("Select item to delete", "Select Error");
				return;
			}
			// Removing the selected row changes the selection, and the handler must not save the
			// controls into an index that now belongs to another member.
			bDeleting = true;
			int pos = m_list.SelectedItems[0].Index;
			arrayTemp.RemoveAt(pos);
			m_list.Items.RemoveAt(pos);
			// The removed member's values are still in the controls; resetting old_pos stops them
			// from being written into whichever row moves up into that index.
			old_pos = -1;
			bDeleting = false;
		}

		#endregion

		#region 图形成员

		/// <summary>
		/// 图形元素属性
		/// </summary>
		public System.Collections.ArrayList GraphMember
		{
			// Stores each passed element through NetTools.Tools.CopyObject and then builds one
			// list row per arrayTemp entry, so rows and members line up by index.
			set 
			{ 
				// 复制到临时
				for(int i = 0 ; i < value.Count; i++)
				{
					arrayTemp.Add(NetTools.Tools.CopyObject(value[i]));
				}
				// 设置到ListView中
				int[] nTypeFlag = new int[1];
				for(int i = 0; i < arrayTemp.Count ; i++)
				{
					ANALOG_GRAPH_MEMBER member = (ANALOG_GRAPH_MEMBER)arrayTemp[i];
					TagPublicClass tagInfo;
					ListViewItem item = new ListViewItem();
					item.Text = member.tag;
					// The description column comes from a TagLib lookup by tag name, not from the
					// stored member.
					tagInfo = TagLib.GetStructPublic(member.tag, ref nTypeFlag);
					item.SubItems.Add(tagInfo.description);
					m_list.Items.Add(item);
				}
			}
			get 
			{
				// Commits the controls into the currently shown member first; the returned object
				// is arrayTemp itself.
				DialogToArray();
				return arrayTemp; 
			}
		}

		/// <summary>
		/// Copies every per-member control into arrayTemp[old_pos]. It does nothing if old_pos is
		/// -1 or past the end of the list, which can happen after rows are removed.
		/// </summary>
		private void DialogToArray()
		{
			if(old_pos == -1)return;

			int nPos = old_pos;
			if(nPos >= arrayTemp.Count)return;
			ANALOG_GRAPH_MEMBER member = (ANALOG_GRAPH_MEMBER)arrayTemp[nPos];
			// If none of the three radio buttons is checked, the axis position falls back to 0.
			if(radioButtonAxisPos0.Checked)
				member.nAxisPosition = 0;
			else if(radioButtonAxisPos1.Checked)
				member.nAxisPosition = 1;
			else if(radioButtonAxisPos2.Checked)
				member.nAxisPosition = 2;
			else//默认
				member.nAxisPosition = 0;

			member.nLevelFrom = ConvertTool.ToInt32(numericUpDownLevelFrom.Value);
			member.nLevelTo = ConvertTool.ToInt32(numericUpDownLevelTo.Value);
			member.nTagDisplaySize = ConvertTool.ToInt32(numericUpDownTagDisplaySize.Value);
			member.bReverseY = (sbyte)(checkBoxReverseY.Checked ? 1 : 0);
			member.wFlags = 0;
			// One bit per limit: HiHi 1, High 2, Low 4, LoLo 8. With HiHi and LoLo checked, wFlags
			// becomes 9.
			if(checkBoxDisplayHiHi.Checked) member.wFlags |= 1;
			if(checkBoxDisplayHigh.Checked) member.wFlags |= 2;
			if(checkBoxDisplayLow.Checked) member.wFlags |= 4;
			if(checkBoxDisplayLoLo.Checked) member.wFlags |= 8;
			member.color = buttonColor.BackColor;
			member.nLineThick = nLineThick;
			// Combo indexes are stored as they are, so the item order in the fill methods defines
			// what each stored number means.
			member.nPointType = comboBoxPointType.SelectedIndex ;
			member.nValueType = comboBoxValueType.SelectedIndex;
			member.nTimeShift = ConvertTool.ToInt32(textBoxTimeShift.Text);
			member.nGraphType = comboBoxGraphType.SelectedIndex; 
		}

		/// <summary>
		/// Reads from the currently selected row, not from old_pos, so it has to run after
		/// DialogToArray has saved the previous row. With no selection it returns and leaves the
		/// controls as they are.
		/// </summary>
		private void ArrayToDialog()
		{
			if(m_list.SelectedItems.Count == 0)return;
			int nPos = m_list.SelectedItems[0].Index;
			ANALOG_GRAPH_MEMBER member = (ANALOG_GRAPH_MEMBER)arrayTemp[nPos];
			// An nAxisPosition outside 0..2 leaves all three buttons unchecked; DialogToArray
			// would later store that as 0.
			radioButtonAxisPos0.Checked = member.nAxisPosition == 0;
			radioButtonAxisPos1.Checked = member.nAxisPosition == 1;
			radioButtonAxisPos2.Checked = member.nAxisPosition == 2;

			numericUpDownLevelFrom.Value = member.nLevelFrom;
			numericUpDownLevelTo.Value = member.nLevelTo;
			numericUpDownTagDisplaySize.Value = member.nTagDisplaySize;
			checkBoxReverseY.Checked = member.bReverseY == 1;
			// Reverses the bit packing used in DialogToArray.
			checkBoxDisplayHiHi.Checked = (member.wFlags & 1) > 0;
			checkBoxDisplayHigh.Checked = (member.wFlags & 2) > 0;
			checkBoxDisplayLow.Checked = (member.wFlags & 4) > 0;
			checkBoxDisplayLoLo.Checked = (member.wFlags & 8) > 0;
			buttonColor.BackColor = member.color;
			// The thickness lives in a field rather than in a control, so the preview panel is
			// invalidated to repaint with the new value.
			nLineThick = member.nLineThick;
			panelThick.Invalidate();
			// The modulo keeps the index within the item count; with eight shapes, a stored 9
			// selects item 1.
			comboBoxPointType.SelectedIndex = member.nPointType % comboBoxPointType.Items.Count;
			comboBoxValueType.SelectedIndex = member.nValueType;
			textBoxTimeShift.Text = member.nTimeShift.ToString();
			comboBoxGraphType.SelectedIndex = member.nGraphType;
		}

		/// <summary>
		/// Order matters: DialogToArray still sees old_pos pointing at the previous row,
		/// ArrayToDialog loads the new row, and only then does old_pos move to the new row.
		/// </summary>
		private void m_list_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Skipped while rows are deleted or moved, because the indexes are in flux.
			if(bDeleting)return;
			// 原来的信息copy到列表中
			DialogToArray();
			// 新选择的信息copy到对话框中
			ArrayToDialog();
			// 更新当前选中号
			if(m_list.SelectedItems.Count > 0) old_pos = m_list.SelectedItems[0].Index;
			else old_pos = -1;
		}
		#endregion

		#region 曲线线宽调整
		/// <summary>
		/// Draws a black bar nLineThick pixels tall, centred vertically and inset 2 pixels from
		/// each side. With a 20-pixel panel and thickness 5, y = 10 - 5/2 = 8, and the bottom edge
		/// passed is 8 + 5 - 1 = 12.
		/// </summary>
		private void panelThick_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			int y = panelThick.ClientRectangle.Top + panelThick.ClientSize.Height / 2 - nLineThick / 2;
			Color colorLine = Color.Black ; 
			NetTools.DrawClass.gcls(e.Graphics, panelThick.ClientRectangle.Left+2, y, panelThick.ClientRectangle.Right - 2, y + nLineThick - 1, colorLine);
		}
		#endregion

		#region 颜色选择
		/// <summary>
		/// The chosen color stays on the button until DialogToArray copies it into the selected
		/// member.
		/// </summary>
		private void buttonColor_Click(object sender, System.EventArgs e)
		{
			NetTools.FormColorDialog dlg = new NetTools.FormColorDialog();
			dlg.SetSelectedColor(buttonColor.BackColor, true);
			if(dlg.ShowDialog(this) ==  System.Windows.Forms.DialogResult.OK)
			{
				buttonColor.BackColor = dlg.GetSelectedColor(); 	
			}
			dlg.Dispose();
		}
		#endregion

		#region vScrollBarThick_Scroll
		/// <summary>
		/// Direction is inverted: SmallIncrement makes the line thinner and SmallDecrement makes it
		/// thicker, within 1..20. Other scroll types, such as thumb drags or large steps, are
		/// ignored.
		/// </summary>
		private void vScrollBarThick_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			if(e.Type == ScrollEventType.SmallIncrement)
			{
				if(nLineThick > 1)
				{ 
					nLineThick --;
					panelThick.Invalidate();
				}
			}
			else if(e.Type == ScrollEventType.SmallDecrement)
			{
				if(nLineThick < 20)
				{
					nLineThick ++;
					panelThick.Invalidate();
				}
			}
		}
		#endregion 

		#region 辅助函數
		/// <summary>
		/// Appends eight point-shape names in the UI language, in the same order for every
		/// language, so an index means the same shape whatever the language; existing items are not
		/// cleared.
		/// </summary>
		public static void FillComboPointType(ComboBox combo)
		{
			if(NetTools.Tools.IsLangKorean())
			{
				combo.Items.Add("없음");
				combo.Items.Add("사각형");
                combo.Items.Add("원형");
				combo.Items.Add("삼각형");
				combo.Items.Add("마름모");
				combo.Items.Add("X표시");
                combo.Items.Add("+표시");
				combo.Items.Add("*표시");
			}
			else if(NetTools.Tools.IsLangJapanese())
			{
				combo.Items.Add("ない");
				combo.Items.Add("四角形");
				combo.Items.Add("円形");
				combo.Items.Add("三角形");
				combo.Items.Add("ひし形");
				combo.Items.Add("X 形");
				combo.Items.Add("+ 形");
				combo.Items.Add("* 形");
			}
            else if (NetTools.Tools.IsLangChinese())
            {
                combo.Items.Add("无");
                combo.Items.Add("四角形");
                combo.Items.Add("圆形");
                combo.Items.Add("三角形");
                combo.Items.Add("菱形");
                combo.Items.Add("X 形");
                combo.Items.Add("+ 形");
                combo.Items.Add("* 形");
            }
			else
			{
				// The fallback for any language not matched above.
				combo.Items.Add("None");
				combo.Items.Add("Rect");
                combo.Items.Add("Circle");
				combo.Items.Add("Triangle");
				combo.Items.Add("Diamond");
				combo.Items.Add("X");
                combo.Items.Add("+");
				combo.Items.Add("*");
			}
		}

		/// <summary>
		/// 数据类型的两种表示方法
		/// </summary>
		public static void FillComboGraphType(ComboBox combo)
		{
			// Index 0 is a line graph and index 1 a bar graph, matching nGraphType. Japanese has
			// no branch here and gets the fallback names.
			if(NetTools.Tools.IsLangKorean())
			{
				combo.Items.Add("선");
				combo.Items.Add("막대");
            }
            else if (NetTools.Tools.IsLangChinese())
            {
                combo.Items.Add("线图表");
                combo.Items.Add("条形图");
            }
			else
			{
				combo.Items.Add("Line");
				combo.Items.Add("Bar");
			}
		}
		#endregion

		#region PropertyPageGraphMember_Load(对话框初始化)
		/// <summary>
		/// All three combos are filled before the first row is selected. That selection runs
		/// ArrayToDialog, which sets SelectedIndex on these combos and needs their items to exist.
		/// </summary>
		private void PropertyPageGraphMember_Load(object sender, System.EventArgs e)
		{
			FillComboPointType(comboBoxPointType);
			FillComboGraphType(comboBoxGraphType);
			// 根据模式添加显示类型项目
			if(NetTools.Tools.IsLangKorean())
			{
				// Six value types per language, in the same order; the index is stored as
				// nValueType.
				comboBoxValueType.Items.Add("평균값");
				comboBoxValueType.Items.Add("최소값");
				comboBoxValueType.Items.Add("최대값");
				comboBoxValueType.Items.Add("적산값");
				comboBoxValueType.Items.Add("차이값");
				comboBoxValueType.Items.Add("순시값");
			}
			else if(NetTools.Tools.IsLangJapanese())
			{
				comboBoxValueType.Items.Add("平均値");
				comboBoxValueType.Items.Add("最小値");
				comboBoxValueType.Items.Add("最大値");
				comboBoxValueType.Items.Add("累計値");
				comboBoxValueType.Items.Add("差異値");
				comboBoxValueType.Items.Add("瞬間値");
			}
            else if (NetTools.Tools.IsLangChinese())
            {
                comboBoxValueType.Items.Add("平均值");
                comboBoxValueType.Items.Add("最小值");
                comboBoxValueType.Items.Add("最大值");
                comboBoxValueType.Items.Add("累计值");
                comboBoxValueType.Items.Add("差异值 ");
                comboBoxValueType.Items.Add("瞬时值");
            }
			else
			{
				comboBoxValueType.Items.Add("Ave");
				comboBoxValueType.Items.Add("Min");
				comboBoxValueType.Items.Add("Max");
				comboBoxValueType.Items.Add("Sum");
				comboBoxValueType.Items.Add("Sub");
				comboBoxValueType.Items.Add("Moment");
			}
			// Selecting row 0 fires the selection handler, which loads member 0 into the controls
			// and sets old_pos to 0.
			if(arrayTemp.Count > 0)m_list.Items[0].Selected = true;
			comboBoxValueType.Enabled = bUseDataType;
			textBoxTimeShift.Enabled = bUseTimeShift;
		}
		#endregion

		private void checkBoxDisplayLow_CheckedChanged(object sender, System.EventArgs e)
		{
		
		}

		private void radioButtonAxisPos2_CheckedChanged(object sender, System.EventArgs e)
		{
		
		}

		private void checkBoxDisplayHiHi_CheckedChanged(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Same picker pattern as buttonColor_Click, but the dialog is centred on this form.
		/// </summary>
		private void buttonColorHiHi_Click(object sender, System.EventArgs e)
		{
			NetTools.FormColorDialog dlg = new NetTools.FormColorDialog();
			dlg.SetSelectedColor(buttonColorHiHi.BackColor, true);
			dlg.StartPosition = FormStartPosition.CenterParent;

			if(dlg.ShowDialog(this) ==  System.Windows.Forms.DialogResult.OK)
			{
				buttonColorHiHi.BackColor = dlg.GetSelectedColor(); 	
			}
			dlg.Dispose();
		}

		private void buttonColorHigh_Click(object sender, System.EventArgs e)
		{
			NetTools.FormColorDialog dlg = new NetTools.FormColorDialog();
			dlg.SetSelectedColor(buttonColorHigh.BackColor, true);
			dlg.StartPosition = FormStartPosition.CenterParent;
			if(dlg.ShowDialog(this) ==  System.Windows.Forms.DialogResult.OK)
			{
				buttonColorHigh.BackColor = dlg.GetSelectedColor(); 	
			}
			dlg.Dispose();
		}

		private void buttonColorLow_Click(object sender, System.EventArgs e)
		{
			NetTools.FormColorDialog dlg = new NetTools.FormColorDialog();
			dlg.SetSelectedColor(buttonColorLow.BackColor, true);
			dlg.StartPosition = FormStartPosition.CenterParent;
			if(dlg.ShowDialog(this) ==  System.Windows.Forms.DialogResult.OK)
			{
				buttonColorLow.BackColor = dlg.GetSelectedColor(); 	
			}
			dlg.Dispose();
		}

		private void buttonColorLoLo_Click(object sender, System.EventArgs e)
		{
			NetTools.FormColorDialog dlg = new NetTools.FormColorDialog();
			dlg.SetSelectedColor(buttonColorLoLo.BackColor, true);
			dlg.StartPosition = FormStartPosition.CenterParent;
			if(dlg.ShowDialog(this) ==  System.Windows.Forms.DialogResult.OK)
			{
				buttonColorLoLo.BackColor = dlg.GetSelectedColor(); 	
			}
			dlg.Dispose();
		}

		/// <summary>
		/// Swaps the selected member with the one above it in both m_list and arrayTemp. It does
		/// nothing with no selection or on the first row.
		/// </summary>
		private void buttonUp_Click(object sender, System.EventArgs e)
		{
			if(m_list.SelectedItems.Count == 0 || m_list.SelectedItems[0].Index == 0)return; 
			bDeleting = true;
			int nPos = m_list.SelectedItems[0].Index;
			ListViewItem item = m_list.SelectedItems[0];
			m_list.Items.RemoveAt(nPos);
			m_list.Items.Insert(nPos - 1, item);
			object obj = this.arrayTemp[nPos];
			this.arrayTemp.RemoveAt(nPos);
			this.arrayTemp.Insert(nPos - 1, obj);
			// Selecting the moved row happens while bDeleting is set, so the controls are neither
			// saved nor reloaded; Select gives the list focus.
			m_list.Items[nPos - 1].Selected = true;
			m_list.Select();
			// The controls still show the moved member; the stored index follows it to its new
			// row, so the next selection change or OK saves it there.
			old_pos = nPos - 1;
			bDeleting = false;
			
			EnsureVisible(nPos - 1);
		}

		/// <summary>
		/// Mirror of buttonUp_Click that moves the member one row down and ignores the last row.
		/// </summary>
		private void buttonDown_Click(object sender, System.EventArgs e)
		{
			if(m_list.SelectedItems.Count == 0 || m_list.SelectedItems[0].Index == m_list.Items.Count - 1)return; 
			// Same suppression and index as in buttonUp_Click.
			bDeleting = true;
			int nPos = m_list.SelectedItems[0].Index;
			ListViewItem item = m_list.SelectedItems[0];
			m_list.Items.RemoveAt(nPos);
			m_list.Items.Insert(nPos + 1, item);
			object obj = this.arrayTemp[nPos];
			this.arrayTemp.RemoveAt(nPos);
			this.arrayTemp.Insert(nPos + 1, obj);
			m_list.Items[nPos + 1].Selected = true;
			m_list.Select();
			old_pos = nPos + 1;
			bDeleting = false;

			EnsureVisible(nPos + 1);
		}

		/// <summary>
		/// Calls ListView.EnsureVisible only for an index inside the current item range.
		/// </summary>
		private void EnsureVisible(int index)
		{
			if(index >= 0 && index < m_list.Items.Count)
			{
				m_list.EnsureVisible(index);
			}
		}

		#region 字体与背景颜色
		/// <summary>
		/// Sets only the button's color; it reaches callers through the ObjectArgs getter.
		/// </summary>
		private void buttonPanelBackColor_Click(object sender, System.EventArgs e)
		{
			NetTools.FormColorDialog dlg = new NetTools.FormColorDialog();
			dlg.SetSelectedColor(buttonPanelBackColor.BackColor, true);
			dlg.StartPosition = FormStartPosition.CenterParent;
			if(dlg.ShowDialog(this) ==  System.Windows.Forms.DialogResult.OK)
			{
				buttonPanelBackColor.BackColor = dlg.GetSelectedColor(); 	
			}
			dlg.Dispose();
		}

		private void buttonPanelTextColor_Click(object sender, System.EventArgs e)
		{
			NetTools.FormColorDialog dlg = new NetTools.FormColorDialog();
			dlg.SetSelectedColor(buttonPanelTextColor.BackColor, true);
			dlg.StartPosition = FormStartPosition.CenterParent;
			if(dlg.ShowDialog(this) ==  System.Windows.Forms.DialogResult.OK)
			{
				buttonPanelTextColor.BackColor = dlg.GetSelectedColor();
			}
			dlg.Dispose();
		}
		#endregion
	}
}
