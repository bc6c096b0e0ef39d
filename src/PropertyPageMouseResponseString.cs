/*
 * Edits one mouse-response setting in a dialog page. Nine radio buttons pick a response index, a
 * text box holds a script file name, and a read-only rich text box shows an inline script kept in
 * scriptTemp. SetMouseResponse fills the controls from a struct, and GetMouseResponse writes them
 * back into a copy of a given struct. Call SetMouseResponse before the form loads, because Load
 * reads scriptTemp to show the script text. Every radio CheckedChanged handler calls
 * EnableDisable. In multi-select mode the inline script is neither loaded nor written back, so
 * only the radio choice and the file name pass through.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using NetTools;
using GraphicModule;
using AutoLibLocal;
using Studio;
using Studio.Script;

namespace Studio
{
	/// <summary>
	/// PropertyPageMouseResponse에 대한 요약 설명입니다.
	/// </summary>
	public class PropertyPageMouseResponseString : System.Windows.Forms.Form
	{
		/// <summary>
		/// 필수 디자이너 변수입니다.
		/// </summary>

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox4;
		/// <summary>
		/// Wraps the nine response radio buttons, which the constructor adds in index order 0 to 8.
		/// </summary>
		private MultiSelectRadioButton		multiSelectMouseResponse		= new MultiSelectRadioButton();
        private System.Windows.Forms.RadioButton radioButtonResponse7;
        private System.Windows.Forms.RadioButton radioButtonResponse6;
        private System.Windows.Forms.RadioButton radioButtonResponse5;
        private System.Windows.Forms.RadioButton radioButtonResponse4;
        private System.Windows.Forms.RadioButton radioButtonResponse3;
        private System.Windows.Forms.RadioButton radioButtonResponse2;
        private System.Windows.Forms.RadioButton radioButtonResponse1;
        private System.Windows.Forms.RadioButton radioButtonResponse0;
        private System.Windows.Forms.RadioButton radioButtonResponse8;
        private System.ComponentModel.Container components = null;

		/// <summary>
		/// Wraps textBoxFileScript so the file name is read and written through the same
		/// multi-select Set/Get calls as the radio group.
		/// </summary>
		private MultiSelectTextBox              multiSelectFileScript = new MultiSelectTextBox();
		/// <summary>
		/// Set by SetMouseResponse and read by GetMouseResponse to decide whether scriptTemp is
		/// written back.
		/// </summary>
		private bool							bMultiSelect				= false;	// single or multi select

		/// <summary>
		/// Inline script being edited. It is null when none was loaded, and buttonEditScript_Click
		/// replaces it when the editor returns OK.
		/// </summary>
		public ScriptClass scriptTemp = null;
        private System.Windows.Forms.Button buttonFileScript;
        private System.Windows.Forms.TextBox textBoxFileScript;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RichTextBox richTextBoxScript;
        private System.Windows.Forms.Button buttonEditScript;

        public PropertyPageMouseResponseString()
		{
			//
			// Windows Form Designer 지원에 필요합니다.
			//
			InitializeComponent();
			
			// Kept in the same 0 to 8 order that GetRadioPosResponse uses to turn the checked
			// button into an index.
			multiSelectMouseResponse.Add(new object[]
			{
				radioButtonResponse0, radioButtonResponse1, radioButtonResponse2,
				radioButtonResponse3, radioButtonResponse4, radioButtonResponse5,
				radioButtonResponse6, radioButtonResponse7, radioButtonResponse8,
			});
			multiSelectFileScript.Add(textBoxFileScript);
		}

		/// <summary>
		/// 사용 중인 모든 리소스를 정리합니다.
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

		#region Windows Form Designer generated code
		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다. 
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropertyPageMouseResponseString));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButtonResponse8 = new System.Windows.Forms.RadioButton();
            this.radioButtonResponse7 = new System.Windows.Forms.RadioButton();
            this.radioButtonResponse6 = new System.Windows.Forms.RadioButton();
            this.radioButtonResponse5 = new System.Windows.Forms.RadioButton();
            this.radioButtonResponse4 = new System.Windows.Forms.RadioButton();
            this.radioButtonResponse3 = new System.Windows.Forms.RadioButton();
            this.radioButtonResponse2 = new System.Windows.Forms.RadioButton();
            this.radioButtonResponse1 = new System.Windows.Forms.RadioButton();
            this.radioButtonResponse0 = new System.Windows.Forms.RadioButton();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.buttonFileScript = new System.Windows.Forms.Button();
            this.textBoxFileScript = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.richTextBoxScript = new System.Windows.Forms.RichTextBox();
            this.buttonEditScript = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButtonResponse8);
            this.groupBox1.Controls.Add(this.radioButtonResponse7);
            this.groupBox1.Controls.Add(this.radioButtonResponse6);
            this.groupBox1.Controls.Add(this.radioButtonResponse5);
            this.groupBox1.Controls.Add(this.radioButtonResponse4);
            this.groupBox1.Controls.Add(this.radioButtonResponse3);
            this.groupBox1.Controls.Add(this.radioButtonResponse2);
            this.groupBox1.Controls.Add(this.radioButtonResponse1);
            this.groupBox1.Controls.Add(this.radioButtonResponse0);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // radioButtonResponse8
            // 
            resources.ApplyResources(this.radioButtonResponse8, "radioButtonResponse8");
            this.radioButtonResponse8.Name = "radioButtonResponse8";
            this.radioButtonResponse8.CheckedChanged += new System.EventHandler(this.radioButtonResponse8_CheckedChanged);
            // 
            // radioButtonResponse7
            // 
            resources.ApplyResources(this.radioButtonResponse7, "radioButtonResponse7");
            this.radioButtonResponse7.Name = "radioButtonResponse7";
            this.radioButtonResponse7.CheckedChanged += new System.EventHandler(this.radioButtonResponse7_CheckedChanged);
            // 
            // radioButtonResponse6
            // 
            resources.ApplyResources(this.radioButtonResponse6, "radioButtonResponse6");
            this.radioButtonResponse6.Name = "radioButtonResponse6";
            this.radioButtonResponse6.CheckedChanged += new System.EventHandler(this.radioButtonResponse6_CheckedChanged);
            // 
            // radioButtonResponse5
            // 
            resources.ApplyResources(this.radioButtonResponse5, "radioButtonResponse5");
            this.radioButtonResponse5.Name = "radioButtonResponse5";
            this.radioButtonResponse5.CheckedChanged += new System.EventHandler(this.radioButtonResponse5_CheckedChanged);
            // 
            // radioButtonResponse4
            // 
            resources.ApplyResources(this.radioButtonResponse4, "radioButtonResponse4");
            this.radioButtonResponse4.Name = "radioButtonResponse4";
            this.radioButtonResponse4.CheckedChanged += new System.EventHandler(this.radioButtonResponse4_CheckedChanged);
            // 
            // radioButtonResponse3
            // 
            resources.ApplyResources(this.radioButtonResponse3, "radioButtonResponse3");
            this.radioButtonResponse3.Name = "radioButtonResponse3";
            this.radioButtonResponse3.CheckedChanged += new System.EventHandler(this.radioButtonResponse3_CheckedChanged);
            // 
            // radioButtonResponse2
            // 
            resources.ApplyResources(this.radioButtonResponse2, "radioButtonResponse2");
            this.radioButtonResponse2.Name = "radioButtonResponse2";
            this.radioButtonResponse2.CheckedChanged += new System.EventHandler(this.radioButtonResponse2_CheckedChanged);
            // 
            // radioButtonResponse1
            // 
            resources.ApplyResources(this.radioButtonResponse1, "radioButtonResponse1");
            this.radioButtonResponse1.Name = "radioButtonResponse1";
            this.radioButtonResponse1.CheckedChanged += new System.EventHandler(this.radioButtonResponse1_CheckedChanged);
            // 
            // radioButtonResponse0
            // 
            resources.ApplyResources(this.radioButtonResponse0, "radioButtonResponse0");
            this.radioButtonResponse0.Name = "radioButtonResponse0";
            this.radioButtonResponse0.CheckedChanged += new System.EventHandler(this.radioButtonResponse0_CheckedChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.buttonFileScript);
            this.groupBox4.Controls.Add(this.textBoxFileScript);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // buttonFileScript
            // 
            resources.ApplyResources(this.buttonFileScript, "buttonFileScript");
            this.buttonFileScript.Name = "buttonFileScript";
            this.buttonFileScript.Click += new System.EventHandler(this.buttonFileScript_Click);
            // 
            // textBoxFileScript
            // 
            resources.ApplyResources(this.textBoxFileScript, "textBoxFileScript");
            this.textBoxFileScript.Name = "textBoxFileScript";
            this.textBoxFileScript.TextChanged += new System.EventHandler(this.textBoxFileScript_TextChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.richTextBoxScript);
            this.groupBox2.Controls.Add(this.buttonEditScript);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            this.groupBox2.Enter += new System.EventHandler(this.groupBox2_Enter);
            // 
            // richTextBoxScript
            // 
            this.richTextBoxScript.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.richTextBoxScript, "richTextBoxScript");
            this.richTextBoxScript.Name = "richTextBoxScript";
            this.richTextBoxScript.ReadOnly = true;
            // 
            // buttonEditScript
            // 
            resources.ApplyResources(this.buttonEditScript, "buttonEditScript");
            this.buttonEditScript.Name = "buttonEditScript";
            this.buttonEditScript.Click += new System.EventHandler(this.buttonEditScript_Click);
            // 
            // PropertyPageMouseResponseString
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox4);
            this.Name = "PropertyPageMouseResponseString";
            this.Load += new System.EventHandler(this.PropertyPageMouseResponseString_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		public void SetMouseResponse(MOUSE_RESPONSE_STRUCT response, bool multi_select)
		{
			multiSelectMouseResponse.Set(response.mouse_response);

			multiSelectFileScript.Set(response.scriptFilename);
			// In multi-select mode scriptTemp keeps whatever it held before, since several objects
			// may carry different scripts.
			if(multi_select == false) scriptTemp = response.scriptInclude;

			bMultiSelect = multi_select;
		}

		public MOUSE_RESPONSE_STRUCT GetMouseResponse(MOUSE_RESPONSE_STRUCT org)
		{
			// Fields this page does not edit come from org through Tools.CopyObject, so only the
			// response, file name and possibly the script change.
			MOUSE_RESPONSE_STRUCT temp = (MOUSE_RESPONSE_STRUCT)Tools.CopyObject(org);

			multiSelectMouseResponse.Get(ref temp.mouse_response);

			multiSelectFileScript.Get(ref temp.scriptFilename);
			if(bMultiSelect == false)
			{
				// scriptInclude is replaced only in single-select mode with a non-null scriptTemp.
				// Otherwise it keeps org's value.
				if(scriptTemp != null) temp.scriptInclude = (ScriptClass)Tools.CopyObject(scriptTemp);
			}

			return temp;
		}

		#region Response 가 09인것을 찾기...  수식을 넣지 않고 값을 넣는것은 리서치 타입이 Serch 타입. 이건 visible=false
		/// <summary>
		/// Returns the first checked button's index. With none checked it returns 0, the same as
		/// when radioButtonResponse0 is checked.
		/// </summary>
		private int GetRadioPosResponse()
		{
			int index_cur;
			if		(radioButtonResponse0.Checked) index_cur = 0;
			else if (radioButtonResponse1.Checked) index_cur = 1;
			else if (radioButtonResponse2.Checked) index_cur = 2;
			else if (radioButtonResponse3.Checked) index_cur = 3;
			else if (radioButtonResponse4.Checked) index_cur = 4;
			else if (radioButtonResponse5.Checked) index_cur = 5;
			else if (radioButtonResponse6.Checked) index_cur = 6;
			else if (radioButtonResponse7.Checked) index_cur = 7;
			else if (radioButtonResponse8.Checked) index_cur = 8;
			else index_cur = 0;
			return index_cur;
		}
		#endregion
		
		private void EnableDisable()
		{
			int index_cur = GetRadioPosResponse();
			bool FileEnable = false;
			bool ScriptEnable = false;

			// Index 7 enables only the file-name box and its button, and index 8 enables only the
			// script viewer and edit button. Indices 0 to 6 disable both groups.
			if (index_cur == 7) FileEnable = true;
			else if (index_cur == 8) ScriptEnable = true;
			else { }

            buttonEditScript.Enabled = ScriptEnable;
            richTextBoxScript.Enabled = ScriptEnable;

			buttonFileScript.Enabled = FileEnable;
			textBoxFileScript.Enabled = FileEnable;
		}

		private void PropertyPageMouseResponseString_Load(object sender, System.EventArgs e)
		{
			// A null scriptTemp shows an empty box instead of throwing.
			if (scriptTemp == null) richTextBoxScript.Text = ""; else richTextBoxScript.Text = scriptTemp.Script;
			EnableDisable();
			#region 중국어버젼 한글단어 변경
            // For the RENRIVIK OEM build running in Korean, the file button caption is set here,
            // overriding the resource text.
            if (TotalConfig.eOemType == EnumOemType.RENRIVIK)//중국어버젼)
            {
                if (Tools.IsLangKorean())
                {
                    buttonFileScript.Text = "편집";
                }
            }
            #endregion
		}

		#region Radio button Response

		/// <summary>
		/// A radio switch raises CheckedChanged on both the cleared and the newly checked button.
		/// EnableDisable reads the current state, so running it twice gives the same result.
		/// </summary>
		private void radioButtonResponse0_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableDisable();
		}

		private void radioButtonResponse1_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableDisable();
		}

		private void radioButtonResponse2_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableDisable();
		}

		private void radioButtonResponse3_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableDisable();
		}

		private void radioButtonResponse4_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableDisable();
		}

		private void radioButtonResponse5_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableDisable();
		}

		private void radioButtonResponse6_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableDisable();
		}

		private void radioButtonResponse7_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableDisable();
		}

		private void radioButtonResponse8_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableDisable();
		}
		#endregion

		private void buttonFileScript_Click(object sender, System.EventArgs e)
		{
            // An empty name stops here with a message, and nothing is created or opened.
            if (textBoxFileScript.Text.Length == 0)
            {
                MessageBox.Show("Input script filename to Edit", "Error");
                return;
            }

			// 다른 일반 스크립트 편집창에 뜨게 하기
            string full_path = string.Format("{0}\\Control\\Button\\{1}", TotalConfig.sDirWorkProject, textBoxFileScript.Text);

			// The external editor gets the name exactly as typed. If that file does not exist, a
			// default ScriptClass is saved to the path first.
			if (FormScriptAlways.IsExternalScriptEditorKey()) 
			{
                if (!System.IO.File.Exists(full_path))	// not exist 이면 기본 스크립트 파일 저장하기
				{
					ScriptClass script = new ScriptClass();
					script.SaveFileToMODX(full_path);
				}
                FormScriptAlways.RunExternalScriptEditor(full_path);
			}
			else
			{
                // The built-in editor opens the name with its extension swapped for .ctlx. For
                // example "btn.txt" opens Control\Button\btn.ctlx under the project folder.
                FormScriptEditor dlg = new FormScriptEditor();
                // Edits the file that the object names after OK, below.
                dlg.SetScript(string.Format("{0}\\Control\\Button\\{1}.ctlx", TotalConfig.sDirWorkProject, Path.GetFileNameWithoutExtension(textBoxFileScript.Text)));
	            if(dlg.ShowDialog() == DialogResult.OK)
		        {
				    // On OK the box is rewritten to the name that was edited, so "btn.txt" becomes
				    // "btn.ctlx".
				    textBoxFileScript.Text = Path.GetFileNameWithoutExtension(textBoxFileScript.Text) + ".ctlx";
		        }
		        dlg.Dispose();
	        }
		}

		private void buttonEditScript_Click(object sender, System.EventArgs e)
		{
			FormScriptEditor dlg = new FormScriptEditor();
			#region 중국어버젼 한글단어 변경
            // Only the dialog title depends on the UI language, and the editor starts from
            // scriptTemp, which may be null.
            if (Tools.IsLangKorean()) dlg.SetScript("마우스 응답 스크립트", scriptTemp);
            else if (Tools.IsLangChinese()) dlg.SetScript("按鼠标键时响应的脚本 ", scriptTemp);
            else dlg.SetScript("Tag Response Script", scriptTemp);
            #endregion
			if(dlg.ShowDialog() == DialogResult.OK)
			{
				// The new script shows at once in the viewer. GetMouseResponse stores it only in
				// single-select mode.
				scriptTemp = dlg.GetScript();
				richTextBoxScript.Text = scriptTemp.Script;
			}
			dlg.Dispose();
		}

		private void textBoxFileScript_TextChanged(object sender, System.EventArgs e)
		{
		
		}

		private void groupBox2_Enter(object sender, System.EventArgs e)
		{
		
		}
	}
}
