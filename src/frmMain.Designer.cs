namespace obroRen
{
    partial class frmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.ssMain = new System.Windows.Forms.StatusStrip();
            this.tsslLblState = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslLblStateValue = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslLblTextBookCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslLblTextBookCountValue = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslLblCurrentLineInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslLblCurrentLineInfoValue = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslLblTags = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslLblTagsValue = new System.Windows.Forms.ToolStripStatusLabel();
            this.scMain = new System.Windows.Forms.SplitContainer();
            this.btnAboutUS = new System.Windows.Forms.Button();
            this.btnSettings = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.txtKeyWord = new System.Windows.Forms.TextBox();
            this.cbBanBen = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbKeMu = new System.Windows.Forms.ComboBox();
            this.lblKeMu = new System.Windows.Forms.Label();
            this.cbJieDuan = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblJieDuan = new System.Windows.Forms.Label();
            this.msMain = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAboutUS = new System.Windows.Forms.ToolStripMenuItem();
            this.scView = new System.Windows.Forms.SplitContainer();
            this.dgvTextBookList = new System.Windows.Forms.DataGridView();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.textBookName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.textBookBanBen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.textBookTags = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.textBookViewImages = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmsMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiDownload = new System.Windows.Forms.ToolStripMenuItem();
            this.lblLoading = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.gbviewbtnbox = new System.Windows.Forms.GroupBox();
            this.lblDQYS = new System.Windows.Forms.Label();
            this.btnDownTextBook = new System.Windows.Forms.Button();
            this.btnNextPage = new System.Windows.Forms.Button();
            this.btnPrevPage = new System.Windows.Forms.Button();
            this.wbBookPageView = new System.Windows.Forms.WebBrowser();
            this.ttMain = new System.Windows.Forms.ToolTip(this.components);
            this.ssMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).BeginInit();
            this.scMain.Panel1.SuspendLayout();
            this.scMain.Panel2.SuspendLayout();
            this.scMain.SuspendLayout();
            this.msMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scView)).BeginInit();
            this.scView.Panel1.SuspendLayout();
            this.scView.Panel2.SuspendLayout();
            this.scView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTextBookList)).BeginInit();
            this.cmsMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.gbviewbtnbox.SuspendLayout();
            this.SuspendLayout();
            // 
            // ssMain
            // 
            this.ssMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslLblState,
            this.tsslLblStateValue,
            this.tsslLblTextBookCount,
            this.tsslLblTextBookCountValue,
            this.tsslLblCurrentLineInfo,
            this.tsslLblCurrentLineInfoValue,
            this.tsslLblTags,
            this.tsslLblTagsValue});
            this.ssMain.Location = new System.Drawing.Point(0, 695);
            this.ssMain.Name = "ssMain";
            this.ssMain.Size = new System.Drawing.Size(1071, 26);
            this.ssMain.TabIndex = 0;
            this.ssMain.Text = "statusStrip1";
            // 
            // tsslLblState
            // 
            this.tsslLblState.BackColor = System.Drawing.SystemColors.Control;
            this.tsslLblState.Name = "tsslLblState";
            this.tsslLblState.Size = new System.Drawing.Size(39, 21);
            this.tsslLblState.Text = " 状态:";
            // 
            // tsslLblStateValue
            // 
            this.tsslLblStateValue.BackColor = System.Drawing.SystemColors.Control;
            this.tsslLblStateValue.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.tsslLblStateValue.Name = "tsslLblStateValue";
            this.tsslLblStateValue.Size = new System.Drawing.Size(17, 21);
            this.tsslLblStateValue.Text = "-";
            // 
            // tsslLblTextBookCount
            // 
            this.tsslLblTextBookCount.BackColor = System.Drawing.SystemColors.Control;
            this.tsslLblTextBookCount.Name = "tsslLblTextBookCount";
            this.tsslLblTextBookCount.Size = new System.Drawing.Size(47, 21);
            this.tsslLblTextBookCount.Text = "教材数:";
            // 
            // tsslLblTextBookCountValue
            // 
            this.tsslLblTextBookCountValue.BackColor = System.Drawing.SystemColors.Control;
            this.tsslLblTextBookCountValue.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.tsslLblTextBookCountValue.Name = "tsslLblTextBookCountValue";
            this.tsslLblTextBookCountValue.Size = new System.Drawing.Size(17, 21);
            this.tsslLblTextBookCountValue.Text = "-";
            // 
            // tsslLblCurrentLineInfo
            // 
            this.tsslLblCurrentLineInfo.BackColor = System.Drawing.SystemColors.Control;
            this.tsslLblCurrentLineInfo.Name = "tsslLblCurrentLineInfo";
            this.tsslLblCurrentLineInfo.Size = new System.Drawing.Size(63, 21);
            this.tsslLblCurrentLineInfo.Text = " 当前选择:";
            // 
            // tsslLblCurrentLineInfoValue
            // 
            this.tsslLblCurrentLineInfoValue.BackColor = System.Drawing.SystemColors.Control;
            this.tsslLblCurrentLineInfoValue.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.tsslLblCurrentLineInfoValue.Name = "tsslLblCurrentLineInfoValue";
            this.tsslLblCurrentLineInfoValue.Size = new System.Drawing.Size(17, 21);
            this.tsslLblCurrentLineInfoValue.Text = "-";
            // 
            // tsslLblTags
            // 
            this.tsslLblTags.BackColor = System.Drawing.SystemColors.Control;
            this.tsslLblTags.Name = "tsslLblTags";
            this.tsslLblTags.Size = new System.Drawing.Size(39, 21);
            this.tsslLblTags.Text = " 标签:";
            // 
            // tsslLblTagsValue
            // 
            this.tsslLblTagsValue.BackColor = System.Drawing.SystemColors.Control;
            this.tsslLblTagsValue.Name = "tsslLblTagsValue";
            this.tsslLblTagsValue.Size = new System.Drawing.Size(13, 21);
            this.tsslLblTagsValue.Text = "-";
            // 
            // scMain
            // 
            this.scMain.BackColor = System.Drawing.SystemColors.Control;
            this.scMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.scMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scMain.Location = new System.Drawing.Point(0, 0);
            this.scMain.Name = "scMain";
            this.scMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scMain.Panel1
            // 
            this.scMain.Panel1.AutoScroll = true;
            this.scMain.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.scMain.Panel1.Controls.Add(this.btnAboutUS);
            this.scMain.Panel1.Controls.Add(this.btnSettings);
            this.scMain.Panel1.Controls.Add(this.btnReset);
            this.scMain.Panel1.Controls.Add(this.txtKeyWord);
            this.scMain.Panel1.Controls.Add(this.cbBanBen);
            this.scMain.Panel1.Controls.Add(this.label2);
            this.scMain.Panel1.Controls.Add(this.cbKeMu);
            this.scMain.Panel1.Controls.Add(this.lblKeMu);
            this.scMain.Panel1.Controls.Add(this.cbJieDuan);
            this.scMain.Panel1.Controls.Add(this.label1);
            this.scMain.Panel1.Controls.Add(this.lblJieDuan);
            this.scMain.Panel1.Controls.Add(this.msMain);
            // 
            // scMain.Panel2
            // 
            this.scMain.Panel2.Controls.Add(this.scView);
            this.scMain.Size = new System.Drawing.Size(1071, 695);
            this.scMain.SplitterDistance = 104;
            this.scMain.TabIndex = 1;
            this.scMain.TabStop = false;
            this.scMain.Resize += new System.EventHandler(this.scMain_Resize);
            // 
            // btnAboutUS
            // 
            this.btnAboutUS.Location = new System.Drawing.Point(604, 63);
            this.btnAboutUS.Name = "btnAboutUS";
            this.btnAboutUS.Size = new System.Drawing.Size(92, 27);
            this.btnAboutUS.TabIndex = 6;
            this.btnAboutUS.Text = "关于软件";
            this.btnAboutUS.UseVisualStyleBackColor = true;
            this.btnAboutUS.Click += new System.EventHandler(this.btnAboutUS_Click);
            // 
            // btnSettings
            // 
            this.btnSettings.Location = new System.Drawing.Point(604, 35);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(92, 27);
            this.btnSettings.TabIndex = 6;
            this.btnSettings.Text = "软件设置";
            this.btnSettings.UseVisualStyleBackColor = true;
            this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(542, 35);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(56, 55);
            this.btnReset.TabIndex = 5;
            this.btnReset.Text = "重置";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // txtKeyWord
            // 
            this.txtKeyWord.Location = new System.Drawing.Point(50, 67);
            this.txtKeyWord.Name = "txtKeyWord";
            this.txtKeyWord.Size = new System.Drawing.Size(485, 23);
            this.txtKeyWord.TabIndex = 4;
            this.ttMain.SetToolTip(this.txtKeyWord, "可输入任意关键词进行模糊检索");
            this.txtKeyWord.TextChanged += new System.EventHandler(this.txtKeyWord_TextChanged);
            // 
            // cbBanBen
            // 
            this.cbBanBen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBanBen.FormattingEnabled = true;
            this.cbBanBen.Items.AddRange(new object[] {
            "全部"});
            this.cbBanBen.Location = new System.Drawing.Point(303, 35);
            this.cbBanBen.Name = "cbBanBen";
            this.cbBanBen.Size = new System.Drawing.Size(232, 25);
            this.cbBanBen.TabIndex = 2;
            this.cbBanBen.SelectedIndexChanged += new System.EventHandler(this.cbBanBen_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(262, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 17);
            this.label2.TabIndex = 1;
            this.label2.Text = "版本：";
            // 
            // cbKeMu
            // 
            this.cbKeMu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbKeMu.FormattingEnabled = true;
            this.cbKeMu.Items.AddRange(new object[] {
            "全部",
            "语文",
            "数学",
            "英语",
            "历史",
            "物理",
            "化学",
            "生物",
            "地理",
            "信息",
            "音乐",
            "美术",
            "体育",
            "科学",
            "活动手册",
            "道德与法治"});
            this.cbKeMu.Location = new System.Drawing.Point(177, 35);
            this.cbKeMu.Name = "cbKeMu";
            this.cbKeMu.Size = new System.Drawing.Size(82, 25);
            this.cbKeMu.TabIndex = 2;
            this.cbKeMu.SelectedIndexChanged += new System.EventHandler(this.cbKeMu_SelectedIndexChanged);
            // 
            // lblKeMu
            // 
            this.lblKeMu.AutoSize = true;
            this.lblKeMu.Location = new System.Drawing.Point(136, 39);
            this.lblKeMu.Name = "lblKeMu";
            this.lblKeMu.Size = new System.Drawing.Size(44, 17);
            this.lblKeMu.TabIndex = 1;
            this.lblKeMu.Text = "科目：";
            // 
            // cbJieDuan
            // 
            this.cbJieDuan.AutoCompleteCustomSource.AddRange(new string[] {
            "全部",
            "小学",
            "初中",
            "高中"});
            this.cbJieDuan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbJieDuan.FormattingEnabled = true;
            this.cbJieDuan.Items.AddRange(new object[] {
            "全部",
            "小学",
            "初中",
            "高中"});
            this.cbJieDuan.Location = new System.Drawing.Point(52, 35);
            this.cbJieDuan.Name = "cbJieDuan";
            this.cbJieDuan.Size = new System.Drawing.Size(82, 25);
            this.cbJieDuan.TabIndex = 2;
            this.cbJieDuan.SelectedIndexChanged += new System.EventHandler(this.cbJieDuan_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 70);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "检索：";
            // 
            // lblJieDuan
            // 
            this.lblJieDuan.AutoSize = true;
            this.lblJieDuan.Location = new System.Drawing.Point(11, 39);
            this.lblJieDuan.Name = "lblJieDuan";
            this.lblJieDuan.Size = new System.Drawing.Size(44, 17);
            this.lblJieDuan.TabIndex = 1;
            this.lblJieDuan.Text = "阶段：";
            // 
            // msMain
            // 
            this.msMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2});
            this.msMain.Location = new System.Drawing.Point(0, 0);
            this.msMain.Name = "msMain";
            this.msMain.Size = new System.Drawing.Size(1069, 25);
            this.msMain.TabIndex = 3;
            this.msMain.Text = "menuStrip1";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSettings});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(44, 21);
            this.toolStripMenuItem1.Text = "设置";
            // 
            // tsmiSettings
            // 
            this.tsmiSettings.Name = "tsmiSettings";
            this.tsmiSettings.Size = new System.Drawing.Size(124, 22);
            this.tsmiSettings.Text = "软件设置";
            this.tsmiSettings.Click += new System.EventHandler(this.tsmiSettings_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAboutUS});
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(44, 21);
            this.toolStripMenuItem2.Text = "关于";
            // 
            // tsmiAboutUS
            // 
            this.tsmiAboutUS.Name = "tsmiAboutUS";
            this.tsmiAboutUS.Size = new System.Drawing.Size(124, 22);
            this.tsmiAboutUS.Text = "关于软件";
            this.tsmiAboutUS.Click += new System.EventHandler(this.tsmiAboutUS_Click);
            // 
            // scView
            // 
            this.scView.BackColor = System.Drawing.SystemColors.Control;
            this.scView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.scView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scView.Location = new System.Drawing.Point(0, 0);
            this.scView.Name = "scView";
            // 
            // scView.Panel1
            // 
            this.scView.Panel1.BackColor = System.Drawing.SystemColors.Info;
            this.scView.Panel1.Controls.Add(this.dgvTextBookList);
            // 
            // scView.Panel2
            // 
            this.scView.Panel2.Controls.Add(this.lblLoading);
            this.scView.Panel2.Controls.Add(this.pictureBox1);
            this.scView.Panel2.Controls.Add(this.gbviewbtnbox);
            this.scView.Panel2.Controls.Add(this.wbBookPageView);
            this.scView.Size = new System.Drawing.Size(1071, 587);
            this.scView.SplitterDistance = 583;
            this.scView.TabIndex = 0;
            this.scView.TabStop = false;
            this.scView.Resize += new System.EventHandler(this.scView_Resize);
            // 
            // dgvTextBookList
            // 
            this.dgvTextBookList.AllowUserToAddRows = false;
            this.dgvTextBookList.AllowUserToDeleteRows = false;
            this.dgvTextBookList.AllowUserToResizeRows = false;
            this.dgvTextBookList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvTextBookList.BackgroundColor = System.Drawing.Color.White;
            this.dgvTextBookList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvTextBookList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTextBookList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvTextBookList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvTextBookList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.textBookName,
            this.textBookBanBen,
            this.textBookTags,
            this.textBookViewImages});
            this.dgvTextBookList.ContextMenuStrip = this.cmsMain;
            this.dgvTextBookList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTextBookList.Location = new System.Drawing.Point(0, 0);
            this.dgvTextBookList.MultiSelect = false;
            this.dgvTextBookList.Name = "dgvTextBookList";
            this.dgvTextBookList.ReadOnly = true;
            this.dgvTextBookList.RowHeadersWidth = 60;
            this.dgvTextBookList.RowTemplate.Height = 25;
            this.dgvTextBookList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTextBookList.Size = new System.Drawing.Size(581, 585);
            this.dgvTextBookList.TabIndex = 0;
            this.dgvTextBookList.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvTextBookList_CellMouseDown);
            this.dgvTextBookList.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvTextBookList_CellPainting);
            this.dgvTextBookList.SelectionChanged += new System.EventHandler(this.dgvTextBookList_SelectionChanged);
            this.dgvTextBookList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvTextBookList_MouseDown);
            // 
            // ID
            // 
            this.ID.DataPropertyName = "id";
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            this.ID.Visible = false;
            // 
            // textBookName
            // 
            this.textBookName.DataPropertyName = "textBookName";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.textBookName.DefaultCellStyle = dataGridViewCellStyle2;
            this.textBookName.FillWeight = 200F;
            this.textBookName.HeaderText = "名称";
            this.textBookName.MinimumWidth = 200;
            this.textBookName.Name = "textBookName";
            this.textBookName.ReadOnly = true;
            this.textBookName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // textBookBanBen
            // 
            this.textBookBanBen.DataPropertyName = "textBookBanBen";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.textBookBanBen.DefaultCellStyle = dataGridViewCellStyle3;
            this.textBookBanBen.HeaderText = "版本";
            this.textBookBanBen.MinimumWidth = 100;
            this.textBookBanBen.Name = "textBookBanBen";
            this.textBookBanBen.ReadOnly = true;
            this.textBookBanBen.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // textBookTags
            // 
            this.textBookTags.DataPropertyName = "textBookTags";
            this.textBookTags.HeaderText = "标签";
            this.textBookTags.Name = "textBookTags";
            this.textBookTags.ReadOnly = true;
            this.textBookTags.Visible = false;
            // 
            // textBookViewImages
            // 
            this.textBookViewImages.DataPropertyName = "textBookViewImages";
            this.textBookViewImages.HeaderText = "预览图网址";
            this.textBookViewImages.Name = "textBookViewImages";
            this.textBookViewImages.ReadOnly = true;
            this.textBookViewImages.Visible = false;
            // 
            // cmsMain
            // 
            this.cmsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiDownload});
            this.cmsMain.Name = "cmsMain";
            this.cmsMain.Size = new System.Drawing.Size(185, 26);
            // 
            // tsmiDownload
            // 
            this.tsmiDownload.Name = "tsmiDownload";
            this.tsmiDownload.Size = new System.Drawing.Size(184, 22);
            this.tsmiDownload.Text = "下载完整电子教科书";
            this.tsmiDownload.Click += new System.EventHandler(this.tsmiDownload_Click);
            // 
            // lblLoading
            // 
            this.lblLoading.AutoSize = true;
            this.lblLoading.BackColor = System.Drawing.Color.White;
            this.lblLoading.Location = new System.Drawing.Point(26, 3);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(101, 17);
            this.lblLoading.TabIndex = 3;
            this.lblLoading.Text = "加载中...请稍后。";
            this.lblLoading.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(6, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(142, 24);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // gbviewbtnbox
            // 
            this.gbviewbtnbox.BackColor = System.Drawing.Color.White;
            this.gbviewbtnbox.Controls.Add(this.lblDQYS);
            this.gbviewbtnbox.Controls.Add(this.btnDownTextBook);
            this.gbviewbtnbox.Controls.Add(this.btnNextPage);
            this.gbviewbtnbox.Controls.Add(this.btnPrevPage);
            this.gbviewbtnbox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gbviewbtnbox.Location = new System.Drawing.Point(0, 518);
            this.gbviewbtnbox.Name = "gbviewbtnbox";
            this.gbviewbtnbox.Size = new System.Drawing.Size(482, 67);
            this.gbviewbtnbox.TabIndex = 1;
            this.gbviewbtnbox.TabStop = false;
            this.gbviewbtnbox.Text = "教材预览和下载";
            this.gbviewbtnbox.Visible = false;
            // 
            // lblDQYS
            // 
            this.lblDQYS.AutoSize = true;
            this.lblDQYS.Location = new System.Drawing.Point(294, 34);
            this.lblDQYS.Name = "lblDQYS";
            this.lblDQYS.Size = new System.Drawing.Size(107, 17);
            this.lblDQYS.TabIndex = 2;
            this.lblDQYS.Text = "当前是教材第 5 页";
            // 
            // btnDownTextBook
            // 
            this.btnDownTextBook.Location = new System.Drawing.Point(154, 27);
            this.btnDownTextBook.Name = "btnDownTextBook";
            this.btnDownTextBook.Size = new System.Drawing.Size(134, 30);
            this.btnDownTextBook.TabIndex = 1;
            this.btnDownTextBook.Text = "下载完整电子教科书";
            this.btnDownTextBook.UseVisualStyleBackColor = true;
            this.btnDownTextBook.Click += new System.EventHandler(this.btnDownTextBook_Click);
            // 
            // btnNextPage
            // 
            this.btnNextPage.Location = new System.Drawing.Point(80, 27);
            this.btnNextPage.Name = "btnNextPage";
            this.btnNextPage.Size = new System.Drawing.Size(68, 30);
            this.btnNextPage.TabIndex = 0;
            this.btnNextPage.Text = "下一页";
            this.btnNextPage.UseVisualStyleBackColor = true;
            this.btnNextPage.Click += new System.EventHandler(this.btnNextPage_Click);
            // 
            // btnPrevPage
            // 
            this.btnPrevPage.Location = new System.Drawing.Point(6, 27);
            this.btnPrevPage.Name = "btnPrevPage";
            this.btnPrevPage.Size = new System.Drawing.Size(68, 30);
            this.btnPrevPage.TabIndex = 0;
            this.btnPrevPage.Text = "上一页";
            this.btnPrevPage.UseVisualStyleBackColor = true;
            this.btnPrevPage.Click += new System.EventHandler(this.btnPrevPage_Click);
            // 
            // wbBookPageView
            // 
            this.wbBookPageView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wbBookPageView.Location = new System.Drawing.Point(0, 0);
            this.wbBookPageView.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbBookPageView.Name = "wbBookPageView";
            this.wbBookPageView.Size = new System.Drawing.Size(482, 585);
            this.wbBookPageView.TabIndex = 0;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1071, 721);
            this.Controls.Add(this.scMain);
            this.Controls.Add(this.ssMain);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.msMain;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "晨风电子教科书下载 v1.0";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.ssMain.ResumeLayout(false);
            this.ssMain.PerformLayout();
            this.scMain.Panel1.ResumeLayout(false);
            this.scMain.Panel1.PerformLayout();
            this.scMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).EndInit();
            this.scMain.ResumeLayout(false);
            this.msMain.ResumeLayout(false);
            this.msMain.PerformLayout();
            this.scView.Panel1.ResumeLayout(false);
            this.scView.Panel2.ResumeLayout(false);
            this.scView.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scView)).EndInit();
            this.scView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTextBookList)).EndInit();
            this.cmsMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.gbviewbtnbox.ResumeLayout(false);
            this.gbviewbtnbox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.StatusStrip ssMain;
        private System.Windows.Forms.SplitContainer scMain;
        private System.Windows.Forms.SplitContainer scView;
        private System.Windows.Forms.DataGridView dgvTextBookList;
        private System.Windows.Forms.ComboBox cbJieDuan;
        private System.Windows.Forms.Label lblJieDuan;
        private System.Windows.Forms.ComboBox cbKeMu;
        private System.Windows.Forms.Label lblKeMu;
        private System.Windows.Forms.ComboBox cbBanBen;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.MenuStrip msMain;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem tsmiSettings;
        private System.Windows.Forms.ToolStripMenuItem tsmiAboutUS;
        private System.Windows.Forms.ToolStripStatusLabel tsslLblState;
        private System.Windows.Forms.ToolStripStatusLabel tsslLblStateValue;
        private System.Windows.Forms.ToolStripStatusLabel tsslLblTextBookCount;
        private System.Windows.Forms.ToolStripStatusLabel tsslLblTextBookCountValue;
        private System.Windows.Forms.ToolStripStatusLabel tsslLblCurrentLineInfo;
        private System.Windows.Forms.ToolStripStatusLabel tsslLblCurrentLineInfoValue;
        private System.Windows.Forms.ToolStripStatusLabel tsslLblTags;
        private System.Windows.Forms.ToolStripStatusLabel tsslLblTagsValue;
        private System.Windows.Forms.TextBox txtKeyWord;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn textBookName;
        private System.Windows.Forms.DataGridViewTextBoxColumn textBookBanBen;
        private System.Windows.Forms.DataGridViewTextBoxColumn textBookTags;
        private System.Windows.Forms.DataGridViewTextBoxColumn textBookViewImages;
        private System.Windows.Forms.ToolTip ttMain;
        private System.Windows.Forms.GroupBox gbviewbtnbox;
        private System.Windows.Forms.Button btnNextPage;
        private System.Windows.Forms.Button btnPrevPage;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblLoading;
        private System.Windows.Forms.Button btnDownTextBook;
        public System.Windows.Forms.WebBrowser wbBookPageView;
        private System.Windows.Forms.ContextMenuStrip cmsMain;
        private System.Windows.Forms.ToolStripMenuItem tsmiDownload;
        private System.Windows.Forms.Button btnAboutUS;
        private System.Windows.Forms.Button btnSettings;
        private System.Windows.Forms.Label lblDQYS;
    }
}
