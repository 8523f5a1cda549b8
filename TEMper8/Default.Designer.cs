namespace TEMper8
{
    partial class Default
    {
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Default));
            this.skinEngine1 = new Sunisoft.IrisSkin.SkinEngine(((System.ComponentModel.Component)(this)));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.实时数据ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.数据记录ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.曲线ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.信息ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mSNToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.skypeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.关于ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.关于ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.重启ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.contMS = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.编辑探头ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtMeg = new System.Windows.Forms.TextBox();
            this.cmstxt = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.清空提示信息ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnStar = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.axWMP1 = new AxWMPLib.AxWindowsMediaPlayer();
            this.menuStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.contMS.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.cmstxt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axWMP1)).BeginInit();
            this.SuspendLayout();
            // 
            // skinEngine1
            // 
            this.skinEngine1.SerialNumber = "";
            this.skinEngine1.SkinFile = "F:\\V vss 主服务器(慎重操作)\\TEMPer8\\TEMper8\\TEMper8\\Skin\\Skins\\Office2007\\office2007.ssk";
            this.skinEngine1.SkinStreamMain = ((System.IO.Stream)(resources.GetObject("skinEngine1.SkinStreamMain")));
            // 
            // menuStrip1
            // 
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.实时数据ToolStripMenuItem,
            this.toolStripMenuItem1,
            this.数据记录ToolStripMenuItem,
            this.toolStripMenuItem2,
            this.曲线ToolStripMenuItem,
            this.toolStripMenuItem3,
            this.信息ToolStripMenuItem,
            this.toolStripMenuItem6,
            this.关于ToolStripMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            // 
            // 实时数据ToolStripMenuItem
            // 
            resources.ApplyResources(this.实时数据ToolStripMenuItem, "实时数据ToolStripMenuItem");
            this.实时数据ToolStripMenuItem.Name = "实时数据ToolStripMenuItem";
            this.实时数据ToolStripMenuItem.Click += new System.EventHandler(this.实时数据ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            // 
            // 数据记录ToolStripMenuItem
            // 
            resources.ApplyResources(this.数据记录ToolStripMenuItem, "数据记录ToolStripMenuItem");
            this.数据记录ToolStripMenuItem.Name = "数据记录ToolStripMenuItem";
            this.数据记录ToolStripMenuItem.Click += new System.EventHandler(this.数据记录ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            // 
            // 曲线ToolStripMenuItem
            // 
            resources.ApplyResources(this.曲线ToolStripMenuItem, "曲线ToolStripMenuItem");
            this.曲线ToolStripMenuItem.Name = "曲线ToolStripMenuItem";
            this.曲线ToolStripMenuItem.Click += new System.EventHandler(this.实时曲线ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            // 
            // 信息ToolStripMenuItem
            // 
            resources.ApplyResources(this.信息ToolStripMenuItem, "信息ToolStripMenuItem");
            this.信息ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mSNToolStripMenuItem,
            this.skypeToolStripMenuItem});
            this.信息ToolStripMenuItem.Name = "信息ToolStripMenuItem";
            // 
            // mSNToolStripMenuItem
            // 
            resources.ApplyResources(this.mSNToolStripMenuItem, "mSNToolStripMenuItem");
            this.mSNToolStripMenuItem.Name = "mSNToolStripMenuItem";
            this.mSNToolStripMenuItem.Click += new System.EventHandler(this.mSNToolStripMenuItem_Click);
            // 
            // skypeToolStripMenuItem
            // 
            resources.ApplyResources(this.skypeToolStripMenuItem, "skypeToolStripMenuItem");
            this.skypeToolStripMenuItem.Name = "skypeToolStripMenuItem";
            this.skypeToolStripMenuItem.Click += new System.EventHandler(this.skypeToolStripMenuItem_Click);
            // 
            // toolStripMenuItem6
            // 
            resources.ApplyResources(this.toolStripMenuItem6, "toolStripMenuItem6");
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            // 
            // 关于ToolStripMenuItem
            // 
            resources.ApplyResources(this.关于ToolStripMenuItem, "关于ToolStripMenuItem");
            this.关于ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.设置ToolStripMenuItem,
            this.关于ToolStripMenuItem1,
            this.重启ToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.关于ToolStripMenuItem.Name = "关于ToolStripMenuItem";
            // 
            // 设置ToolStripMenuItem
            // 
            resources.ApplyResources(this.设置ToolStripMenuItem, "设置ToolStripMenuItem");
            this.设置ToolStripMenuItem.Name = "设置ToolStripMenuItem";
            this.设置ToolStripMenuItem.Click += new System.EventHandler(this.功能设置ToolStripMenuItem_Click);
            // 
            // 关于ToolStripMenuItem1
            // 
            resources.ApplyResources(this.关于ToolStripMenuItem1, "关于ToolStripMenuItem1");
            this.关于ToolStripMenuItem1.Name = "关于ToolStripMenuItem1";
            this.关于ToolStripMenuItem1.Click += new System.EventHandler(this.关于ToolStripMenuItem1_Click);
            // 
            // 重启ToolStripMenuItem
            // 
            resources.ApplyResources(this.重启ToolStripMenuItem, "重启ToolStripMenuItem");
            this.重启ToolStripMenuItem.Name = "重启ToolStripMenuItem";
            this.重启ToolStripMenuItem.Click += new System.EventHandler(this.重启ToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // splitter1
            // 
            resources.ApplyResources(this.splitter1, "splitter1");
            this.splitter1.Cursor = System.Windows.Forms.Cursors.Default;
            this.splitter1.Name = "splitter1";
            this.splitter1.TabStop = false;
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.treeView1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // treeView1
            // 
            resources.ApplyResources(this.treeView1, "treeView1");
            this.treeView1.ContextMenuStrip = this.contMS;
            this.treeView1.LabelEdit = true;
            this.treeView1.Name = "treeView1";
            this.treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeView1.Nodes")))});
            this.treeView1.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView1_AfterLabelEdit);
            // 
            // contMS
            // 
            resources.ApplyResources(this.contMS, "contMS");
            this.contMS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.编辑探头ToolStripMenuItem});
            this.contMS.Name = "contMS";
            // 
            // 编辑探头ToolStripMenuItem
            // 
            resources.ApplyResources(this.编辑探头ToolStripMenuItem, "编辑探头ToolStripMenuItem");
            this.编辑探头ToolStripMenuItem.Name = "编辑探头ToolStripMenuItem";
            this.编辑探头ToolStripMenuItem.Click += new System.EventHandler(this.编辑探头ToolStripMenuItem_Click);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.txtMeg);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // txtMeg
            // 
            resources.ApplyResources(this.txtMeg, "txtMeg");
            this.txtMeg.ContextMenuStrip = this.cmstxt;
            this.txtMeg.Name = "txtMeg";
            // 
            // cmstxt
            // 
            resources.ApplyResources(this.cmstxt, "cmstxt");
            this.cmstxt.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.清空提示信息ToolStripMenuItem});
            this.cmstxt.Name = "cmstxt";
            // 
            // 清空提示信息ToolStripMenuItem
            // 
            resources.ApplyResources(this.清空提示信息ToolStripMenuItem, "清空提示信息ToolStripMenuItem");
            this.清空提示信息ToolStripMenuItem.Name = "清空提示信息ToolStripMenuItem";
            this.清空提示信息ToolStripMenuItem.Click += new System.EventHandler(this.清空提示信息ToolStripMenuItem_Click);
            // 
            // btnStar
            // 
            resources.ApplyResources(this.btnStar, "btnStar");
            this.btnStar.Name = "btnStar";
            this.btnStar.UseVisualStyleBackColor = true;
            this.btnStar.Click += new System.EventHandler(this.btnStar_Click);
            // 
            // btnStop
            // 
            resources.ApplyResources(this.btnStop, "btnStop");
            this.btnStop.Name = "btnStop";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // axWMP1
            // 
            resources.ApplyResources(this.axWMP1, "axWMP1");
            this.axWMP1.Name = "axWMP1";
            this.axWMP1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWMP1.OcxState")));
            // 
            // Default
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.axWMP1);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.btnStar);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.menuStrip1);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Default";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Default_FormClosing);
            this.Load += new System.EventHandler(this.Default_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.contMS.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.cmstxt.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axWMP1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Sunisoft.IrisSkin.SkinEngine skinEngine1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 实时数据ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 数据记录ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 曲线ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 关于ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 关于ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem 设置ToolStripMenuItem;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtMeg;
        private System.Windows.Forms.Button btnStar;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.ToolStripMenuItem 信息ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mSNToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem skypeToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contMS;
        private System.Windows.Forms.ToolStripMenuItem 编辑探头ToolStripMenuItem;
        private AxWMPLib.AxWindowsMediaPlayer axWMP1;
        private System.Windows.Forms.ContextMenuStrip cmstxt;
        private System.Windows.Forms.ToolStripMenuItem 清空提示信息ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 重启ToolStripMenuItem;
        private System.Windows.Forms.Timer timer1;
    }
}
