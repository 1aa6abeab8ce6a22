namespace DrameVia
{
    partial class MajorGrid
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.Interval = new System.Windows.Forms.ComboBox();
            this.IntervalOffSet = new System.Windows.Forms.ComboBox();
            this.LineDashStyle = new System.Windows.Forms.ComboBox();
            this.LineColor = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.LineWidth = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.Enable = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.Tick_Interval = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.Tick_IntervalOffSet = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.Tick_Size = new System.Windows.Forms.TextBox();
            this.Tick_MarkStyle = new System.Windows.Forms.ComboBox();
            this.Tick_LineDashStyle = new System.Windows.Forms.ComboBox();
            this.Mark_Enable = new System.Windows.Forms.CheckBox();
            this.Tick_LineColor = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.Tick_LineWidth = new System.Windows.Forms.TextBox();
            this.CMD_OK = new System.Windows.Forms.Button();
            this.CMD_Cancel = new System.Windows.Forms.Button();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.AxisY = new System.Windows.Forms.RadioButton();
            this.AxisX = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.Interval);
            this.groupBox1.Controls.Add(this.IntervalOffSet);
            this.groupBox1.Controls.Add(this.LineDashStyle);
            this.groupBox1.Controls.Add(this.LineColor);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.LineWidth);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.Enable);
            this.groupBox1.Location = new System.Drawing.Point(6, 27);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(169, 172);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Major Grid";
            // 
            // Interval
            // 
            this.Interval.FormattingEnabled = true;
            this.Interval.Items.AddRange(new object[] {
            "Not Set",
            "Auto"});
            this.Interval.Location = new System.Drawing.Point(91, 35);
            this.Interval.Name = "Interval";
            this.Interval.Size = new System.Drawing.Size(72, 21);
            this.Interval.TabIndex = 15;
            this.Interval.TextChanged += new System.EventHandler(this.Interval_TextChanged);
            // 
            // IntervalOffSet
            // 
            this.IntervalOffSet.FormattingEnabled = true;
            this.IntervalOffSet.Items.AddRange(new object[] {
            "Not Set",
            "Auto"});
            this.IntervalOffSet.Location = new System.Drawing.Point(91, 61);
            this.IntervalOffSet.Name = "IntervalOffSet";
            this.IntervalOffSet.Size = new System.Drawing.Size(72, 21);
            this.IntervalOffSet.TabIndex = 15;
            this.IntervalOffSet.TextChanged += new System.EventHandler(this.IntervalOffSet_TextChanged);
            // 
            // LineDashStyle
            // 
            this.LineDashStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LineDashStyle.FormattingEnabled = true;
            this.LineDashStyle.Location = new System.Drawing.Point(91, 113);
            this.LineDashStyle.Name = "LineDashStyle";
            this.LineDashStyle.Size = new System.Drawing.Size(72, 21);
            this.LineDashStyle.TabIndex = 15;
            // 
            // LineColor
            // 
            this.LineColor.BackColor = System.Drawing.Color.Silver;
            this.LineColor.Location = new System.Drawing.Point(91, 88);
            this.LineColor.Name = "LineColor";
            this.LineColor.Size = new System.Drawing.Size(72, 20);
            this.LineColor.TabIndex = 14;
            this.LineColor.UseVisualStyleBackColor = false;
            this.LineColor.Click += new System.EventHandler(this.LineColor_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 65);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 13);
            this.label6.TabIndex = 12;
            this.label6.Text = "Interval OffSet";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 91);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(54, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "Line Color";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 117);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Line Dash Style";
            // 
            // LineWidth
            // 
            this.LineWidth.Location = new System.Drawing.Point(91, 140);
            this.LineWidth.Name = "LineWidth";
            this.LineWidth.Size = new System.Drawing.Size(72, 20);
            this.LineWidth.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 143);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Line Width";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Interval";
            // 
            // Enable
            // 
            this.Enable.AutoSize = true;
            this.Enable.Location = new System.Drawing.Point(6, 19);
            this.Enable.Name = "Enable";
            this.Enable.Size = new System.Drawing.Size(58, 17);
            this.Enable.TabIndex = 1;
            this.Enable.Text = "Enable";
            this.Enable.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.Tick_Interval);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.Tick_IntervalOffSet);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.Tick_Size);
            this.groupBox2.Controls.Add(this.Tick_MarkStyle);
            this.groupBox2.Controls.Add(this.Tick_LineDashStyle);
            this.groupBox2.Controls.Add(this.Mark_Enable);
            this.groupBox2.Controls.Add(this.Tick_LineColor);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.Tick_LineWidth);
            this.groupBox2.Location = new System.Drawing.Point(188, 27);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(169, 218);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Major Tick Mark";
            // 
            // Tick_Interval
            // 
            this.Tick_Interval.FormattingEnabled = true;
            this.Tick_Interval.Items.AddRange(new object[] {
            "Not Set",
            "Auto"});
            this.Tick_Interval.Location = new System.Drawing.Point(88, 39);
            this.Tick_Interval.Name = "Tick_Interval";
            this.Tick_Interval.Size = new System.Drawing.Size(72, 21);
            this.Tick_Interval.TabIndex = 15;
            this.Tick_Interval.TextChanged += new System.EventHandler(this.Tick_Interval_TextChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(3, 196);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(78, 13);
            this.label12.TabIndex = 16;
            this.label12.Text = "Tick Mark Style";
            // 
            // Tick_IntervalOffSet
            // 
            this.Tick_IntervalOffSet.FormattingEnabled = true;
            this.Tick_IntervalOffSet.Items.AddRange(new object[] {
            "Not Set",
            "Auto"});
            this.Tick_IntervalOffSet.Location = new System.Drawing.Point(88, 66);
            this.Tick_IntervalOffSet.Name = "Tick_IntervalOffSet";
            this.Tick_IntervalOffSet.Size = new System.Drawing.Size(72, 21);
            this.Tick_IntervalOffSet.TabIndex = 15;
            this.Tick_IntervalOffSet.TextChanged += new System.EventHandler(this.Tick_OffSet_TextChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(3, 173);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(26, 13);
            this.label11.TabIndex = 16;
            this.label11.Text = "Size";
            // 
            // Tick_Size
            // 
            this.Tick_Size.Location = new System.Drawing.Point(88, 170);
            this.Tick_Size.Name = "Tick_Size";
            this.Tick_Size.Size = new System.Drawing.Size(72, 20);
            this.Tick_Size.TabIndex = 17;
            // 
            // Tick_MarkStyle
            // 
            this.Tick_MarkStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Tick_MarkStyle.FormattingEnabled = true;
            this.Tick_MarkStyle.Location = new System.Drawing.Point(88, 193);
            this.Tick_MarkStyle.Name = "Tick_MarkStyle";
            this.Tick_MarkStyle.Size = new System.Drawing.Size(72, 21);
            this.Tick_MarkStyle.TabIndex = 15;
            // 
            // Tick_LineDashStyle
            // 
            this.Tick_LineDashStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Tick_LineDashStyle.FormattingEnabled = true;
            this.Tick_LineDashStyle.Location = new System.Drawing.Point(88, 117);
            this.Tick_LineDashStyle.Name = "Tick_LineDashStyle";
            this.Tick_LineDashStyle.Size = new System.Drawing.Size(72, 21);
            this.Tick_LineDashStyle.TabIndex = 15;
            // 
            // Mark_Enable
            // 
            this.Mark_Enable.AutoSize = true;
            this.Mark_Enable.Location = new System.Drawing.Point(6, 19);
            this.Mark_Enable.Name = "Mark_Enable";
            this.Mark_Enable.Size = new System.Drawing.Size(58, 17);
            this.Mark_Enable.TabIndex = 1;
            this.Mark_Enable.Text = "Enable";
            this.Mark_Enable.UseVisualStyleBackColor = true;
            // 
            // Tick_LineColor
            // 
            this.Tick_LineColor.BackColor = System.Drawing.Color.Silver;
            this.Tick_LineColor.Location = new System.Drawing.Point(88, 92);
            this.Tick_LineColor.Name = "Tick_LineColor";
            this.Tick_LineColor.Size = new System.Drawing.Size(72, 20);
            this.Tick_LineColor.TabIndex = 14;
            this.Tick_LineColor.UseVisualStyleBackColor = false;
            this.Tick_LineColor.Click += new System.EventHandler(this.Tick_LineColor_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(3, 95);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(54, 13);
            this.label9.TabIndex = 10;
            this.label9.Text = "Line Color";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Interval";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(3, 69);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(80, 13);
            this.label10.TabIndex = 12;
            this.label10.Text = "Interval OffSet";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(3, 147);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(57, 13);
            this.label7.TabIndex = 6;
            this.label7.Text = "Line Width";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(3, 121);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(80, 13);
            this.label8.TabIndex = 8;
            this.label8.Text = "Line Dash Style";
            // 
            // Tick_LineWidth
            // 
            this.Tick_LineWidth.Location = new System.Drawing.Point(88, 144);
            this.Tick_LineWidth.Name = "Tick_LineWidth";
            this.Tick_LineWidth.Size = new System.Drawing.Size(72, 20);
            this.Tick_LineWidth.TabIndex = 7;
            // 
            // CMD_OK
            // 
            this.CMD_OK.Location = new System.Drawing.Point(6, 205);
            this.CMD_OK.Name = "CMD_OK";
            this.CMD_OK.Size = new System.Drawing.Size(75, 36);
            this.CMD_OK.TabIndex = 2;
            this.CMD_OK.Text = "Apply";
            this.CMD_OK.UseVisualStyleBackColor = true;
            this.CMD_OK.Click += new System.EventHandler(this.CMD_OK_Click);
            // 
            // CMD_Cancel
            // 
            this.CMD_Cancel.Location = new System.Drawing.Point(97, 205);
            this.CMD_Cancel.Name = "CMD_Cancel";
            this.CMD_Cancel.Size = new System.Drawing.Size(75, 36);
            this.CMD_Cancel.TabIndex = 3;
            this.CMD_Cancel.Text = "Cancel";
            this.CMD_Cancel.UseVisualStyleBackColor = true;
            this.CMD_Cancel.Click += new System.EventHandler(this.CMD_Cancel_Click);
            // 
            // AxisY
            // 
            this.AxisY.AutoSize = true;
            this.AxisY.Checked = true;
            this.AxisY.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AxisY.Location = new System.Drawing.Point(115, 4);
            this.AxisY.Name = "AxisY";
            this.AxisY.Size = new System.Drawing.Size(59, 17);
            this.AxisY.TabIndex = 4;
            this.AxisY.TabStop = true;
            this.AxisY.Text = "Axis Y";
            this.AxisY.UseVisualStyleBackColor = true;
            this.AxisY.CheckedChanged += new System.EventHandler(this.AxisY_CheckedChanged);
            // 
            // AxisX
            // 
            this.AxisX.AutoSize = true;
            this.AxisX.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AxisX.Location = new System.Drawing.Point(182, 4);
            this.AxisX.Name = "AxisX";
            this.AxisX.Size = new System.Drawing.Size(59, 17);
            this.AxisX.TabIndex = 5;
            this.AxisX.TabStop = true;
            this.AxisX.Text = "Axis X";
            this.AxisX.UseVisualStyleBackColor = true;
            this.AxisX.CheckedChanged += new System.EventHandler(this.AxisX_CheckedChanged);
            // 
            // MajorGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(363, 246);
            this.Controls.Add(this.AxisX);
            this.Controls.Add(this.AxisY);
            this.Controls.Add(this.CMD_Cancel);
            this.Controls.Add(this.CMD_OK);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "MajorGrid";
            this.Text = "Major Grid";
            this.Load += new System.EventHandler(this.MajorGrid_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox Enable;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox Mark_Enable;
        private System.Windows.Forms.Button LineColor;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox LineWidth;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox LineDashStyle;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox Tick_Size;
        private System.Windows.Forms.ComboBox Tick_MarkStyle;
        private System.Windows.Forms.ComboBox Tick_LineDashStyle;
        private System.Windows.Forms.Button Tick_LineColor;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox Tick_LineWidth;
        private System.Windows.Forms.ComboBox Interval;
        private System.Windows.Forms.ComboBox IntervalOffSet;
        private System.Windows.Forms.ComboBox Tick_Interval;
        private System.Windows.Forms.ComboBox Tick_IntervalOffSet;
        private System.Windows.Forms.Button CMD_OK;
        private System.Windows.Forms.Button CMD_Cancel;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.RadioButton AxisY;
        private System.Windows.Forms.RadioButton AxisX;
    }
}
