/*
 * Copies one axis's major grid and tick mark settings from the owning Charts form into the
 * controls, lets the user edit them, and writes them back. The Load handler fills the style lists,
 * then loads the Y-axis values, because AxisY starts checked. Switching the radio buttons reloads
 * the controls from the other axis's objects; Apply writes the controls into the objects of
 * whichever axis is checked. "Not Set" and "Auto" in the interval boxes stand for NaN and 0 in
 * both directions, through the TextChanged handlers on load and the Get methods on apply. The form
 * expects its Owner to be a Charts instance, because every member casts Owner to it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace DrameVia
{
    public partial class MajorGrid : Form
    {
        /// <summary>
        /// The controls are only built here; the owner is read in the Load handler, after Owner has
        /// been set.
        /// </summary>
        public MajorGrid()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills a dash-style list with the display values of the owner's ChartLineStyles pairs;
        /// the keys are looked up again from these values when the user applies.
        /// </summary>
        private void AddLineStyles(ref ComboBox combo)
        {
            // Clearing first keeps the list from holding the same entries twice if it is filled
            // again.
            combo.Items.Clear();
            foreach (var KeyValue in ((Charts)Owner).ChartLineStyles)
            {
                combo.Items.Add(KeyValue.Value);
            }
        }

        /// <summary>
        /// Same as AddLineStyles, but for the single tick mark style list, using the owner's
        /// TickMarkStyles values.
        /// </summary>
        private void AddTickStyles()
        {
            Tick_MarkStyle.Items.Clear();
            foreach (var KeyValue in ((Charts)Owner).TickMarkStyles)
            {
                Tick_MarkStyle.Items.Add(KeyValue.Value);
            }
        }

        /// <summary>
        /// Loads the Y-axis objects majorGrid and majorGridMark into the controls, and runs again
        /// each time AxisY becomes checked.
        /// </summary>
        private void SetGUIdata()
        {
            // This local hides Form.Owner; both it and base.Owner refer to the same owning form.
            Charts Owner = ((Charts)base.Owner);
            if (Owner.majorGrid.Enable == true)
            {
                Enable.Checked = true;
            }
            else
            {
                Enable.Checked = false;
            }
            // A NaN interval is shown as "NaN", and the TextChanged handler then turns it into
            // "Not Set"; 0 is shown as "0" and becomes "Auto".
            Interval.Text = Owner.majorGrid.Interval.ToString();
            IntervalOffSet.Text = Owner.majorGrid.IntervalOffSet.ToString();
            LineColor.BackColor = Owner.majorGrid.LineColor;
            // The selection lands only if some value in ChartLineStyles has the same text as the
            // enum name, so the lists must be filled before this runs.
            LineDashStyle.SelectedItem = Owner.majorGrid.LineDashStyle.ToString();
            LineWidth.Text = Owner.majorGrid.LineWidth.ToString();

            Mark_Enable.Checked = Owner.majorGridMark.Enable;
            Tick_Interval.Text = Owner.majorGridMark.Interval.ToString();
            Tick_IntervalOffSet.Text = Owner.majorGridMark.IntervalOffSet.ToString();
            Tick_LineColor.BackColor = Owner.majorGridMark.LineColor;
            Tick_LineDashStyle.SelectedItem = Owner.majorGridMark.LineDashStyle.ToString();
            Tick_LineWidth.Text = Owner.majorGridMark.LineWidth.ToString();
            Tick_Size.Text = Owner.majorGridMark.Size.ToString();
            // Setting Text on this drop-down list selects the item with matching text.
            Tick_MarkStyle.Text = Owner.majorGridMark.tickMarkStyle.ToString();
        }

        /// <summary>
        /// Mirror of SetGUIdata for the X-axis objects X_majorGrid and X_majorGridMark; it runs
        /// only when AxisX becomes checked, and it replaces any unapplied edits.
        /// </summary>
        private void Set_X_GUIdata()
        {
            Charts Owner = ((Charts)base.Owner);

            Enable.Checked = Owner.X_majorGrid.Enable;
            Interval.Text = Owner.X_majorGrid.Interval.ToString();
            IntervalOffSet.Text = Owner.X_majorGrid.IntervalOffSet.ToString();
            LineColor.BackColor = Owner.X_majorGrid.LineColor;
            LineDashStyle.SelectedItem = Owner.X_majorGrid.LineDashStyle.ToString();
            LineWidth.Text = Owner.X_majorGrid.LineWidth.ToString();

            Mark_Enable.Checked = Owner.X_majorGridMark.Enable;
            Tick_Interval.Text = Owner.X_majorGridMark.Interval.ToString();
            Tick_IntervalOffSet.Text = Owner.X_majorGridMark.IntervalOffSet.ToString();
            Tick_LineColor.BackColor = Owner.X_majorGridMark.LineColor;
            Tick_LineDashStyle.SelectedItem = Owner.X_majorGridMark.LineDashStyle.ToString();
            Tick_LineWidth.Text = Owner.X_majorGridMark.LineWidth.ToString();
            Tick_Size.Text = Owner.X_majorGridMark.Size.ToString();
            Tick_MarkStyle.Text = Owner.X_majorGridMark.tickMarkStyle.ToString();
        }

        /// <summary>
        /// The order matters: the lists must hold their items before SetGUIdata tries to select
        /// values in them.
        /// </summary>
        private void MajorGrid_Load(object sender, EventArgs e)
        {
            AddLineStyles(ref LineDashStyle);
            AddLineStyles(ref Tick_LineDashStyle);
            AddTickStyles();
            SetGUIdata();
        }

        /// <summary>
        /// Turns the raw number text into the matching named item. Worked example: NaN is shown as
        /// "NaN", this selects "Not Set", and the text becomes "Not Set". That text fires this
        /// handler again but matches neither branch, so it stops there.
        /// </summary>
        private void Interval_TextChanged(object sender, EventArgs e)
        {
            // The check ignores case, so "NaN" and "nan" both match; the "0" check needs the exact
            // text.
            if (Interval.Text.ToLower() == "nan")
            {
                Interval.SelectedItem = "Not Set";
            }
            else if (Interval.Text == "0")
            {
                Interval.SelectedItem = "Auto";
            }
        }

        /// <summary>
        /// Same NaN/0 mapping as Interval_TextChanged, for the grid offset box.
        /// </summary>
        private void IntervalOffSet_TextChanged(object sender, EventArgs e)
        {
            if (IntervalOffSet.Text.ToLower() == "nan")
            {
                IntervalOffSet.SelectedItem = "Not Set";
            }
            else if (IntervalOffSet.Text == "0")
            {
                IntervalOffSet.SelectedItem = "Auto";
            }
        }

        /// <summary>
        /// Same NaN/0 mapping, for the tick interval box.
        /// </summary>
        private void Tick_Interval_TextChanged(object sender, EventArgs e)
        {
            if (Tick_Interval.Text.ToLower() == "nan")
            {
                Tick_Interval.SelectedItem = "Not Set";
            }
            else if (Tick_Interval.Text == "0")
            {
                Tick_Interval.SelectedItem = "Auto";
            }
        }

        /// <summary>
        /// Same NaN/0 mapping, for the tick offset box.
        /// </summary>
        private void Tick_OffSet_TextChanged(object sender, EventArgs e)
        {
            if (Tick_IntervalOffSet.Text.ToLower() == "nan")
            {
                Tick_IntervalOffSet.SelectedItem = "Not Set";
            }
            else if (Tick_IntervalOffSet.Text == "0")
            {
                Tick_IntervalOffSet.SelectedItem = "Auto";
            }
        }

        /// <summary>
        /// Writes every control into the owner's Y-axis majorGrid and majorGridMark, reversing the
        /// mapping used on load: "Not Set" gives NaN, "Auto" gives 0, and any other text is parsed
        /// as a number.
        /// </summary>
        private void GetMajorGridData()
        {
            Charts Owner = ((Charts)base.Owner);

            Owner.majorGrid.Enable = Enable.Checked;
            if (Interval.Text.ToLower() == "not set")
            {
                Owner.majorGrid.Interval = double.NaN;
            }
            else if (Interval.Text.ToLower() == "auto")
            {
                Owner.majorGrid.Interval = 0;
            }
            else
            {
                // Text that is not a number, or is empty, makes double.Parse throw; CMD_OK_Click
                // reports it before the owner applies anything to the chart.
                Owner.majorGrid.Interval = double.Parse(Interval.Text);
            }

            if (IntervalOffSet.Text.ToLower() == "not set")
            {
                Owner.majorGrid.IntervalOffSet = double.NaN;
            }
            else if (IntervalOffSet.Text.ToLower() == "auto")
            {
                Owner.majorGrid.IntervalOffSet = 0;
            }
            else
            {
                Owner.majorGrid.IntervalOffSet = double.Parse(IntervalOffSet.Text);
            }

            Owner.majorGrid.LineColor = LineColor.BackColor;
            // Looks up the enum key by its display text and casts it to ChartDashStyle; this works
            // because the list was filled from the same dictionary values.
            Owner.majorGrid.LineDashStyle = (ChartDashStyle)Owner.ChartLineStyles.Where(x => x.Value == LineDashStyle.Text).FirstOrDefault().Key;
            // The width must be whole-number text; "1.5" makes int.Parse throw.
            Owner.majorGrid.LineWidth = int.Parse(LineWidth.Text);
            Owner.majorGridMark.Enable = this.Mark_Enable.Checked;

            if (Tick_Interval.Text.ToLower() == "not set")
            {
                Owner.majorGridMark.Interval = double.NaN;
            }
            else if (Tick_Interval.Text.ToLower() == "auto")
            {
                Owner.majorGridMark.Interval = 0;
            }
            else
            {
                Owner.majorGridMark.Interval = double.Parse(Tick_Interval.Text);
            }


            if (Tick_IntervalOffSet.Text.ToLower() == "not set")
            {
                Owner.majorGridMark.IntervalOffSet = double.NaN;
            }
            else if (Tick_IntervalOffSet.Text.ToLower() == "auto")
            {
                Owner.majorGridMark.IntervalOffSet = 0;
            }
            else
            {
                Owner.majorGridMark.IntervalOffSet = double.Parse(Tick_IntervalOffSet.Text);
            }

            Owner.majorGridMark.LineColor = Tick_LineColor.BackColor;
            Owner.majorGridMark.LineDashStyle = (ChartDashStyle)Owner.ChartLineStyles.Where(x => x.Value == Tick_LineDashStyle.Text).FirstOrDefault().Key;
            Owner.majorGridMark.LineWidth = int.Parse(Tick_LineWidth.Text);
            // The tick size accepts fractions, unlike the two widths.
            Owner.majorGridMark.Size = float.Parse(Tick_Size.Text);
            Owner.majorGridMark.tickMarkStyle = (TickMarkStyle)Owner.TickMarkStyles.Where(x => x.Value == Tick_MarkStyle.Text).FirstOrDefault().Key;
        }

        /// <summary>
        /// Mirror of GetMajorGridData, writing the same controls into X_majorGrid and
        /// X_majorGridMark.
        /// </summary>
        private void Get_X_MajorGridData()
        {
            Charts Owner = ((Charts)base.Owner);

            Owner.X_majorGrid.Enable = Enable.Checked;
            if (Interval.Text.ToLower() == "not set")
            {
                Owner.X_majorGrid.Interval = double.NaN;
            }
            else if (Interval.Text.ToLower() == "auto")
            {
                Owner.X_majorGrid.Interval = 0;
            }
            else
            {
                Owner.X_majorGrid.Interval = double.Parse(Interval.Text);
            }

            if (IntervalOffSet.Text.ToLower() == "not set")
            {
                Owner.X_majorGrid.IntervalOffSet = double.NaN;
            }
            else if (IntervalOffSet.Text.ToLower() == "auto")
            {
                Owner.X_majorGrid.IntervalOffSet = 0;
            }
            else
            {
                Owner.X_majorGrid.IntervalOffSet = double.Parse(IntervalOffSet.Text);
            }

            Owner.X_majorGrid.LineColor = LineColor.BackColor;
            Owner.X_majorGrid.LineDashStyle = (ChartDashStyle)Owner.ChartLineStyles.Where(x => x.Value == LineDashStyle.Text).FirstOrDefault().Key;
            Owner.X_majorGrid.LineWidth = int.Parse(LineWidth.Text);

            Owner.X_majorGridMark.Enable = this.Mark_Enable.Checked;
            if (Tick_Interval.Text.ToLower() == "not set")
            {
                Owner.X_majorGridMark.Interval = double.NaN;
            }
            else if (Tick_Interval.Text.ToLower() == "auto")
            {
                Owner.X_majorGridMark.Interval = 0;
            }
            else
            {
                Owner.X_majorGridMark.Interval = double.Parse(Tick_Interval.Text);
            }

            if (Tick_IntervalOffSet.Text.ToLower() == "not set")
            {
                Owner.X_majorGridMark.IntervalOffSet = double.NaN;
            }
            else if (Tick_IntervalOffSet.Text.ToLower() == "auto")
            {
                Owner.X_majorGridMark.IntervalOffSet = 0;
            }
            else
            {
                Owner.X_majorGridMark.IntervalOffSet = double.Parse(Tick_IntervalOffSet.Text);
            }

            Owner.X_majorGridMark.LineColor = Tick_LineColor.BackColor;
            Owner.X_majorGridMark.LineDashStyle = (ChartDashStyle)Owner.ChartLineStyles.Where(x => x.Value == Tick_LineDashStyle.Text).FirstOrDefault().Key;
            Owner.X_majorGridMark.LineWidth = int.Parse(Tick_LineWidth.Text);
            Owner.X_majorGridMark.Size = float.Parse(Tick_Size.Text);
            Owner.X_majorGridMark.tickMarkStyle = (TickMarkStyle)Owner.TickMarkStyles.Where(x => x.Value == Tick_MarkStyle.Text).FirstOrDefault().Key;
        }

        /// <summary>
        /// The two radio buttons share one container, so only one branch runs. In each branch the
        /// dialog's values are copied into the owner's objects first, and only then is the owner's
        /// matching Set method called, so the call order matters. The dialog stays open after
        /// Apply. Text that is not a number is refused with "Invalid data" and the chart is left
        /// as it was.
        /// </summary>
        private void CMD_OK_Click(object sender, EventArgs e)
        {
            try
            {
                if (AxisY.Checked == true)
                {
                    GetMajorGridData();
                    ((Charts)base.Owner).SetMajorGridData();
                }
                if (AxisX.Checked == true)
                {
                    Get_X_MajorGridData();
                    ((Charts)base.Owner).Set_X_MajorGridData();
                }
            }
            catch
            {
                MessageBox.Show("Invalid data", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }


        /// <summary>
        /// Both colour buttons share colorDialog1, so the dialog opens with the colour picked last,
        /// not the button's current colour. Cancelling the dialog leaves the button unchanged.
        /// </summary>
        private void LineColor_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                LineColor.BackColor = colorDialog1.Color;
            }
        }

        private void Tick_LineColor_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                Tick_LineColor.BackColor = colorDialog1.Color;
            }
        }

        /// <summary>
        /// Closes without writing anything, but values from an earlier Apply stay on the owner.
        /// </summary>
        private void CMD_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// CheckedChanged fires on both radio buttons when the choice switches, so the check here
        /// reloads the controls only for the button that became checked.
        /// </summary>
        private void AxisY_CheckedChanged(object sender, EventArgs e)
        {
            if (AxisY.Checked == true)
            {
                SetGUIdata();
            }
        }

        private void AxisX_CheckedChanged(object sender, EventArgs e)
        {
            // Reloads the X-axis values in place of the Y-axis ones.
            if (AxisX.Checked == true) Set_X_GUIdata();

        }
    }

}
