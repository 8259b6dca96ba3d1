namespace 程序员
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

        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.文章 = new System.Windows.Forms.TabPage();
            this.ckViewCode = new System.Windows.Forms.CheckBox();
            this.lblRowsCount = new System.Windows.Forms.Label();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.lblLoading = new System.Windows.Forms.Label();
            this.lblInfo = new System.Windows.Forms.Label();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.cbOpenBrowser = new System.Windows.Forms.ComboBox();
            this.lstList = new 程序员.ListViewNF();
            this.标题 = new System.Windows.Forms.ColumnHeader();
            this.链接 = new System.Windows.Forms.ColumnHeader();
            this.时间 = new System.Windows.Forms.ColumnHeader();
            this.来源 = new System.Windows.Forms.ColumnHeader();
            this.btnGet = new System.Windows.Forms.Button();
            this.cbArticleType = new System.Windows.Forms.ComboBox();
            this.设置 = new System.Windows.Forms.TabPage();
            this.trvCategory = new System.Windows.Forms.TreeView();
            this.cbSelectAll = new System.Windows.Forms.CheckBox();
            this.cbCSDN = new System.Windows.Forms.CheckBox();
            this.cbCnblogs = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.cbITEyeBlog = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabControl1.SuspendLayout();
            this.文章.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.设置.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.文章);
            this.tabControl1.Controls.Add(this.设置);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(840, 504);
            this.tabControl1.TabIndex = 0;
            // 
            // 文章
            // 
            this.文章.Controls.Add(this.ckViewCode);
            this.文章.Controls.Add(this.lblRowsCount);
            this.文章.Controls.Add(this.picLoading);
            this.文章.Controls.Add(this.lblLoading);
            this.文章.Controls.Add(this.lblInfo);
            this.文章.Controls.Add(this.btnNext);
            this.文章.Controls.Add(this.btnPrevious);
            this.文章.Controls.Add(this.cbOpenBrowser);
            this.文章.Controls.Add(this.lstList);
            this.文章.Controls.Add(this.btnGet);
            this.文章.Controls.Add(this.cbArticleType);
            this.文章.Location = new System.Drawing.Point(4, 22);
            this.文章.Name = "文章";
            this.文章.Padding = new System.Windows.Forms.Padding(3);
            this.文章.Size = new System.Drawing.Size(832, 478);
            this.文章.TabIndex = 0;
            this.文章.Text = "文章";
            this.文章.UseVisualStyleBackColor = true;
            // 
            // ckViewCode
            // 
            this.ckViewCode.AutoSize = true;
            this.ckViewCode.Location = new System.Drawing.Point(484, 453);
            this.ckViewCode.Name = "ckViewCode";
            this.ckViewCode.Size = new System.Drawing.Size(132, 16);
            this.ckViewCode.TabIndex = 11;
            this.ckViewCode.Text = "选择查看新闻浏览器";
            this.ckViewCode.UseVisualStyleBackColor = true;
            // 
            // lblRowsCount
            // 
            this.lblRowsCount.AutoSize = true;
            this.lblRowsCount.Location = new System.Drawing.Point(249, 454);
            this.lblRowsCount.Name = "lblRowsCount";
            this.lblRowsCount.Size = new System.Drawing.Size(0, 12);
            this.lblRowsCount.TabIndex = 10;
            // 
            // picLoading
            // 
            this.picLoading.Image = global::程序员.Properties.Resources._5_121204193R1;
            this.picLoading.Location = new System.Drawing.Point(270, 10);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(20, 18);
            this.picLoading.TabIndex = 9;
            this.picLoading.TabStop = false;
            // 
            // lblLoading
            // 
            this.lblLoading.AutoSize = true;
            this.lblLoading.Location = new System.Drawing.Point(296, 13);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(131, 12);
            this.lblLoading.TabIndex = 8;
            this.lblLoading.Text = "正在努力获取数据中...";
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Location = new System.Drawing.Point(491, 13);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(0, 12);
            this.lblInfo.TabIndex = 7;
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(135, 449);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 23);
            this.btnNext.TabIndex = 6;
            this.btnNext.Text = "下一页";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point(38, 449);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(75, 23);
            this.btnPrevious.TabIndex = 5;
            this.btnPrevious.Text = "上一页";
            this.btnPrevious.UseVisualStyleBackColor = true;
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // cbOpenBrowser
            // 
            this.cbOpenBrowser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOpenBrowser.FormattingEnabled = true;
            this.cbOpenBrowser.Location = new System.Drawing.Point(622, 450);
            this.cbOpenBrowser.Name = "cbOpenBrowser";
            this.cbOpenBrowser.Size = new System.Drawing.Size(121, 20);
            this.cbOpenBrowser.TabIndex = 4;
            // 
            // lstList
            // 
            this.lstList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.标题,
            this.链接,
            this.时间,
            this.来源});
            this.lstList.FullRowSelect = true;
            this.lstList.GridLines = true;
            this.lstList.Location = new System.Drawing.Point(8, 33);
            this.lstList.MultiSelect = false;
            this.lstList.Name = "lstList";
            this.lstList.Size = new System.Drawing.Size(818, 410);
            this.lstList.TabIndex = 2;
            this.lstList.UseCompatibleStateImageBehavior = false;
            this.lstList.View = System.Windows.Forms.View.Details;
            this.lstList.DoubleClick += new System.EventHandler(this.lstList_DoubleClick);
            // 
            // 标题
            // 
            this.标题.Text = "标题";
            this.标题.Width = 300;
            // 
            // 链接
            // 
            this.链接.Text = "链接";
            this.链接.Width = 220;
            // 
            // 时间
            // 
            this.时间.Text = "时间";
            this.时间.Width = 150;
            // 
            // 来源
            // 
            this.来源.Text = "来源";
            this.来源.Width = 120;
            // 
            // btnGet
            // 
            this.btnGet.Location = new System.Drawing.Point(160, 8);
            this.btnGet.Name = "btnGet";
            this.btnGet.Size = new System.Drawing.Size(75, 23);
            this.btnGet.TabIndex = 1;
            this.btnGet.Text = "获取";
            this.btnGet.UseVisualStyleBackColor = true;
            this.btnGet.Click += new System.EventHandler(this.btnGet_Click);
            // 
            // cbArticleType
            // 
            this.cbArticleType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbArticleType.FormattingEnabled = true;
            this.cbArticleType.Items.AddRange(new object[] {
            "Winform",
            "ASP.NET",
            "SQL",
            "前端",
            "WP开发",
            "Android",
            "IOS",
            "PHP",
            "Java",
            "C++"});
            this.cbArticleType.Location = new System.Drawing.Point(8, 9);
            this.cbArticleType.Name = "cbArticleType";
            this.cbArticleType.Size = new System.Drawing.Size(121, 20);
            this.cbArticleType.TabIndex = 0;
            // 
            // 设置
            // 
            this.设置.Controls.Add(this.panel1);
            this.设置.Controls.Add(this.trvCategory);
            this.设置.Location = new System.Drawing.Point(4, 22);
            this.设置.Name = "设置";
            this.设置.Padding = new System.Windows.Forms.Padding(3);
            this.设置.Size = new System.Drawing.Size(832, 478);
            this.设置.TabIndex = 1;
            this.设置.Text = "设置";
            this.设置.UseVisualStyleBackColor = true;
            // 
            // trvCategory
            // 
            this.trvCategory.Location = new System.Drawing.Point(8, 8);
            this.trvCategory.Name = "trvCategory";
            this.trvCategory.Size = new System.Drawing.Size(159, 462);
            this.trvCategory.TabIndex = 0;
            this.trvCategory.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.trvCategory_NodeMouseClick);
            // 
            // cbSelectAll
            // 
            this.cbSelectAll.AutoSize = true;
            this.cbSelectAll.Location = new System.Drawing.Point(18, 20);
            this.cbSelectAll.Name = "cbSelectAll";
            this.cbSelectAll.Size = new System.Drawing.Size(48, 16);
            this.cbSelectAll.TabIndex = 1;
            this.cbSelectAll.Text = "全选";
            this.cbSelectAll.UseVisualStyleBackColor = true;
            this.cbSelectAll.CheckedChanged += new System.EventHandler(this.cbSelectAll_CheckedChanged);
            // 
            // cbCSDN
            // 
            this.cbCSDN.AutoSize = true;
            this.cbCSDN.Location = new System.Drawing.Point(18, 59);
            this.cbCSDN.Name = "cbCSDN";
            this.cbCSDN.Size = new System.Drawing.Size(48, 16);
            this.cbCSDN.TabIndex = 2;
            this.cbCSDN.Text = "CSDN";
            this.cbCSDN.UseVisualStyleBackColor = true;
            // 
            // cbCnblogs
            // 
            this.cbCnblogs.AutoSize = true;
            this.cbCnblogs.Location = new System.Drawing.Point(18, 98);
            this.cbCnblogs.Name = "cbCnblogs";
            this.cbCnblogs.Size = new System.Drawing.Size(66, 16);
            this.cbCnblogs.TabIndex = 3;
            this.cbCnblogs.Text = "Cnblogs";
            this.cbCnblogs.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(18, 176);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // cbITEyeBlog
            // 
            this.cbITEyeBlog.AutoSize = true;
            this.cbITEyeBlog.Location = new System.Drawing.Point(18, 137);
            this.cbITEyeBlog.Name = "cbITEyeBlog";
            this.cbITEyeBlog.Size = new System.Drawing.Size(78, 16);
            this.cbITEyeBlog.TabIndex = 5;
            this.cbITEyeBlog.Text = "ITEyeBlog";
            this.cbITEyeBlog.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cbSelectAll);
            this.panel1.Controls.Add(this.cbITEyeBlog);
            this.panel1.Controls.Add(this.cbCSDN);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Controls.Add(this.cbCnblogs);
            this.panel1.Location = new System.Drawing.Point(189, 8);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(129, 217);
            this.panel1.TabIndex = 6;
            this.panel1.Visible = false;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(840, 504);
            this.Controls.Add(this.tabControl1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.tabControl1.ResumeLayout(false);
            this.文章.ResumeLayout(false);
            this.文章.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.设置.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage 文章;
        private ListViewNF lstList;
        private System.Windows.Forms.ColumnHeader 标题;
        private System.Windows.Forms.ColumnHeader 链接;
        private System.Windows.Forms.ColumnHeader 时间;
        private System.Windows.Forms.ColumnHeader 来源;
        private System.Windows.Forms.Button btnGet;
        private System.Windows.Forms.ComboBox cbArticleType;
        private System.Windows.Forms.TabPage 设置;
        private System.Windows.Forms.ComboBox cbOpenBrowser;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnPrevious;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Label lblLoading;
        private System.Windows.Forms.PictureBox picLoading;
        private System.Windows.Forms.Label lblRowsCount;
        private System.Windows.Forms.CheckBox ckViewCode;
        private System.Windows.Forms.TreeView trvCategory;
        private System.Windows.Forms.CheckBox cbITEyeBlog;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.CheckBox cbCnblogs;
        private System.Windows.Forms.CheckBox cbCSDN;
        private System.Windows.Forms.CheckBox cbSelectAll;
        private System.Windows.Forms.Panel panel1;
    }
}
