/*
 * The Auto Scale dialog: shows the owning Charts' Auto_Scale, Y_Max and Y_Min, and on OK writes
 * them back and asks the owner to rescale. The form expects its Owner to be a Charts instance.
 */
using System;
using System.Windows.Forms;

namespace DrameVia
{
    public partial class FRM_Scale : Form
    {
        public FRM_Scale()
        {
            InitializeComponent();
        }

        private void FRM_Scale_Load(object sender, EventArgs e)
        {
            Charts Owner = ((Charts)base.Owner);
            Auto_Scale.Checked = Owner.Auto_Scale;
            Y_Max.Text = Owner.Y_Max.ToString();
            Y_Min.Text = Owner.Y_Min.ToString();
        }

        /// <summary>
        /// Both boxes must hold whole numbers; otherwise nothing is written and the dialog stays open.
        /// </summary>
        private void CMD_OK_Click(object sender, EventArgs e)
        {
            int max, min;
            if (!int.TryParse(Y_Max.Text, out max) || !int.TryParse(Y_Min.Text, out min))
            {
                MessageBox.Show("Invalid data", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            Charts Owner = ((Charts)base.Owner);
            Owner.Auto_Scale = Auto_Scale.Checked;
            Owner.Y_Max = max;
            Owner.Y_Min = min;
            Owner.ScaleChart();
            Close();
        }

        private void CMD_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
