/*
 * Edits the minor grid lines and minor tick marks of one chart axis at a time by reading and
 * writing settings objects held by the owning Charts form. On load, the dash-style and tick-style
 * lists are filled from the owner's lookup tables, and the Y-axis values are copied into the
 * controls. Toggling the axis radio buttons reloads the controls from the other axis's settings.
 * Apply copies the controls back into the selected axis's settings and asks the owner to redraw.
 * The dialog must be shown with a Charts owner, since every step casts Owner to that type.
 */
namespace DrameVia
{
    using System;
    using System.Linq;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;

    /// <summary>
    /// One set of controls serves both axes, and the axis radio buttons decide which pair of owner
    /// settings the controls mirror. Edits not applied before switching axis are overwritten by the
    /// reload.
    /// </summary>
    public class MinorGrid : Form
    {
        /// <summary>
        /// Shared by both colour buttons. The picked colour is stored only as the button's
        /// BackColor, which the Get methods read back.
        /// </summary>
        private System.Windows.Forms.ColorDialog colorDialog1;
        private Button CMD_OK;
        private ComboBox Tick_Interval;
        private GroupBox groupBox2;
        private Label label12;
        private ComboBox Tick_IntervalOffSet;
        private Label label11;
        private TextBox Tick_Size;
        private ComboBox Tick_MarkStyle;
        private ComboBox Tick_LineDashStyle;
        private CheckBox Mark_Enable;
        private Button Tick_LineColor;
        private Label label9;
        private Label label2;
        private Label label10;
        private Label label7;
        private Label label8;
        private TextBox Tick_LineWidth;
        private TextBox LineWidth;
        private Label label3;
        private Label label1;
        private CheckBox Enable;
        private Button CMD_Cancel;
        private Label label4;
        private GroupBox groupBox1;
        private ComboBox Interval;
        private ComboBox IntervalOffSet;
        private ComboBox LineDashStyle;
        private Button LineColor;
        private Label label6;
        private Label label5;
        private IContainer components = null;
        private RadioButton AxisX;
        private RadioButton AxisY;

        public MinorGrid()
        {
            this.InitializeComponent();
        }

