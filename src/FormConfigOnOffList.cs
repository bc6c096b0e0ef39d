/*
 * A dialog that edits a working copy of the on/off list settings: DI tags, each holding an ordered
 * list of member tags with a 0/1 "when" flag, plus save options (file type, check boxes, DSN and
 * table). Load calls AutoLib.OnOffList.DigitalOnOffListLoad and fills the controls from the global
 * configuration and from the list returned by Tools.CopyObject. Every edit then goes to that
 * working list, with row indexes of listViewDi and listViewMember used directly as indexes into
 * it. Only OK writes the options and the list back to AutoLib.OnOffList, so Cancel leaves the
 * global state as it was.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using NetTools;
using AutoLib;
using AutoLibLocal;
using DatabaseConnection;
using DialogTag;


namespace Studio
{
	/// <summary>
	/// FormConfigOnOffList에 대한 요약 설명입니다.
	/// </summary>
	public class FormConfigOnOffList : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonDiAdd;
		private System.Windows.Forms.Button buttonDiDelete;
		private System.Windows.Forms.ListView listViewDi;
		private System.Windows.Forms.ListView listViewMember;
		private System.Windows.Forms.Button buttonMemberDelete;
		private System.Windows.Forms.Button buttonMemberAdd;
		private System.Windows.Forms.Button buttonMemberInsert;
		private System.Windows.Forms.CheckBox checkBoxStartEveryDay;
		private System.Windows.Forms.CheckBox checkBoxClearOnStart;
		private System.Windows.Forms.CheckBox checkBoxSaveDescription;
		private System.Windows.Forms.CheckBox checkBoxSaveWhenOn;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.RadioButton radioButtonWhen0;
		private System.Windows.Forms.RadioButton radioButtonWhen1;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.RadioButton radioButtonSaveType1;
		private System.Windows.Forms.RadioButton radioButtonSaveType0;
		private System.Windows.Forms.RadioButton radioButtonSaveType2;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.ComboBox comboBoxDsn;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox textBoxTable;
		private System.Windows.Forms.Button buttonDsn;
		/// <summary>
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Working list of ON_OFF_LIST entries, null until Load runs; entry i always matches row i
		/// of listViewDi, an alignment every index lookup in this form relies on.
		/// </summary>
		ArrayList blockOnOffList = null;
		/// <summary>
		/// Connection strings offered in comboBoxDsn; filled in Load and handed to the connection
		/// dialog, which may change it.
		/// </summary>
		ConnectionStringList dsnList = new ConnectionStringList();
		/// <summary>
		/// Member row to reselect when FillMemberList rebuilds the member view; it is not reset
		/// when another DI is chosen, so the same position carries over to that DI.
		/// </summary>
		int nOldMemberPos = 0;

		public FormConfigOnOffList()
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
				if (components != null) 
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConfigOnOffList));
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.listViewDi = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.buttonDiDelete = new System.Windows.Forms.Button();
			this.buttonDiAdd = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.buttonMemberInsert = new System.Windows.Forms.Button();
			this.listViewMember = new System.Windows.Forms.ListView();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.buttonMemberDelete = new System.Windows.Forms.Button();
			this.buttonMemberAdd = new System.Windows.Forms.Button();
			this.checkBoxStartEveryDay = new System.Windows.Forms.CheckBox();
			this.checkBoxClearOnStart = new System.Windows.Forms.CheckBox();
			this.checkBoxSaveDescription = new System.Windows.Forms.CheckBox();
			this.checkBoxSaveWhenOn = new System.Windows.Forms.CheckBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.radioButtonWhen1 = new System.Windows.Forms.RadioButton();
			this.radioButtonWhen0 = new System.Windows.Forms.RadioButton();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.radioButtonSaveType2 = new System.Windows.Forms.RadioButton();
			this.radioButtonSaveType1 = new System.Windows.Forms.RadioButton();
			this.radioButtonSaveType0 = new System.Windows.Forms.RadioButton();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.buttonDsn = new System.Windows.Forms.Button();
			this.textBoxTable = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.comboBoxDsn = new System.Windows.Forms.ComboBox();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			this.buttonOK.AccessibleDescription = null;
			this.buttonOK.AccessibleName = null;
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.BackgroundImage = null;
			this.buttonOK.Font = null;
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.AccessibleDescription = null;
			this.buttonCancel.AccessibleName = null;
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.BackgroundImage = null;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Font = null;
			this.buttonCancel.Name = "buttonCancel";
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = null;
			this.groupBox1.AccessibleName = null;
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.BackgroundImage = null;
			this.groupBox1.Controls.Add(this.listViewDi);
			this.groupBox1.Controls.Add(this.buttonDiDelete);
			this.groupBox1.Controls.Add(this.buttonDiAdd);
			this.groupBox1.Font = null;
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
			// 
			// listViewDi
			// 
			this.listViewDi.AccessibleDescription = null;
			this.listViewDi.AccessibleName = null;
			resources.ApplyResources(this.listViewDi, "listViewDi");
			this.listViewDi.BackgroundImage = null;
			this.listViewDi.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						  this.columnHeader1});
			this.listViewDi.Font = null;
			this.listViewDi.FullRowSelect = true;
			this.listViewDi.HideSelection = false;
			this.listViewDi.MultiSelect = false;
			this.listViewDi.Name = "listViewDi";
			this.listViewDi.UseCompatibleStateImageBehavior = false;
			this.listViewDi.View = System.Windows.Forms.View.Details;
			this.listViewDi.SelectedIndexChanged += new System.EventHandler(this.listViewDi_SelectedIndexChanged);
			// 
			// columnHeader1
			// 
			resources.ApplyResources(this.columnHeader1, "columnHeader1");
			// 
			// buttonDiDelete
			// 
			this.buttonDiDelete.AccessibleDescription = null;
			this.buttonDiDelete.AccessibleName = null;
			resources.ApplyResources(this.buttonDiDelete, "buttonDiDelete");
			this.buttonDiDelete.BackgroundImage = null;
			this.buttonDiDelete.Font = null;
			this.buttonDiDelete.Name = "buttonDiDelete";
			this.buttonDiDelete.Click += new System.EventHandler(this.buttonDiDelete_Click);
			// 
			// buttonDiAdd
			// 
			this.buttonDiAdd.AccessibleDescription = null;
			this.buttonDiAdd.AccessibleName = null;
			resources.ApplyResources(this.buttonDiAdd, "buttonDiAdd");
			this.buttonDiAdd.BackgroundImage = null;
			this.buttonDiAdd.Font = null;
			this.buttonDiAdd.Name = "buttonDiAdd";
			this.buttonDiAdd.Click += new System.EventHandler(this.buttonDiAdd_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.AccessibleDescription = null;
			this.groupBox2.AccessibleName = null;
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.BackgroundImage = null;
			this.groupBox2.Controls.Add(this.buttonMemberInsert);
			this.groupBox2.Controls.Add(this.listViewMember);
			this.groupBox2.Controls.Add(this.buttonMemberDelete);
			this.groupBox2.Controls.Add(this.buttonMemberAdd);
			this.groupBox2.Font = null;
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// buttonMemberInsert
			// 
			this.buttonMemberInsert.AccessibleDescription = null;
			this.buttonMemberInsert.AccessibleName = null;
			resources.ApplyResources(this.buttonMemberInsert, "buttonMemberInsert");
			this.buttonMemberInsert.BackgroundImage = null;
			this.buttonMemberInsert.Font = null;
			this.buttonMemberInsert.Name = "buttonMemberInsert";
			this.buttonMemberInsert.Click += new System.EventHandler(this.buttonMemberInsert_Click);
			// 
			// listViewMember
			// 
			this.listViewMember.AccessibleDescription = null;
			this.listViewMember.AccessibleName = null;
			resources.ApplyResources(this.listViewMember, "listViewMember");
			this.listViewMember.BackgroundImage = null;
			this.listViewMember.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							 this.columnHeader2});
			this.listViewMember.Font = null;
			this.listViewMember.FullRowSelect = true;
			this.listViewMember.HideSelection = false;
			this.listViewMember.MultiSelect = false;
			this.listViewMember.Name = "listViewMember";
			this.listViewMember.UseCompatibleStateImageBehavior = false;
			this.listViewMember.View = System.Windows.Forms.View.Details;
			this.listViewMember.SelectedIndexChanged += new System.EventHandler(this.listViewMember_SelectedIndexChanged);
			// 
			// columnHeader2
			// 
			resources.ApplyResources(this.columnHeader2, "columnHeader2");
			// 
			// buttonMemberDelete
			// 
			this.buttonMemberDelete.AccessibleDescription = null;
			this.buttonMemberDelete.AccessibleName = null;
			resources.ApplyResources(this.buttonMemberDelete, "buttonMemberDelete");
			this.buttonMemberDelete.BackgroundImage = null;
			this.buttonMemberDelete.Font = null;
			this.buttonMemberDelete.Name = "buttonMemberDelete";
			this.buttonMemberDelete.Click += new System.EventHandler(this.buttonMemberDelete_Click);
			// 
			// buttonMemberAdd
			// 
			this.buttonMemberAdd.AccessibleDescription = null;
			this.buttonMemberAdd.AccessibleName = null;
			resources.ApplyResources(this.buttonMemberAdd, "buttonMemberAdd");
			this.buttonMemberAdd.BackgroundImage = null;
			this.buttonMemberAdd.Font = null;
			this.buttonMemberAdd.Name = "buttonMemberAdd";
			this.buttonMemberAdd.Click += new System.EventHandler(this.buttonMemberAdd_Click);
			// 
			// checkBoxStartEveryDay
			// 
			this.checkBoxStartEveryDay.AccessibleDescription = null;
			this.checkBoxStartEveryDay.AccessibleName = null;
			resources.ApplyResources(this.checkBoxStartEveryDay, "checkBoxStartEveryDay");
			this.checkBoxStartEveryDay.BackgroundImage = null;
			this.checkBoxStartEveryDay.Font = null;
			this.checkBoxStartEveryDay.Name = "checkBoxStartEveryDay";
			// 
			// checkBoxClearOnStart
			// 
			this.checkBoxClearOnStart.AccessibleDescription = null;
			this.checkBoxClearOnStart.AccessibleName = null;
			resources.ApplyResources(this.checkBoxClearOnStart, "checkBoxClearOnStart");
			this.checkBoxClearOnStart.BackgroundImage = null;
			this.checkBoxClearOnStart.Font = null;
			this.checkBoxClearOnStart.Name = "checkBoxClearOnStart";
			// 
			// checkBoxSaveDescription
			// 
			this.checkBoxSaveDescription.AccessibleDescription = null;
			this.checkBoxSaveDescription.AccessibleName = null;
			resources.ApplyResources(this.checkBoxSaveDescription, "checkBoxSaveDescription");
			this.checkBoxSaveDescription.BackgroundImage = null;
			this.checkBoxSaveDescription.Font = null;
			this.checkBoxSaveDescription.Name = "checkBoxSaveDescription";
			// 
			// checkBoxSaveWhenOn
			// 
			this.checkBoxSaveWhenOn.AccessibleDescription = null;
			this.checkBoxSaveWhenOn.AccessibleName = null;
			resources.ApplyResources(this.checkBoxSaveWhenOn, "checkBoxSaveWhenOn");
			this.checkBoxSaveWhenOn.BackgroundImage = null;
			this.checkBoxSaveWhenOn.Font = null;
			this.checkBoxSaveWhenOn.Name = "checkBoxSaveWhenOn";
			// 
			// groupBox3
			// 
			this.groupBox3.AccessibleDescription = null;
			this.groupBox3.AccessibleName = null;
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.BackgroundImage = null;
			this.groupBox3.Controls.Add(this.radioButtonWhen1);
			this.groupBox3.Controls.Add(this.radioButtonWhen0);
			this.groupBox3.Font = null;
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			// 
			// radioButtonWhen1
			// 
			this.radioButtonWhen1.AccessibleDescription = null;
			this.radioButtonWhen1.AccessibleName = null;
			resources.ApplyResources(this.radioButtonWhen1, "radioButtonWhen1");
			this.radioButtonWhen1.BackgroundImage = null;
			this.radioButtonWhen1.Font = null;
			this.radioButtonWhen1.Name = "radioButtonWhen1";
			this.radioButtonWhen1.CheckedChanged += new System.EventHandler(this.radioButtonWhen1_CheckedChanged);
			// 
			// radioButtonWhen0
			// 
			this.radioButtonWhen0.AccessibleDescription = null;
			this.radioButtonWhen0.AccessibleName = null;
			resources.ApplyResources(this.radioButtonWhen0, "radioButtonWhen0");
			this.radioButtonWhen0.BackgroundImage = null;
			this.radioButtonWhen0.Font = null;
			this.radioButtonWhen0.Name = "radioButtonWhen0";
			this.radioButtonWhen0.CheckedChanged += new System.EventHandler(this.radioButtonWhen0_CheckedChanged);
			// 
			// groupBox4
			// 
			this.groupBox4.AccessibleDescription = null;
			this.groupBox4.AccessibleName = null;
			resources.ApplyResources(this.groupBox4, "groupBox4");
			this.groupBox4.BackgroundImage = null;
			this.groupBox4.Controls.Add(this.radioButtonSaveType2);
			this.groupBox4.Controls.Add(this.radioButtonSaveType1);
			this.groupBox4.Controls.Add(this.radioButtonSaveType0);
			this.groupBox4.Font = null;
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.TabStop = false;
			// 
			// radioButtonSaveType2
			// 
			this.radioButtonSaveType2.AccessibleDescription = null;
			this.radioButtonSaveType2.AccessibleName = null;
			resources.ApplyResources(this.radioButtonSaveType2, "radioButtonSaveType2");
			this.radioButtonSaveType2.BackgroundImage = null;
			this.radioButtonSaveType2.Font = null;
			this.radioButtonSaveType2.Name = "radioButtonSaveType2";
			this.radioButtonSaveType2.CheckedChanged += new System.EventHandler(this.radioButtonSaveType2_CheckedChanged);
			// 
			// radioButtonSaveType1
			// 
			this.radioButtonSaveType1.AccessibleDescription = null;
			this.radioButtonSaveType1.AccessibleName = null;
			resources.ApplyResources(this.radioButtonSaveType1, "radioButtonSaveType1");
			this.radioButtonSaveType1.BackgroundImage = null;
			this.radioButtonSaveType1.Font = null;
			this.radioButtonSaveType1.Name = "radioButtonSaveType1";
			this.radioButtonSaveType1.CheckedChanged += new System.EventHandler(this.radioButtonSaveType1_CheckedChanged);
			// 
			// radioButtonSaveType0
			// 
			this.radioButtonSaveType0.AccessibleDescription = null;
			this.radioButtonSaveType0.AccessibleName = null;
			resources.ApplyResources(this.radioButtonSaveType0, "radioButtonSaveType0");
			this.radioButtonSaveType0.BackgroundImage = null;
			this.radioButtonSaveType0.Font = null;
			this.radioButtonSaveType0.Name = "radioButtonSaveType0";
			this.radioButtonSaveType0.CheckedChanged += new System.EventHandler(this.radioButtonSaveType0_CheckedChanged);
			// 
			// groupBox5
			// 
			this.groupBox5.AccessibleDescription = null;
			this.groupBox5.AccessibleName = null;
			resources.ApplyResources(this.groupBox5, "groupBox5");
			this.groupBox5.BackgroundImage = null;
			this.groupBox5.Controls.Add(this.buttonDsn);
			this.groupBox5.Controls.Add(this.textBoxTable);
			this.groupBox5.Controls.Add(this.label2);
			this.groupBox5.Controls.Add(this.label1);
			this.groupBox5.Controls.Add(this.comboBoxDsn);
			this.groupBox5.Font = null;
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.TabStop = false;
			// 
			// buttonDsn
			// 
			this.buttonDsn.AccessibleDescription = null;
			this.buttonDsn.AccessibleName = null;
			resources.ApplyResources(this.buttonDsn, "buttonDsn");
			this.buttonDsn.BackgroundImage = null;
			this.buttonDsn.Font = null;
			this.buttonDsn.Name = "buttonDsn";
			this.buttonDsn.Click += new System.EventHandler(this.buttonDsn_Click);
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
			// label2
			// 
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Font = null;
			this.label2.Name = "label2";
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			// 
			// comboBoxDsn
			// 
			this.comboBoxDsn.AccessibleDescription = null;
			this.comboBoxDsn.AccessibleName = null;
			resources.ApplyResources(this.comboBoxDsn, "comboBoxDsn");
			this.comboBoxDsn.BackgroundImage = null;
			this.comboBoxDsn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDsn.Font = null;
			this.comboBoxDsn.Name = "comboBoxDsn";
			// 
			// FormConfigOnOffList
			// 
			this.AcceptButton = this.buttonOK;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.CancelButton = this.buttonCancel;
			this.Controls.Add(this.groupBox5);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.checkBoxSaveWhenOn);
			this.Controls.Add(this.checkBoxSaveDescription);
			this.Controls.Add(this.checkBoxClearOnStart);
			this.Controls.Add(this.checkBoxStartEveryDay);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox4);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormConfigOnOffList";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.FormConfigOnOffList_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Fills every control from the global configuration and the working list, then applies the
		/// enable rules for the chosen file type.
		/// </summary>
		private void FormConfigOnOffList_Load(object sender, System.EventArgs e)
		{
			AutoLib.OnOffList.DigitalOnOffListLoad();
			// Edits below go to this copy and not to AutoLib.OnOffList.blockOnOffList, which OK
			// replaces.
			blockOnOffList = (ArrayList) Tools.CopyObject(AutoLib.OnOffList.blockOnOffList);

			checkBoxClearOnStart.Checked = AutoLib.OnOffList.configOnOffList.bClearOnStart;
			checkBoxSaveDescription.Checked = AutoLib.OnOffList.configOnOffList.bSaveTagDescription;
			checkBoxSaveWhenOn.Checked = AutoLib.OnOffList.configOnOffList.bSaveWhenOn;
			checkBoxStartEveryDay.Checked = AutoLib.OnOffList.configOnOffList.bStartEveryDay;

			// With nSaveFileType outside 0..2 no radio is checked, and GetFileType then treats the
			// type as 0.
			radioButtonSaveType0.Checked = AutoLib.OnOffList.configOnOffList.nSaveFileType == 0;
			radioButtonSaveType1.Checked = AutoLib.OnOffList.configOnOffList.nSaveFileType == 1;
			radioButtonSaveType2.Checked = AutoLib.OnOffList.configOnOffList.nSaveFileType == 2;


			// Rows are added in list order so that row index equals list index.
			for(int i=0;i<blockOnOffList.Count;i++)
			{
				AutoLib.ON_OFF_LIST tDi = (AutoLib.ON_OFF_LIST) blockOnOffList[i];
				ListViewItem item = new ListViewItem(tDi.tag);	
				listViewDi.Items.Add(item);
			}		
			
			if(listViewDi.Items.Count > 0)
			{
				// Selecting the first row raises SelectedIndexChanged, which already calls
				// FillMemberList; the explicit call on the next line also clears the member view
				// when there are no DI rows.
				listViewDi.Items[0].Selected = true;		
			}
			FillMemberList();	

			dsnList.ConnectionStringLoad();
			DbTool.FillComboBox(comboBoxDsn,this.dsnList);
			comboBoxDsn.Text = AutoLib.OnOffList.configOnOffList.sDsn;
			textBoxTable.Text = AutoLib.OnOffList.configOnOffList.sTable;

			// The file-type radios' CheckedChanged handlers also call this while the values above
			// are set; this final call covers the end state.
			EnableDisableCheckBox();
	
		}
		/// <summary>
		/// Maps the checked radio to 0, 1 or 2, falling back to 0 when none is checked.
		/// </summary>
		int GetFileType() 
		{
			int file_type;
				
			if(radioButtonSaveType0.Checked)
				file_type = 0;
			else if(radioButtonSaveType1.Checked)
				file_type = 1;
			else if(radioButtonSaveType2.Checked)
				file_type = 2;
			else
				file_type = 0;

			return file_type;
		}
		/// <summary>
		/// Type 0 disables the description check box and the DSN/table controls; type 2 disables
		/// the every-day check box; type 1 enables all of them. For example type 2 gives
		/// StartEveryDay disabled, SaveDescription and DSN enabled. Disabled controls keep their
		/// values, and OK still saves them.
		/// </summary>
		void EnableDisableCheckBox() 
		{
			int file_type = GetFileType();

			bool bState1;
			if(file_type == 0)
				bState1 = false;
			else
				bState1 = true;		
			
			bool bState2;
			if(file_type == 2)
				bState2 = false;
			else
				bState2 = true;		

			checkBoxStartEveryDay.Enabled = bState2;
			checkBoxSaveDescription.Enabled = bState1;

			bool bState3 = false;
			if(file_type == 0) 
				bState3 = false;
			else
				bState3 = true;

			this.comboBoxDsn.Enabled = bState3;
			this.buttonDsn.Enabled = bState3;
			this.textBoxTable.Enabled = bState3;

		}

		/// <summary>
		/// Writes every option, including those of disabled controls, then replaces the global list
		/// with a copy of the working list and calls DigitalOnOffListSave before closing with OK.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			AutoLib.OnOffList.configOnOffList.bClearOnStart = checkBoxClearOnStart.Checked;
			AutoLib.OnOffList.configOnOffList.bSaveTagDescription = checkBoxSaveDescription.Checked;
			AutoLib.OnOffList.configOnOffList.bSaveWhenOn = checkBoxSaveWhenOn.Checked;
			AutoLib.OnOffList.configOnOffList.bStartEveryDay = checkBoxStartEveryDay.Checked;
			AutoLib.OnOffList.configOnOffList.sDsn = this.comboBoxDsn.Text;
			AutoLib.OnOffList.configOnOffList.sTable = this.textBoxTable.Text;
			AutoLib.OnOffList.configOnOffList.nSaveFileType = GetFileType();

			AutoLib.OnOffList.blockOnOffList = (ArrayList )NetTools.Tools.CopyObject(blockOnOffList);
			AutoLib.OnOffList.DigitalOnOffListSave();
			this.DialogResult = DialogResult.OK;
			this.Close();		
		}

		/// <summary>
		/// Picks a DI tag through SelectTag.SelectDi; a tag already listed is only selected, so DI
		/// tags stay unique.
		/// </summary>
		private void buttonDiAdd_Click(object sender, System.EventArgs e)
		{
			string text;
			string tag;

			if(SelectTag.SelectDi(this,out tag,out text)!=DialogResult.OK)
				return;

			string szOldDi;
			for(int i=0;i<listViewDi.Items.Count;i++)
			{
				ListViewItem item = listViewDi.Items[i];
				szOldDi = item.SubItems[0].Text;
				if(tag == szOldDi)
				{
					item.Selected = true;
					FillMemberList();
					return;
				}
			}

			AutoLib.ON_OFF_LIST newDi = new AutoLib.ON_OFF_LIST();
			newDi.tag = tag;
			newDi.blockList = new ArrayList();
			// Appending to both the list and the view at the end keeps their indexes aligned.
			blockOnOffList.Add(newDi);

			ListViewItem newItem = new ListViewItem(tag);
			listViewDi.Items.Add(newItem);
			newItem.Selected = true;
			FillMemberList();
		}
		/// <summary>
		/// Rebuilds the member view for the selected DI, or leaves it empty when no DI row is
		/// selected.
		/// </summary>
		private void FillMemberList()
		{
			listViewMember.Items.Clear();
			if(listViewDi.SelectedItems.Count ==0)
				return;

			AutoLib.ON_OFF_LIST tDi;
			AutoLib.ON_OFF_LIST_MEMBER tMember;

			ListViewItem item = listViewDi.SelectedItems[0];
			tDi = (AutoLib.ON_OFF_LIST ) blockOnOffList[item.Index];
		

			for(int i=0;i<tDi.blockList.Count;i++)
			{
				tMember = (AutoLib.ON_OFF_LIST_MEMBER)tDi.blockList[i];
				item = new ListViewItem(tMember.tag);
				listViewMember.Items.Add(item);
			}		
			// Example: nOldMemberPos 3 with two members selects row 1, the last; with no members
			// nothing is selected. The selection raises listViewMember_SelectedIndexChanged, which
			// sets nOldMemberPos to the row actually chosen.
			if(nOldMemberPos < listViewMember.Items.Count)
			{
				listViewMember.Items[nOldMemberPos].Selected = true;
			}
			else
			{
				if(listViewMember.Items.Count>0)
					listViewMember.Items[listViewMember.Items.Count-1].Selected = true;		
			}		

			CheckRadio();
		}
		/// <summary>
		/// Shows the selected member's flag in the radios; with bWhen other than 0 or 1 both stay
		/// unchecked. Checking a radio raises its handler, which writes the same value back to the
		/// member.
		/// </summary>
		void CheckRadio()
		{		
			if(listViewDi.SelectedItems.Count ==0)
				return;

			if(listViewMember.SelectedItems.Count ==0)
				return;

			AutoLib.ON_OFF_LIST tDi =(AutoLib.ON_OFF_LIST ) blockOnOffList[listViewDi.SelectedItems[0].Index];
			AutoLib.ON_OFF_LIST_MEMBER tMember = (AutoLib.ON_OFF_LIST_MEMBER)tDi.blockList[listViewMember.SelectedItems[0].Index];

			radioButtonWhen0.Checked = (tMember.bWhen == 0)?true:false;
			radioButtonWhen1.Checked = (tMember.bWhen == 1)?true:false;
		}


		/// <summary>
		/// The handlers for all three file-type radios run for the radio losing its check as well
		/// as the one gaining it; recomputing twice gives the same result.
		/// </summary>
		private void radioButtonSaveType0_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableDisableCheckBox();
		}

		private void radioButtonSaveType1_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableDisableCheckBox();
		}

		private void radioButtonSaveType2_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableDisableCheckBox();
		}

		/// <summary>
		/// Deletes the selected DI and its members from the working list after a confirmation whose
		/// text follows Tools' language checks.
		/// </summary>
		private void buttonDiDelete_Click(object sender, System.EventArgs e)
		{
			if(listViewDi.SelectedItems.Count ==0)
			{
				if(Tools.IsLangKorean()) 
				{
					MessageBox.Show("삭제할 DI태그를 선택한 후 다시 하세요.","삭제 오류");
				}
				else if(Tools.IsLangChinese()) 
				{
					MessageBox.Show("请选择要删除的项。","选择错误");
				}
				else 
				{
					MessageBox.Show("Select DI tag to Delete.","Delete Error");
				}
				return;
			}

			int pos;
			ListViewItem item = listViewDi.SelectedItems[0];
			pos = item.Index;
			string szTag = item.Text;

			if(Tools.IsLangKorean()) 
			{
				if(MessageBox.Show("선택한 항목을 삭제할까요?",szTag,MessageBoxButtons.YesNo)!=DialogResult.Yes)
					return;
			}
			else if(Tools.IsLangChinese()) 
			{
				if(MessageBox.Show("要删除选择的项吗？",szTag,MessageBoxButtons.YesNo)!=DialogResult.Yes)
					return;
			}
			else 
			{
				if(MessageBox.Show("Delete selected item ?",szTag,MessageBoxButtons.YesNo)!=DialogResult.Yes)
					return;
			}

			// The same index is removed from the list and the view so they stay aligned.
			blockOnOffList.RemoveAt(pos);
			listViewDi.Items.RemoveAt(pos);	
			FillMemberList();
		}

		/// <summary>
		/// Appends a member tag to the selected DI; the duplicate check covers only this DI's
		/// members, so one tag may appear under several DIs.
		/// </summary>
		private void buttonMemberAdd_Click(object sender, System.EventArgs e)
		{
			AutoLib.ON_OFF_LIST _on_off =null;
			if(!GetCurrentList(ref _on_off))
			{
				if(Tools.IsLangKorean()) 
				{
					MessageBox.Show("DI 항목을 선택하지 않았습니다.\nDI 항목을 추가하거나 선택한 후 다시 하세요.","선택 오류");
				}
				else if(Tools.IsLangChinese()) 
				{
					MessageBox.Show("现在还没选择DI项。\n请先添加或选择DI项。","选择错误");
				}
				else 
				{
					MessageBox.Show("DI tag not selected.\nAdd DI tag or Select DI tag.","Select Error");
				}
				return;
			}

			string text;
			string tag;

			if(SelectTag.SelectAll(this,out tag,out text)!=DialogResult.OK)
				return;

			string szOldMember;
			for(int i=0;i<listViewMember.Items.Count;i++)
			{
				szOldMember = listViewMember.Items[i].Text;
				if(tag == szOldMember)
				{
					listViewMember.Items[i].Selected = true;
					CheckRadio();
					return;
				}
			}

			AutoLib.ON_OFF_LIST_MEMBER newMember = new AutoLib.ON_OFF_LIST_MEMBER();
			newMember.tag = tag;
		
			_on_off.blockList.Add(newMember);
			// Pointing nOldMemberPos at the new last index makes FillMemberList select the added
			// member.
			nOldMemberPos = _on_off.blockList.Count-1;

			FillMemberList();


		}

		/// <summary>
		/// Inserts before the selected member row, or at index 0 when none is selected. Example:
		/// members A, B, C with B selected (index 1) give A, new, B, C, and the new member is
		/// selected.
		/// </summary>
		private void buttonMemberInsert_Click(object sender, System.EventArgs e)
		{
			AutoLib.ON_OFF_LIST _on_off =null;
			if(!GetCurrentList(ref _on_off))
			{
				if(Tools.IsLangKorean()) 
				{
					MessageBox.Show("DI 항목을 선택하지 않았습니다.\nDI 항목을 추가하거나 선택한 후 다시 하세요.","선택 오류");
				}
				else if(Tools.IsLangChinese()) 
				{
					MessageBox.Show("现在还没选择DI项。\n请先添加或选择DI项。","选择错误");
				}
				else 
				{
					MessageBox.Show("DI tag not selected.\nAdd DI tag or Select DI tag.","Select Error");
				}
				return;
			}

			string text;
			string tag;

			if(SelectTag.SelectAll(this,out tag,out text)!=DialogResult.OK)
				return;

			string szOldMember;
			for(int i=0;i<listViewMember.Items.Count;i++)
			{
				szOldMember = listViewMember.Items[i].Text;
				if(tag == szOldMember)
				{
					listViewMember.Items[i].Selected = true;
					CheckRadio();
					return;
				}
			}

			int pos;

			if(listViewMember.SelectedItems.Count==0)
			{
				pos = 0;
			}
			else
			{
				pos = listViewMember.SelectedItems[0].Index;
			}

			AutoLib.ON_OFF_LIST_MEMBER newMember = new AutoLib.ON_OFF_LIST_MEMBER();
			newMember.tag = tag;
		
			_on_off.blockList.Insert(pos,newMember);
			nOldMemberPos = pos;

			FillMemberList();
		}


		/// <summary>
		/// Removes the first member of the selected DI whose tag equals the selected row's text;
		/// add and insert keep tags unique within a DI, so that is normally the selected member.
		/// </summary>
		private void buttonMemberDelete_Click(object sender, System.EventArgs e)
		{
			if(listViewMember.SelectedItems.Count ==0)
			{
				if(Tools.IsLangKorean()) 
				{
					MessageBox.Show("삭제할 멤버 태그를 선택한 후 다시 하세요.","삭제 오류");
				}
				else if(Tools.IsLangChinese()) 
				{
					MessageBox.Show("请选择要删除的项。","删除错误");
				}
				else 
				{
					MessageBox.Show("Select member to Delete","Delete Error");
				}
				return;
			}
			string szMember;
			AutoLib.ON_OFF_LIST _on_off =null;
			if(!GetCurrentList(ref _on_off))
			{
				if(Tools.IsLangKorean()) 
				{
					MessageBox.Show("DI 항목을 선택하지 않았습니다.\nDI 항목을 추가하거나 선택한 후 다시 하세요.","선택 오류");
				}
				else if(Tools.IsLangChinese()) 
				{
					MessageBox.Show("现在还没选择DI项。\n请先添加或选择DI项。","选择错误");
				}
				else 
				{
					MessageBox.Show("DI tag not selected.\nAdd DI tag or Select DI tag.","Select Error");
				}
				return;
			}

			ListViewItem item = listViewMember.SelectedItems[0];
			{
				szMember = item.Text;
				if(Tools.IsLangKorean()) 
				{
					if(MessageBox.Show("선택한 항목을 삭제할까요?",szMember,MessageBoxButtons.YesNo)!=DialogResult.Yes)
						return;
				}
				else if(Tools.IsLangChinese()) 
				{
					if(MessageBox.Show("要删除选择的项吗？",szMember,MessageBoxButtons.YesNo)!=DialogResult.Yes)
						return;
				}
				else 
				{
					if(MessageBox.Show("Delete Selected item ?",szMember,MessageBoxButtons.YesNo)!=DialogResult.Yes)
						return;
				}

				AutoLib.ON_OFF_LIST_MEMBER tMember;
				for(int i=0;i<_on_off.blockList.Count;i++)
				{
					tMember = (AutoLib.ON_OFF_LIST_MEMBER) _on_off.blockList[i];
					if(tMember.tag ==szMember)
					{
						_on_off.blockList.RemoveAt(i);
						// nOldMemberPos still holds the removed index, so the rebuild selects the
						// member that moved into that place, or the last one if the removed member
						// was last.
						FillMemberList();
						return;
					}
				}
			}
		}
		/// <summary>
		/// Returns false and leaves on_off unchanged when no DI row is selected.
		/// </summary>
		private bool GetCurrentList(ref AutoLib.ON_OFF_LIST on_off)
		{
			if(listViewDi.SelectedItems.Count == 0)
				return false;

			on_off = (AutoLib.ON_OFF_LIST ) blockOnOffList[listViewDi.SelectedItems[0].Index];
			return true;
		}

		private void listViewDi_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			FillMemberList();		
		}

		/// <summary>
		/// An empty selection keeps nOldMemberPos at its last value.
		/// </summary>
		private void listViewMember_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(listViewMember.SelectedItems.Count == 0)
				return;
			CheckRadio();
			nOldMemberPos = listViewMember.SelectedItems[0].Index;
		}

		/// <summary>
		/// Only the radio becoming checked acts, so one flag write happens per change.
		/// </summary>
		private void radioButtonWhen0_CheckedChanged(object sender, System.EventArgs e)
		{
			if(!radioButtonWhen0.Checked)
				return;
			ChangeWhenFlag(0);
		}

		private void radioButtonWhen1_CheckedChanged(object sender, System.EventArgs e)
		{
			if(!radioButtonWhen1.Checked)
				return;
			ChangeWhenFlag(1);
		}
		/// <summary>
		/// Writes the flag to the selected member of the working list; does nothing without a DI
		/// and a member selection.
		/// </summary>
		void ChangeWhenFlag(sbyte flag)
		{
			AutoLib.ON_OFF_LIST_MEMBER _member = null;
			if(!GetCurrentMember(ref _member))
				return;

			_member.bWhen = flag;		
		}
		bool GetCurrentMember(ref AutoLib.ON_OFF_LIST_MEMBER member)
		{
			AutoLib.ON_OFF_LIST _on_off = null;
			if(!GetCurrentList(ref _on_off))
				return false;	
			if(listViewMember.SelectedItems.Count == 0)
				return false;

			member = (AutoLib.ON_OFF_LIST_MEMBER ) _on_off.blockList[listViewMember.SelectedItems[0].Index];
			return true;
		}

		/// <summary>
		/// The connection dialog edits dsnList; the combo box is refilled from it only when the
		/// dialog returns OK.
		/// </summary>
		private void buttonDsn_Click(object sender, System.EventArgs e)
		{
			FormDatabaseConnection dlg = new FormDatabaseConnection(this.dsnList);
			dlg.StartPosition = FormStartPosition.CenterParent;
			DialogResult result = dlg.ShowDialog(this);
			dlg.Dispose();
			if(result != DialogResult.OK)
				return;
			DbTool.FillComboBox(comboBoxDsn,this.dsnList);
		}

		private void groupBox1_Enter(object sender, System.EventArgs e)
		{
		
		}
	}
}
