/*
 * Dialog that edits a list of trend graph members together with panel-wide display settings.
 * Member rows live both in the list view m_list and, at the same index, in arrayTemp, while the
 * controls in the middle of the form show only the selected member. On each selection change,
 * DialogToArray writes the controls back into the element at old_pos, then ArrayToDialog loads the
 * newly selected element and old_pos moves to it. The GraphMember getter flushes the current
 * controls the same way before handing back the list, while ObjectArgs maps the panel-wide flags,
 * sizes and colours to and from the form in one step.
 */
using System; 
using System.Drawing; 

using System.Collections; 
using System.ComponentModel; 
using System.Windows.Forms; 

using NetTools; 
using GraphicModule; 
using AutoLib; 

namespace Studio
{
	/// <summary>
	/// Callers fill GraphMember and ObjectArgs before showing the form and read them back
	/// afterwards; the Load handler relies on arrayTemp and m_list already holding rows when it
	/// selects the first one.
	/// </summary>
	public class PropertyPageObjectMilliDataTrendMember : System.Windows.Forms.Form
	{
		
		private System.Windows.Forms.GroupBox groupBox1;
		/// <summary>
		/// Rows mirror arrayTemp by index: the first column holds the tag, the second the column
		/// text. MultiSelect is off, so SelectedItems[0] is the whole selection.
		/// </summary>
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
		private System.Windows.Forms.GroupBox groupBox9;
		private System.Windows.Forms.TextBox textBoxDescription;
		private System.Windows.Forms.Button buttonColorLoLo;
		private System.Windows.Forms.Button buttonColorLow;
		private System.Windows.Forms.Button buttonColorHigh;
		private System.Windows.Forms.Button buttonColorHiHi;
		private System.Windows.Forms.Label lb_PanelTextColor;
		private System.Windows.Forms.Label lb_PanelBackColor;
		private System.Windows.Forms.Button buttonPanelTextColor;
		private System.Windows.Forms.Button buttonPanelBackColor;
		/// <summary>
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Working members for this form, kept index-aligned with m_list.Items; adding and deleting
		/// touch both collections at the same position so a list Index can be used directly on this
		/// array.
		/// </summary>
		public ArrayList arrayTemp			= new ArrayList();
		/// <summary>
		/// Colours handed out in turn to newly added members; nPreparedColor cycles 0, 1, 2, 0, so
		/// the fourth member added gets Red again.
		/// </summary>
		Color []preparedColor = new Color[] {Color.Red, Color.Blue, Color.Green};
		int		nPreparedColor = 0;
		/// <summary>
		/// Line thickness of the member currently shown; the scroll bar keeps it within 1..20 and
		/// DialogToArray stores it into that member.
		/// </summary>
		int		nLineThick = 1;

		/// <summary>
		/// Index of the member whose settings the controls currently hold, or -1 when none;
		/// DialogToArray writes only to this index.
		/// </summary>
		int		old_pos = -1;
    
		public PropertyPageObjectMilliDataTrendMember ()
		{
			//
			// Windows Form 디자이너 지원에 필요합니다.
			//
			InitializeComponent();
		}

