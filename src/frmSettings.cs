using System;
using System.Windows.Forms;

namespace obroRen
{
    public partial class frmSettings : Form
    {
        public frmSettings()
        {
            InitializeComponent();
            txtSavePath.Text = frmMain._cfgTextBookDownloadFileSavePath;
            rbNameBanBen.Checked = frmMain._cfgTextBookReNameType == "1";
            rbName.Checked = !rbNameBanBen.Checked;
        }
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                using (FolderBrowserDialog fbd = new FolderBrowserDialog())
                {
                    fbd.SelectedPath = txtSavePath.Text;
                    if (fbd.ShowDialog() == DialogResult.OK)
                    {
                        txtSavePath.Text = fbd.SelectedPath;
                    }
                }
            }
            catch (Exception ex)
            {
                frmMain._logHelperError.WriteLine("事件：btnBrowse_Click，异常：" + ex.Message);
            }
        }
        /// <summary>
        /// An empty folder is saved as "default", which reloadConfig turns into the download
        /// folder under the program's folder.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                string savePath = txtSavePath.Text.Trim();
                frmMain._iniHelper.WriteString("config", "tbFileSavePath", savePath == "" ? "default" : savePath);
                frmMain._iniHelper.WriteString("config", "tbRenameType", rbNameBanBen.Checked ? "1" : "0");
                frmMain.reloadConfig();
                frmMain._logHelperInfo.WriteLine("软件设置已保存...");
                this.Close();
            }
            catch (Exception ex)
            {
                frmMain._logHelperError.WriteLine("事件：btnSave_Click，异常：" + ex.Message);
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
