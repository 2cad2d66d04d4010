namespace DXexamSystem
{
    partial class Frm_main
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_main));
            Paway.Windows.Forms.ToolItem toolItem8 = new Paway.Windows.Forms.ToolItem();
            Paway.Windows.Forms.ToolItem toolItem9 = new Paway.Windows.Forms.ToolItem();
            Paway.Windows.Forms.ToolItem toolItem10 = new Paway.Windows.Forms.ToolItem();
            Paway.Windows.Forms.ToolItem toolItem11 = new Paway.Windows.Forms.ToolItem();
            Paway.Windows.Forms.ToolItem toolItem12 = new Paway.Windows.Forms.ToolItem();
            Paway.Windows.Forms.ToolItem toolItem13 = new Paway.Windows.Forms.ToolItem();
            Paway.Windows.Forms.ToolItem toolItem14 = new Paway.Windows.Forms.ToolItem();
            Paway.Windows.Forms.ToolItem toolItem15 = new Paway.Windows.Forms.ToolItem();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tab_home = new System.Windows.Forms.TabPage();
            this.bt_zhuce = new Paway.Windows.Forms.QQButton();
            this.tab_exam = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.control_Exam1 = new MyProject.Control_Exam();
            this.tab_jilu = new System.Windows.Forms.TabPage();
            this.control_jilu1 = new MyProject.Control_jilu();
            this.tab_wrong = new System.Windows.Forms.TabPage();
            this.panel4 = new System.Windows.Forms.Panel();
            this.control_WrongQues1 = new MyProject.Control_WrongQues();
            this.tab_pra = new System.Windows.Forms.TabPage();
            this.control_Practice1 = new MyProject.Control_Practice();
            this.tab_tiku = new System.Windows.Forms.TabPage();
            this.titleManage1 = new MyProject.TitleManage();
            this.toolBar1 = new Paway.Windows.Forms.ToolBar();
            this.contextMenuStrip3 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ts_jiaocheng = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_shengji = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_zhuce = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_kemu = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_beifeng = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_huanyuan = new System.Windows.Forms.ToolStripMenuItem();
            this.退出系统ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.cmb_kemu = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.statusStrip2 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel5 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lb_author = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel7 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel8 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel9 = new System.Windows.Forms.ToolStripStatusLabel();
            this.题目内容解密ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl1.SuspendLayout();
            this.tab_home.SuspendLayout();
            this.tab_exam.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tab_jilu.SuspendLayout();
            this.tab_wrong.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tab_pra.SuspendLayout();
            this.tab_tiku.SuspendLayout();
            this.contextMenuStrip3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.statusStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControl1.Controls.Add(this.tab_home);
            this.tabControl1.Controls.Add(this.tab_exam);
            this.tabControl1.Controls.Add(this.tab_jilu);
            this.tabControl1.Controls.Add(this.tab_wrong);
            this.tabControl1.Controls.Add(this.tab_pra);
            this.tabControl1.Controls.Add(this.tab_tiku);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("宋体", 9F);
            this.tabControl1.ItemSize = new System.Drawing.Size(10, 10);
            this.tabControl1.Location = new System.Drawing.Point(3, 149);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1044, 437);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 41;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tab_home
            // 
            this.tab_home.BackgroundImage = global::ExamSystem.Properties.Resources.BackImage;
            this.tab_home.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tab_home.Controls.Add(this.bt_zhuce);
            this.tab_home.ForeColor = System.Drawing.Color.Black;
            this.tab_home.Location = new System.Drawing.Point(4, 14);
            this.tab_home.Name = "tab_home";
            this.tab_home.Size = new System.Drawing.Size(1036, 419);
            this.tab_home.TabIndex = 5;
            this.tab_home.Text = "首页";
            this.tab_home.UseVisualStyleBackColor = true;
            // 
            // bt_zhuce
            // 
            this.bt_zhuce.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.bt_zhuce.BackColor = System.Drawing.Color.Transparent;
            this.bt_zhuce.DownImage = ((System.Drawing.Image)(resources.GetObject("bt_zhuce.DownImage")));
            this.bt_zhuce.Font = new System.Drawing.Font("微软雅黑", 17.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_zhuce.ForeColor = System.Drawing.Color.ForestGreen;
            this.bt_zhuce.Image = null;
            this.bt_zhuce.IsShowBorder = true;
            this.bt_zhuce.Location = new System.Drawing.Point(403, 148);
            this.bt_zhuce.MoveImage = ((System.Drawing.Image)(resources.GetObject("bt_zhuce.MoveImage")));
            this.bt_zhuce.Name = "bt_zhuce";
            this.bt_zhuce.NormalImage = ((System.Drawing.Image)(resources.GetObject("bt_zhuce.NormalImage")));
            this.bt_zhuce.Size = new System.Drawing.Size(230, 85);
            this.bt_zhuce.TabIndex = 0;
            this.bt_zhuce.Text = "激   活";
            this.bt_zhuce.UseVisualStyleBackColor = false;
            this.bt_zhuce.Click += new System.EventHandler(this.bt_zhuce_Click);
            // 
            // tab_exam
            // 
            this.tab_exam.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tab_exam.Controls.Add(this.panel1);
            this.tab_exam.Location = new System.Drawing.Point(4, 14);
            this.tab_exam.Name = "tab_exam";
            this.tab_exam.Padding = new System.Windows.Forms.Padding(3);
            this.tab_exam.Size = new System.Drawing.Size(1036, 419);
            this.tab_exam.TabIndex = 1;
            this.tab_exam.Text = "考试";
            this.tab_exam.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.control_Exam1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1030, 413);
            this.panel1.TabIndex = 73;
            // 
            // control_Exam1
            // 
            this.control_Exam1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.control_Exam1.Location = new System.Drawing.Point(0, 0);
            this.control_Exam1.Name = "control_Exam1";
            this.control_Exam1.Size = new System.Drawing.Size(1030, 413);
            this.control_Exam1.TabIndex = 0;
            // 
            // tab_jilu
            // 
            this.tab_jilu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tab_jilu.Controls.Add(this.control_jilu1);
            this.tab_jilu.Location = new System.Drawing.Point(4, 14);
            this.tab_jilu.Name = "tab_jilu";
            this.tab_jilu.Padding = new System.Windows.Forms.Padding(3);
            this.tab_jilu.Size = new System.Drawing.Size(1036, 419);
            this.tab_jilu.TabIndex = 0;
            this.tab_jilu.Text = "考试记录";
            this.tab_jilu.UseVisualStyleBackColor = true;
            // 
            // control_jilu1
            // 
            this.control_jilu1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.control_jilu1.Location = new System.Drawing.Point(3, 3);
            this.control_jilu1.Name = "control_jilu1";
            this.control_jilu1.Size = new System.Drawing.Size(1030, 413);
            this.control_jilu1.TabIndex = 0;
            // 
            // tab_wrong
            // 
            this.tab_wrong.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tab_wrong.Controls.Add(this.panel4);
            this.tab_wrong.Location = new System.Drawing.Point(4, 14);
            this.tab_wrong.Name = "tab_wrong";
            this.tab_wrong.Size = new System.Drawing.Size(1036, 419);
            this.tab_wrong.TabIndex = 2;
            this.tab_wrong.Text = "我的错题";
            this.tab_wrong.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.control_WrongQues1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1036, 419);
            this.panel4.TabIndex = 1;
            // 
            // control_WrongQues1
            // 
            this.control_WrongQues1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.control_WrongQues1.Location = new System.Drawing.Point(0, 0);
            this.control_WrongQues1.Name = "control_WrongQues1";
            this.control_WrongQues1.Size = new System.Drawing.Size(1036, 419);
            this.control_WrongQues1.TabIndex = 0;
            // 
            // tab_pra
            // 
            this.tab_pra.Controls.Add(this.control_Practice1);
            this.tab_pra.Location = new System.Drawing.Point(4, 14);
            this.tab_pra.Name = "tab_pra";
            this.tab_pra.Size = new System.Drawing.Size(1036, 419);
            this.tab_pra.TabIndex = 4;
            this.tab_pra.Text = "我要练习";
            this.tab_pra.UseVisualStyleBackColor = true;
            // 
            // control_Practice1
            // 
            this.control_Practice1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.control_Practice1.Location = new System.Drawing.Point(0, 0);
            this.control_Practice1.Name = "control_Practice1";
            this.control_Practice1.Size = new System.Drawing.Size(1036, 419);
            this.control_Practice1.TabIndex = 0;
            // 
            // tab_tiku
            // 
            this.tab_tiku.Controls.Add(this.titleManage1);
            this.tab_tiku.Location = new System.Drawing.Point(4, 14);
            this.tab_tiku.Name = "tab_tiku";
            this.tab_tiku.Size = new System.Drawing.Size(1036, 419);
            this.tab_tiku.TabIndex = 3;
            this.tab_tiku.Text = "编辑题库";
            this.tab_tiku.UseVisualStyleBackColor = true;
            // 
            // titleManage1
            // 
            this.titleManage1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.titleManage1.Location = new System.Drawing.Point(0, 0);
            this.titleManage1.Margin = new System.Windows.Forms.Padding(0);
            this.titleManage1.Name = "titleManage1";
            this.titleManage1.Size = new System.Drawing.Size(1036, 419);
            this.titleManage1.TabIndex = 0;
            // 
            // toolBar1
            // 
            this.toolBar1.BackColor = System.Drawing.Color.Transparent;
            this.toolBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolBar1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            toolItem8.Image = ((System.Drawing.Image)(resources.GetObject("toolItem8.Image")));
            toolItem8.Tag = null;
            toolItem8.Text = "首  页";
            toolItem8.Visible = false;
            toolItem9.Image = ((System.Drawing.Image)(resources.GetObject("toolItem9.Image")));
            toolItem9.Tag = null;
            toolItem9.Text = "模拟考场";
            toolItem9.Visible = false;
            toolItem10.Image = ((System.Drawing.Image)(resources.GetObject("toolItem10.Image")));
            toolItem10.Tag = null;
            toolItem10.Text = "考试记录";
            toolItem10.Visible = false;
            toolItem11.Image = ((System.Drawing.Image)(resources.GetObject("toolItem11.Image")));
            toolItem11.Tag = null;
            toolItem11.Text = "错题重做";
            toolItem11.Visible = false;
            toolItem12.Image = ((System.Drawing.Image)(resources.GetObject("toolItem12.Image")));
            toolItem12.Tag = null;
            toolItem12.Text = "我要练习";
            toolItem12.Visible = false;
            toolItem13.Image = global::ExamSystem.Properties.Resources.onebit_09;
            toolItem13.Tag = null;
            toolItem13.Text = "题库编辑";
            toolItem13.Visible = false;
            toolItem14.Image = global::ExamSystem.Properties.Resources.onebit_21;
            toolItem14.Tag = null;
            toolItem14.Text = "小程序刷题";
            toolItem14.Visible = false;
            toolItem15.Image = global::ExamSystem.Properties.Resources.LOGO;
            toolItem15.Tag = null;
            toolItem15.Text = "使用教程";
            toolItem15.Visible = false;
            this.toolBar1.Items.Add(toolItem8);
            this.toolBar1.Items.Add(toolItem9);
            this.toolBar1.Items.Add(toolItem10);
            this.toolBar1.Items.Add(toolItem11);
            this.toolBar1.Items.Add(toolItem12);
            this.toolBar1.Items.Add(toolItem13);
            this.toolBar1.Items.Add(toolItem14);
            this.toolBar1.Items.Add(toolItem15);
            this.toolBar1.ItemSpace = 9;
            this.toolBar1.Location = new System.Drawing.Point(3, 26);
            this.toolBar1.Name = "toolBar1";
            this.toolBar1.SelectedIndex = 0;
            this.toolBar1.Size = new System.Drawing.Size(1044, 82);
            this.toolBar1.TabIndex = 42;
            this.toolBar1.Text = "toolBar1";
            this.toolBar1.SelectedIndexChanged += new System.EventHandler(this.toolBar1_SelectedIndexChanged);
            this.toolBar1.Click += new System.EventHandler(this.toolBar1_Click);
            // 
            // contextMenuStrip3
            // 
            this.contextMenuStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ts_jiaocheng,
            this.ts_shengji,
            this.ts_zhuce,
            this.ts_kemu,
            this.ts_beifeng,
            this.ts_huanyuan,
            this.题目内容解密ToolStripMenuItem,
            this.退出系统ToolStripMenuItem1});
            this.contextMenuStrip3.Name = "contextMenuStrip1";
            this.contextMenuStrip3.Size = new System.Drawing.Size(181, 202);
            // 
            // ts_jiaocheng
            // 
            this.ts_jiaocheng.ForeColor = System.Drawing.Color.Black;
            this.ts_jiaocheng.Name = "ts_jiaocheng";
            this.ts_jiaocheng.Size = new System.Drawing.Size(124, 22);
            this.ts_jiaocheng.Text = "使用教程";
            this.ts_jiaocheng.Click += new System.EventHandler(this.ts_jiaocheng_Click);
            // 
            // ts_shengji
            // 
            this.ts_shengji.ForeColor = System.Drawing.Color.Black;
            this.ts_shengji.Name = "ts_shengji";
            this.ts_shengji.Size = new System.Drawing.Size(124, 22);
            this.ts_shengji.Text = "软件升级";
            this.ts_shengji.Click += new System.EventHandler(this.ts_shengji_Click);
            // 
            // ts_zhuce
            // 
            this.ts_zhuce.ForeColor = System.Drawing.Color.Black;
            this.ts_zhuce.Name = "ts_zhuce";
            this.ts_zhuce.Size = new System.Drawing.Size(124, 22);
            this.ts_zhuce.Text = "软件注册";
            this.ts_zhuce.Click += new System.EventHandler(this.ts_zhuce_Click);
            // 
            // ts_kemu
            // 
            this.ts_kemu.ForeColor = System.Drawing.Color.Black;
            this.ts_kemu.Name = "ts_kemu";
            this.ts_kemu.Size = new System.Drawing.Size(124, 22);
            this.ts_kemu.Text = "科目管理";
            this.ts_kemu.Click += new System.EventHandler(this.ts_kemu_Click);
            // 
            // ts_beifeng
            // 
            this.ts_beifeng.ForeColor = System.Drawing.Color.Black;
            this.ts_beifeng.Name = "ts_beifeng";
            this.ts_beifeng.Size = new System.Drawing.Size(124, 22);
            this.ts_beifeng.Text = "题库备份";
            this.ts_beifeng.Click += new System.EventHandler(this.ts_beifeng_Click);
            // 
            // ts_huanyuan
            // 
            this.ts_huanyuan.ForeColor = System.Drawing.Color.Black;
            this.ts_huanyuan.Name = "ts_huanyuan";
            this.ts_huanyuan.Size = new System.Drawing.Size(124, 22);
            this.ts_huanyuan.Text = "题库还原";
            this.ts_huanyuan.Click += new System.EventHandler(this.ts_huanyuan_Click);
            // 
            // 退出系统ToolStripMenuItem1
            // 
            this.退出系统ToolStripMenuItem1.ForeColor = System.Drawing.Color.Black;
            this.退出系统ToolStripMenuItem1.Name = "退出系统ToolStripMenuItem1";
            this.退出系统ToolStripMenuItem1.Size = new System.Drawing.Size(124, 22);
            this.退出系统ToolStripMenuItem1.Text = "退出系统";
            this.退出系统ToolStripMenuItem1.Click += new System.EventHandler(this.退出系统ToolStripMenuItem1_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            // 
            // cmb_kemu
            // 
            this.cmb_kemu.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cmb_kemu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_kemu.Font = new System.Drawing.Font("宋体", 13F);
            this.cmb_kemu.FormattingEnabled = true;
            this.cmb_kemu.Location = new System.Drawing.Point(423, 10);
            this.cmb_kemu.Name = "cmb_kemu";
            this.cmb_kemu.Size = new System.Drawing.Size(324, 25);
            this.cmb_kemu.TabIndex = 71;
            this.cmb_kemu.SelectedIndexChanged += new System.EventHandler(this.cmb_kemu_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold);
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(297, 13);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(113, 18);
            this.label5.TabIndex = 70;
            this.label5.Tag = "  ";
            this.label5.Text = "请选择科目:";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cmb_kemu);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 108);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1044, 41);
            this.panel2.TabIndex = 1;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // statusStrip2
            // 
            this.statusStrip2.BackColor = System.Drawing.SystemColors.ControlLight;
            this.statusStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel5,
            this.lb_author,
            this.toolStripStatusLabel7,
            this.toolStripStatusLabel8,
            this.toolStripStatusLabel9});
            this.statusStrip2.Location = new System.Drawing.Point(3, 586);
            this.statusStrip2.Name = "statusStrip2";
            this.statusStrip2.Size = new System.Drawing.Size(1044, 22);
            this.statusStrip2.TabIndex = 47;
            this.statusStrip2.Text = "statusStrip2";
            // 
            // toolStripStatusLabel5
            // 
            this.toolStripStatusLabel5.ForeColor = System.Drawing.Color.Black;
            this.toolStripStatusLabel5.Name = "toolStripStatusLabel5";
            this.toolStripStatusLabel5.Size = new System.Drawing.Size(68, 17);
            this.toolStripStatusLabel5.Text = "软件作者：";
            // 
            // lb_author
            // 
            this.lb_author.ForeColor = System.Drawing.Color.Black;
            this.lb_author.Name = "lb_author";
            this.lb_author.Size = new System.Drawing.Size(152, 17);
            this.lb_author.Text = "上海顶伯软件科技有限公司";
            // 
            // toolStripStatusLabel7
            // 
            this.toolStripStatusLabel7.ForeColor = System.Drawing.Color.Black;
            this.toolStripStatusLabel7.Name = "toolStripStatusLabel7";
            this.toolStripStatusLabel7.Size = new System.Drawing.Size(622, 17);
            this.toolStripStatusLabel7.Spring = true;
            this.toolStripStatusLabel7.Text = "软件版本：";
            this.toolStripStatusLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // toolStripStatusLabel8
            // 
            this.toolStripStatusLabel8.ForeColor = System.Drawing.Color.Black;
            this.toolStripStatusLabel8.Name = "toolStripStatusLabel8";
            this.toolStripStatusLabel8.Size = new System.Drawing.Size(131, 17);
            this.toolStripStatusLabel8.Text = "toolStripStatusLabel3";
            // 
            // toolStripStatusLabel9
            // 
            this.toolStripStatusLabel9.ActiveLinkColor = System.Drawing.SystemColors.Highlight;
            this.toolStripStatusLabel9.ForeColor = System.Drawing.Color.Black;
            this.toolStripStatusLabel9.IsLink = true;
            this.toolStripStatusLabel9.LinkColor = System.Drawing.Color.Black;
            this.toolStripStatusLabel9.Name = "toolStripStatusLabel9";
            this.toolStripStatusLabel9.Size = new System.Drawing.Size(56, 17);
            this.toolStripStatusLabel9.Text = "版本检测";
            this.toolStripStatusLabel9.VisitedLinkColor = System.Drawing.Color.Black;
            this.toolStripStatusLabel9.Click += new System.EventHandler(this.toolStripStatusLabel9_Click);
            // 
            // 题目内容解密ToolStripMenuItem
            // 
            this.题目内容解密ToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.题目内容解密ToolStripMenuItem.Name = "题目内容解密ToolStripMenuItem";
            this.题目内容解密ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.题目内容解密ToolStripMenuItem.Text = "题目内容解密";
            this.题目内容解密ToolStripMenuItem.Click += new System.EventHandler(this.题目内容解密ToolStripMenuItem_Click);
            // 
            // Frm_main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Highlight;
            this.ClientSize = new System.Drawing.Size(1050, 611);
            this.ContextMenuStrip = this.contextMenuStrip3;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.toolBar1);
            this.Controls.Add(this.statusStrip2);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.ForeColor = System.Drawing.Color.White;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Frm_main";
            this.Padding = new System.Windows.Forms.Padding(3, 26, 3, 3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.SysMenus = this.contextMenuStrip3;
            this.Activated += new System.EventHandler(this.Frm_main_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm_main_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Frm_main_FormClosed);
            this.Load += new System.EventHandler(this.Frm_main_Load);
            this.tabControl1.ResumeLayout(false);
            this.tab_home.ResumeLayout(false);
            this.tab_exam.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tab_jilu.ResumeLayout(false);
            this.tab_wrong.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.tab_pra.ResumeLayout(false);
            this.tab_tiku.ResumeLayout(false);
            this.contextMenuStrip3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.statusStrip2.ResumeLayout(false);
            this.statusStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tab_jilu;
        private System.Windows.Forms.TabPage tab_exam;
        private System.Windows.Forms.TabPage tab_wrong;
        private System.Windows.Forms.TabPage tab_tiku;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.TabPage tab_pra;
        private Paway.Windows.Forms.ToolBar toolBar1;
        private System.Windows.Forms.TabPage tab_home;
        private Paway.Windows.Forms.QQButton bt_zhuce;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip3;
        private System.Windows.Forms.ToolStripMenuItem ts_jiaocheng;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripMenuItem ts_shengji;
        private System.Windows.Forms.ToolStripMenuItem ts_zhuce;
        private MyProject.TitleManage titleManage1;
        private MyProject.Control_WrongQues control_WrongQues1;
        private MyProject.Control_Practice control_Practice1;
        private MyProject.Control_jilu control_jilu1;
        private MyProject.Control_Exam control_Exam1;
        private System.Windows.Forms.ToolStripMenuItem ts_kemu;
        private System.Windows.Forms.ComboBox cmb_kemu;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ToolStripMenuItem 退出系统ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem ts_beifeng;
        private System.Windows.Forms.ToolStripMenuItem ts_huanyuan;
        public System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.StatusStrip statusStrip2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel5;
        private System.Windows.Forms.ToolStripStatusLabel lb_author;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel7;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel8;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel9;
        DataClass.MyModule MyMc = new DataClass.MyModule();
        private System.Windows.Forms.ToolStripMenuItem 题目内容解密ToolStripMenuItem;
    }
}
