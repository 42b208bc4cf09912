using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static obroRen.Tests.Harness;

namespace obroRen.Tests
{
    public class MainWindowTests : IClassFixture<StandInServer>
    {
        [Fact]
        public void FirstStartReadsEveryListAndSavesDbDat()
        {
            Control.CheckForIllegalCrossThreadCalls = true;    // the update thread leaves the controls to the UI thread
            string dir = NewFolder();
            frmMain form = Start(dir, StandInServer.Url + "data_version.json");
            WaitLoaded(form);
            Assert.Equal(new[] { "温馨提示" }, MessageCaptions);
            Assert.Contains("tbVersion=20261201", File.ReadAllLines(Path.Combine(dir, "config.ini")));
            Assert.DoesNotContain("语文", File.ReadAllText(Path.Combine(dir, "db.dat")));
            DataGridView grid = Find<DataGridView>(form, "dgvTextBookList");
            var rows = grid.Rows.Cast<DataGridViewRow>().ToDictionary(r => r.Cells["ID"].Value.ToString(), r => r.Cells);
            Assert.Equal(new[] { "tb0001", "tb0002", "tb0003", "tb0004", "tb0005", "tb0006" }, rows.Keys);
            Assert.Equal("共6册教材", Status(form, "tsslLblTextBookCountValue"));
            // titles shortened, edition from the 版 tag or 其他, every tag, preview cut from a slide or a thumbnail
            Assert.Equal("语文一年级上册", rows["tb0001"]["textBookName"].Value);
            Assert.Equal("普高·化学必修第一册", rows["tb0005"]["textBookName"].Value);
            Assert.Equal("其他", rows["tb0006"]["textBookBanBen"].Value);
            Assert.Equal("小学,语文,统编版,", rows["tb0001"]["textBookTags"].Value);
            Assert.Equal(StandInServer.Url + "books/tb0003/transcode/image/", rows["tb0003"]["textBookViewImages"].Value);
            Assert.Equal(StandInServer.Url + "books/tb0004/transcode/image/", rows["tb0004"]["textBookViewImages"].Value);
            Assert.Equal(new[] { "全部", "统编版", "人教版", "北师大版", "其他" }, Find<ComboBox>(form, "cbBanBen").Items.Cast<string>());
            form.Close();
        }

        [Fact]
        public void LaterStartLoadsDbDat()
        {
            string dir = NewFolder();
            WriteConfig(dir, "20261201", StandInServer.Url + "data_version.json");
            File.WriteAllText(Path.Combine(dir, "db.dat"), libCommon.libCommon.xorEncDecryptString("lc01|本地教材一年级|本地版|本地版,|" + Environment.NewLine));
            frmMain form = Start(dir);
            WaitLoaded(form);
            Assert.Empty(MessageCaptions);
            DataGridView grid = Find<DataGridView>(form, "dgvTextBookList");
            Assert.Equal(1, grid.Rows.Count);
            Assert.Equal("本地教材一年级", grid.Rows[0].Cells["textBookName"].Value);
            Assert.Equal("共1册教材", Status(form, "tsslLblTextBookCountValue"));
            form.Close();
        }

