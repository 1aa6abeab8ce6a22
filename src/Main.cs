using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace DrameVia
{
    public partial class Main : Form
    {
        public Entities.project proj = new Entities.project();

        public Main()
        {
            InitializeComponent();
            // Mono lays a ToolStripTextBox out at its text box's preferred width, which is 0 when
            // empty, and raises its TextChanged twice, once before the text changes: so the text
            // boxes themselves get a width and the handler.
            Limit.TextBox.MinimumSize = new System.Drawing.Size(60, 0);
            Limit2.TextBox.MinimumSize = new System.Drawing.Size(60, 0);
            Limit.TextBox.TextChanged += new EventHandler(Limit_TextChanged);
            Limit2.TextBox.TextChanged += new EventHandler(Limit_TextChanged);
        }

        private void MnuOpen_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "Comma Delemeted Files (*.csv)|*.csv";
            openFileDialog1.Multiselect = true;
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                OpenFiles(openFileDialog1.FileNames);
            }
        }

        /// <summary>
        /// Opens one chart window per file that is not open yet; a file that Charts cannot read
        /// leaves a disposed form behind, and the user is told.
        /// </summary>
        public void OpenFiles(string[] paths)
        {
            foreach (string path in paths)
            {
                FileInfo file = new FileInfo(path);
                if (proj.Find_Trace(file.FullName) != null)
                {
                    continue;
                }
                Charts chart = new Charts(file);
                if (chart.IsDisposed)
                {
                    MessageBox.Show(file.Name + " is not a sweep file", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    continue;
                }
                chart.Name = file.FullName;
                chart.MdiParent = this;
                proj.traces.Rows.Add(file.Name, file.FullName, "", "");
                Refresh_Traces_list();
                chart.Show();
            }
        }

        public void Refresh_Traces_list()
        {
            DGVtraces.Rows.Clear();
            foreach (DataRow row in proj.traces.Rows)
            {
                DGVtraces.Rows.Add(row.ItemArray);
            }
        }

        public void SelectTrace(string name)
        {
            foreach (DataGridViewRow row in DGVtraces.Rows)
            {
                row.Selected = row.Cells[ColFilePath.Index].Value.ToString() == name;
            }
            Charts chart = MdiChildren.FirstOrDefault(x => x.Name == name) as Charts;
            if (chart != null)
            {
                DGVprop.DataSource = chart.CurrentTrace.Header.ToList();
            }
        }

        private void DGVtraces_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            string path = DGVtraces.Rows[e.RowIndex].Cells[ColFilePath.Index].Value.ToString();
            Form chart = MdiChildren.FirstOrDefault(x => x.Name == path);
            if (chart != null)
            {
                chart.Activate();
                // Mono does not always raise the chart's Activated here, which would call this;
                // the grid keeps the focus so that Site ID and Site NO can be typed.
                SelectTrace(path);
                DGVtraces.Focus();
            }
        }

        private void DGVtraces_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow row = DGVtraces.Rows[e.RowIndex];
            proj.Insert_SiteData(Convert.ToString(row.Cells[ColFilePath.Index].Value), Convert.ToString(row.Cells[ColSiteID.Index].Value), Convert.ToString(row.Cells[ColSiteNO.Index].Value));
        }

        /// <summary>
        /// Converts only when the mode changes: converting VSWR data to VSWR again flattens it.
        /// </summary>
        private void MnuMode_VSWR_Click(object sender, EventArgs e)
        {
            Charts chart = ActiveMdiChild as Charts;
            if (chart == null || MnuMode_VSWR.Checked)
            {
                return;
            }
            MnuMode_VSWR.Checked = true;
            chart.CmdVSWRmode_Click(sender, e);
        }

        private void MnuMode_RTLS_Click(object sender, EventArgs e)
        {
            Charts chart = ActiveMdiChild as Charts;
            if (chart == null || MnuMode_RTLS.Checked)
            {
                return;
            }
            MnuMode_RTLS.Checked = true;
            chart.CmdLossMode_Click(sender, e);
        }

        private void Limit_TextChanged(object sender, EventArgs e)
        {
            Charts chart = ActiveMdiChild as Charts;
            if (chart != null)
            {
                chart.DrawLimit();
            }
        }

        public void cmd_remove_limit1_Click(object sender, EventArgs e)
        {
            Limit.Text = "";
            RedrawLimits();
        }

        public void cmd_remove_limit2_Click(object sender, EventArgs e)
        {
            Limit2.Text = "";
            RedrawLimits();
        }

        private void RedrawLimits()
        {
            Charts chart = ActiveMdiChild as Charts;
            if (chart != null)
            {
                chart.RefreshChart();
                chart.DrawLimit();
            }
        }
    }
}
