namespace DrameVia
{
    partial class Main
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
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuSelectData = new System.Windows.Forms.ToolStripMenuItem();
            this.displayModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuMode_VSWR = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuMode_RTLS = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.CmdMarkers = new System.Windows.Forms.ToolStripButton();
            this.TSB_move = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.Limit = new System.Windows.Forms.ToolStripTextBox();
            this.cmd_remove_limit1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.Limit2 = new System.Windows.Forms.ToolStripTextBox();
            this.cmd_remove_limit2 = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.StatusPosition = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.DGVprop = new System.Windows.Forms.DataGridView();
            this.DGVtraces = new System.Windows.Forms.DataGridView();
            this.ColFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColFilePath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColSiteID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColSiteNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGVprop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGVtraces)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.MenuSelectData,
            this.displayModeToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(984, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuOpen});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // MnuOpen
            // 
            this.MnuOpen.Name = "MnuOpen";
            this.MnuOpen.Size = new System.Drawing.Size(103, 22);
            this.MnuOpen.Text = "Open";
            this.MnuOpen.Click += new System.EventHandler(this.MnuOpen_Click);
            // 
            // MenuSelectData
            // 
            this.MenuSelectData.Name = "MenuSelectData";
            this.MenuSelectData.Size = new System.Drawing.Size(80, 20);
            this.MenuSelectData.Text = "Select Data";
            // 
            // displayModeToolStripMenuItem
            // 
            this.displayModeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuMode_VSWR,
            this.MnuMode_RTLS});
            this.displayModeToolStripMenuItem.Name = "displayModeToolStripMenuItem";
            this.displayModeToolStripMenuItem.Size = new System.Drawing.Size(90, 20);
            this.displayModeToolStripMenuItem.Text = "Display Mode";
            // 
            // MnuMode_VSWR
            // 
            this.MnuMode_VSWR.Name = "MnuMode_VSWR";
            this.MnuMode_VSWR.Size = new System.Drawing.Size(135, 22);
            this.MnuMode_VSWR.Text = "VSWR";
            this.MnuMode_VSWR.Click += new System.EventHandler(this.MnuMode_VSWR_Click);
            // 
            // MnuMode_RTLS
            // 
            this.MnuMode_RTLS.Name = "MnuMode_RTLS";
            this.MnuMode_RTLS.Size = new System.Drawing.Size(135, 22);
            this.MnuMode_RTLS.Text = "Return Loss";
            this.MnuMode_RTLS.Click += new System.EventHandler(this.MnuMode_RTLS_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CmdMarkers,
            this.TSB_move,
            this.toolStripSeparator1,
            this.toolStripLabel1,
            this.Limit,
            this.cmd_remove_limit1,
            this.toolStripSeparator2,
            this.toolStripLabel2,
            this.Limit2,
            this.cmd_remove_limit2});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(984, 25);
            this.toolStrip1.TabIndex = 1;
            // 
            // CmdMarkers
            // 
            this.CmdMarkers.CheckOnClick = true;
            this.CmdMarkers.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.CmdMarkers.Name = "CmdMarkers";
            this.CmdMarkers.Size = new System.Drawing.Size(53, 22);
            this.CmdMarkers.Text = "Markers";
            // 
            // TSB_move
            // 
            this.TSB_move.CheckOnClick = true;
            this.TSB_move.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.TSB_move.Name = "TSB_move";
            this.TSB_move.Size = new System.Drawing.Size(41, 22);
            this.TSB_move.Text = "Move";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(44, 22);
            this.toolStripLabel1.Text = "Limit 1";
            // 
            // Limit
            // 
            this.Limit.Name = "Limit";
            this.Limit.Size = new System.Drawing.Size(60, 25);
            // 
            // cmd_remove_limit1
            // 
            this.cmd_remove_limit1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.cmd_remove_limit1.Name = "cmd_remove_limit1";
            this.cmd_remove_limit1.Size = new System.Drawing.Size(54, 22);
            this.cmd_remove_limit1.Text = "Remove";
            this.cmd_remove_limit1.Click += new System.EventHandler(this.cmd_remove_limit1_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(44, 22);
            this.toolStripLabel2.Text = "Limit 2";
            // 
            // Limit2
            // 
            this.Limit2.Name = "Limit2";
            this.Limit2.Size = new System.Drawing.Size(60, 25);
            // 
            // cmd_remove_limit2
            // 
            this.cmd_remove_limit2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.cmd_remove_limit2.Name = "cmd_remove_limit2";
            this.cmd_remove_limit2.Size = new System.Drawing.Size(54, 22);
            this.cmd_remove_limit2.Text = "Remove";
            this.cmd_remove_limit2.Click += new System.EventHandler(this.cmd_remove_limit2_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusPosition});
            this.statusStrip1.Location = new System.Drawing.Point(0, 639);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(984, 22);
            this.statusStrip1.TabIndex = 2;
            // 
            // StatusPosition
            // 
            this.StatusPosition.Name = "StatusPosition";
            this.StatusPosition.Size = new System.Drawing.Size(0, 17);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.DGVprop);
            this.panel1.Controls.Add(this.DGVtraces);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 49);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(300, 590);
            this.panel1.TabIndex = 3;
            // 
            // DGVprop
            // 
            this.DGVprop.AllowUserToAddRows = false;
            this.DGVprop.AllowUserToDeleteRows = false;
            this.DGVprop.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DGVprop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGVprop.Location = new System.Drawing.Point(0, 200);
            this.DGVprop.Name = "DGVprop";
            this.DGVprop.ReadOnly = true;
            this.DGVprop.RowHeadersVisible = false;
            this.DGVprop.Size = new System.Drawing.Size(300, 390);
            this.DGVprop.TabIndex = 1;
            // 
            // DGVtraces
            // 
            this.DGVtraces.AllowUserToAddRows = false;
            this.DGVtraces.AllowUserToDeleteRows = false;
            this.DGVtraces.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColFileName,
            this.ColFilePath,
            this.ColSiteID,
            this.ColSiteNO});
            this.DGVtraces.Dock = System.Windows.Forms.DockStyle.Top;
            this.DGVtraces.Location = new System.Drawing.Point(0, 0);
            this.DGVtraces.Name = "DGVtraces";
            this.DGVtraces.RowHeadersVisible = false;
            this.DGVtraces.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGVtraces.Size = new System.Drawing.Size(300, 200);
            this.DGVtraces.TabIndex = 0;
            this.DGVtraces.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGVtraces_CellClick);
            this.DGVtraces.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGVtraces_CellEndEdit);
            // 
            // ColFileName
            // 
            this.ColFileName.HeaderText = "File Name";
            this.ColFileName.Name = "ColFileName";
            this.ColFileName.ReadOnly = true;
            // 
            // ColFilePath
            // 
            this.ColFilePath.HeaderText = "File Path";
            this.ColFilePath.Name = "ColFilePath";
            this.ColFilePath.ReadOnly = true;
            // 
            // ColSiteID
            // 
            this.ColSiteID.HeaderText = "Site ID";
            this.ColSiteID.Name = "ColSiteID";
            // 
            // ColSiteNO
            // 
            this.ColSiteNO.HeaderText = "Site NO";
            this.ColSiteNO.Name = "ColSiteNO";
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 661);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Main";
            this.Text = "Sweep Charts";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGVprop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGVtraces)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MnuOpen;
        public System.Windows.Forms.ToolStripMenuItem MenuSelectData;
        private System.Windows.Forms.ToolStripMenuItem displayModeToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem MnuMode_VSWR;
        public System.Windows.Forms.ToolStripMenuItem MnuMode_RTLS;
        private System.Windows.Forms.ToolStrip toolStrip1;
        public System.Windows.Forms.ToolStripButton CmdMarkers;
        public System.Windows.Forms.ToolStripButton TSB_move;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        public System.Windows.Forms.ToolStripTextBox Limit;
        private System.Windows.Forms.ToolStripButton cmd_remove_limit1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        public System.Windows.Forms.ToolStripTextBox Limit2;
        private System.Windows.Forms.ToolStripButton cmd_remove_limit2;
        public System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel StatusPosition;
        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.DataGridView DGVprop;
        public System.Windows.Forms.DataGridView DGVtraces;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColFileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColFilePath;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColSiteID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColSiteNO;
    }
}
