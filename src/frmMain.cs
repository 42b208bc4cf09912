/*
 * Loads a catalogue of electronic textbooks, lets the user filter it, and previews pages one at a
 * time in an embedded browser. On Load, appInit makes sure config.ini exists and reads its
 * settings, fetches a version JSON, and compares its module_version with the stored tbVersion. If
 * they differ or the local data file is missing, getAllTextBooks runs on a worker thread: it
 * downloads every listed JSON, flattens the entries into _dataTableTextBook, saves them to the
 * data file, and then posts loadTextBooksToDataGridView to the UI thread; otherwise that loader
 * runs directly. The filter controls all call applyFilter, which sets RowFilter on the DataView
 * bound to the grid. _dataGridViewSelectedShow lets selection changes made by the code skip the
 * preview that a user's selection loads.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using libCommon;

namespace obroRen
{
    public partial class frmMain : Form
    {
        // 应用
        public static string _appStartPath = Application.StartupPath;                   // 应用的当前路径
        /// <summary>
        /// Built in appInit as the startup path plus _appConfigFileName; it stays empty until then.
        /// </summary>
        private string _appConfigPath = "";                                             // 应用程序配置文件
        private string _appConfigFileName = "config.ini";                               // 应用程序配置文件名
        private string _appDataPath = "";                                               // 应用程序数据文件全路径
        private string _appDataFileName = "";                                           // 应用程序数据文件名

        // 配置
        public static string _cfgTextBookDownloadFileSavePath = "";                     // 用户配置的教材的下载保存路径
        /// <summary>
        /// Filled from the tbRenameType key. Being public static, it can be read without an
        /// instance of this form.
        /// </summary>
        public static string _cfgTextBookReNameType = "0";                              // 用户配置的教材下载时的重命名方式

        /// <summary>
        /// Value of tbVersion. "0" marks a store that has never been downloaded, and appInit treats
        /// it as needing an update.
        /// </summary>
        private string _cfgTextBookVersion = "";                                        // 远程教材的版本配置
        /// <summary>
        /// module_version from the version JSON. It is written back to tbVersion only after
        /// getAllTextBooks has saved the data file.
        /// </summary>
        private string _serverTextBookVersion = "";                                     // 远程教材的版本
        /// <summary>
        /// Set by appInit when the versions differ or the data file is missing. It decides between
        /// starting the worker thread and loading the local file.
        /// </summary>
        private bool _dataTextBookUpdaterNew = false;                                   // 是否有新教材

        // 数据
        public libHttpHelper _httpHelper = new libHttpHelper();                         // HTTP请求助手
        /// <summary>
        /// Passed as the default to the tbVersionUrl lookup in appInit, so the config file can
        /// override it.
        /// </summary>
        private string _dataTextBookVersionAndJsonUrl = "https://s-file-2.ykt.cbern.com.cn/zxx/ndrs/resources/tch_material/version/data_version.json";                   // 数据版本和JSON地址
        /// <summary>
        /// Passed as the default to the tbDetailUrl lookup in appInit. It is public static, so it
        /// is reachable without a form instance.
        /// </summary>
        public static string _dataTextBookDetailJsonUrl = "https://s-file-1.ykt.cbern.com.cn/zxx/ndrv2/resources/tch_material/details/";                                // 数据详情JSON的URL前缀
        /// <summary>
        /// Parsed version JSON. getAllTextBooks reads its "urls" field, so it must be assigned
        /// before the worker thread starts.
        /// </summary>
        private JObject _dataTextBookJsonObj = null;             // 教材的JSON数据对象
        /// <summary>
        /// Created only when an update is needed. appInit starts it and returns without waiting for
        /// it.
        /// </summary>
        private Thread _dataGetTextBookThread = null;          // 获取数据的线程
        /// <summary>
        /// appInit adds its five columns. Their names match the DataPropertyName of the grid
        /// columns, and the grid binds its columns by those names through the DataView.
        /// </summary>
        private DataTable _dataTableTextBook = new DataTable();                 // 教材数据源表
        /// <summary>
        /// Created in loadTextBooksToDataGridView and null before that, which is why applyFilter
        /// checks it before setting RowFilter.
        /// </summary>
        private DataView _dataViewTextBook;                                     // 教材数据视图用于检索
        /// <summary>
        /// 1-based page number of the preview. It is reset to 1 on every new selection and on
        /// reset, and appended to the preview URL prefix as "&lt;n&gt;.jpg".
        /// </summary>
        private int _dataTextBookImagePageIndex = 1;                                    // 预览电子教科书当前页
        /// <summary>
        /// dgvTextBookList_SelectionChanged loads a preview only while this is true. applyFilter
        /// and btnReset clear it while they change the selection in code.
        /// </summary>
        private bool _dataGridViewSelectedShow = false;                                 // 是否响应dataGridView选择事件
        /// <summary>
        /// Set on the first showPicToWebBrowser call so that the Navigating and DocumentCompleted
        /// lambdas are attached only once.
        /// </summary>
        private bool _dataWebBrowserEventsAdded = false;                                // 预览事件是否已绑定

        // init
        public static libLogHelper _logHelperInfo = null;
        public static libLogHelper _logHelperError = null;
        /// <summary>
        /// Null until appInit creates it. reloadConfig depends on it, and if it is still null the
        /// exception is caught and logged.
        /// </summary>
        public static libIniHelper _iniHelper = null;

        #region 应用程序窗口操作
        public frmMain()
        {
            InitializeComponent();
            // Both log helpers are created before the Load event fires, so appInit and any handler
            // it triggers can already log.
            _logHelperError = new libLogHelper("logs", libLogHelper.LOGFor.Error);
            _logHelperInfo = new libLogHelper("logs", libLogHelper.LOGFor.Log);
        }
        private void frmMain_Load(object sender, EventArgs e)
        {
            appInit();
        }
        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Marks the end of a session in the info log.
            _logHelperInfo.WriteLine("退出应用程序...");
            _logHelperInfo.WriteLine("///////////////////////////////////");
            _logHelperInfo.WriteLine("///////////////////////////////////");
        }
        private void scMain_Resize(object sender, EventArgs e)
        {
            try
            {
                // On every resize the splitter is forced back to 110 px, so the filter panel keeps
                // a fixed height. An exception from setting SplitterDistance, such as a value out
                // of range, is swallowed.
                SplitContainer c = sender as SplitContainer;
                if (c != null)
                {
                    c.SplitterDistance = 110;
                }
            }
            catch (Exception)
            { }
        }
        private void scView_Resize(object sender, EventArgs e)
        {
            try
            {
                // Keeps the grid pane 600 px wide on resize, with the same swallowed exceptions as
                // scMain_Resize.
                SplitContainer c = sender as SplitContainer;
                if (c != null)
                {
                    c.SplitterDistance = 600;
                }
            }
            catch (Exception)
            { }
        }
        private void cbJieDuan_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each filter control just calls applyFilter, which reads all four controls again, so
            // the result does not depend on the order in which they were changed.
            applyFilter();
            _logHelperInfo.WriteLine("执行阶段选择操作...");
        }
        private void cbKeMu_SelectedIndexChanged(object sender, EventArgs e)
        {
            applyFilter();
            _logHelperInfo.WriteLine("执行科目选择操作...");
        }
        private void cbBanBen_SelectedIndexChanged(object sender, EventArgs e)
        {
            applyFilter();
            _logHelperInfo.WriteLine("执行教材版本选择操作...");
        }
        private void txtKeyWord_TextChanged(object sender, EventArgs e)
        {
            applyFilter();
            _logHelperInfo.WriteLine("执行关键词检索操作...");
        }
        private void btnReset_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears the selection gate. Each following assignment can fire a change handler,
                // and so applyFilter, which sets the gate again when rows exist.
                _dataGridViewSelectedShow = false;
                // Index 0 of each combo box is "全部", which applyFilter treats as no restriction.
                updateComboBoxSelected(cbJieDuan, 0);
                updateComboBoxSelected(cbKeMu, 0);
                updateComboBoxSelected(cbBanBen, 0);
                txtKeyWord.Text = "";
                if (dgvTextBookList.Rows.Count > 0)
                {
                    // Removes the selection the grid makes on binding or refresh, so that no row
                    // stays highlighted after the reset.
                    dgvTextBookList.Rows[0].Selected = false;
                    dgvTextBookList.ClearSelection();
                    dgvTextBookList.CurrentCell = null;
                }
                gbviewbtnbox.Visible = false;
                _dataTextBookImagePageIndex = 1;
                // Replaces the previewed page with an empty document, and the preview button box
                // is hidden.
                wbBookPageView.DocumentText = "<html><body></body></html>";
                updateStatusLabelText(tsslLblCurrentLineInfoValue, "-");
                updateStatusLabelText(tsslLblTagsValue, "-");
                _dataGridViewSelectedShow = true;
                _logHelperInfo.WriteLine("执行检索重置操作...");
            }
            catch (Exception ex)
            {
                _logHelperError.WriteLine("事件：btnReset_Click，异常：" + ex.Message);
            }
        }
        private void dgvTextBookList_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                //row head
                if (e.RowIndex >= 0 && e.ColumnIndex == -1)
                {
                    // Paints the background and borders but not the default content; Handled =
                    // true below stops the grid from painting over the number.
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.ContentForeground);
                    // Row numbers are 1-based: RowIndex 0 shows "1". They follow the filtered
                    // view's order, not the id.
                    string text = (e.RowIndex + 1).ToString();
                    SizeF size = e.Graphics.MeasureString(text, e.CellStyle.Font);
                    // Centres the text: a 60-px-wide header and a 20-px string give Left + 20.
                    PointF location = new PointF(e.CellBounds.Left + (e.CellBounds.Width - size.Width) / 2, e.CellBounds.Top + (e.CellBounds.Height - size.Height) / 2);
                    using (Brush brush = new SolidBrush(e.CellStyle.ForeColor))
                    {
                        e.Graphics.DrawString(text, e.CellStyle.Font, brush, location);
                    }
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                _logHelperError.WriteLine("事件：dgvTextBookList_CellPainting，异常：" + ex.Message);
            }
        }
        private void dgvTextBookList_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // A right-click on a data cell selects it first. With FullRowSelect this selects
                // the whole row, so the context menu's download works on the row under the mouse.
                if (e.RowIndex >= 0 && e.ColumnIndex != -1)
                {
                    if (e.Button == MouseButtons.Right)
                    {
                        dgvTextBookList.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                _logHelperError.WriteLine("事件：dgvTextBookList_CellMouseDown，异常：" + ex.Message);
            }
        }
        private void dgvTextBookList_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Skipped while the gate is false, so selection changes made by the code don't
                // load a preview.
                if (_dataGridViewSelectedShow)
                {
                    _dataTextBookImagePageIndex = 1;
                    // MultiSelect is false, so SelectedRows[0] is the only selected row. The tags
                    // and preview prefix come from the hidden columns.
                    DataGridViewRow selectedRow = dgvTextBookList.SelectedRows[0];
                    object textBookName = selectedRow.Cells["textBookName"].Value;
                    object textBookBanBen = selectedRow.Cells["textBookBanBen"].Value;
                    object textBookTags = selectedRow.Cells["textBookTags"].Value;
                    object textBookViewImages = selectedRow.Cells["textBookViewImages"].Value;
                    // Each new selection starts at page 1 of the book.
                    showPicToWebBrowser(textBookName.ToString(), textBookViewImages.ToString(), _dataTextBookImagePageIndex);
                    _logHelperInfo.WriteLine("预览教材载入...《" + textBookName.ToString() + "》");
                    // Status text is the name followed by the edition in parentheses, e.g.
                    // "语文一年级上册( 人教版)".
                    string txtLine = textBookName.ToString() + "( " + textBookBanBen.ToString() + ")";
                    string tags = textBookTags.ToString();
                    if (tags == "")
                    {
                        tags = "-";
                    }
                    updateStatusLabelText(tsslLblCurrentLineInfoValue, txtLine);
                    // Tags are stored with a trailing comma, as getAllTextBooks builds them, e.g.
                    // "小学,语文," becomes "小学,语文".
                    updateStatusLabelText(tsslLblTagsValue, tags.TrimEnd(','));
                    // The page buttons and download button appear only once a book is selected.
                    gbviewbtnbox.Visible = true;
                    lblDQYS.Text = "当前是教材第 " + _dataTextBookImagePageIndex.ToString() + " 页";
                }
            }
            catch (Exception ex)
            {
                _logHelperError.WriteLine("事件：dgvTextBookList_SelectionChanged，异常：" + ex.Message);
            }
        }
        private void tsmiDownload_Click(object sender, EventArgs e)
        {
            try
            {
                _logHelperInfo.WriteLine("打开教材下载窗口...");
                // Uses the selected row's hidden id together with its name and edition.
                // frmBookDownload is shown modally, so this handler waits until it closes.
                DataGridViewRow selectedRow = dgvTextBookList.SelectedRows[0];
                object ID = selectedRow.Cells["id"].Value;
                object textBookName = selectedRow.Cells["textBookName"].Value;
                object textBookBanBen = selectedRow.Cells["textBookBanBen"].Value;
                frmBookDownload frmDownLoad = new frmBookDownload(ID.ToString(), textBookName.ToString(), textBookBanBen.ToString());
                frmDownLoad.ShowDialog();
            }
            catch (Exception ex)
            {
                _logHelperError.WriteLine("事件：tsmiDownload_Click，异常：" + ex.ToString());
            }
        }
        private void btnPrevPage_Click(object sender, EventArgs e)
        {
            try
            {
                // Stops at page 1, so the page index never drops below 1.
                if (_dataTextBookImagePageIndex > 1)
                {
                    _dataTextBookImagePageIndex--;
                    DataGridViewRow selectedRow = dgvTextBookList.SelectedRows[0];
                    object textBookName = selectedRow.Cells["textBookName"].Value;
                    object textBookBanBen = selectedRow.Cells["textBookBanBen"].Value;
                    object textBookViewImages = selectedRow.Cells["textBookViewImages"].Value;
                    string txtLine = textBookName.ToString() + "( " + textBookBanBen.ToString() + ")";
                    // Unlike the selection handler, which passes the name alone, this passes
                    // "name( edition)" as the alt text.
                    showPicToWebBrowser(txtLine, textBookViewImages.ToString(), _dataTextBookImagePageIndex);
                    lblDQYS.Text = "当前是教材第 " + _dataTextBookImagePageIndex.ToString() + " 页";
                }
            }
            catch (Exception ex)
            {
                _logHelperError.WriteLine("事件：btnPrevPage_Click，异常：" + ex.Message);
            }
        }
        private void btnNextPage_Click(object sender, EventArgs e)
        {
            try
            {
                // Moves forward one page; for example, page 5 becomes page 6 and the image URL
                // ends in "6.jpg".
                _dataTextBookImagePageIndex++;
                DataGridViewRow selectedRow = dgvTextBookList.SelectedRows[0];
                object textBookName = selectedRow.Cells["textBookName"].Value;
                object textBookBanBen = selectedRow.Cells["textBookBanBen"].Value;
                object textBookViewImages = selectedRow.Cells["textBookViewImages"].Value;
                string txtLine = textBookName.ToString() + "( " + textBookBanBen.ToString() + ")";
                showPicToWebBrowser(txtLine, textBookViewImages.ToString(), _dataTextBookImagePageIndex);
                lblDQYS.Text = "当前是教材第 " + _dataTextBookImagePageIndex.ToString() + " 页";
            }
            catch (Exception ex)
            {
                _logHelperError.WriteLine("事件：btnNextPage_Click，异常：" + ex.Message);
            }
        }
        private void btnDownTextBook_Click(object sender, EventArgs e)
        {
            try
            {
                _logHelperInfo.WriteLine("打开教材下载窗口...");
                // Does the same as the context-menu download item, for the row currently selected.
                DataGridViewRow selectedRow = dgvTextBookList.SelectedRows[0];
                object ID = selectedRow.Cells["id"].Value;
                object textBookName = selectedRow.Cells["textBookName"].Value;
                object textBookBanBen = selectedRow.Cells["textBookBanBen"].Value;
                frmBookDownload frmDownLoad = new frmBookDownload(ID.ToString(), textBookName.ToString(), textBookBanBen.ToString());
                frmDownLoad.ShowDialog();
            }
            catch (Exception ex)
            {
                _logHelperError.WriteLine("事件：btnDownTextBook_Click，异常：" + ex.Message);
            }
        }
        private void dgvTextBookList_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                var hit = dgvTextBookList.HitTest(e.X, e.Y);
                // A right-click on a row header detaches the context menu so it does not open
                // there. Any other mouse-down reattaches cmsMain.
                if (hit.Type == DataGridViewHitTestType.RowHeader && e.Button == MouseButtons.Right)
                {
                    dgvTextBookList.ContextMenuStrip = null;
                }
                else
                {
                    dgvTextBookList.ContextMenuStrip = cmsMain;
                }
            }
            catch (Exception ex)
            {
                _logHelperError.WriteLine("事件：dgvTextBookList_MouseDown，异常：" + ex.ToString());
            }
        }
        private void tsmiSettings_Click(object sender, EventArgs e)
        {
            try
            {
                _logHelperInfo.WriteLine("打开软件设置窗口...");
                // The menu item and btnSettings both open the settings dialog modally.
                frmSettings frmSettings = new frmSettings();
                frmSettings.ShowDialog();
            }
            catch (Exception ex)
            {
                _logHelperError.WriteLine("事件：tsmiSettings_Click，异常：" + ex.ToString());
            }
        }
        private void tsmiAboutUS_Click(object sender, EventArgs e)
        {
            try
            {
                _logHelperInfo.WriteLine("打开关于窗口...");
                // The menu item and btnAboutUS both open the about dialog modally.
                frmAbouts frmAbouts = new frmAbouts();
                frmAbouts.ShowDialog();
            }
            catch (Exception ex)
            {
                _logHelperError.WriteLine("事件：tsmiAboutUS_Click，异常：" + ex.ToString());
            }
        }
        private void btnSettings_Click(object sender, EventArgs e)
        {
            try
            {
                _logHelperInfo.WriteLine("打开设置窗口...");
                frmSettings frmSettings = new frmSettings();
                frmSettings.ShowDialog();
            }
            catch (Exception ex)
            {
                _logHelperError.WriteLine("事件：btnSettings_Click，异常：" + ex.ToString());
            }
        }
        private void btnAboutUS_Click(object sender, EventArgs e)
        {
            try
            {
                _logHelperInfo.WriteLine("打开关于窗口...");
                frmAbouts frmAbouts = new frmAbouts();
                frmAbouts.ShowDialog();
            }
            catch (Exception ex)
            {
                _logHelperError.WriteLine("事件：btnAboutUS_Click，异常：" + ex.ToString());
            }
        }
        /// <summary>
        /// Public static, so it can re-read the save path and rename type without a form instance.
        /// It applies the same "default"-or-empty rule as appInit.
        /// </summary>
        public static void reloadConfig()
        {
            try
            {
                _cfgTextBookDownloadFileSavePath = _iniHelper.ReadString("config", "tbFileSavePath", "default");
                if ((_cfgTextBookDownloadFileSavePath == "") || (_cfgTextBookDownloadFileSavePath == "default"))
                {
                    // Resolves to a "download" folder under the startup path, with a trailing
                    // backslash, and creates it.
                    _cfgTextBookDownloadFileSavePath = _appStartPath + "\\download\\";
                    libCommon.libCommon.CreateFolder(_cfgTextBookDownloadFileSavePath);
                }
                // Read as a string and kept unparsed; the default is "0".
                _cfgTextBookReNameType = _iniHelper.ReadString("config", "tbRenameType", "0");
                _logHelperInfo.WriteLine("程序配置文件已被重新载入...");
            }
            catch (Exception ex)
            {
                _logHelperError.WriteLine("方法：reloadConfig，异常：" + ex.Message);
            }
        }
        #endregion

        #region 自定义
        private void appInit()
        {
            try
            {
                // Without a connection, initialisation stops before the data table gets its
                // columns or any config is read.
                if (!libCommon.libCommon.IsConnectedToInternet())
                {
                    MessageBox.Show("网络连接失败，请检查网络连接！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    _logHelperInfo.WriteLine("网络不可用...");
                    return;
                }
                _logHelperInfo.WriteLine("启动应用程序...");
                updateStatusLabelText(tsslLblStateValue, "数据载入中，请稍候...");
                // The filters stay disabled until loadTextBooksToDataGridView turns them back on.
                // If any return below is taken, they stay disabled.
                updateComboBoxEnabled(cbJieDuan, false);
                updateComboBoxEnabled(cbKeMu, false);
                updateComboBoxEnabled(cbBanBen, false);
                updateTextBoxEnabled(txtKeyWord, false);
                updateButtonEnabled(btnReset, false);
                // Columns are added once per run, and their order is the field order of the data
                // file lines.
                _dataTableTextBook.Columns.Add("id", typeof(string));
                _dataTableTextBook.Columns.Add("textBookName", typeof(string));
                _dataTableTextBook.Columns.Add("textBookBanBen", typeof(string));
                _dataTableTextBook.Columns.Add("textBookTags", typeof(string));
                _dataTableTextBook.Columns.Add("textBookViewImages", typeof(string));
                _appConfigPath = _appStartPath + "\\" + _appConfigFileName;
                // A first run writes a default config. tbVersion=0 forces a download, and
                // tbFileSavePath=default becomes the download folder.
                if (!libCommon.libCommon.IsFileExists(_appConfigPath))
                {
                    _logHelperInfo.WriteLine("本地程序配置文件不存在，正在创建程序配置文件...");
                    string content = @"# 请不要手动修改当前配置文件，以免发生错误。" + Environment.NewLine;
                    content += @"[config]" + Environment.NewLine;
                    content += @"tbDataName=db.dat" + Environment.NewLine;
                    content += @"tbVersion=0" + Environment.NewLine;
                    content += @"tbFileSavePath=default" + Environment.NewLine;
                    content += @"tbRenameType=0";
                    File.WriteAllText(_appConfigPath, content);
                    _logHelperInfo.WriteLine("配置文件创建完成...");
                }
                _iniHelper = new libIniHelper(_appConfigPath);
                _appDataFileName = _iniHelper.ReadString("config", "tbDataName", "db.dat");
                _cfgTextBookVersion = _iniHelper.ReadString("config", "tbVersion", "0");
                _cfgTextBookDownloadFileSavePath = _iniHelper.ReadString("config", "tbFileSavePath", "default");
                _cfgTextBookReNameType = _iniHelper.ReadString("config", "tbRenameType", "0");
                // tbVersionUrl and tbDetailUrl are not in the default file, so the built-in values
                // apply unless someone adds those keys.
                _dataTextBookVersionAndJsonUrl = _iniHelper.ReadString("config", "tbVersionUrl", _dataTextBookVersionAndJsonUrl);
                _dataTextBookDetailJsonUrl = _iniHelper.ReadString("config", "tbDetailUrl", _dataTextBookDetailJsonUrl);
                _logHelperInfo.WriteLine("配置文件读取完成...");
                _appDataPath = _appStartPath + "\\" + _appDataFileName;
                if ((_cfgTextBookDownloadFileSavePath == "") || (_cfgTextBookDownloadFileSavePath == "default"))
                {
                    _cfgTextBookDownloadFileSavePath = _appStartPath + "\\download\\";
                    libCommon.libCommon.CreateFolder(_cfgTextBookDownloadFileSavePath);
                }

                _logHelperInfo.WriteLine("开始请求远程教材数据...");
                // Fetches the version JSON, passing 5000 as the timeout argument. An empty result
                // or a body that is not JSON stops initialisation with a message.
                string respString = _httpHelper.HttpGet(_dataTextBookVersionAndJsonUrl, "", 5000);
                if (string.IsNullOrEmpty(respString))
                {
                    MessageBox.Show("数据源文件请求失败，请检测网络或联系开发人员！", "提示", MessageBoxButtons.OK);
                    return;
                }
                if (!libJsonSplit.IsJson(respString))
                {
                    MessageBox.Show("数据源错误，不是有效的数据格式，请检测网络或联系开发人员！", "提示", MessageBoxButtons.OK);
                    return;
                }
                _dataTextBookJsonObj = JObject.Parse(respString);
                // module_version is the only field compared to decide whether the local data file
                // is stale.
                _serverTextBookVersion = _dataTextBookJsonObj["module_version"].ToString();
                _logHelperInfo.WriteLine("正在检测远程教材库是否存在更新...");
                // Needs an update when nothing has been stored yet ("0") or when the stored
                // version differs from the server's. The old data file is deleted.
                if (_cfgTextBookVersion == "0" || (_cfgTextBookVersion != _serverTextBookVersion))
                {
                    // 有新教材
                    _logHelperInfo.WriteLine("发现远程教材库有更新，正在准备更新...");
                    updateStatusLabelText(tsslLblStateValue, "教材库有更新，请稍候...");
                    if (libCommon.libCommon.IsFileExists(_appDataPath))
                    {
                        File.Delete(_appDataPath);
                    }
                    _dataTextBookUpdaterNew = true;
                }
                else
                {
                    // The versions match, but without the data file there is nothing to load, so
                    // the store is downloaded again.
                    if (!libCommon.libCommon.IsFileExists(_appDataPath))
                    {
                        _logHelperInfo.WriteLine("本地教材数据库不存在，正在准备更新...");
                        _dataTextBookUpdaterNew = true;
                    }
                }
                if (_dataTextBookUpdaterNew)
                {
                    MessageBox.Show("有新数据需要更新，更新过程请耐心等待。\r\n更新需要一些时间，请关注任务栏状态提示。\r\n点击确定，开始更新。’", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    _logHelperInfo.WriteLine("启动线程执行更新操作...");
                    // The download runs on a worker thread, so every control change reached from
                    // getAllTextBooks has to go through the update* helpers or BeginInvoke, which
                    // marshal onto the UI thread.
                    _dataGetTextBookThread = new Thread(getAllTextBooks);
                    _dataGetTextBookThread.Start();
                }
                else
                {
                    _logHelperInfo.WriteLine("远程教材库没有更新，开始读取本地数据...");
                    // Runs on the UI thread, straight from the Load event.
                    loadTextBooksToDataGridView();
                }
            }
            catch (Exception ex)
            {
                _logHelperError.WriteLine("方法：appInit，异常：" + ex.Message);
            }
        }
        private void getAllTextBooks()
        {
            try
            {
                _logHelperInfo.WriteLine("开始处理更新线程事务...");
                updateStatusLabelText(tsslLblStateValue, "正在请求数据，请稍候...");
                // "urls" is one comma-separated string; each part is a JSON array of textbook
                // entries.
                string[] urls = _dataTextBookJsonObj["urls"].ToString().Split(',');
                int count = urls.Count();
                for (int i = 0; i < urls.Length; i++)
                {
                    // An empty response adds no rows, but it still counts toward the progress
                    // shown below.
                    string respString = _httpHelper.HttpGet(urls[i], "", 5000);
                    if (!string.IsNullOrEmpty(respString))
                    {
                        JArray jsonArray = JArray.Parse(respString);
                        foreach (JToken JsonItem in jsonArray)
                        {
                            var JsonItemObj = (JObject)JsonItem;
                            string id = JsonItemObj["id"].ToString();
                            string textBookName = JsonItemObj["title"].ToString();
                            // Shortens titles by removing fixed prefixes, e.g. "义务教育教科书·语文一年级上册"
                            // becomes "语文一年级上册".
                            if (textBookName.Contains("义务教育")) textBookName = textBookName.Replace("义务教育教科书·", "").Replace("义务教育教科书 · ", "").Replace("义务教育教科书", "").Replace("义务教育三至五年级", "").Replace("义务教育三至六年级·", "");
                            // "普通高中教科书" becomes "普高", which the 高中 case in applyFilter matches
                            // with '%普高%'.
                            if (textBookName.Contains("普通高中")) textBookName = textBookName.Replace("普通高中教科书", "普高");
                            if (textBookName.Contains("?")) textBookName = textBookName.Replace("?", "·");
                            // Only one of these three special-school prefix removals applies to a
                            // title, checked in this order.
                            if(textBookName.Contains("培智")) textBookName = textBookName.Replace("培智学校义务教育实验教科书生活", "");
                            else if (textBookName.Contains("盲校")) textBookName = textBookName.Replace("盲校义务教育实验教科书", "").Replace("盲校义务教育实验", "");
                            else if (textBookName.Contains("聋校")) textBookName = textBookName.Replace("聋校义务教育实验教科书", "");
                            var customProperties = JsonItemObj["custom_properties"] as JObject;
                            var tagList = JsonItemObj["tag_list"] as JArray;
                            string urlPicSlide = "";
                            string urlPicCover = "";
                            string urlPicPreview = "";
                            // The preview prefix is taken from the first of Slide1, Slide2 or
                            // Slide3 that exists. When "preview" is absent, the prefix stays
                            // empty.
                            if (customProperties["preview"] != null)
                            {
                                if (customProperties["preview"]["Slide1"] != null)
                                {
                                    urlPicSlide = JsonItemObj["custom_properties"]["preview"]["Slide1"].ToString();
                                    // Cuts the URL just after its last "/transcode/image/", e.g.
                                    // "a/b/transcode/image/1.jpg" becomes "a/b/transcode/image/",
                                    // to which showPicToWebBrowser appends "<page>.jpg".
                                    urlPicPreview = urlPicSlide.Substring(0, urlPicSlide.LastIndexOf("/transcode/image/") + "/transcode/image/".Length);
                                }
                                else if (customProperties["preview"]["Slide2"] != null)
                                {
                                    urlPicSlide = JsonItemObj["custom_properties"]["preview"]["Slide2"].ToString();
                                    urlPicPreview = urlPicSlide.Substring(0, urlPicSlide.LastIndexOf("/transcode/image/") + "/transcode/image/".Length);
                                }
                                else if (customProperties["preview"]["Slide3"] != null)
                                {
                                    urlPicSlide = JsonItemObj["custom_properties"]["preview"]["Slide3"].ToString();
                                    urlPicPreview = urlPicSlide.Substring(0, urlPicSlide.LastIndexOf("/transcode/image/") + "/transcode/image/".Length);
                                }
                                else
                                {
                                    // With none of the slides, the first cover thumbnail gives the
                                    // prefix. An empty thumbnail list leaves it empty.
                                    JArray urlTextBookCover = JArray.Parse(JsonItemObj["custom_properties"]["thumbnails"].ToString());
                                    string[] urlTextBookCoverImages = urlTextBookCover.ToObject<string[]>();
                                    if (urlTextBookCoverImages.Length > 0)
                                    {
                                        urlPicCover = urlTextBookCoverImages[0];
                                        urlPicPreview = urlPicCover.Substring(0, urlPicCover.LastIndexOf("/transcode/image/") + "/transcode/image/".Length);
                                    }
                                }
                            }
                            string textBookBanBen = "";
                            string allTag = "";
                            // The edition is the last tag whose name contains "版". Every tag is
                            // joined into allTag with a trailing comma.
                            foreach (JToken jsonTag in tagList)
                            {
                                var jsonTagObj = (JObject)jsonTag;
                                if (jsonTagObj != null)
                                {
                                    if (jsonTagObj["tag_name"].ToString().Contains("版"))
                                    {
                                        textBookBanBen = jsonTagObj["tag_name"].ToString();
                                    }
                                    allTag += jsonTagObj["tag_name"].ToString() + ",";
                                }
                                else
                                {
                                    Console.WriteLine("Unexpected null tag encountered in tagList");
                                }
                            }
                            if (string.IsNullOrEmpty(textBookBanBen))
                            {
                                // Books without an edition tag are grouped under "其他" in the
                                // edition combo box.
                                textBookBanBen = "其他";
                            }
                            DataRow drow = _dataTableTextBook.NewRow();
                            drow["id"] = id;
                            drow["textBookName"] = textBookName;
                            drow["textBookBanBen"] = textBookBanBen;
                            drow["textBookTags"] = allTag;
                            drow["textBookViewImages"] = urlPicPreview;
                            _dataTableTextBook.Rows.Add(drow);
                        }
                    }
                    // Progress is shown as done/total, e.g. "(3/10)" after the third URL.
                    _logHelperInfo.WriteLine("共有" + count.ToString() + "JSON文件需要读取，当前是第" + (i + 1).ToString() + "个...");
                    updateStatusLabelText(tsslLblStateValue, "正在更新数据，请稍候...(" + (i + 1).ToString() + "/" + count.ToString() + ")");
                }
                _logHelperInfo.WriteLine("JSON文件处理完成。正在将处理好的数据保存到本地数据库...");
                updateStatusLabelText(tsslLblStateValue, "正在存储数据，请稍候...");
                // One line per row, with fields joined by '|' in column order.
                // loadTextBooksToDataGridView reads fields 0 to 4 by position, so the two must
                // stay in step.
                StringBuilder sb = new StringBuilder();
                foreach (DataRow row in _dataTableTextBook.Rows)
                {
                    for (int i = 0; i < _dataTableTextBook.Columns.Count; i++)
                    {
                        sb.Append(row[i]);
                        if (i < _dataTableTextBook.Columns.Count - 1)
                        {
                            sb.Append("|");
                        }
                    }
                    sb.Append(Environment.NewLine);
                }
                string content = sb.ToString();
                // The loader runs the same libCommon.xorEncDecryptString on the file text before
                // splitting it, so reading back depends on that call undoing itself.
                string sEncText = libCommon.libCommon.xorEncDecryptString(content);
                File.WriteAllText(_appDataPath, sEncText);
                _logHelperInfo.WriteLine("本地数据库保存完成...");
                // The version is stored only after the file is written. If anything fails earlier,
                // the old tbVersion remains and the next start tries the download again.
                _iniHelper.WriteString("config", "tbVersion", _serverTextBookVersion);
                // BeginInvoke posts the load to the UI thread and returns without waiting; the
                // worker thread then ends.
                this.BeginInvoke(new MethodInvoker(loadTextBooksToDataGridView));
                Console.WriteLine("事务处理完成");
            }
            catch (Exception ex)
            {
                _logHelperError.WriteLine("方法：getAllTextBooks，异常：" + ex.Message);
                // Any failure in the download or the saving ends here; the filters are still
                // disabled from appInit.
                updateStatusLabelText(tsslLblStateValue, "教材库更新失败，请重新启动程序再试！");
            }
        }
        /// <summary>
        /// Runs on the UI thread, called from appInit or invoked from getAllTextBooks. Rows
        /// are rebuilt from the data file, never from the in-memory rows of the download. The
        /// edition list is collected from the file and bound to cbBanBen.
        /// </summary>
        private void loadTextBooksToDataGridView()
        {
            try
            {
                _logHelperInfo.WriteLine("正在将本地数据库加载到程序教材列表中...");
                updateStatusLabelText(tsslLblStateValue, "正在加载数据，请稍候...");
                // Reads and decodes the whole data file in one pass. A missing file throws and is
                // logged below.
                string sEncText = File.ReadAllText(_appDataPath);
                string text = libCommon.libCommon.xorEncDecryptString(sEncText);
                // Drops the rows the download added to the same table before refilling it from the
                // file text.
                _dataTableTextBook.Rows.Clear();
                // Starts with "全部" so that after Distinct, which keeps first occurrences, "全部"
                // stays at index 0, as applyFilter and the reset expect.
                string[] uniqueValues = { "全部" };
                using (StringReader reader = new StringReader(text))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        string[] values = line.Split('|');
                        DataRow drow = _dataTableTextBook.NewRow();
                        drow["id"] = values[0];
                        drow["textBookName"] = values[1];
                        drow["textBookBanBen"] = values[2];
                        drow["textBookTags"] = values[3];
                        drow["textBookViewImages"] = values[4];
                        _dataTableTextBook.Rows.Add(drow);
                        if (!string.IsNullOrEmpty(values[2]))
                        {
                            Array.Resize(ref uniqueValues, uniqueValues.Length + 1);
                            uniqueValues[uniqueValues.Length - 1] = values[2];
                        }
                    }
                    uniqueValues = uniqueValues.Distinct().ToArray();
                    // Binding the array replaces the designer's single "全部" item with the full
                    // edition list.
                    cbBanBen.DataSource = uniqueValues;
                    _dataViewTextBook = new DataView(_dataTableTextBook);
                }
                // Binds the grid to the DataView rather than the table, so RowFilter changes show
                // up in the grid. Rows alternate between the two background colours.
                updateDataGridView(dgvTextBookList, _dataViewTextBook, Color.Bisque, Color.Beige);
                updateStatusLabelText(tsslLblStateValue, "加载完成");
                updateStatusLabelText(tsslLblTextBookCountValue, "共" + _dataTableTextBook.Rows.Count.ToString() + "册教材");
                // Setting index 0 can fire the change handlers and so applyFilter; the DataView
                // already exists at this point.
                updateComboBoxSelected(cbJieDuan, 0);
                updateComboBoxSelected(cbKeMu, 0);
                updateComboBoxSelected(cbBanBen, 0);
                updateComboBoxEnabled(cbJieDuan, true);
                updateComboBoxEnabled(cbKeMu, true);
                updateComboBoxEnabled(cbBanBen, true);
                updateTextBoxEnabled(txtKeyWord, true);
                updateButtonEnabled(btnReset, true);
                gbviewbtnbox.Visible = false;
                // Previews are enabled only after the grid is bound and the filters are reset.
                _dataGridViewSelectedShow = true;
                _logHelperInfo.WriteLine("教材列表加载完成...");
                _logHelperInfo.WriteLine("程序启动完成...");
                _logHelperInfo.WriteLine("///////////////////////////////////");
            }
            catch (Exception ex)
            {
                _logHelperError.WriteLine("方法：loadTextBooksToDataGridView，异常：" + ex.Message);
            }
        }
        private void applyFilter()
        {
            try
            {
                // Rebinding the filter makes the grid change its selection, so previews are gated
                // off while it runs. The gate is set again only if rows remain.
                _dataGridViewSelectedShow = false;
                // A combo box with no selection counts as "全部".
                string phase = cbJieDuan.SelectedItem?.ToString() ?? "全部";
                string subject = cbKeMu.SelectedItem?.ToString() ?? "全部";
                string edition = cbBanBen.SelectedItem?.ToString() ?? "全部";
                string keyword = txtKeyWord.Text.Trim();
                // "1=1" is always true, so each condition below can be appended with " AND"
                // whether or not another came before it.
                string filter = "1=1";
                if (phase != "全部")
                {
                    // The school stage is inferred from grade words in the name: 小学 matches 一 to
                    // 六年级, 初中 matches 七 to 九年级, and 高中 matches "普高" or "高中".
                    switch (phase)
                    {
                        case "小学":
                            filter += " AND (textBookName LIKE '%一年级%' OR textBookName LIKE '%二年级%' OR textBookName LIKE '%三年级%' OR textBookName LIKE '%四年级%' OR textBookName LIKE '%五年级%' OR textBookName LIKE '%六年级%')";
                            break;
                        case "初中":
                            filter += " AND (textBookName LIKE '%七年级%' OR textBookName LIKE '%八年级%' OR textBookName LIKE '%九年级%')";
                            break;
                        case "高中":
                            filter += " AND (textBookName LIKE '%普高%' OR textBookName LIKE '%高中%')";
                            break;
                    }
                }
                if (subject != "全部")
                {
                    // The subject matches anywhere in the name, e.g. 数学 appends " AND textBookName
                    // LIKE '%数学%'".
                    filter += " AND textBookName LIKE '%" + subject + "%'";
                }
                if (edition != "全部")
                {
                    // The edition must match exactly. A single quote is doubled for the RowFilter
                    // syntax, e.g. it's becomes 'it''s'.
                    filter += " AND textBookBanBen = '" + edition.Replace("'", "''") + "'";
                }
                if (!string.IsNullOrEmpty(keyword))
                {
                    // The keyword is trimmed, matched as a substring of the name, and has single
                    // quotes doubled the same way.
                    filter += " AND textBookName LIKE '%" + keyword.Replace("'", "''") + "%'";
                }
                if (_dataViewTextBook != null)
                {
                    _dataViewTextBook.RowFilter = filter;
                    // The count comes from the filtered view, not the whole table.
                    updateStatusLabelText(tsslLblTextBookCountValue, "共" + _dataViewTextBook.Count.ToString() + "册教材");
                }
                updateStatusLabelText(tsslLblCurrentLineInfoValue, "-");
                updateStatusLabelText(tsslLblTagsValue, "-");
                dgvTextBookList.Refresh();
                // Removes the selection the grid makes on refresh, so no book appears chosen after
                // filtering.
                if (dgvTextBookList.Rows.Count > 0)
                {
                    dgvTextBookList.Rows[0].Selected = false;
                    dgvTextBookList.ClearSelection();
                    dgvTextBookList.CurrentCell = null;
                    _dataGridViewSelectedShow = true;
                }
                _logHelperInfo.WriteLine("执行检索操作...");
            }
            catch (Exception ex)
            {
                _logHelperError.WriteLine("方法：applyFilter，异常：" + ex.Message);
            }
        }
        public void showPicToWebBrowser(string textBookName, string picUrl, int pageIndex)
        {
            try
            {
                // Builds the page image URL from the prefix and page number, e.g. prefix
                // "a/transcode/image/" and page 3 give "a/transcode/image/3.jpg". An empty prefix
                // gives just "3.jpg".
                string imageUrl = picUrl + pageIndex.ToString() + ".jpg";
                // The image is sized to the browser's full height, and its alt text shows the book
                // and page number.
                string html = "<html><body><style>body{margin:0;padding:0}</style><img src=\"" + imageUrl + "\" alt=\"" + textBookName + "-当前是：第" + pageIndex.ToString() + "页\" width=\"auto\" height=\"100%\" ></body></html>";
                // Assigning DocumentText starts a navigation, which triggers the Navigating
                // handler attached below.
                wbBookPageView.DocumentText = html;
                // These handlers are attached on the first call only, so page turns add no more.
                if (_dataWebBrowserEventsAdded) return;
                _dataWebBrowserEventsAdded = true;
                // Shows the loading picture and label while a page loads; DocumentCompleted hides
                // them again.
                wbBookPageView.Navigating += (sender, e) =>
                {
                    pictureBox1.Visible = true;
                    lblLoading.Visible = true;
                };
                wbBookPageView.DocumentCompleted += (sender, e) =>
                {
                    pictureBox1.Visible = false;
                    lblLoading.Visible = false;
                };
            }
            catch (Exception ex)
            {
                _logHelperError.WriteLine("方法：showPicToWebBrowser，异常：" + ex.Message);
            }
        }
        #endregion

        #region UI操作
        /// <summary>
        /// Like the other update* helpers, this runs the change directly on the UI thread. From the
        /// worker thread it uses Invoke, which blocks that thread until the UI thread has applied
        /// it.
        /// </summary>
        private void updateDataGridView(DataGridView dgv, DataView dv, Color aColor, Color bColor)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(delegate
                    {
                        dgv.DataSource = dv;
                        dgv.RowsDefaultCellStyle.BackColor = aColor;
                        dgv.AlternatingRowsDefaultCellStyle.BackColor = bColor;
                    }));
                }
                else
                {
                    dgv.DataSource = dv;
                    dgv.RowsDefaultCellStyle.BackColor = aColor;
                    dgv.AlternatingRowsDefaultCellStyle.BackColor = bColor;
                }
            }
            catch (Exception ex)
            {
                _logHelperError.WriteLine("方法：updateDataGridView，异常：" + ex.Message);
            }
        }
        /// <summary>
        /// Used from both threads, mostly for the status text that shows progress during the
        /// update.
        /// </summary>
        private void updateStatusLabelText(ToolStripStatusLabel statusLabel, string text)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(delegate
                    {
                        statusLabel.Text = text;
                    }));
                }
                else
                {
                    statusLabel.Text = text;
                }
            }
            catch (Exception ex)
            {
                _logHelperError.WriteLine("方法：updateStatusLabelText，异常：" + ex.Message);
            }
        }
        private void updateComboBoxEnabled(ComboBox cboBox, bool Enabled)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(delegate
                    {
                        cboBox.Enabled = Enabled;
                    }));
                }
                else
                {
                    cboBox.Enabled = Enabled;
                }
            }
            catch (Exception ex)
            {
                _logHelperError.WriteLine("方法：updateComboBoxEnabled，异常：" + ex.ToString());
            }
        }
        /// <summary>
        /// Setting SelectedIndex can fire SelectedIndexChanged, which on the filter combo boxes
        /// runs applyFilter.
        /// </summary>
        private void updateComboBoxSelected(ComboBox cboBox, int selectedIndex)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(delegate
                    {
                        cboBox.SelectedIndex = selectedIndex;
                    }));
                }
                else
                {
                    cboBox.SelectedIndex = selectedIndex;
                }
            }
            catch (Exception ex)
            {
                _logHelperError.WriteLine("方法：updateComboBoxSelected，异常：" + ex.ToString());
            }
        }

        /// <summary>
        /// Enables or disables the reset button; appInit disables it and the loader enables it
        /// again.
        /// </summary>
        private void updateButtonEnabled(Button btn, bool Enabled)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(delegate
                    {
                        btn.Enabled = Enabled;
                    }));
                }
                else
                {
                    btn.Enabled = Enabled;
                }
            }
            catch (Exception ex)
            {
                _logHelperError.WriteLine("方法：updateButtonEnabled，异常：" + ex.ToString());
            }
        }
        /// <summary>
        /// Enables or disables the keyword box, paired with the combo boxes during loading.
        /// </summary>
        private void updateTextBoxEnabled(TextBox textBox, bool Enabled)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(delegate
                    {
                        textBox.Enabled = Enabled;
                    }));
                }
                else
                {
                    textBox.Enabled = Enabled;
                }
            }
            catch (Exception ex)
            {
                _logHelperError.WriteLine("方法：updateTextBoxEnabled，异常：" + ex.ToString());
            }
        }
        #endregion
    }
}
