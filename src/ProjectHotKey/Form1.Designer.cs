namespace ProjectHotKey
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.HotKeyList = new System.Windows.Forms.ListBox();
            this.hotKeyContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.delToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addHotKey = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startUpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.runAtStartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dontRunAtStartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.projectHotKeyTrayIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.hotKeyContextMenu.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // HotKeyList
            // 
            this.HotKeyList.ContextMenuStrip = this.hotKeyContextMenu;
            this.HotKeyList.FormattingEnabled = true;
            this.HotKeyList.Location = new System.Drawing.Point(2, 53);
            this.HotKeyList.Name = "HotKeyList";
            this.HotKeyList.Size = new System.Drawing.Size(782, 511);
            this.HotKeyList.TabIndex = 0;
            // 
            // hotKeyContextMenu
            // 
            this.hotKeyContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.delToolStripMenuItem});
            this.hotKeyContextMenu.Name = "hotKeyContextMenu";
            this.hotKeyContextMenu.Size = new System.Drawing.Size(92, 26);
            // 
            // delToolStripMenuItem
            // 
            this.delToolStripMenuItem.Name = "delToolStripMenuItem";
            this.delToolStripMenuItem.Size = new System.Drawing.Size(91, 22);
            this.delToolStripMenuItem.Text = "&Del";
            this.delToolStripMenuItem.Click += new System.EventHandler(this.delToolStripMenuItem_Click);
            // 
            // addHotKey
            // 
            this.addHotKey.Location = new System.Drawing.Point(2, 24);
            this.addHotKey.Name = "addHotKey";
            this.addHotKey.Size = new System.Drawing.Size(75, 23);
            this.addHotKey.TabIndex = 1;
            this.addHotKey.Text = "addHotkey";
            this.addHotKey.UseVisualStyleBackColor = true;
            this.addHotKey.Click += new System.EventHandler(this.addHotKey_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.startUpToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(784, 24);
            this.menuStrip1.TabIndex = 2;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.openToolStripMenuItem.Text = "&Open";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.saveToolStripMenuItem.Text = "&Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.saveAsToolStripMenuItem.Text = "Save &As";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // startUpToolStripMenuItem
            // 
            this.startUpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.runAtStartToolStripMenuItem,
            this.dontRunAtStartToolStripMenuItem});
            this.startUpToolStripMenuItem.Name = "startUpToolStripMenuItem";
            this.startUpToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.startUpToolStripMenuItem.Text = "&Start Up";
            // 
            // runAtStartToolStripMenuItem
            // 
            this.runAtStartToolStripMenuItem.Name = "runAtStartToolStripMenuItem";
            this.runAtStartToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.runAtStartToolStripMenuItem.Text = "Run At &Start";
            this.runAtStartToolStripMenuItem.Click += new System.EventHandler(this.runAtStartToolStripMenuItem_Click);
            // 
            // dontRunAtStartToolStripMenuItem
            // 
            this.dontRunAtStartToolStripMenuItem.Name = "dontRunAtStartToolStripMenuItem";
            this.dontRunAtStartToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.dontRunAtStartToolStripMenuItem.Text = "&Don't Run At Start";
            this.dontRunAtStartToolStripMenuItem.Click += new System.EventHandler(this.dontRunAtStartToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem1,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // helpToolStripMenuItem1
            // 
            this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
            this.helpToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.helpToolStripMenuItem1.Text = "&Help";
            this.helpToolStripMenuItem1.Click += new System.EventHandler(this.helpToolStripMenuItem1_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.aboutToolStripMenuItem.Text = "&About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // projectHotKeyTrayIcon
            // 
            this.projectHotKeyTrayIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("projectHotKeyTrayIcon.Icon")));
            this.projectHotKeyTrayIcon.Text = "Project HotKey";
            this.projectHotKeyTrayIcon.Visible = true;
            this.projectHotKeyTrayIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.projectHotKeyTrayIcon_MouseClick);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.addHotKey);
            this.Controls.Add(this.HotKeyList);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "Project HotKey";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.hotKeyContextMenu.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListBox HotKeyList;
        private System.Windows.Forms.Button addHotKey;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem startUpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem runAtStartToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dontRunAtStartToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip hotKeyContextMenu;
        private System.Windows.Forms.ToolStripMenuItem delToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.NotifyIcon projectHotKeyTrayIcon;
    }
}