        [Fact]
        public void FiltersNarrowTheGridAndTheCount()
        {
            frmMain form = StartLoaded(out _);
            DataGridView grid = Find<DataGridView>(form, "dgvTextBookList");
            ComboBox stage = Find<ComboBox>(form, "cbJieDuan"), subject = Find<ComboBox>(form, "cbKeMu"), edition = Find<ComboBox>(form, "cbBanBen");
            TextBox keyword = Find<TextBox>(form, "txtKeyWord");
            void Shows(params string[] ids)
            {
                Assert.Equal(ids, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ID"].Value.ToString()));
                Assert.Equal("共" + ids.Length + "册教材", Status(form, "tsslLblTextBookCountValue"));
            }
            stage.SelectedItem = "小学";
            Shows("tb0001", "tb0002", "tb0003");
            stage.SelectedItem = "初中";
            Shows("tb0004", "tb0006");
            stage.SelectedItem = "高中";
            Shows("tb0005");
            stage.SelectedIndex = 0;
            subject.SelectedItem = "数学";
            Shows("tb0002");
            subject.SelectedIndex = 0;
            edition.SelectedItem = "人教版";
            Shows("tb0002", "tb0003", "tb0005");
            stage.SelectedItem = "小学";
            Shows("tb0002", "tb0003");
            stage.SelectedIndex = 0;
            edition.SelectedItem = "其他";
            Shows("tb0006");
            edition.SelectedIndex = 0;
            keyword.Text = "PEP";
            Shows("tb0003");
            keyword.Text = "PEP'";
            Shows();
            form.Close();
        }

        [Fact]
        public void ResetShowsEveryBookAgain()
        {
            frmMain form = StartLoaded(out _);
            DataGridView grid = Find<DataGridView>(form, "dgvTextBookList");
            Find<ComboBox>(form, "cbJieDuan").SelectedItem = "初中";
            Find<TextBox>(form, "txtKeyWord").Text = "物理";
            grid.Rows[0].Selected = true;
            Assert.Equal("物理八年级上册( 北师大版)", Status(form, "tsslLblCurrentLineInfoValue"));
            Find<Button>(form, "btnReset").PerformClick();
            Assert.Equal(6, grid.Rows.Count);
            Assert.Equal("共6册教材", Status(form, "tsslLblTextBookCountValue"));
            Assert.Equal("-", Status(form, "tsslLblCurrentLineInfoValue"));
            Assert.Equal("-", Status(form, "tsslLblTagsValue"));
            Assert.Equal("全部", Find<ComboBox>(form, "cbJieDuan").SelectedItem);
            Assert.Equal("", Find<TextBox>(form, "txtKeyWord").Text);
            form.Close();
        }

        [Fact]
        public void SelectingABookShowsItAndTurnsPages()
        {
            frmMain form = StartLoaded(out _);
            Find<DataGridView>(form, "dgvTextBookList").Rows[1].Selected = true;
            Assert.Equal("数学三年级下册( 人教版)", Status(form, "tsslLblCurrentLineInfoValue"));
            Assert.Equal("小学,数学,人教版", Status(form, "tsslLblTagsValue"));
            Label page = Find<Label>(form, "lblDQYS");
            Assert.Equal("当前是教材第 1 页", page.Text);
            Find<Button>(form, "btnNextPage").PerformClick();
            Assert.Equal("当前是教材第 2 页", page.Text);
            Find<Button>(form, "btnPrevPage").PerformClick();
            Assert.Equal("当前是教材第 1 页", page.Text);
            Find<Button>(form, "btnPrevPage").PerformClick();
            Assert.Equal("当前是教材第 1 页", page.Text);
            form.Close();
        }

        [Fact]
        public void StartErrorsLeaveTheFiltersDisabled()
        {
            // nothing listens on port 9; README.md is no JSON
            foreach (string url in new[] { "http://127.0.0.1:9/data_version.json", StandInServer.Url + "README.md" })
            {
                string dir = NewFolder();
                WriteConfig(dir, "0", url);
                frmMain form = Start(dir);
                Assert.Equal(new[] { "提示" }, MessageCaptions);
                Assert.Equal(0, Find<DataGridView>(form, "dgvTextBookList").Rows.Count);
                Assert.False(Find<ComboBox>(form, "cbJieDuan").Enabled);
                Assert.False(Find<ComboBox>(form, "cbBanBen").Enabled);
                Assert.False(Find<TextBox>(form, "txtKeyWord").Enabled);
                Assert.False(Find<Button>(form, "btnReset").Enabled);
                Assert.False(File.Exists(Path.Combine(dir, "db.dat")));
                form.Close();
            }
        }

        [Fact]
        public void DownloadSavesThePdfUnderTheRenameStyle()
        {
            frmMain form = StartLoaded(out string dir);
            DataGridView grid = Find<DataGridView>(form, "dgvTextBookList");
            string Download(string renameType)
            {
                frmMain._cfgTextBookReNameType = renameType;
                string state = null;
                WithDialog<frmBookDownload>(() => Find<Button>(form, "btnDownTextBook").PerformClick(), d =>
                {
                    state = Find<Label>(d, "lblStateValue").Text;
                    if (state == "-" || state.StartsWith("正在")) return false;
                    d.Close();
                    return true;
                });
                return state;
            }
            byte[] pdf = File.ReadAllBytes(Path.Combine(StandInServer.StubsDir, "books", "tb0002", "book.pdf"));
            grid.Rows[1].Selected = true;
            Assert.StartsWith("下载完成", Download("0"));
            Assert.Equal(pdf, File.ReadAllBytes(Path.Combine(dir, "download", "数学三年级下册.pdf")));
            Assert.StartsWith("下载完成", Download("1"));
            Assert.Equal(pdf, File.ReadAllBytes(Path.Combine(dir, "download", "数学三年级下册_人教版.pdf")));
            grid.Rows[5].Selected = true;   // tb0006: the stand-in has no details for it
            Assert.StartsWith("无法获取", Download("0"));
            Assert.Equal(2, Directory.GetFiles(Path.Combine(dir, "download")).Length);
            form.Close();
        }

        [Fact]
        public void SettingsSaveTheFolderAndRenameStyle()
        {
            frmMain form = StartLoaded(out string dir);
            string books = Path.Combine(dir, "books");
            void Save(string folder, bool withEdition)
            {
                WithDialog<frmSettings>(() => Find<Button>(form, "btnSettings").PerformClick(), d =>
                {
                    Find<TextBox>(d, "txtSavePath").Text = folder;
                    Find<RadioButton>(d, withEdition ? "rbNameBanBen" : "rbName").Checked = true;
                    Find<Button>(d, "btnSave").PerformClick();
                    return true;
                });
            }
            Save(books, true);
            string[] config = File.ReadAllLines(Path.Combine(dir, "config.ini"));
            Assert.Contains("tbFileSavePath=" + books, config);
            Assert.Contains("tbRenameType=1", config);
            Assert.Contains("tbVersion=20261201", config);
            Assert.Equal(books, frmMain._cfgTextBookDownloadFileSavePath);
            Assert.Equal("1", frmMain._cfgTextBookReNameType);
            Save("", false);
            config = File.ReadAllLines(Path.Combine(dir, "config.ini"));
            Assert.Contains("tbFileSavePath=default", config);
            Assert.Contains("tbRenameType=0", config);
            Assert.Equal(dir + "\\download\\", frmMain._cfgTextBookDownloadFileSavePath);
            Assert.Equal("0", frmMain._cfgTextBookReNameType);
            form.Close();
        }

        [Fact]
        public void AboutShowsTheTitleAndCloses()
        {
            frmMain form = StartLoaded(out _);
            string shown = null;
            WithDialog<frmAbouts>(() => Find<Button>(form, "btnAboutUS").PerformClick(), d =>
            {
                shown = Find<Label>(d, "lblAppName").Text;
                Find<Button>(d, "btnOK").PerformClick();
                return true;
            });
            Assert.Equal(form.Text, shown);
            Assert.Empty(Application.OpenForms.OfType<frmAbouts>());
            form.Close();
        }
    }
}
