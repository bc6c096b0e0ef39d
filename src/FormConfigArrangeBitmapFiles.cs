using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace Studio
{
    public class FormConfigArrangeBitmapFiles : System.Windows.Forms.Form
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonArrange;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.TextBox textBoxDes;
        private System.Windows.Forms.ListView m_list;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        /// <summary>
        /// Unused files found by FillBlock, in the order of m_list's rows; Arrange removes each
        /// moved file from both at the same index.
        /// </summary>
        private System.Collections.ArrayList blockUnused = new System.Collections.ArrayList();

        public FormConfigArrangeBitmapFiles()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 사용되고 있는 모든 자원을 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 자원을 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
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

        #region Windows Form Designer generated code

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을
        /// 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConfigArrangeBitmapFiles));
            this.label1 = new System.Windows.Forms.Label();
            this.m_list = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.textBoxDes = new System.Windows.Forms.TextBox();
            this.buttonArrange = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // m_list
            // 
            this.m_list.AccessibleDescription = null;
            this.m_list.AccessibleName = null;
            resources.ApplyResources(this.m_list, "m_list");
            this.m_list.BackgroundImage = null;
            this.m_list.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.m_list.Font = null;
            this.m_list.Name = "m_list";
            this.m_list.UseCompatibleStateImageBehavior = false;
            this.m_list.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // columnHeader4
            // 
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            // 
            // textBoxDes
            // 
            this.textBoxDes.AccessibleDescription = null;
            this.textBoxDes.AccessibleName = null;
            resources.ApplyResources(this.textBoxDes, "textBoxDes");
            this.textBoxDes.BackgroundImage = null;
            this.textBoxDes.Font = null;
            this.textBoxDes.Name = "textBoxDes";
            this.textBoxDes.ReadOnly = true;
            // 
            // buttonArrange
            // 
            this.buttonArrange.AccessibleDescription = null;
            this.buttonArrange.AccessibleName = null;
            resources.ApplyResources(this.buttonArrange, "buttonArrange");
            this.buttonArrange.BackgroundImage = null;
            this.buttonArrange.Font = null;
            this.buttonArrange.Name = "buttonArrange";
            this.buttonArrange.Click += new System.EventHandler(this.buttonArrange_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.AccessibleDescription = null;
            this.buttonClose.AccessibleName = null;
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.BackgroundImage = null;
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Font = null;
            this.buttonClose.Name = "buttonClose";
            // 
            // FormConfigArrangeBitmapFiles
            // 
            this.AcceptButton = this.buttonArrange;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.CancelButton = this.buttonClose;
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonArrange);
            this.Controls.Add(this.textBoxDes);
            this.Controls.Add(this.m_list);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormConfigArrangeBitmapFiles";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FormConfigArrangeBitmapFiles_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Fills blockUnused with the picture files of the graphic folder that no module names and
        /// returns their count. An unreadable module returns 0 before anything is listed.
        /// </summary>
        int FillBlock()
        {
            GraphicModule.ObjectRoot fr;
            ArrayList blockFamily = new ArrayList();
            string sTemp = String.Format("{0}\\graphic" , AutoLibLocal.TotalConfig.sDirWorkProject);
            DirectoryInfo di = new DirectoryInfo(sTemp);
            // The pattern takes .mod files and those with one more character after .mod.
            FileInfo[] arrInfo = di.GetFiles("*.mod?");
            foreach (FileInfo fi in arrInfo)
            {
                fr = new GraphicModule.ObjectRoot();
                // Stopping on the first failure matters: a file named only by an unread module
                // would otherwise be listed as unused and then removed.
                if (!fr.Load(this, fi.FullName))
                {
                    if (NetTools.Tools.IsLangKorean())
                        MessageBox.Show("모듈 파일을 읽을 수 없으므로 파일 정리를 할 수 없습니다." , fi.FullName);
                    else if (NetTools.Tools.IsLangChinese())
                        MessageBox.Show("由于不能打开模块文件,所以不能整理文件." , fi.FullName);
                    else
                        MessageBox.Show("Can't read module file.Arrange is canceled." , fi.FullName);
                    return 0;
                }
                // Every module adds to one list, so a file named by any module is kept.
                fr.GetFamilyFile(blockFamily);
            }
            // Only files directly in graphic are checked; the temp subfolder is not searched.
            arrInfo = di.GetFiles("*.*");
            GraphicModule.FAMILY_FILE_STRUCT fam ;
            UNUSED_STRUCT u ;
            foreach (FileInfo fi in arrInfo)
            {
                string sExt = Path.GetExtension(fi.Name);
                // Extensions are compared ignoring case; a file of any other type is never listed.
                if (string.Compare(sExt , ".BMP" , true) != 0 &&
                    string.Compare(sExt , ".PCX" , true) != 0 &&
                    string.Compare(sExt , ".GIF" , true) != 0 && 
                    string.Compare(sExt, ".TIF", true) != 0 &&
                    string.Compare(sExt , ".JPG" , true) != 0 &&
                    string.Compare(sExt , ".PNG" , true) != 0 &&
                    string.Compare(sExt , ".SPT" , true) != 0 &&
                    string.Compare(sExt , ".TGA" , true) != 0 &&
                    string.Compare(sExt , ".ROT" , true) != 0 &&
                    string.Compare(sExt, ".ANI", true) != 0)
                    continue;
                
                int i;
                for (i = 0; i < blockFamily.Count; i++)
                {
                    fam = (GraphicModule.FAMILY_FILE_STRUCT) blockFamily[i] ;
                    // Names are compared ignoring case, as Windows file names are.
                    if (string.Compare(fi.Name , fam.filename , true) == 0)
                        break;
                }
                // An early break leaves i below Count, which marks the file as used.
                if (i < blockFamily.Count)
                    continue;

                u = new UNUSED_STRUCT();
                u.filename = fi.Name;
                u.size = fi.Length;
                u.ft = fi.LastWriteTime;
                blockUnused.Add(u);
            }
            // With no unused file the message replaces the description and the caller disables
            // Arrange.
            if (blockUnused.Count == 0)
            {
                if (NetTools.Tools.IsLangKorean())
                    textBoxDes.Text = "사용되지 않는 그림 파일은 없습니다.\r\n정리할 필요가 없습니다.";
                else if (NetTools.Tools.IsLangChinese())
                    textBoxDes.Text = "没有不使用的图片文件。\r\n不用整理。";
                else
                    textBoxDes.Text = "Unused bitmap file is not founded.";
                return 0;
            }
            string sDes;
            if (NetTools.Tools.IsLangKorean())
                sDes = String.Format("총 {0}개의 사용되지 않는 그림 파일이 있습니다.\r\n", blockUnused.Count);
            else if (NetTools.Tools.IsLangChinese())
                sDes = String.Format("不使用的图片文件总共有{0}个。\r\n", blockUnused.Count);
            else
                sDes = String.Format("Unused Bitmap Files : Total {0}.\r\n", blockUnused.Count);
            textBoxDes.Text = sDes;
            return blockUnused.Count;
        }

        private void FormConfigArrangeBitmapFiles_Load(object sender, EventArgs e)
        {
            // Zero means nothing to arrange or a module that could not be read; either way Arrange
            // stays disabled.
            if (FillBlock() == 0)
            {
                this.buttonArrange.Enabled = false;
                return;
            }
            ListViewItem l;
            UNUSED_STRUCT u;
            string sTemp;

            for (int i = 0; i < blockUnused.Count; i++)
            {
                u = (UNUSED_STRUCT)blockUnused[i];
                // Row numbers start at 1 and follow blockUnused order.
                sTemp = String.Format ("{0}", i + 1);
                l = new ListViewItem(sTemp);
                l.SubItems.Add(u.filename);
                // Shown as year-month-day hour:minute:second in local time, each field after the
                // year padded to two digits.
                sTemp = String.Format("{0}-{1:00}-{2:00} {3:00}:{4:00}:{5:00}", u.ft.Year, u.ft.Month,
                    u.ft.Day, u.ft.Hour, u.ft.Minute, u.ft.Second);
                l.SubItems.Add(sTemp);
                l.SubItems.Add(u.size.ToString());
                m_list.Items.Add(l);
            }
        }

        private void buttonArrange_Click(object sender, EventArgs e)
        {
            if (NetTools.Tools.IsLangKorean())
            {
                if (MessageBox.Show("그림 파일을 정리하는 것은 사용되지 않는 그림 파일을 삭제하는 것입니다.\n" + 
                    "정리하기 전에 현재 작업을 백업해 두는 것이 좋습니다.\n" +
                    "삭제된 파일은 graphic\\temp 폴더로 보관됩니다.\n\n" +
                    "정리할까요?"
                    , "파일 정리"
                    , MessageBoxButtons.YesNo) != DialogResult.Yes)
                    return;
            }
            else if (NetTools.Tools.IsLangChinese())
            {
                if (MessageBox.Show("整理图片文件就是删除不使用的图片文件.\n" + 
                    "整理之前，最好先备份当前工作。\n" +
                    "将删除的文件要保存为 graphic\\temp 文件夹。\n\n" +
                    "是否整理？"
                    , "整理文件"
                    , MessageBoxButtons.YesNo) != DialogResult.Yes)
                    return;
            }
            else
            {
                if (MessageBox.Show("Arranged bitmap files are save at graphic/temp directory.\n" + 
                    "Are you sure you want to arrange?"
                    , "File Arrange"
                    , MessageBoxButtons.YesNo) != DialogResult.Yes)
                    return;
            }
            string sTemp = String.Format("{0}\\graphic\\temp", AutoLibLocal.TotalConfig.sDirWorkProject);
            // CreateDirectory does nothing when the folder already exists.
            Directory.CreateDirectory(sTemp);

            UNUSED_STRUCT u;
            string sSrc;

            for (int i = 0; i < blockUnused.Count; i++)
            {
                u = (UNUSED_STRUCT)blockUnused[i];
                sSrc = String.Format("{0}\\graphic\\{1}", AutoLibLocal.TotalConfig.sDirWorkProject, u.filename);
                sTemp = String.Format("{0}\\graphic\\temp\\{1}", AutoLibLocal.TotalConfig.sDirWorkProject, u.filename);
                try
                {
                    // Overwrite is on, so a file of the same name left in temp by an earlier
                    // arrange is replaced.
                    File.Copy(sSrc , sTemp , true);
                }
                catch
                {
                    if (NetTools.Tools.IsLangKorean())
                        MessageBox.Show("파일을 복사할 수 없습니다." , sSrc);
                    else if (NetTools.Tools.IsLangChinese())
                        MessageBox.Show("文件不能复制." , sSrc);
                    else
                        MessageBox.Show("Can't copy the file." , sSrc);
                    // Stops at the first failed copy; that source is not deleted and the dialog
                    // stays open.
                    return;
                }
                try
                {
                    // Deleted only after its copy succeeded, so every removed file has a copy in
                    // temp.
                    File.Delete(sSrc);
                }
                catch
                {
                    if (NetTools.Tools.IsLangKorean())
                    {
                        MessageBox.Show("파일을 삭제할 수 없습니다.", sSrc);
                    } else if (NetTools.Tools.IsLangChinese())
                    {
                        MessageBox.Show("不能删除文件。", sSrc);
                    } else
                    {
                        MessageBox.Show("Can't delete file.", sSrc);
                    }
                    // The copy stays in temp, the original remains, and its entry stays in the
                    // list.
                    return;
                }
                // A moved file leaves the list, so Arrange after a failure goes on with the rest.
                blockUnused.RemoveAt(i);
                m_list.Items.RemoveAt(i);
                // Stepping back after RemoveAt keeps the next entry, now at i, from being skipped.
                i--;
            }
            if (NetTools.Tools.IsLangKorean())
                MessageBox.Show("사용하지 않는 그림 파일을 모두 삭제했습니다." , "정리 완료");
            else if (NetTools.Tools.IsLangChinese())
                MessageBox.Show("不使用的图片文件已经删除了。", "整理完毕");
            else
                MessageBox.Show("Bitmap file arrange successed." , "Arrange OK");
            // Reached only when every entry was moved.
            this.DialogResult = DialogResult.OK;
            this.Close();

        }
    }
    /// <summary>
    /// One unused file: its name in graphic, its size in bytes and its last write time.
    /// </summary>
    class UNUSED_STRUCT
    {
        public string filename;
        public long size;
        public DateTime ft;
    }
}