        private void Tick_LineColor_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                this.Tick_LineColor.BackColor = this.colorDialog1.Color;
            }
        }

        /// <summary>
        /// Fills the given list with the display names (the Value side) of the owner's
        /// ChartLineStyles pairs, and the Get methods later map a chosen name back to its Key.
        /// Clearing first keeps repeated calls from duplicating entries.
        /// </summary>
        private void AddLineStyles(ref ComboBox combo)
        {
            combo.Items.Clear();
            foreach (var LineStyles in ((Charts)this.Owner).ChartLineStyles)
            { 
                combo.Items.Add( LineStyles.Value);
            }
        }

        /// <summary>
        /// Same as AddLineStyles, but for the single tick mark style list, using the owner's
        /// TickMarkStyles pairs.
        /// </summary>
        private void AddTickStyles()
        {
            Tick_MarkStyle.Items.Clear();
            foreach (var LineStyles in ((Charts)this.Owner).TickMarkStyles)
            {
                Tick_MarkStyle.Items.Add(LineStyles.Value);
            }
        }

        /// <summary>
        /// Keeps the box in the vocabulary the Get methods expect: a loaded NaN is shown as the Not
        /// Set item and a loaded 0 as Auto, so an unchanged value round-trips (0 to "0" to Auto to
        /// 0.0). Any other text is left as typed.
        /// </summary>
        private void Interval_TextChanged(object sender, EventArgs e)
        {
            if (Interval.Text.ToLower() == "nan")
                Interval.SelectedItem = "Not Set";
            else if(Interval.Text== "0")
                Interval.SelectedItem = "Auto";
        }

        /// <summary>
        /// Same mapping as Interval_TextChanged, for the grid offset box.
        /// </summary>
        private void IntervalOffSet_TextChanged(object sender, EventArgs e)
        {
            if (IntervalOffSet.Text.ToLower() == "nan")
                IntervalOffSet.SelectedItem = "Not Set";
            else if (IntervalOffSet.Text == "0")
                IntervalOffSet.SelectedItem = "Auto";
        }

        private void Tick_Interval_TextChanged(object sender, EventArgs e)
        {
            if (Tick_Interval.Text.ToLower() == "nan")
                Tick_Interval.SelectedItem = "Not Set";
            else if (Tick_Interval.Text == "0")
                Tick_Interval.SelectedItem = "Auto";
        }

        private void Tick_IntervalOffSet_TextChanged(object sender, EventArgs e)
        {
            if (Tick_IntervalOffSet.Text.ToLower() == "nan")
                Tick_IntervalOffSet.SelectedItem = "Not Set";
            else if (Tick_IntervalOffSet.Text == "0")
                Tick_IntervalOffSet.SelectedItem = "Auto";
        }

        /// <summary>
        /// Copies the Y-axis settings (minorGrid and minorGridMark) into the controls. Numbers go
        /// in as text, which fires the TextChanged handlers that swap NaN and 0 for Not Set and
        /// Auto. Dash styles are selected by the enum's name, so the lists must already be filled.
        /// </summary>
        private void SetGUIdata()
        {
            var Chart = (Charts)this.Owner;
            Enable.Checked = Chart.minorGrid.Enable;
            Interval.Text = Chart.minorGrid.Interval.ToString();
            IntervalOffSet.Text = Chart.minorGrid.IntervalOffSet.ToString();
            LineColor.BackColor = Chart.minorGrid.LineColor;
            LineDashStyle.SelectedItem = Chart.minorGrid.LineDashStyle.ToString();
            LineWidth.Text = Chart.minorGrid.LineWidth.ToString();

            Mark_Enable.Checked = Chart.minorGridMark.Enable;
            Tick_Interval.Text = Chart.minorGridMark.Interval.ToString();
            Tick_IntervalOffSet.Text = Chart.minorGridMark.IntervalOffSet.ToString();
            Tick_LineColor.BackColor = Chart.minorGridMark.LineColor;
            Tick_LineDashStyle.SelectedItem = Chart.minorGridMark.LineDashStyle.ToString();
            Tick_LineWidth.Text = Chart.minorGridMark.LineWidth.ToString();
            Tick_Size.Text = Chart.minorGridMark.Size.ToString();
            Tick_MarkStyle.Text = Chart.minorGridMark.tickMarkStyle.ToString();
        }
        /// <summary>
        /// Mirror of SetGUIdata, reading X_minorGrid and X_minorGridMark instead.
        /// </summary>
        private void Set_X_GUIdata()
        {
            var Chart = (Charts)this.Owner;
            Enable.Checked = Chart.X_minorGrid.Enable;
            Interval.Text = Chart.X_minorGrid.Interval.ToString();
            IntervalOffSet.Text = Chart.X_minorGrid.IntervalOffSet.ToString();
            LineColor.BackColor = Chart.X_minorGrid.LineColor;
            LineDashStyle.SelectedItem = Chart.X_minorGrid.LineDashStyle.ToString();
            LineWidth.Text = Chart.X_minorGrid.LineWidth.ToString();

            Mark_Enable.Checked = Chart.X_minorGridMark.Enable;
            Tick_Interval.Text = Chart.X_minorGridMark.Interval.ToString();
            Tick_IntervalOffSet.Text = Chart.X_minorGridMark.IntervalOffSet.ToString();
            Tick_LineColor.BackColor = Chart.X_minorGridMark.LineColor;
            Tick_LineDashStyle.SelectedItem = Chart.X_minorGridMark.LineDashStyle.ToString();
            Tick_LineWidth.Text = Chart.X_minorGridMark.LineWidth.ToString();
            Tick_Size.Text = Chart.X_minorGridMark.Size.ToString();
            Tick_MarkStyle.Text = Chart.X_minorGridMark.tickMarkStyle.ToString();
        }

        /// <summary>
        /// The lists are filled before SetGUIdata so its SelectedItem and Text assignments have
        /// items to match. The Y axis is loaded because AxisY starts checked.
        /// </summary>
        private void MinorGrid_Load(object sender, EventArgs e)
        {
            this.AddLineStyles(ref this.LineDashStyle);
            this.AddLineStyles(ref this.Tick_LineDashStyle);
            this.AddTickStyles();

            this.SetGUIdata();
        }

        /// <summary>
        /// Writes the controls into the Y-axis settings objects without redrawing, and CMD_OK_Click
        /// then asks the owner to apply them. Fields are assigned in order, so if a Parse call
        /// throws on non-numeric or empty text, the fields before it have already changed, but
        /// CMD_OK_Click reports it and the chart is not touched.
        /// </summary>
        private void GetMinorGridData()
        {
            var Chart = (Charts)this.Owner;
            Chart.minorGrid.Enable = Enable.Checked;
            // Not Set becomes NaN and Auto becomes 0.0, matched case-insensitively. Any other text
            // must parse as a number in the current culture, so "2.5" gives 2.5.
            if (Interval.Text.ToLower() == "not set")
                Chart.minorGrid.Interval = double.NaN;
            else if (Interval.Text.ToLower() == "auto")
                Chart.minorGrid.Interval = 0.0;
            else
                Chart.minorGrid.Interval = double.Parse(Interval.Text);

            if (IntervalOffSet.Text.ToLower() == "not set")
                Chart.minorGrid.IntervalOffSet = double.NaN;
            else if (IntervalOffSet.Text.ToLower() == "auto")
                Chart.minorGrid.IntervalOffSet = 0.0;
            else
                Chart.minorGrid.IntervalOffSet = double.Parse(IntervalOffSet.Text);

            Chart.minorGrid.LineColor = LineColor.BackColor;

            // Reverse lookup: finds the pair whose display name equals the chosen text and casts
            // its Key to the chart's dash style enum.
            Chart.minorGrid.LineDashStyle = (ChartDashStyle)Chart.ChartLineStyles.FirstOrDefault(x => x.Value == LineDashStyle.Text).Key;
            Chart.minorGrid.LineWidth = int.Parse(LineWidth.Text);

            Chart.minorGridMark.Enable = Mark_Enable.Checked;
            if (Tick_Interval.Text.ToLower() == "not set")
                Chart.minorGridMark.Interval = double.NaN;
            else if (Tick_Interval.Text.ToLower() == "auto")
                Chart.minorGridMark.Interval = 0.0;
            else 
                Chart.minorGridMark.Interval = double.Parse(Tick_Interval.Text);

            if (Tick_IntervalOffSet.Text.ToLower() == "not set")
                Chart.minorGridMark.IntervalOffSet = double.NaN;
            else if (Tick_IntervalOffSet.Text.ToLower() == "auto")
                Chart.minorGridMark.IntervalOffSet = 0.0;
            else 
                Chart.minorGridMark.IntervalOffSet = double.Parse(Tick_IntervalOffSet.Text);
            Chart.minorGridMark.LineColor = Tick_LineColor.BackColor;

            Chart.minorGridMark.LineDashStyle = (ChartDashStyle)Chart.ChartLineStyles.FirstOrDefault(x => x.Value == Tick_LineDashStyle.Text).Key;

            Chart.minorGridMark.LineWidth = int.Parse(Tick_LineWidth.Text);
            // Tick size is parsed as a float, unlike the integer line widths, so "1.5" is accepted
            // here but not in the width boxes.
            Chart.minorGridMark.Size = float.Parse(Tick_Size.Text);

            // Same reverse lookup as the dash style, against the owner's TickMarkStyles pairs.
            Chart.minorGridMark.tickMarkStyle = (TickMarkStyle)Chart.TickMarkStyles.FirstOrDefault(x => x.Value == Tick_MarkStyle.Text).Key;
        }   

        /// <summary>
        /// Same conversions and assignment order as GetMinorGridData, written into X_minorGrid and
        /// X_minorGridMark.
        /// </summary>
        private void Get_X_MinorGridData()
        {
            var Chart = (Charts)this.Owner;
            Chart.X_minorGrid.Enable = Enable.Checked;
            if (Interval.Text.ToLower() == "not set")
                Chart.X_minorGrid.Interval = double.NaN;
            else if (Interval.Text.ToLower() == "auto")
                Chart.X_minorGrid.Interval = 0.0;
            else
                Chart.X_minorGrid.Interval = double.Parse(Interval.Text);

            if (IntervalOffSet.Text.ToLower() == "not set")
                Chart.X_minorGrid.IntervalOffSet = double.NaN;
            else if (IntervalOffSet.Text.ToLower() == "auto")
                Chart.X_minorGrid.IntervalOffSet = 0.0;
            else
                Chart.X_minorGrid.IntervalOffSet = double.Parse(IntervalOffSet.Text);

            Chart.X_minorGrid.LineColor = LineColor.BackColor;

            Chart.X_minorGrid.LineDashStyle = (ChartDashStyle)Chart.ChartLineStyles.FirstOrDefault(x => x.Value == LineDashStyle.Text).Key;
            Chart.X_minorGrid.LineWidth = int.Parse(LineWidth.Text);

            Chart.X_minorGridMark.Enable = Mark_Enable.Checked;
            if (Tick_Interval.Text.ToLower() == "not set")
                Chart.X_minorGridMark.Interval = double.NaN;
            else if (Tick_Interval.Text.ToLower() == "auto")
                Chart.X_minorGridMark.Interval = 0.0;
            else 
                Chart.X_minorGridMark.Interval = double.Parse(Tick_Interval.Text);

            if (Tick_IntervalOffSet.Text.ToLower() == "not set")
                Chart.X_minorGridMark.IntervalOffSet = double.NaN;
            else if (Tick_IntervalOffSet.Text.ToLower() == "auto")
                Chart.X_minorGridMark.IntervalOffSet = 0.0;
            else 
                Chart.X_minorGridMark.IntervalOffSet = double.Parse(Tick_IntervalOffSet.Text);
            Chart.X_minorGridMark.LineColor = Tick_LineColor.BackColor;

            Chart.X_minorGridMark.LineDashStyle = (ChartDashStyle)Chart.ChartLineStyles.FirstOrDefault(x => x.Value == Tick_LineDashStyle.Text).Key;

            Chart.X_minorGridMark.LineWidth = int.Parse(Tick_LineWidth.Text);
            Chart.X_minorGridMark.Size = float.Parse(Tick_Size.Text);

            Chart.X_minorGridMark.tickMarkStyle = (TickMarkStyle)Chart.TickMarkStyles.FirstOrDefault(x => x.Value == Tick_MarkStyle.Text).Key;
        }   
        /// <summary>
        /// Applies only the axis currently shown: the form values go into that axis's settings,
        /// then the owner's matching Set method pushes them to the chart. The form is not closed
        /// here, so Apply can be pressed repeatedly. Text that is not a number is refused with
        /// "Invalid data" and the chart is left as it was.
        /// </summary>
        private void CMD_OK_Click(object sender, EventArgs e)
        {
            try
            {
                if (AxisY.Checked)
                {
                    this.GetMinorGridData();
                    ((Charts)this.Owner).SetMinorGridData();
                }
                else if (AxisX.Checked)
                {
                    this.Get_X_MinorGridData();
                    ((Charts)this.Owner).Set_X_MinorGridData();
                }
            }
            catch
            {
                MessageBox.Show("Invalid data", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void CMD_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Tick_IntervalOffSet_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Cancelling the colour dialog leaves the button's colour, and so the setting, unchanged.
        /// </summary>
        private void LineColor_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                this.LineColor.BackColor = this.colorDialog1.Color;
            }
        }

        /// <summary>
        /// CheckedChanged fires for both the button being cleared and the one being set, so
        /// reloading only on the checked one loads the controls once per switch.
        /// </summary>
        private void AxisY_CheckedChanged(object sender, EventArgs e)
        {
            if (AxisY.Checked)
                this.SetGUIdata();
        }

        /// <summary>
        /// Loads the X-axis settings when Axis X becomes the selected button.
        /// </summary>
        private void AxisX_CheckedChanged(object sender, EventArgs e)
        {
            if (AxisX.Checked)
                this.Set_X_GUIdata();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls. AxisY.Checked is set before its CheckedChanged handler
        /// is attached, so no reload runs here, before the form has an owner, and the first load
        /// comes from MinorGrid_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.CMD_OK = new System.Windows.Forms.Button();
            Tick_Interval = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            Tick_IntervalOffSet = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            Tick_Size = new System.Windows.Forms.TextBox();
            Tick_MarkStyle = new System.Windows.Forms.ComboBox();
            Tick_LineDashStyle = new System.Windows.Forms.ComboBox();
            Mark_Enable = new System.Windows.Forms.CheckBox();
            Tick_LineColor = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            Tick_LineWidth = new System.Windows.Forms.TextBox();
            this.LineWidth = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            Enable = new System.Windows.Forms.CheckBox();
            this.CMD_Cancel = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            Interval = new System.Windows.Forms.ComboBox();
            IntervalOffSet = new System.Windows.Forms.ComboBox();
            this.LineDashStyle = new System.Windows.Forms.ComboBox();
            this.LineColor = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            AxisX = new System.Windows.Forms.RadioButton();
            AxisY = new System.Windows.Forms.RadioButton();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // CMD_OK
            // 
            this.CMD_OK.Location = new System.Drawing.Point(3, 203);
            this.CMD_OK.Name = "CMD_OK";
            this.CMD_OK.Size = new System.Drawing.Size(75, 36);
            this.CMD_OK.TabIndex = 6;
            this.CMD_OK.Text = "Apply";
            this.CMD_OK.UseVisualStyleBackColor = true;
            this.CMD_OK.Click += new System.EventHandler(this.CMD_OK_Click);
            // 
            // Tick_Interval
            // 
            Tick_Interval.FormattingEnabled = true;
            Tick_Interval.Items.AddRange(new object[] {
            "Not Set",
            "Auto"});
            Tick_Interval.Location = new System.Drawing.Point(88, 39);
            Tick_Interval.Name = "Tick_Interval";
            Tick_Interval.Size = new System.Drawing.Size(72, 21);
            Tick_Interval.TabIndex = 15;
            Tick_Interval.TextChanged += new System.EventHandler(Tick_Interval_TextChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(Tick_Interval);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(Tick_IntervalOffSet);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(Tick_Size);
            this.groupBox2.Controls.Add(Tick_MarkStyle);
            this.groupBox2.Controls.Add(Tick_LineDashStyle);
            this.groupBox2.Controls.Add(Mark_Enable);
            this.groupBox2.Controls.Add(Tick_LineColor);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(Tick_LineWidth);
            this.groupBox2.Location = new System.Drawing.Point(185, 25);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(169, 218);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Minor Tick Mark";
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
            Tick_IntervalOffSet.FormattingEnabled = true;
            Tick_IntervalOffSet.Items.AddRange(new object[] {
            "Not Set",
            "Auto"});
            Tick_IntervalOffSet.Location = new System.Drawing.Point(88, 66);
            Tick_IntervalOffSet.Name = "Tick_IntervalOffSet";
            Tick_IntervalOffSet.Size = new System.Drawing.Size(72, 21);
            Tick_IntervalOffSet.TabIndex = 15;
            Tick_IntervalOffSet.SelectedIndexChanged += new System.EventHandler(Tick_IntervalOffSet_SelectedIndexChanged);
            Tick_IntervalOffSet.TextChanged += new System.EventHandler(Tick_IntervalOffSet_TextChanged);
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
            Tick_Size.Location = new System.Drawing.Point(88, 170);
            Tick_Size.Name = "Tick_Size";
            Tick_Size.Size = new System.Drawing.Size(72, 20);
            Tick_Size.TabIndex = 17;
            // 
            // Tick_MarkStyle
            // 
            Tick_MarkStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            Tick_MarkStyle.FormattingEnabled = true;
            Tick_MarkStyle.Location = new System.Drawing.Point(88, 193);
            Tick_MarkStyle.Name = "Tick_MarkStyle";
            Tick_MarkStyle.Size = new System.Drawing.Size(72, 21);
            Tick_MarkStyle.TabIndex = 15;
            // 
            // Tick_LineDashStyle
            // 
            Tick_LineDashStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            Tick_LineDashStyle.FormattingEnabled = true;
            Tick_LineDashStyle.Location = new System.Drawing.Point(88, 117);
            Tick_LineDashStyle.Name = "Tick_LineDashStyle";
            Tick_LineDashStyle.Size = new System.Drawing.Size(72, 21);
            Tick_LineDashStyle.TabIndex = 15;
            // 
            // Mark_Enable
            // 
            Mark_Enable.AutoSize = true;
            Mark_Enable.Location = new System.Drawing.Point(6, 19);
            Mark_Enable.Name = "Mark_Enable";
            Mark_Enable.Size = new System.Drawing.Size(58, 17);
            Mark_Enable.TabIndex = 1;
            Mark_Enable.Text = "Enable";
            Mark_Enable.UseVisualStyleBackColor = true;
            // 
            // Tick_LineColor
            // 
            Tick_LineColor.BackColor = System.Drawing.Color.Silver;
            Tick_LineColor.Location = new System.Drawing.Point(88, 92);
            Tick_LineColor.Name = "Tick_LineColor";
            Tick_LineColor.Size = new System.Drawing.Size(72, 20);
            Tick_LineColor.TabIndex = 14;
            Tick_LineColor.UseVisualStyleBackColor = false;
            Tick_LineColor.Click += new System.EventHandler(this.Tick_LineColor_Click);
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
            Tick_LineWidth.Location = new System.Drawing.Point(88, 144);
            Tick_LineWidth.Name = "Tick_LineWidth";
            Tick_LineWidth.Size = new System.Drawing.Size(72, 20);
            Tick_LineWidth.TabIndex = 7;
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
            Enable.AutoSize = true;
            Enable.Location = new System.Drawing.Point(6, 19);
            Enable.Name = "Enable";
            Enable.Size = new System.Drawing.Size(58, 17);
            Enable.TabIndex = 1;
            Enable.Text = "Enable";
            Enable.UseVisualStyleBackColor = true;
            // 
            // CMD_Cancel
            // 
            this.CMD_Cancel.Location = new System.Drawing.Point(94, 203);
            this.CMD_Cancel.Name = "CMD_Cancel";
            this.CMD_Cancel.Size = new System.Drawing.Size(75, 36);
            this.CMD_Cancel.TabIndex = 7;
            this.CMD_Cancel.Text = "Cancel";
            this.CMD_Cancel.UseVisualStyleBackColor = true;
            this.CMD_Cancel.Click += new System.EventHandler(this.CMD_Cancel_Click);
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
            // groupBox1
            // 
            this.groupBox1.Controls.Add(Interval);
            this.groupBox1.Controls.Add(IntervalOffSet);
            this.groupBox1.Controls.Add(this.LineDashStyle);
            this.groupBox1.Controls.Add(this.LineColor);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.LineWidth);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(Enable);
            this.groupBox1.Location = new System.Drawing.Point(3, 25);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(169, 172);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Minor Grid";
            // 
            // Interval
            // 
            Interval.FormattingEnabled = true;
            Interval.Items.AddRange(new object[] {
            "Not Set",
            "Auto"});
            Interval.Location = new System.Drawing.Point(91, 35);
            Interval.Name = "Interval";
            Interval.Size = new System.Drawing.Size(72, 21);
            Interval.TabIndex = 15;
            Interval.TextChanged += new System.EventHandler(Interval_TextChanged);
            // 
            // IntervalOffSet
            // 
            IntervalOffSet.FormattingEnabled = true;
            IntervalOffSet.Items.AddRange(new object[] {
            "Not Set",
            "Auto"});
            IntervalOffSet.Location = new System.Drawing.Point(91, 61);
            IntervalOffSet.Name = "IntervalOffSet";
            IntervalOffSet.Size = new System.Drawing.Size(72, 21);
            IntervalOffSet.TabIndex = 15;
            IntervalOffSet.TextChanged += new System.EventHandler(IntervalOffSet_TextChanged);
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
            // AxisX
            // 
            AxisX.AutoSize = true;
            AxisX.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            AxisX.Location = new System.Drawing.Point(174, 2);
            AxisX.Name = "AxisX";
            AxisX.Size = new System.Drawing.Size(59, 17);
            AxisX.TabIndex = 9;
            AxisX.TabStop = true;
            AxisX.Text = "Axis X";
            AxisX.UseVisualStyleBackColor = true;
            AxisX.CheckedChanged += new System.EventHandler(AxisX_CheckedChanged);
            // 
            // AxisY
            // 
            AxisY.AutoSize = true;
            AxisY.Checked = true;
            AxisY.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            AxisY.Location = new System.Drawing.Point(107, 2);
            AxisY.Name = "AxisY";
            AxisY.Size = new System.Drawing.Size(59, 17);
            AxisY.TabIndex = 8;
            AxisY.TabStop = true;
            AxisY.Text = "Axis Y";
            AxisY.UseVisualStyleBackColor = true;
            AxisY.CheckedChanged += new System.EventHandler(AxisY_CheckedChanged);
            // 
            // MinorGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(356, 248);
            this.Controls.Add(AxisX);
            this.Controls.Add(AxisY);
            this.Controls.Add(this.CMD_OK);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.CMD_Cancel);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "MinorGrid";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Minor Grid";
            this.Load += new System.EventHandler(this.MinorGrid_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
