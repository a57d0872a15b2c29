namespace MultiPointMonitor
{
    partial class MainForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.menuTop = new System.Windows.Forms.MenuStrip();
            this.设备ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemNew = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.显示方式ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemListDisplay = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemWave = new System.Windows.Forms.ToolStripMenuItem();
            this.设置别名ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AliasSet_MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treDeviceList = new System.Windows.Forms.TreeView();
            this.menuTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTop
            // 
            this.menuTop.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.设备ToolStripMenuItem,
            this.显示方式ToolStripMenuItem,
            this.设置别名ToolStripMenuItem});
            this.menuTop.Location = new System.Drawing.Point(0, 0);
            this.menuTop.Name = "menuTop";
            this.menuTop.Size = new System.Drawing.Size(1010, 25);
            this.menuTop.TabIndex = 0;
            this.menuTop.Text = "menuStrip1";
            // 
            // 设备ToolStripMenuItem
            // 
            this.设备ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemNew,
            this.MenuItemClose,
            this.toolStripSeparator1,
            this.MenuItemAbout,
            this.toolStripSeparator2,
            this.MenuItemExit});
            this.设备ToolStripMenuItem.Name = "设备ToolStripMenuItem";
            this.设备ToolStripMenuItem.Size = new System.Drawing.Size(44, 21);
            this.设备ToolStripMenuItem.Text = "设备";
            // 
            // MenuItemNew
            // 
            this.MenuItemNew.Name = "MenuItemNew";
            this.MenuItemNew.Size = new System.Drawing.Size(124, 22);
            this.MenuItemNew.Text = "新建设备";
            this.MenuItemNew.Click += new System.EventHandler(this.MenuItemNew_Click);
            // 
            // MenuItemClose
            // 
            this.MenuItemClose.Name = "MenuItemClose";
            this.MenuItemClose.Size = new System.Drawing.Size(124, 22);
            this.MenuItemClose.Text = "关闭设备";
            this.MenuItemClose.Click += new System.EventHandler(this.MenuItemClose_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(121, 6);
            // 
            // MenuItemAbout
            // 
            this.MenuItemAbout.Name = "MenuItemAbout";
            this.MenuItemAbout.Size = new System.Drawing.Size(124, 22);
            this.MenuItemAbout.Text = "关于";
            this.MenuItemAbout.Click += new System.EventHandler(this.MenuItemAbout_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(121, 6);
            // 
            // MenuItemExit
            // 
            this.MenuItemExit.Name = "MenuItemExit";
            this.MenuItemExit.Size = new System.Drawing.Size(124, 22);
            this.MenuItemExit.Text = "退出";
            this.MenuItemExit.Click += new System.EventHandler(this.MenuItemExit_Click);
            // 
            // 显示方式ToolStripMenuItem
            // 
            this.显示方式ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemListDisplay,
            this.toolStripSeparator3,
            this.MenuItemWave});
            this.显示方式ToolStripMenuItem.Name = "显示方式ToolStripMenuItem";
            this.显示方式ToolStripMenuItem.Size = new System.Drawing.Size(68, 21);
            this.显示方式ToolStripMenuItem.Text = "显示方式";
            // 
            // MenuItemListDisplay
            // 
            this.MenuItemListDisplay.Name = "MenuItemListDisplay";
            this.MenuItemListDisplay.Size = new System.Drawing.Size(124, 22);
            this.MenuItemListDisplay.Text = "列表显示";
            this.MenuItemListDisplay.Click += new System.EventHandler(this.MenuItemListDisplay_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(121, 6);
            // 
            // MenuItemWave
            // 
            this.MenuItemWave.Name = "MenuItemWave";
            this.MenuItemWave.Size = new System.Drawing.Size(124, 22);
            this.MenuItemWave.Text = "图表显示";
            this.MenuItemWave.Click += new System.EventHandler(this.MenuItemWave_Click);
            // 
            // 设置别名ToolStripMenuItem
            // 
            this.设置别名ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AliasSet_MenuItem});
            this.设置别名ToolStripMenuItem.Name = "设置别名ToolStripMenuItem";
            this.设置别名ToolStripMenuItem.Size = new System.Drawing.Size(44, 21);
            this.设置别名ToolStripMenuItem.Text = "设置";
            // 
            // AliasSet_MenuItem
            // 
            this.AliasSet_MenuItem.Name = "AliasSet_MenuItem";
            this.AliasSet_MenuItem.Size = new System.Drawing.Size(152, 22);
            this.AliasSet_MenuItem.Text = "别名配置";
            this.AliasSet_MenuItem.Click += new System.EventHandler(this.AliasSet_MenuItem_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 25);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.treDeviceList);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.splitContainer1.Size = new System.Drawing.Size(1010, 576);
            this.splitContainer1.SplitterDistance = 240;
            this.splitContainer1.TabIndex = 1;
            this.splitContainer1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer1_SplitterMoved);
            // 
            // treDeviceList
            // 
            this.treDeviceList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.treDeviceList.Location = new System.Drawing.Point(3, 0);
            this.treDeviceList.Name = "treDeviceList";
            this.treDeviceList.Size = new System.Drawing.Size(234, 573);
            this.treDeviceList.TabIndex = 0;
            this.treDeviceList.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treDeviceList_NodeMouseClick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1010, 601);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.menuTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuTop;
            this.Name = "MainForm";
            this.Text = "MPM200 ©示例电子有限公司";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.menuTop.ResumeLayout(false);
            this.menuTop.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuTop;
        private System.Windows.Forms.ToolStripMenuItem 设备ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MenuItemNew;
        private System.Windows.Forms.ToolStripMenuItem MenuItemClose;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem MenuItemAbout;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem MenuItemExit;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TreeView treDeviceList;
        private System.Windows.Forms.ToolStripMenuItem 显示方式ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MenuItemListDisplay;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem MenuItemWave;
        private System.Windows.Forms.ToolStripMenuItem 设置别名ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AliasSet_MenuItem;
    }
}