		/// <summary>
		/// 사용중인 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form 디자이너에서 생성한 코드
		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다.
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropertyPageObjectMilliDataTrendMember));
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
			this.lb_PanelTextColor = new System.Windows.Forms.Label();
			this.lb_PanelBackColor = new System.Windows.Forms.Label();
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
			this.groupBox7.Controls.Add(this.lb_PanelTextColor);
			this.groupBox7.Controls.Add(this.lb_PanelBackColor);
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
			// PropertyPageObjectMilliDataTrendMember
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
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
			this.Controls.Add(this.groupBox9);
			this.Icon = null;
			this.Name = "PropertyPageObjectMilliDataTrendMember";
			this.Load += new System.EventHandler(this.PropertyPageObjectMilliDataTrendMember_Load);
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
			this.groupBox9.ResumeLayout(false);
			this.groupBox9.PerformLayout();
			this.ResumeLayout(false);

		}


		#endregion

		/// <summary>
		/// Panel-wide settings, separate from the per-member ones. The getter builds a fresh object
		/// on each call from the current controls; the setter only fills the controls and keeps
		/// nothing else.
		/// </summary>
		public ObjectArgsMilliDataTrend ObjectArgs
		{
			get
			{
				ObjectArgsMilliDataTrend objArgs = new ObjectArgsMilliDataTrend();

				// Flags are rebuilt from zero, so only boxes ticked right now end up set; ticking
				// just X and Y yields HORIZONTAL_SCALE | VERTICAL_SCALE.
				objArgs.pub.wDisplayFlags = 0;
				if(checkBoxDisplayBack.Checked)			objArgs.pub.wDisplayFlags|=EnumDisplayFlag.DISPLAY_FLAG_BACKGROUND;
				if(checkBoxDisplayMinMax.Checked)		objArgs.pub.wDisplayFlags|=EnumDisplayFlag.DISPLAY_FLAG_VERTICAL_MINMAX;
				if(checkBoxDisplayTagData.Checked)		objArgs.pub.wDisplayFlags|=EnumDisplayFlag.DISPLAY_FLAG_POINT_DATA;
				if(checkBoxDisplayTagDes.Checked)		objArgs.pub.wDisplayFlags|=EnumDisplayFlag.DISPLAY_FLAG_TAG_DESCRIPTION;
				if(checkBoxDisplayTagName.Checked)		objArgs.pub.wDisplayFlags|=EnumDisplayFlag.DISPLAY_FLAG_TAG;
				if(checkBoxDisplayTagValue.Checked)		objArgs.pub.wDisplayFlags|=EnumDisplayFlag.DISPLAY_FLAG_POINT;
				if(checkBoxDisplayX.Checked)			objArgs.pub.wDisplayFlags|=EnumDisplayFlag.DISPLAY_FLAG_HORIZONTAL_SCALE;
				if(checkBoxDisplayY.Checked)			objArgs.pub.wDisplayFlags|=EnumDisplayFlag.DISPLAY_FLAG_VERTICAL_SCALE;

				objArgs.pub.nLevelDisplaySize = ConvertTool.ToInt32(numericUpDownLevelDisplaySize.Value);
				objArgs.pub.wPointSize = ConvertTool.ToInt32(numericUpDownPointSize.Value);

				// Colours live in the BackColor of their picker buttons, so each button is both
				// the preview and the stored value.
				objArgs.pub.colorHiHi = buttonColorHiHi.BackColor;
				objArgs.pub.colorHigh = buttonColorHigh.BackColor;

				objArgs.pub.colorLow  = buttonColorLow.BackColor;
				objArgs.pub.colorLoLo = buttonColorLoLo.BackColor;

				objArgs.pub.colorPanelBack = buttonPanelBackColor.BackColor;
				objArgs.pub.colorPanelText = buttonPanelTextColor.BackColor;

				return objArgs;
			}
			set
			{
				// Each box is ticked when its flag bit is present in wDisplayFlags, comparing both
				// as int.
				checkBoxDisplayBack.Checked			= (((int)value.pub.wDisplayFlags&(int)EnumDisplayFlag.DISPLAY_FLAG_BACKGROUND)>0);
				checkBoxDisplayMinMax.Checked		= (((int)value.pub.wDisplayFlags&(int)EnumDisplayFlag.DISPLAY_FLAG_VERTICAL_MINMAX)>0);
				checkBoxDisplayTagData.Checked		= (((int)value.pub.wDisplayFlags&(int)EnumDisplayFlag.DISPLAY_FLAG_POINT_DATA)>0);
				checkBoxDisplayTagDes.Checked		= (((int)value.pub.wDisplayFlags&(int)EnumDisplayFlag.DISPLAY_FLAG_TAG_DESCRIPTION)>0);
				checkBoxDisplayTagName.Checked		= (((int)value.pub.wDisplayFlags&(int)EnumDisplayFlag.DISPLAY_FLAG_TAG)>0);
				checkBoxDisplayTagValue.Checked		= (((int)value.pub.wDisplayFlags&(int)EnumDisplayFlag.DISPLAY_FLAG_POINT)>0);
				checkBoxDisplayX.Checked			= (((int)value.pub.wDisplayFlags&(int)EnumDisplayFlag.DISPLAY_FLAG_HORIZONTAL_SCALE)>0);
				checkBoxDisplayY.Checked			= (((int)value.pub.wDisplayFlags&(int)EnumDisplayFlag.DISPLAY_FLAG_VERTICAL_SCALE)>0);

				// Assigning NumericUpDown.Value outside its Minimum..Maximum range throws
				// ArgumentOutOfRangeException, so stored sizes must fit the ranges the controls
				// get from resources.
				numericUpDownLevelDisplaySize.Value = value.pub.nLevelDisplaySize;
				numericUpDownPointSize.Value = value.pub.wPointSize;

				buttonColorHiHi.BackColor = value.pub.colorHiHi;
				buttonColorHigh.BackColor = value.pub.colorHigh;

				buttonColorLow.BackColor  = value.pub.colorLow;
				buttonColorLoLo.BackColor = value.pub.colorLoLo;

				buttonPanelBackColor.BackColor = value.pub.colorPanelBack;
				buttonPanelTextColor.BackColor = value.pub.colorPanelText;
			}
		}
		/// <summary>
		/// Adds a member only after the edit dialog returns OK; cancelling leaves both the list and
		/// arrayTemp unchanged.
		/// </summary>
		void buttonAdd_Click(object sender, System.EventArgs e)
		{
			PropertyPageObjectDatabaseTrendMemberModify dlg = new PropertyPageObjectDatabaseTrendMemberModify();
		
			// Window title is picked by UI language, falling back to English.
			if(Tools.IsLangKorean())		dlg.Text = "그래프 구성원 추가";
			else if(Tools.IsLangChinese())	dlg.Text = "添加图表成员";
			else							dlg.Text = "Add Graph Member";
			dlg.bConvertMdbColumn = true;
			dlg.StartPosition = FormStartPosition.CenterParent;

			if(dlg.ShowDialog(this)==DialogResult.OK)
			{
				ListViewItem item				= new ListViewItem();
				item.Text						= dlg.textBoxTag.Text;
				item.SubItems.Add(dlg.textBoxColumn.Text);

				// The row is appended to the end of both m_list and arrayTemp, so their indexes
				// stay equal.
				m_list.Items.Add(item);

				MD_TREND_MEMBER element			= new MD_TREND_MEMBER();

				// New members start with thickness 1, a level range ending at 100 and the next
				// prepared colour; other fields keep their defaults until edited through the
				// controls.
				element.nLineThick				= 1;
				element.color					= preparedColor[nPreparedColor];
				nPreparedColor++;
				nPreparedColor%=preparedColor.Length;

				element.nLevelTo				= 100;

				element.tag						= dlg.textBoxTag.Text;
				element.column					= dlg.textBoxColumn.Text;
				arrayTemp.Add(element);

				// Selecting the new row raises SelectedIndexChanged, which saves the previously
				// shown member and loads this one into the controls.
				item.Selected = true;
				item.EnsureVisible();
			}
		}
		/// <summary>
		/// Edits only the tag and column of the selected member, through the same dialog used for
		/// adding; all other settings are edited with the main controls.
		/// </summary>
		void Modify()
		{
			if(m_list.SelectedItems.Count==0)
			{
				if(Tools.IsLangKorean())			MessageBox.Show("수정할 항목을 선택하세요.", "선택 오류");
				else if(Tools.IsLangChinese())		MessageBox.Show("请选择要修改的项。", "选择错误");
				else								MessageBox.Show("Select the item to modify", "Select Error");

				return;
			}
			
			// Position in m_list is used directly as the index into arrayTemp, relying on the two
			// staying aligned.
			int pos	= m_list.SelectedItems[0].Index;
			MD_TREND_MEMBER element			= (MD_TREND_MEMBER)arrayTemp[pos];

			PropertyPageObjectDatabaseTrendMemberModify dlg = new PropertyPageObjectDatabaseTrendMemberModify();
		
			if(Tools.IsLangKorean())		dlg.Text = "그래프 구성원 수정";
			else if(Tools.IsLangChinese())	dlg.Text = "修改图表成员";
			else							dlg.Text = "Modify Graph Member";

			dlg.textBoxColumn.Text	= element.column;
			dlg.textBoxTag.Text		= element.tag;
			dlg.bConvertMdbColumn = true;
			dlg.StartPosition = FormStartPosition.CenterParent;

			if(dlg.ShowDialog(this)==DialogResult.OK)
			{
				// Both the list row text and the stored element are updated, and only after OK.
				ListViewItem item				= m_list.SelectedItems[0];
				item.SubItems[0].Text			= dlg.textBoxTag.Text;
				item.SubItems[1].Text			= dlg.textBoxColumn.Text;

				element.tag						= dlg.textBoxTag.Text;
				element.column					= dlg.textBoxColumn.Text;
			}

		}
		void buttonModify_Click(object sender, System.EventArgs e)
		{
			Modify();
		}
		/// <summary>
		/// Removes the selected member from arrayTemp and m_list at the same index, showing a
		/// message instead when nothing is selected.
		/// </summary>
		void buttonDelete_Click(object sender, System.EventArgs e)
		{
			if(m_list.SelectedItems.Count==0)
			{
				if(Tools.IsLangKorean())			MessageBox.Show("삭제할 항목을 선택하세요.", "선택 오류");
				else if(Tools.IsLangChinese())		MessageBox.Show("请选择要删除的项。", "删除错误");
				else								MessageBox.Show("Select the item to delete", "Select Error");

				return;
			}
			
			int pos	= m_list.SelectedItems[0].Index;

			arrayTemp.RemoveAt(pos);

			// The controls still hold the deleted row's settings. Clearing old_pos before the
			// removal keeps them from being written into the row that moves up into this index.
			old_pos = -1;
			m_list.Items.RemoveAt(pos);
		}

		/// <summary>
		/// Sole way callers read the edited members back.
		/// </summary>
		public ArrayList GraphMember
		{
			get
			{
				// Flushes edits still sitting in the controls for the selected member into
				// arrayTemp before it is returned.
				DialogToArray();

				// Returns the result of Tools.CopyObject on arrayTemp rather than arrayTemp
				// itself.
				return (ArrayList)Tools.CopyObject(arrayTemp);
			}
			// Appends each given member, passed through Tools.CopyObject, to arrayTemp, then adds
			// one list row per arrayTemp entry in order, tag first and column second.
			set
			{
				MD_TREND_MEMBER dataInfo;

				for(int i=0;i<value.Count;i++)
				{
					arrayTemp.Add(Tools.CopyObject(value[i]));
				}

				for(int i=0;i<arrayTemp.Count;i++)
				{
					dataInfo = (MD_TREND_MEMBER)arrayTemp[i];

					ListViewItem item				= new ListViewItem();
					item.Text						= dataInfo.tag;

					item.SubItems.Add(dataInfo.column);

					m_list.Items.Add(item);
				}

			}				
		}
		/// <summary>
		/// Writes the controls back into the member at old_pos. Returns without change when no
		/// member is shown (-1) or when old_pos is no longer inside arrayTemp.
		/// </summary>
		void DialogToArray()
		{
			if(old_pos==-1)
				return;

			int pos = old_pos;

			if(!(pos < arrayTemp.Count))
				return;
            
			MD_TREND_MEMBER	 element			= (MD_TREND_MEMBER)arrayTemp[pos];
			// Axis position comes from whichever radio button is checked, falling back to 0 when
			// none is.
			if(radioButtonAxisPos0.Checked)		element.nAxisPosition = 0;
			else if(radioButtonAxisPos1.Checked)	element.nAxisPosition = 1;
			else if(radioButtonAxisPos2.Checked)	element.nAxisPosition = 2;
			else								element.nAxisPosition = 0;

			element.nLevelFrom					= ConvertTool.ToInt32(numericUpDownLevelFrom.Value);
			element.nLevelTo					= ConvertTool.ToInt32(numericUpDownLevelTo.Value);
			element.nTagDisplaySize				= ConvertTool.ToInt32(numericUpDownTagDisplaySize.Value);

			element.nReverseY					= checkBoxReverseY.Checked?1:0;

			// wFlags bits are 1 HiHi, 2 High, 4 Low and 8 LoLo; with High and LoLo ticked the
			// result is 2 | 8 = 10. ArrayToDialog reads the same bits back.
			element.wFlags						= 0;
			if(this.checkBoxDisplayHiHi.Checked)
				element.wFlags					|= 1;
			if(this.checkBoxDisplayHigh.Checked)
				element.wFlags					|= 2;
			if(this.checkBoxDisplayLow.Checked)
				element.wFlags					|= 4;
			if(this.checkBoxDisplayLoLo.Checked)
				element.wFlags					|= 8;

			element.color						= buttonColor.BackColor;
			element.nLineThick					= nLineThick;
			// SelectedIndex is -1 when no item is chosen, and that value is stored as is.
			element.nGraphType					= this.comboBoxGraphType.SelectedIndex;
			element.nPointType					= this.comboBoxPointType.SelectedIndex;

			element.sDescription				= textBoxDescription.Text;
		}
		/// <summary>
		/// Loads the selected member into the controls; with no row selected it returns at once and
		/// the previous values stay on screen.
		/// </summary>
		void ArrayToDialog()
		{
			if(m_list.SelectedItems.Count==0)
				return;

			int pos	= m_list.SelectedItems[0].Index;

			MD_TREND_MEMBER	 element			= (MD_TREND_MEMBER)arrayTemp[pos];
			// All three radios are set from the same value, so a position other than 0, 1 or 2
			// leaves none checked.
			radioButtonAxisPos0.Checked			= element.nAxisPosition==0;
			radioButtonAxisPos1.Checked			= element.nAxisPosition==1;
			radioButtonAxisPos2.Checked			= element.nAxisPosition==2;
			numericUpDownLevelFrom.Value		= element.nLevelFrom;
			numericUpDownLevelTo.Value			= element.nLevelTo;
			numericUpDownTagDisplaySize.Value	= element.nTagDisplaySize;

			checkBoxReverseY.Checked			= element.nReverseY==1;
			
			checkBoxDisplayHiHi.Checked			= (element.wFlags&1)>0;
			checkBoxDisplayHigh.Checked			= (element.wFlags&2)>0;
			checkBoxDisplayLow.Checked			= (element.wFlags&4)>0;
			checkBoxDisplayLoLo.Checked			= (element.wFlags&8)>0;

			buttonColor.BackColor				= element.color;

			// Thickness lives in a field rather than a control, so the sample panel is invalidated
			// to redraw its line.
			nLineThick							= element.nLineThick;
			panelThick.Invalidate();
			// Assigning a SelectedIndex other than -1 or a valid item index throws, so the combo
			// boxes must be filled by the Load handler before any member is loaded.
			this.comboBoxGraphType.SelectedIndex= element.nGraphType;
			this.comboBoxPointType.SelectedIndex= element.nPointType;
			textBoxDescription.Text				= element.sDescription;
		}
		/// <summary>
		/// Order matters: saving has to use the old index before old_pos is replaced, and loading
		/// after saving keeps the new member's values from being written into the old member.
		/// </summary>
		void m_list_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			DialogToArray();

			ArrayToDialog();

			// Switching rows raises this event twice, once for the deselect and once for the
			// select; the deselect saves the old member and sets old_pos to -1, so the select only
			// loads.
			if(m_list.SelectedItems.Count>0)
				old_pos = m_list.SelectedItems[0].Index;
			else
				old_pos = -1;
		}

		/// <summary>
		/// Passes DrawClass.gcls a black bar nLineThick pixels tall, centred vertically and inset 2
		/// pixels from each side; a panel 20 high with thickness 4 gives top 20/2 - 4/2 = 8 and
		/// bottom 8 + 4 - 1 = 11.
		/// </summary>
		void panelThick_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			int top			= panelThick.ClientRectangle.Top + panelThick.ClientSize.Height/2 - nLineThick/2;
			Color color		= Color.Black;
			DrawClass.gcls(e.Graphics,
				panelThick.ClientRectangle.Left+2,
				top,
				panelThick.ClientRectangle.Right-2,
				top + nLineThick-1,
				color);
		}

		/// <summary>
		/// The chosen colour stays on the button until the next DialogToArray copies it into the
		/// shown member.
		/// </summary>
		void buttonColor_Click(object sender, System.EventArgs e)
		{
			FormColorDialog dlg = new FormColorDialog();
			
			dlg.SetSelectedColor(buttonColor.BackColor, true);
			if(dlg.ShowDialog(this)==DialogResult.OK)
			{
				buttonColor.BackColor = dlg.GetSelectedColor();
			}
		}

		/// <summary>
		/// The up arrow (SmallDecrement) thickens the line and the down arrow (SmallIncrement)
		/// thins it, clamped to 1..20; the scroll bar's own Value is never read.
		/// </summary>
		void vScrollBarThick_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			if(e.Type == ScrollEventType.SmallIncrement)
			{
				if(nLineThick>1)
				{
					nLineThick --;
					panelThick.Invalidate();
				}
			}
			else if(e.Type == ScrollEventType.SmallDecrement)
			{
				if(nLineThick<20)
				{
					nLineThick ++;
					panelThick.Invalidate();
				}
			}
		}

		/// <summary>
		/// Fills the point and graph type combos in a fixed order, and these positions are what
		/// nPointType and nGraphType store, so every language list must keep the same order and
		/// count. Japanese gets its own point names but the English graph names.
		/// </summary>
		void PropertyPageObjectMilliDataTrendMember_Load(object sender, System.EventArgs e)
		{
			if(Tools.IsLangKorean())
			{
				comboBoxPointType.Items.Add("없음");
				comboBoxPointType.Items.Add("사각형");
				comboBoxPointType.Items.Add("원형");
				comboBoxPointType.Items.Add("삼각형");
				comboBoxPointType.Items.Add("마름모");
				comboBoxPointType.Items.Add("X표시");
				comboBoxPointType.Items.Add("+표시");
				comboBoxPointType.Items.Add("*표시");
			}
			else if(Tools.IsLangJapanese())
			{
				comboBoxPointType.Items.Add("ない");
				comboBoxPointType.Items.Add("四角形");
				comboBoxPointType.Items.Add("円形");
				comboBoxPointType.Items.Add("三角形");
				comboBoxPointType.Items.Add("ひし形");
				comboBoxPointType.Items.Add("X 形");
				comboBoxPointType.Items.Add("+ 形");
				comboBoxPointType.Items.Add("* 形");
			}
			else if(Tools.IsLangChinese())
			{
				comboBoxPointType.Items.Add("无");
				comboBoxPointType.Items.Add("四角形");
				comboBoxPointType.Items.Add("圆形");
				comboBoxPointType.Items.Add("三角形");
				comboBoxPointType.Items.Add("菱形");
				comboBoxPointType.Items.Add("X 形");
				comboBoxPointType.Items.Add("+ 形");
				comboBoxPointType.Items.Add("* 形");
			}
			else
			{
				comboBoxPointType.Items.Add("None");
				comboBoxPointType.Items.Add("Rect");
				comboBoxPointType.Items.Add("Circle");
				comboBoxPointType.Items.Add("Triangle");
				comboBoxPointType.Items.Add("Diamond");
				comboBoxPointType.Items.Add("X");
				comboBoxPointType.Items.Add("+");
				comboBoxPointType.Items.Add("*");
			}

			if(Tools.IsLangKorean())
			{
				comboBoxGraphType.Items.Add("선");
				comboBoxGraphType.Items.Add("막대");
			}
			else if(Tools.IsLangChinese())
			{
				comboBoxGraphType.Items.Add("线图表");
				comboBoxGraphType.Items.Add("条形图");
			}
			else
			{
				comboBoxGraphType.Items.Add("Line");
				comboBoxGraphType.Items.Add("Bar");
			}

			// Selecting the first row raises SelectedIndexChanged, which loads member 0 now that
			// the combos have items.
			if(arrayTemp.Count>0)
				m_list.Items[0].Selected = true;
		}

		/// <summary>
		/// Double-clicking a row opens the same tag and column editor as the Modify button.
		/// </summary>
		void m_list_DoubleClick(object sender, System.EventArgs e)
		{
			Modify();
		}

		void checkBoxDisplayLow_CheckedChanged(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Each threshold and panel colour picker works alike: the button's colour seeds the dialog
		/// and is replaced only on OK, and ObjectArgs later reads it from BackColor.
		/// </summary>
		void buttonColorHiHi_Click(object sender, System.EventArgs e)
		{
			FormColorDialog dlg = new FormColorDialog();
			
			dlg.SetSelectedColor(buttonColorHiHi.BackColor, true);
			dlg.StartPosition = FormStartPosition.CenterParent;
			if(dlg.ShowDialog(this)==DialogResult.OK)
			{
				buttonColorHiHi.BackColor = dlg.GetSelectedColor();
			}
		}

		void buttonColorHigh_Click(object sender, System.EventArgs e)
		{
			FormColorDialog dlg = new FormColorDialog();
			
			dlg.SetSelectedColor(buttonColorHigh.BackColor, true);
			dlg.StartPosition = FormStartPosition.CenterParent;
			if(dlg.ShowDialog(this)==DialogResult.OK)
			{
				buttonColorHigh.BackColor = dlg.GetSelectedColor();
			}
		}

		void buttonColorLow_Click(object sender, System.EventArgs e)
		{
			FormColorDialog dlg = new FormColorDialog();
			
			dlg.SetSelectedColor(buttonColorLow.BackColor, true);
			dlg.StartPosition = FormStartPosition.CenterParent;
			if(dlg.ShowDialog(this)==DialogResult.OK)
			{
				buttonColorLow.BackColor = dlg.GetSelectedColor();
			}
		}

		void buttonColorLoLo_Click(object sender, System.EventArgs e)
		{
			FormColorDialog dlg = new FormColorDialog();
			
			dlg.SetSelectedColor(buttonColorLoLo.BackColor, true);
			dlg.StartPosition = FormStartPosition.CenterParent;
			if(dlg.ShowDialog(this)==DialogResult.OK)
			{
				buttonColorLoLo.BackColor = dlg.GetSelectedColor();
			}
		}

		/// <summary>
		/// Panel background colour, stored in the button and read back by the ObjectArgs getter.
		/// </summary>
		private void buttonPanelBackColor_Click(object sender, System.EventArgs e)
		{
			FormColorDialog dlg = new FormColorDialog();
			
			dlg.SetSelectedColor(buttonPanelBackColor.BackColor, true);
			dlg.StartPosition = FormStartPosition.CenterParent;
			if(dlg.ShowDialog(this)==DialogResult.OK)
			{
				buttonPanelBackColor.BackColor = dlg.GetSelectedColor();
			}
		}

		private void buttonPanelTextColor_Click(object sender, System.EventArgs e)
		{
			FormColorDialog dlg = new FormColorDialog();
			
			dlg.SetSelectedColor(buttonPanelTextColor.BackColor, true);
			dlg.StartPosition = FormStartPosition.CenterParent;
			if(dlg.ShowDialog(this)==DialogResult.OK)
			{
				buttonPanelTextColor.BackColor = dlg.GetSelectedColor();
			}
		}
	}
}
