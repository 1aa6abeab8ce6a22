namespace DrameVia
{
    partial class Charts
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.Title title2 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Charts));
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MnuDeleteMarker = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.MnuMaxMarker = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuMinMarker = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuPosMarker = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.CMD_Auto_Scale = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.CMD_Trace_Color = new System.Windows.Forms.ToolStripMenuItem();
            this.CMD_Back_Color = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.CMD_Major_Grid = new System.Windows.Forms.ToolStripMenuItem();
            this.minorGridToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.displayModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CmdVSWRmode = new System.Windows.Forms.ToolStripMenuItem();
            this.CmdLossMode = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.CMDref = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.cmdReset = new System.Windows.Forms.ToolStripMenuItem();
            this.shapeControl1 = new ShapeControl.ShapeControl();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuDeleteMarker,
            this.deleteAllToolStripMenuItem,
            this.toolStripMenuItem1,
            this.MnuMaxMarker,
            this.MnuMinMarker,
            this.MnuPosMarker,
            this.toolStripMenuItem2,
            this.CMD_Auto_Scale,
            this.toolStripMenuItem3,
            this.CMD_Trace_Color,
            this.CMD_Back_Color,
            this.toolStripMenuItem4,
            this.CMD_Major_Grid,
            this.minorGridToolStripMenuItem,
            this.toolStripSeparator2,
            this.displayModeToolStripMenuItem,
            this.toolStripMenuItem5,
            this.CMDref,
            this.toolStripSeparator3,
            this.cmdReset});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(171, 332);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // MnuDeleteMarker
            // 
            this.MnuDeleteMarker.Name = "MnuDeleteMarker";
            this.MnuDeleteMarker.Size = new System.Drawing.Size(170, 22);
            this.MnuDeleteMarker.Text = "Delete";
            this.MnuDeleteMarker.Click += new System.EventHandler(this.MnuDeleteMarker_Click);
            // 
            // deleteAllToolStripMenuItem
            // 
            this.deleteAllToolStripMenuItem.Name = "deleteAllToolStripMenuItem";
            this.deleteAllToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.deleteAllToolStripMenuItem.Text = "Delete All";
            this.deleteAllToolStripMenuItem.Click += new System.EventHandler(this.deleteAllToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(167, 6);
            // 
            // MnuMaxMarker
            // 
            this.MnuMaxMarker.Name = "MnuMaxMarker";
            this.MnuMaxMarker.Size = new System.Drawing.Size(170, 22);
            this.MnuMaxMarker.Text = "Add Max Marker";
            this.MnuMaxMarker.Click += new System.EventHandler(this.MnuMaxMarker_Click);
            // 
            // MnuMinMarker
            // 
            this.MnuMinMarker.Name = "MnuMinMarker";
            this.MnuMinMarker.Size = new System.Drawing.Size(170, 22);
            this.MnuMinMarker.Text = "Add Min Marker";
            this.MnuMinMarker.Click += new System.EventHandler(this.MnuMinMarker_Click);
            // 
            // MnuPosMarker
            // 
            this.MnuPosMarker.Name = "MnuPosMarker";
            this.MnuPosMarker.Size = new System.Drawing.Size(170, 22);
            this.MnuPosMarker.Text = "Mark Position";
            this.MnuPosMarker.Click += new System.EventHandler(this.MnuPosMarker_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(167, 6);
            // 
            // CMD_Auto_Scale
            // 
            this.CMD_Auto_Scale.Name = "CMD_Auto_Scale";
            this.CMD_Auto_Scale.Size = new System.Drawing.Size(170, 22);
            this.CMD_Auto_Scale.Text = "Auto Scale";
            this.CMD_Auto_Scale.Click += new System.EventHandler(this.CMD_Auto_Scale_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(167, 6);
            // 
            // CMD_Trace_Color
            // 
            this.CMD_Trace_Color.Name = "CMD_Trace_Color";
            this.CMD_Trace_Color.Size = new System.Drawing.Size(170, 22);
            this.CMD_Trace_Color.Text = "Trace Color";
            this.CMD_Trace_Color.Click += new System.EventHandler(this.CMD_Trace_Color_Click);
            // 
            // CMD_Back_Color
            // 
            this.CMD_Back_Color.Name = "CMD_Back_Color";
            this.CMD_Back_Color.Size = new System.Drawing.Size(170, 22);
            this.CMD_Back_Color.Text = "Background Color";
            this.CMD_Back_Color.Click += new System.EventHandler(this.CMD_Back_Color_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(167, 6);
            // 
            // CMD_Major_Grid
            // 
            this.CMD_Major_Grid.Name = "CMD_Major_Grid";
            this.CMD_Major_Grid.Size = new System.Drawing.Size(170, 22);
            this.CMD_Major_Grid.Text = "Major Grid";
            this.CMD_Major_Grid.Click += new System.EventHandler(this.CMD_Major_Grid_Click);
            // 
            // minorGridToolStripMenuItem
            // 
            this.minorGridToolStripMenuItem.Name = "minorGridToolStripMenuItem";
            this.minorGridToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.minorGridToolStripMenuItem.Text = "Minor Grid";
            this.minorGridToolStripMenuItem.Click += new System.EventHandler(this.minorGridToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(167, 6);
            // 
            // displayModeToolStripMenuItem
            // 
            this.displayModeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CmdVSWRmode,
            this.CmdLossMode});
            this.displayModeToolStripMenuItem.Name = "displayModeToolStripMenuItem";
            this.displayModeToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.displayModeToolStripMenuItem.Text = "Display Mode";
            // 
            // CmdVSWRmode
            // 
            this.CmdVSWRmode.CheckOnClick = true;
            this.CmdVSWRmode.Name = "CmdVSWRmode";
            this.CmdVSWRmode.Size = new System.Drawing.Size(135, 22);
            this.CmdVSWRmode.Text = "VSWR";
            this.CmdVSWRmode.Click += new System.EventHandler(this.CmdVSWRmode_Click);
            // 
            // CmdLossMode
            // 
            this.CmdLossMode.CheckOnClick = true;
            this.CmdLossMode.Name = "CmdLossMode";
            this.CmdLossMode.Size = new System.Drawing.Size(135, 22);
            this.CmdLossMode.Text = "Return Loss";
            this.CmdLossMode.Click += new System.EventHandler(this.CmdLossMode_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(167, 6);
            // 
            // CMDref
            // 
            this.CMDref.Name = "CMDref";
            this.CMDref.Size = new System.Drawing.Size(170, 22);
            this.CMDref.Text = "Add Trace";
            this.CMDref.Click += new System.EventHandler(this.CMDref_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(167, 6);
            // 
            // cmdReset
            // 
            this.cmdReset.Name = "cmdReset";
            this.cmdReset.Size = new System.Drawing.Size(170, 22);
            this.cmdReset.Text = "Reset";
            this.cmdReset.Click += new System.EventHandler(this.cmdReset_Click);
            // 
            // shapeControl1
            // 
            this.shapeControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(0)))), ((int)(((byte)(57)))), ((int)(((byte)(61)))));
            this.shapeControl1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.shapeControl1.BorderStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.shapeControl1.BorderWidth = 3;
            this.shapeControl1.CenterColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.shapeControl1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.shapeControl1.Location = new System.Drawing.Point(263, 87);
            this.shapeControl1.Name = "shapeControl1";
            this.shapeControl1.Shape = ShapeControl.ShapeType.Ellipse;
            this.shapeControl1.Size = new System.Drawing.Size(16, 16);
            this.shapeControl1.SurroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.shapeControl1.TabIndex = 4;
            this.shapeControl1.UseGradient = false;
            this.shapeControl1.Visible = false;
            this.shapeControl1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.shapeControl1_MouseClick);
            // 
            // chart1
            // 
            this.chart1.BackSecondaryColor = System.Drawing.Color.White;
            chartArea1.AlignmentOrientation = System.Windows.Forms.DataVisualization.Charting.AreaAlignmentOrientations.All;
            chartArea1.Area3DStyle.Inclination = 20;
            chartArea1.Area3DStyle.IsRightAngleAxes = false;
            chartArea1.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea1.AxisX.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea1.AxisX.LabelStyle.Interval = 0D;
            chartArea1.AxisX.LabelStyle.IntervalOffset = 0D;
            chartArea1.AxisX.LabelStyle.IntervalOffsetType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea1.AxisX.LabelStyle.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisX.ScaleView.Position = 0D;
            chartArea1.AxisX.ScrollBar.ButtonColor = System.Drawing.Color.White;
            chartArea1.AxisX.TitleForeColor = System.Drawing.Color.White;
            chartArea1.AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea1.AxisY.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea1.AxisY.IsStartedFromZero = false;
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.Gray;
            chartArea1.AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chartArea1.AxisY.MajorTickMark.Enabled = false;
            chartArea1.AxisY.MajorTickMark.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.DashDotDot;
            chartArea1.AxisY.MinorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisY.MinorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.DashDotDot;
            chartArea1.AxisY.ScaleBreakStyle.LineColor = System.Drawing.Color.Red;
            chartArea1.AxisY.ScaleBreakStyle.MaxNumberOfBreaks = 1;
            chartArea1.AxisY.ScaleBreakStyle.StartFromZero = System.Windows.Forms.DataVisualization.Charting.StartFromZero.Yes;
            chartArea1.BackColor = System.Drawing.Color.White;
            chartArea1.CursorX.AutoScroll = false;
            chartArea1.CursorX.Interval = 0D;
            chartArea1.CursorX.IsUserSelectionEnabled = true;
            chartArea1.CursorY.AutoScroll = false;
            chartArea1.CursorY.Interval = 0D;
            chartArea1.CursorY.IsUserSelectionEnabled = true;
            chartArea1.Name = "Area1";
            chartArea1.Position.Auto = false;
            chartArea1.Position.Height = 77F;
            chartArea1.Position.Width = 94F;
            chartArea1.Position.X = 2F;
            chartArea1.Position.Y = 10F;
            this.chart1.ChartAreas.Add(chartArea1);
            this.chart1.ContextMenuStrip = this.contextMenuStrip1;
            this.chart1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chart1.Location = new System.Drawing.Point(0, 0);
            this.chart1.Margin = new System.Windows.Forms.Padding(1);
            this.chart1.Name = "chart1";
            series1.BackSecondaryColor = System.Drawing.Color.White;
            series1.BorderColor = System.Drawing.Color.White;
            series1.BorderWidth = 2;
            series1.ChartArea = "Area1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series1.Color = System.Drawing.Color.LimeGreen;
            series1.MarkerSize = 10;
            series1.Name = "Series0";
            this.chart1.Series.Add(series1);
            this.chart1.Size = new System.Drawing.Size(501, 395);
            this.chart1.TabIndex = 3;
            this.chart1.Text = "chart1";
            title1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title1.Name = "Header";
            title1.Text = "VSWR";
            title2.Alignment = System.Drawing.ContentAlignment.TopLeft;
            title2.DockedToChartArea = "Area1";
            title2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title2.IsDockedInsideChartArea = false;
            title2.Name = "Markers";
            this.chart1.Titles.Add(title1);
            this.chart1.Titles.Add(title2);
            this.chart1.GetToolTipText += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ToolTipEventArgs>(this.chart1_GetToolTipText);
            this.chart1.PostPaint += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ChartPaintEventArgs>(this.chart1_PostPaint);
            this.chart1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.chart1_MouseDoubleClick);
            this.chart1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chart1_MouseMove);
            this.chart1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chart1_MouseUp);
            this.chart1.Resize += new System.EventHandler(this.chart1_Resize);
            // 
            // colorDialog1
            // 
            this.colorDialog1.FullOpen = true;
            // 
            // Charts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(501, 395);
            this.Controls.Add(this.shapeControl1);
            this.Controls.Add(this.chart1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Charts";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Charts";
            this.Activated += new System.EventHandler(this.Charts_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Charts_FormClosing);
            this.Load += new System.EventHandler(this.Charts_Load);
            this.Enter += new System.EventHandler(this.Charts_Enter);
            this.Resize += new System.EventHandler(this.Charts_Resize);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem MnuMaxMarker;
        private System.Windows.Forms.ToolStripMenuItem MnuMinMarker;
        private System.Windows.Forms.ToolStripMenuItem MnuPosMarker;
        private System.Windows.Forms.ToolStripMenuItem MnuDeleteMarker;
        private System.Windows.Forms.ToolStripMenuItem deleteAllToolStripMenuItem;
        private ShapeControl.ShapeControl shapeControl1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem CMD_Auto_Scale;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem CMD_Trace_Color;
        private System.Windows.Forms.ToolStripMenuItem CMD_Back_Color;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem CMD_Major_Grid;
        private System.Windows.Forms.ToolStripMenuItem minorGridToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem displayModeToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem CMDref;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem cmdReset;
        public System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        public System.Windows.Forms.ToolStripMenuItem CmdVSWRmode;
        public System.Windows.Forms.ToolStripMenuItem CmdLossMode;
    }
}
