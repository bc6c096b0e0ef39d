/*
 * Edits the members of a database trend graph. Each member is a GraphicModule.DB_TREND_MEMBER held
 * in arrayTemp at the same index as its row in m_list, and the trend-wide display options travel
 * through ObjectArgs. Callers hand members in through the GraphMember setter and read them back
 * through its getter, which first saves the controls into the member being shown. Per-member
 * settings live in the controls only while a row is selected: m_list_SelectedIndexChanged saves
 * them into the entry at old_pos with DialogToArray, loads the new row with ArrayToDialog, and
 * only then moves old_pos. Adding, modifying and deleting rows keep arrayTemp and m_list in step
 * by index.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;


namespace Studio
{
	/// <summary>
	/// Property page for the member list of a database trend; every handler maps a selected m_list
	/// row to arrayTemp by its Index, so the two must stay index-aligned.
	/// </summary>
	public class PropertyPageObjectDatabaseTrendMember : System.Windows.Forms.Form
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
		private System.Windows.Forms.ComboBox comboBoxGraphType;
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
		private System.Windows.Forms.Button buttonModify;
		private System.Windows.Forms.Button buttonColor;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.TextBox textBoxWhereString;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.TextBox textBoxTable;
		private System.Windows.Forms.GroupBox groupBox9;
		private System.Windows.Forms.TextBox textBoxDescription;
		private System.Windows.Forms.Button buttonColorLoLo;
		private System.Windows.Forms.Button buttonColorLow;
		private System.Windows.Forms.Button buttonColorHigh;
		private System.Windows.Forms.Button buttonColorHiHi;
		private System.Windows.Forms.CheckBox checkBoxShowPointOnAlarm;
		private System.Windows.Forms.Label labelPanelTextColor;
		private System.Windows.Forms.Label lbPanelBackColor;
		private System.Windows.Forms.Button buttonPanelTextColor;
		private System.Windows.Forms.Button buttonPanelBackColor;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Member entries, one per m_list row at the same index; GraphMember is the access path
		/// that also saves the controls first.
		/// </summary>
		public System.Collections.ArrayList arrayTemp = new System.Collections.ArrayList();
		/// <summary>
		/// Colors handed out in turn to newly added members: the first add gets Red, then Blue,
		/// then Green, and the fourth wraps back to Red.
		/// </summary>
		private System.Drawing.Color[] preparedColor = new System.Drawing.Color[]{ System.Drawing.Color.Red, System.Drawing.Color.Blue, System.Drawing.Color.Green};
		/// <summary>
		/// Index into preparedColor for the next add, kept in 0..2 by the modulo in
		/// buttonAdd_Click.
		/// </summary>
		private int nPreparedColor = 0;
		/// <summary>
		/// Line thickness shown in panelThick and saved into the shown member; the scroll handler
		/// keeps it between 1 and 20.
		/// </summary>
		private int nLineThick = 1;
		/// <summary>
		/// Index of the member whose values the controls currently hold, or -1 for none;
		/// DialogToArray writes to this index, not to the current selection.
		/// </summary>
		private int old_pos = -1;

		public PropertyPageObjectDatabaseTrendMember()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropertyPageObjectDatabaseTrendMember));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.buttonModify = new System.Windows.Forms.Button();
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
			this.comboBoxGraphType = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.checkBoxReverseY = new System.Windows.Forms.CheckBox();
			this.numericUpDownTagDisplaySize = new System.Windows.Forms.NumericUpDown();
			this.label5 = new System.Windows.Forms.Label();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.checkBoxShowPointOnAlarm = new System.Windows.Forms.CheckBox();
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
			this.labelPanelTextColor = new System.Windows.Forms.Label();
			this.lbPanelBackColor = new System.Windows.Forms.Label();
			this.buttonPanelTextColor = new System.Windows.Forms.Button();
			this.buttonPanelBackColor = new System.Windows.Forms.Button();
			this.checkBoxDisplayTagDes = new System.Windows.Forms.CheckBox();
			this.checkBoxDisplayBack = new System.Windows.Forms.CheckBox();
			this.checkBoxDisplayMinMax = new System.Windows.Forms.CheckBox();
			this.checkBoxDisplayTagData = new System.Windows.Forms.CheckBox();
			this.checkBoxDisplayTagValue = new System.Windows.Forms.CheckBox();
			this.checkBoxDisplayTagName = new System.Windows.Forms.CheckBox();
			this.checkBoxDisplayY = new System.Windows.Forms.CheckBox();
			this.checkBoxDisplayX = new System.Windows.Forms.CheckBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.textBoxWhereString = new System.Windows.Forms.TextBox();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.textBoxTable = new System.Windows.Forms.TextBox();
			this.groupBox9 = new System.Windows.Forms.GroupBox();
			this.textBoxDescription = new System.Windows.Forms.TextBox();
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
			this.groupBox8.SuspendLayout();
			this.groupBox9.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = null;
			this.groupBox1.AccessibleName = null;
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.BackgroundImage = null;
			this.groupBox1.Controls.Add(this.buttonModify);
			this.groupBox1.Controls.Add(this.buttonDelete);
			this.groupBox1.Controls.Add(this.buttonAdd);
			this.groupBox1.Controls.Add(this.m_list);
			this.groupBox1.Font = null;
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// buttonModify
			// 
			this.buttonModify.AccessibleDescription = null;
			this.buttonModify.AccessibleName = null;
			resources.ApplyResources(this.buttonModify, "buttonModify");
			this.buttonModify.BackgroundImage = null;
			this.buttonModify.Font = null;
			this.buttonModify.Name = "buttonModify";
			this.buttonModify.Click += new System.EventHandler(this.buttonModify_Click);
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
			this.m_list.DoubleClick += new System.EventHandler(this.m_list_DoubleClick);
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
			this.numericUpDownTagDisplaySize.Name = "numericUpDownTagDisplaySize";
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
			this.groupBox6.Controls.Add(this.checkBoxShowPointOnAlarm);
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
			// checkBoxShowPointOnAlarm
			// 
			this.checkBoxShowPointOnAlarm.AccessibleDescription = null;
			this.checkBoxShowPointOnAlarm.AccessibleName = null;
			resources.ApplyResources(this.checkBoxShowPointOnAlarm, "checkBoxShowPointOnAlarm");
			this.checkBoxShowPointOnAlarm.BackgroundImage = null;
			this.checkBoxShowPointOnAlarm.Font = null;
			this.checkBoxShowPointOnAlarm.Name = "checkBoxShowPointOnAlarm";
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
			this.groupBox7.Controls.Add(this.labelPanelTextColor);
			this.groupBox7.Controls.Add(this.lbPanelBackColor);
			this.groupBox7.Controls.Add(this.buttonPanelTextColor);
			this.groupBox7.Controls.Add(this.buttonPanelBackColor);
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
			// labelPanelTextColor
			// 
			this.labelPanelTextColor.AccessibleDescription = null;
			this.labelPanelTextColor.AccessibleName = null;
			resources.ApplyResources(this.labelPanelTextColor, "labelPanelTextColor");
			this.labelPanelTextColor.Font = null;
			this.labelPanelTextColor.Name = "labelPanelTextColor";
			// 
			// lbPanelBackColor
			// 
			this.lbPanelBackColor.AccessibleDescription = null;
			this.lbPanelBackColor.AccessibleName = null;
			resources.ApplyResources(this.lbPanelBackColor, "lbPanelBackColor");
			this.lbPanelBackColor.Font = null;
			this.lbPanelBackColor.Name = "lbPanelBackColor";
			// 
			// buttonPanelTextColor
			// 
			this.buttonPanelTextColor.AccessibleDescription = null;
			this.buttonPanelTextColor.AccessibleName = null;
			resources.ApplyResources(this.buttonPanelTextColor, "buttonPanelTextColor");
			this.buttonPanelTextColor.BackgroundImage = null;
			this.buttonPanelTextColor.Font = null;
			this.buttonPanelTextColor.Name = "buttonPanelTextColor";
			this.buttonPanelTextColor.Click += new System.EventHandler(this.buttonPanelTextColor_Click);
			// 
			// buttonPanelBackColor
			// 
			this.buttonPanelBackColor.AccessibleDescription = null;
			this.buttonPanelBackColor.AccessibleName = null;
			resources.ApplyResources(this.buttonPanelBackColor, "buttonPanelBackColor");
			this.buttonPanelBackColor.BackgroundImage = null;
			this.buttonPanelBackColor.Font = null;
			this.buttonPanelBackColor.Name = "buttonPanelBackColor";
			this.buttonPanelBackColor.Click += new System.EventHandler(this.buttonPanelBackColor_Click);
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
			this.groupBox2.Controls.Add(this.textBoxWhereString);
			this.groupBox2.Font = null;
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// textBoxWhereString
			// 
			this.textBoxWhereString.AccessibleDescription = null;
			this.textBoxWhereString.AccessibleName = null;
			resources.ApplyResources(this.textBoxWhereString, "textBoxWhereString");
			this.textBoxWhereString.BackgroundImage = null;
			this.textBoxWhereString.Font = null;
			this.textBoxWhereString.Name = "textBoxWhereString";
			// 
			// groupBox8
			// 
			this.groupBox8.AccessibleDescription = null;
			this.groupBox8.AccessibleName = null;
			resources.ApplyResources(this.groupBox8, "groupBox8");
			this.groupBox8.BackgroundImage = null;
			this.groupBox8.Controls.Add(this.textBoxTable);
			this.groupBox8.Font = null;
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.TabStop = false;
			// 
			// textBoxTable
			// 
			this.textBoxTable.AccessibleDescription = null;
			this.textBoxTable.AccessibleName = null;
			resources.ApplyResources(this.textBoxTable, "textBoxTable");
			this.textBoxTable.BackgroundImage = null;
			this.textBoxTable.Font = null;
			this.textBoxTable.Name = "textBoxTable";
			// 
			// groupBox9
			// 
			this.groupBox9.AccessibleDescription = null;
			this.groupBox9.AccessibleName = null;
			resources.ApplyResources(this.groupBox9, "groupBox9");
			this.groupBox9.BackgroundImage = null;
			this.groupBox9.Controls.Add(this.textBoxDescription);
			this.groupBox9.Font = null;
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.TabStop = false;
			// 
			// textBoxDescription
			// 
			this.textBoxDescription.AccessibleDescription = null;
			this.textBoxDescription.AccessibleName = null;
			resources.ApplyResources(this.textBoxDescription, "textBoxDescription");
			this.textBoxDescription.BackgroundImage = null;
			this.textBoxDescription.Font = null;
			this.textBoxDescription.Name = "textBoxDescription";
			// 
			// PropertyPageObjectDatabaseTrendMember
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
			this.Controls.Add(this.checkBoxReverseY);
			this.Controls.Add(this.comboBoxGraphType);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.comboBoxPointType);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBoxAxisPos0);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox5);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.numericUpDownTagDisplaySize);
			this.Controls.Add(this.groupBox6);
			this.Controls.Add(this.groupBox8);
			this.Controls.Add(this.groupBox9);
			this.Icon = null;
			this.Name = "PropertyPageObjectDatabaseTrendMember";
			this.Load += new System.EventHandler(this.PropertyPageObjectDatabaseTrendMember_Load);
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
			this.groupBox8.ResumeLayout(false);
			this.groupBox8.PerformLayout();
			this.groupBox9.ResumeLayout(false);
			this.groupBox9.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		public GraphicModule.ObjectArgsDatabaseTrend ObjectArgs
		{
			get
			{
				// A fresh object is built on each read, so only the fields set below come from the
				// page; the rest of pub is whatever the constructor gives.
				GraphicModule.ObjectArgsDatabaseTrend objArgs = new GraphicModule.ObjectArgsDatabaseTrend();

				// Flags start cleared and each checked box ORs in its bit; e.g. only Back and X
				// checked gives DISPLAY_FLAG_BACKGROUND | DISPLAY_FLAG_HORIZONTAL_SCALE.
				objArgs.pub.wDisplayFlags = 0;
				if (checkBoxDisplayBack.Checked)
					objArgs.pub.wDisplayFlags |= GraphicModule.EnumDisplayFlag.DISPLAY_FLAG_BACKGROUND;
				if (checkBoxDisplayMinMax.Checked)
					objArgs.pub.wDisplayFlags |= GraphicModule.EnumDisplayFlag.DISPLAY_FLAG_VERTICAL_MINMAX;
				if (checkBoxDisplayTagData.Checked)
					objArgs.pub.wDisplayFlags |= GraphicModule.EnumDisplayFlag.DISPLAY_FLAG_POINT_DATA;
				if (checkBoxDisplayTagDes.Checked)
					objArgs.pub.wDisplayFlags |= GraphicModule.EnumDisplayFlag.DISPLAY_FLAG_TAG_DESCRIPTION;
				if (checkBoxDisplayTagName.Checked)
					objArgs.pub.wDisplayFlags |= GraphicModule.EnumDisplayFlag.DISPLAY_FLAG_TAG;
				if (checkBoxDisplayTagValue.Checked)
					objArgs.pub.wDisplayFlags |= GraphicModule.EnumDisplayFlag.DISPLAY_FLAG_POINT;
				if (checkBoxDisplayX.Checked)
					objArgs.pub.wDisplayFlags |= GraphicModule.EnumDisplayFlag.DISPLAY_FLAG_HORIZONTAL_SCALE;
				if (checkBoxDisplayY.Checked)
					objArgs.pub.wDisplayFlags |= GraphicModule.EnumDisplayFlag.DISPLAY_FLAG_VERTICAL_SCALE;

				objArgs.pub.nLevelDisplaySize = NetTools.ConvertTool.ToInt32(numericUpDownLevelDisplaySize.Value);
				objArgs.pub.wPointSize = NetTools.ConvertTool.ToInt32(numericUpDownPointSize.Value);

				// The color buttons keep their chosen color in BackColor, so it is read back from
				// there.
				objArgs.pub.colorHiHi = buttonColorHiHi.BackColor;
				objArgs.pub.colorHigh = buttonColorHigh.BackColor;
				objArgs.pub.colorLow = buttonColorLow.BackColor;
				objArgs.pub.colorLoLo = buttonColorLoLo.BackColor;

				objArgs.pub.colorPanelBack = buttonPanelBackColor.BackColor;
				objArgs.pub.colorPanelText = buttonPanelTextColor.BackColor;
				return objArgs;
			}
			// Inverse of the getter: each box is checked when its flag bit is set, and the sizes
			// and colors are pushed into the controls.
			set
			{
				checkBoxDisplayBack.Checked = (value.pub.wDisplayFlags & GraphicModule.EnumDisplayFlag.DISPLAY_FLAG_BACKGROUND) > 0;
				checkBoxDisplayMinMax.Checked = (value.pub.wDisplayFlags & GraphicModule.EnumDisplayFlag.DISPLAY_FLAG_VERTICAL_MINMAX) > 0;
				checkBoxDisplayTagData.Checked = (value.pub.wDisplayFlags & GraphicModule.EnumDisplayFlag.DISPLAY_FLAG_POINT_DATA) > 0;
				checkBoxDisplayTagDes.Checked = (value.pub.wDisplayFlags & GraphicModule.EnumDisplayFlag.DISPLAY_FLAG_TAG_DESCRIPTION) > 0;
				checkBoxDisplayTagName.Checked = (value.pub.wDisplayFlags & GraphicModule.EnumDisplayFlag.DISPLAY_FLAG_TAG) > 0;
				checkBoxDisplayTagValue.Checked = (value.pub.wDisplayFlags & GraphicModule.EnumDisplayFlag.DISPLAY_FLAG_POINT) > 0;
				checkBoxDisplayX.Checked = (value.pub.wDisplayFlags & GraphicModule.EnumDisplayFlag.DISPLAY_FLAG_HORIZONTAL_SCALE) > 0;
				checkBoxDisplayY.Checked = (value.pub.wDisplayFlags & GraphicModule.EnumDisplayFlag.DISPLAY_FLAG_VERTICAL_SCALE) > 0;

				// NumericUpDown.Value throws ArgumentOutOfRangeException when the value lies
				// outside the control's Minimum..Maximum, which come from the form resources.
				numericUpDownLevelDisplaySize.Value = value.pub.nLevelDisplaySize;
				numericUpDownPointSize.Value = value.pub.wPointSize;

				buttonColorHiHi.BackColor = value.pub.colorHiHi;
				buttonColorHigh.BackColor = value.pub.colorHigh;
				buttonColorLow.BackColor = value.pub.colorLow;
				buttonColorLoLo.BackColor = value.pub.colorLoLo;

				buttonPanelBackColor.BackColor = value.pub.colorPanelBack;
				buttonPanelTextColor.BackColor = value.pub.colorPanelText;

			}
		}


		/// <summary>
		/// Asks for a tag and column, then appends a row and a matching entry so both land at the
		/// same index.
		/// </summary>
		private void buttonAdd_Click(object sender, System.EventArgs e)
		{
			Studio.PropertyPageObjectDatabaseTrendMemberModify dlg = new Studio.PropertyPageObjectDatabaseTrendMemberModify();
			if (NetTools.Tools.IsLangKorean())
				dlg.Text = "그래프 구성원 추가";
			else if (NetTools.Tools.IsLangChinese())
				dlg.Text = "添加图表成员";
			else
				dlg.Text = "Add Graph Member";
			dlg.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				ListViewItem a = new ListViewItem();
				a.Text = dlg.textBoxTag.Text;

				a.SubItems.Add(dlg.textBoxColumn.Text);

				m_list.Items.Add(a);

				// Only thickness, color, upper level, tag and column are set on the new entry; its
				// other fields stay as constructed.
				GraphicModule.DB_TREND_MEMBER t = new GraphicModule.DB_TREND_MEMBER();
				t.nLineThick = 1;
				t.color = preparedColor[nPreparedColor];
				nPreparedColor++;
				nPreparedColor %= preparedColor.Length;

				t.nLevelTo = 100;

				t.tag = dlg.textBoxTag.Text;
				t.column = dlg.textBoxColumn.Text;

				arrayTemp.Add(t);
				
				// Selecting the row raises SelectedIndexChanged, which saves the previously shown
				// member and loads this one; this must follow arrayTemp.Add or ArrayToDialog would
				// index past the end of arrayTemp.
				a.Selected = true;
				a.EnsureVisible();
			}
		}
		/// <summary>
		/// Changes only the tag and column of the selected member, through the same dialog used for
		/// adding; other member settings are edited in the page's own controls.
		/// </summary>
		void Modify()
		{
			if (m_list.SelectedItems.Count == 0)
			{
				if (NetTools.Tools.IsLangKorean())
					MessageBox.Show("수정할 항목을 선택하세요.", "선택 오류");
				else if (NetTools.Tools.IsLangChinese())
					MessageBox.Show("请选择要修改的项。", "选择错误");
				else
					MessageBox.Show("Select the item to modify", "Select Error");
			}
			else
			{
				int pos = m_list.SelectedItems[0].Index;
				// The row index is also the arrayTemp index.
				GraphicModule.DB_TREND_MEMBER temp = (GraphicModule.DB_TREND_MEMBER)arrayTemp[pos];

				Studio.PropertyPageObjectDatabaseTrendMemberModify dlg = new Studio.PropertyPageObjectDatabaseTrendMemberModify();
				if (NetTools.Tools.IsLangKorean())
					dlg.Text = "그래프 구성원 수정";
				else if (NetTools.Tools.IsLangChinese())
					dlg.Text = "修改图表成员";
				else
					dlg.Text = "Modify Graph Member";
				dlg.textBoxColumn.Text = temp.column;
				dlg.textBoxTag.Text = temp.tag;
	
				dlg.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					ListViewItem a = m_list.SelectedItems[0];
					a.SubItems[0].Text = dlg.textBoxTag.Text;
					a.SubItems[1].Text = dlg.textBoxColumn.Text;

					// Tag and column go into the entry read from arrayTemp; the list row text
					// above is updated separately.
					temp.tag = dlg.textBoxTag.Text;
					temp.column = dlg.textBoxColumn.Text;
				}
			}
		}
		private void buttonModify_Click(object sender, System.EventArgs e)
		{
			Modify();
		}

		/// <summary>
		/// Removes the selected member from arrayTemp and m_list at the same index so the rows
		/// after it stay aligned.
		/// </summary>
		private void buttonDelete_Click(object sender, System.EventArgs e)
		{
			if (m_list.SelectedItems.Count == 0)
			{
				if (NetTools.Tools.IsLangKorean())
					MessageBox.Show("삭제할 항목을 선택하세요.", "선택 오류");
				else if (NetTools.Tools.IsLangChinese())
				{
					MessageBox.Show("请选择要删除的项。", "删除错误");
				}
				else
					MessageBox.Show("Select the item to delete", "Select Error");
			}
			else
			{
				int pos = m_list.SelectedItems[0].Index;
				arrayTemp.RemoveAt(pos);
				// Nothing is shown any more for the removed member, so the save that the removal
				// raises is skipped. Otherwise the current control values would be written into
				// whichever member now holds this index.
				old_pos = -1;
				m_list.Items.RemoveAt(pos);
			}
		}

		public System.Collections.ArrayList GraphMember
		{
			get
			{
				// Saves the controls into the member currently shown, so edits made without
				// changing the selection are included.
				DialogToArray();
				// Returns the result of CopyObject on arrayTemp rather than arrayTemp itself.
				return (System.Collections.ArrayList)NetTools.Tools.CopyObject(arrayTemp);
			}
			// Appends each incoming entry, passed through CopyObject, to arrayTemp, then adds one
			// row per arrayTemp entry showing its tag and column; set before the form loads, this
			// lets the Load handler select row 0.
			set
			{
				GraphicModule.DB_TREND_MEMBER a;
				for (int i = 0; i < value.Count; i++)
				{
					arrayTemp.Add(NetTools.Tools.CopyObject(value[i]));
				}
				for (int i = 0; i < arrayTemp.Count; i++)
				{
					a = (GraphicModule.DB_TREND_MEMBER)arrayTemp[i];

					ListViewItem b = new ListViewItem();
					b.Text = a.tag;
					b.SubItems.Add(a.column);
					m_list.Items.Add(b);
				}
			}
		}

		/// <summary>
		/// Saves the per-member controls into the entry at old_pos.
		/// </summary>
		void DialogToArray()
		{//순서 두 개 function에서 중요

			// -1 means no member is being shown, e.g. right after a deletion or before the first
			// selection.
			if (old_pos == -1) return;
			int pos = old_pos;
			// Stops at an index that no longer exists in arrayTemp.
			if (pos >= arrayTemp.Count) return;
			GraphicModule.DB_TREND_MEMBER temp = (GraphicModule.DB_TREND_MEMBER)arrayTemp[pos];
			// Maps the radio buttons to 0, 1 or 2; with none checked the axis falls back to 0.
			if (radioButtonAxisPos0.Checked)
				temp.nAxisPosition = 0;
			else if (radioButtonAxisPos1.Checked)
				temp.nAxisPosition = 1;
			else if (radioButtonAxisPos2.Checked)
				temp.nAxisPosition = 2;
			else
				temp.nAxisPosition = 0;

			temp.nLevelFrom = NetTools.ConvertTool.ToInt32(numericUpDownLevelFrom.Value);
			temp.nLevelTo = NetTools.ConvertTool.ToInt32(numericUpDownLevelTo.Value);

			temp.nTagDisplaySize = NetTools.ConvertTool.ToInt32(numericUpDownTagDisplaySize.Value);
			temp.nReverseY = checkBoxReverseY.Checked ? 1 : 0;

			// Alarm bits: HiHi 1, High 2, Low 4, LoLo 8, show point on alarm 0x10; e.g. HiHi and
			// LoLo checked give 9. ArrayToDialog decodes the same bits.
			temp.wFlags = 0;
			if (checkBoxDisplayHiHi.Checked) temp.wFlags |= 1;
			if (checkBoxDisplayHigh.Checked) temp.wFlags |= 2;
			if (checkBoxDisplayLow.Checked) temp.wFlags |= 4;
			if (checkBoxDisplayLoLo.Checked) temp.wFlags |= 8;
			if (checkBoxShowPointOnAlarm.Checked) temp.wFlags |= 0x10;

			temp.color = buttonColor.BackColor;

			temp.nLineThick = nLineThick;

			// SelectedIndex is -1 when the combo has no selection, and that value is stored as is.
			temp.nGraphType = comboBoxGraphType.SelectedIndex;
			temp.nPointType = comboBoxPointType.SelectedIndex;
			temp.sTable = textBoxTable.Text;
			temp.sWhereString = textBoxWhereString.Text;

			temp.sDescription = textBoxDescription.Text;
		}
		/// <summary>
		/// Loads the selected row's entry into the per-member controls; with no selection it
		/// returns and the controls keep their values.
		/// </summary>
		void ArrayToDialog()
		{
			if (m_list.SelectedItems.Count == 0) return;
			int pos = m_list.SelectedItems[0].Index;
			GraphicModule.DB_TREND_MEMBER temp = (GraphicModule.DB_TREND_MEMBER)arrayTemp[pos];

			// An nAxisPosition other than 0, 1 or 2 leaves all three unchecked, and DialogToArray
			// would then save it as 0.
			radioButtonAxisPos0.Checked = temp.nAxisPosition == 0;
			radioButtonAxisPos1.Checked = temp.nAxisPosition == 1;
			radioButtonAxisPos2.Checked = temp.nAxisPosition == 2;

			// As in the ObjectArgs setter, these throw when a stored value is outside the
			// control's range.
			numericUpDownLevelFrom.Value = temp.nLevelFrom;
			numericUpDownLevelTo.Value = temp.nLevelTo;

			numericUpDownTagDisplaySize.Value = temp.nTagDisplaySize;
			checkBoxReverseY.Checked = temp.nReverseY == 1;

			checkBoxDisplayHiHi.Checked = (temp.wFlags & 1) > 0;
			checkBoxDisplayHigh.Checked = (temp.wFlags & 2) > 0;
			checkBoxDisplayLow.Checked = (temp.wFlags & 4) > 0;
			checkBoxDisplayLoLo.Checked = (temp.wFlags & 8) > 0;
			checkBoxShowPointOnAlarm.Checked = (temp.wFlags & 0x10) > 0;

			buttonColor.BackColor = temp.color;

			nLineThick = temp.nLineThick;
			// Repaints the thickness preview with the member's value.
			panelThick.Invalidate();

			// Setting SelectedIndex throws for values below -1 or at or past the item count, so
			// the combos must already be filled by the Load handler.
			comboBoxGraphType.SelectedIndex = temp.nGraphType;
			comboBoxPointType.SelectedIndex = temp.nPointType;
			textBoxTable.Text = temp.sTable;
			textBoxWhereString.Text = temp.sWhereString;

			textBoxDescription.Text = temp.sDescription;
		}
		/// <summary>
		/// Order matters: the old member is saved before the new one is loaded, and old_pos moves
		/// only afterwards; moving old_pos first would write the previous member's control values
		/// over the newly selected one.
		/// </summary>
		private void m_list_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			DialogToArray();
			ArrayToDialog();
			// When the event fires with nothing selected, old_pos becomes -1, so the next event
			// saves nothing and only loads.
			if (m_list.SelectedItems.Count > 0)
				old_pos = m_list.SelectedItems[0].Index;
			else
				old_pos = -1;
		}

		/// <summary>
		/// Draws the preview as nLineThick rows centred vertically, inset 2 pixels each side; e.g.
		/// height 20 and thickness 5 give n = 10 - 2 = 8 and rows 8 through 12.
		/// </summary>
		private void panelThick_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{

			int n = panelThick.ClientRectangle.Top + panelThick.ClientSize.Height / 2 - nLineThick / 2;
			System.Drawing.Color c = System.Drawing.Color.Black;
			NetTools.DrawClass.gcls(e.Graphics, panelThick.ClientRectangle.Left + 2, n, panelThick.ClientRectangle.Right - 2, n + nLineThick - 1, c);
		}

		/// <summary>
		/// Opens the color picker seeded with the member color; on OK the button's BackColor holds
		/// the new color, which DialogToArray later saves.
		/// </summary>
		private void buttonColor_Click(object sender, System.EventArgs e)
		{

			NetTools.FormColorDialog dlg = new NetTools.FormColorDialog();
			dlg.SetSelectedColor(buttonColor.BackColor, true);
			dlg.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				buttonColor.BackColor = dlg.GetSelectedColor();
			}
		}

		/// <summary>
		/// Works against the scroll bar's own direction: SmallIncrement thins the line and
		/// SmallDecrement thickens it, within 1..20; e.g. thickness 3 plus a SmallIncrement gives
		/// 2. Other scroll types are ignored.
		/// </summary>
		private void vScrollBarThick_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			if (e.Type == ScrollEventType.SmallIncrement)
			{
				if (nLineThick > 1)
				{
					nLineThick--;
					panelThick.Invalidate();
				}
			}
			else if (e.Type == ScrollEventType.SmallDecrement)
			{
				if (nLineThick < 20)
				{
					nLineThick++;
					panelThick.Invalidate();
				}
			}
		}

		/// <summary>
		/// Fills the combos before selecting row 0, because that selection raises
		/// SelectedIndexChanged and ArrayToDialog sets the combos' SelectedIndex.
		/// </summary>
		private void PropertyPageObjectDatabaseTrendMember_Load(object sender, System.EventArgs e)
		{
			PropertyPageGraphMember.FillComboGraphType(comboBoxGraphType);
			PropertyPageGraphMember.FillComboPointType(comboBoxPointType);
			if (arrayTemp.Count > 0)
				m_list.Items[0].Selected = true;
		}

		/// <summary>
		/// A double-click opens the same tag and column dialog as the Modify button.
		/// </summary>
		private void m_list_DoubleClick(object sender, System.EventArgs e)
		{
			Modify();
		}

		private void checkBoxDisplayLow_CheckedChanged(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Same pattern as buttonColor_Click; the HiHi color stays in this button's BackColor,
		/// where the ObjectArgs getter reads it.
		/// </summary>
		private void buttonColorHiHi_Click(object sender, System.EventArgs e)
		{

			NetTools.FormColorDialog dlg = new NetTools.FormColorDialog();
			dlg.SetSelectedColor(buttonColorHiHi.BackColor, true);
			dlg.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				buttonColorHiHi.BackColor = dlg.GetSelectedColor();
			}
		}

		/// <summary>
		/// The High color is picked and read back the same way.
		/// </summary>
		private void buttonColorHigh_Click(object sender, System.EventArgs e)
		{

			NetTools.FormColorDialog dlg = new NetTools.FormColorDialog();
			dlg.SetSelectedColor(buttonColorHigh.BackColor, true);
			dlg.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				buttonColorHigh.BackColor = dlg.GetSelectedColor();
			}
		}

		/// <summary>
		/// The Low color is picked and read back the same way.
		/// </summary>
		private void buttonColorLow_Click(object sender, System.EventArgs e)
		{

			NetTools.FormColorDialog dlg = new NetTools.FormColorDialog();
			dlg.SetSelectedColor(buttonColorLow.BackColor, true);
			dlg.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				buttonColorLow.BackColor = dlg.GetSelectedColor();
			}
		}

		/// <summary>
		/// The LoLo color is picked and read back the same way.
		/// </summary>
		private void buttonColorLoLo_Click(object sender, System.EventArgs e)
		{

			NetTools.FormColorDialog dlg = new NetTools.FormColorDialog();
			dlg.SetSelectedColor(buttonColorLoLo.BackColor, true);
			dlg.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				buttonColorLoLo.BackColor = dlg.GetSelectedColor();
			}
		}

		/// <summary>
		/// Panel background color, kept in the button's BackColor for ObjectArgs.
		/// </summary>
		private void buttonPanelBackColor_Click(object sender, System.EventArgs e)
		{
			NetTools.FormColorDialog dlg = new NetTools.FormColorDialog();
			dlg.SetSelectedColor(buttonPanelBackColor.BackColor, true);
			dlg.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				buttonPanelBackColor.BackColor = dlg.GetSelectedColor();
			}
		}

		/// <summary>
		/// Panel text color, kept in the button's BackColor for ObjectArgs.
		/// </summary>
		private void buttonPanelTextColor_Click(object sender, System.EventArgs e)
		{
			NetTools.FormColorDialog dlg = new NetTools.FormColorDialog();
			dlg.SetSelectedColor(buttonPanelTextColor.BackColor, true);
			dlg.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				buttonPanelTextColor.BackColor = dlg.GetSelectedColor();
			}
		}

	}
}
