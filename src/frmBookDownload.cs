using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using libCommon;

namespace obroRen
{
    public partial class frmBookDownload : Form
    {
        private string _textBookId = "";                                                // 教材ID
        private string _textBookName = "";                                              // 教材名称
        private string _textBookBanBen = "";                                            // 教材版本
        private string _saveFilePath = "";                                              // 教材保存的全路径
        private WebClient _webClient = new WebClient();                                 // 教材下载

        public frmBookDownload(string id, string textBookName, string textBookBanBen)
        {
            InitializeComponent();
            _textBookId = id;
            _textBookName = textBookName;
            _textBookBanBen = textBookBanBen;
            lblBookValue.Text = textBookName + "( " + textBookBanBen + ")";
        }
        /// <summary>
        /// Reads the book's details, takes the first URL of the first "pdf" item and downloads it
        /// into the configured folder: "0" names it "name.pdf", "1" names it "name_edition.pdf".
        /// </summary>
        private void frmBookDownload_Shown(object sender, EventArgs e)
        {
            try
            {
                lblStateValue.Text = "正在获取教材信息，请稍候...";
                string respString = new libHttpHelper().HttpGet(frmMain._dataTextBookDetailJsonUrl + _textBookId + ".json", "", 5000);
                string pdfUrl = "";
                if (libJsonSplit.IsJson(respString))
                {
                    JToken pdfItem = JObject.Parse(respString)["ti_items"]?.FirstOrDefault(item => item["ti_format"]?.ToString() == "pdf");
                    pdfUrl = pdfItem?["ti_storages"]?.FirstOrDefault()?.ToString() ?? "";
                }
                if (pdfUrl == "")
                {
                    lblStateValue.Text = "无法获取教材的下载地址，请稍后再试！";
                    frmMain._logHelperInfo.WriteLine("教材下载地址获取失败...《" + _textBookName + "》");
                    return;
                }
                string fileName = _textBookName + (frmMain._cfgTextBookReNameType == "1" ? "_" + _textBookBanBen : "") + ".pdf";
                libCommon.libCommon.CreateFolder(frmMain._cfgTextBookDownloadFileSavePath);
                _saveFilePath = Path.Combine(frmMain._cfgTextBookDownloadFileSavePath, fileName);
                lblFileValue.Text = _saveFilePath;
                lblStateValue.Text = "正在下载，请稍候...";
                frmMain._logHelperInfo.WriteLine("开始下载教材...《" + _textBookName + "》" + pdfUrl);
                _webClient.DownloadProgressChanged += webClient_DownloadProgressChanged;
                _webClient.DownloadFileCompleted += webClient_DownloadFileCompleted;
                _webClient.DownloadFileAsync(new Uri(pdfUrl), _saveFilePath);
            }
            catch (Exception ex)
            {
                lblStateValue.Text = "下载失败：" + ex.Message;
                frmMain._logHelperError.WriteLine("事件：frmBookDownload_Shown，异常：" + ex.Message);
            }
        }
        private void webClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            pbDownload.Value = e.ProgressPercentage;
        }
        private void webClient_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    lblStateValue.Text = "下载失败：" + e.Error.Message;
                    frmMain._logHelperError.WriteLine("事件：webClient_DownloadFileCompleted，异常：" + e.Error.Message);
                    return;
                }
                pbDownload.Value = 100;
                lblStateValue.Text = "下载完成，文件保存在：" + _saveFilePath;
                frmMain._logHelperInfo.WriteLine("教材下载完成..." + _saveFilePath);
            }
            catch (Exception ex)
            {
                frmMain._logHelperError.WriteLine("事件：webClient_DownloadFileCompleted，异常：" + ex.Message);
            }
        }
    }
}
