namespace DrameVia
{
    partial class FRM_Scale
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
            this.Auto_Scale = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.Y_Max = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.Y_Min = new System.Windows.Forms.TextBox();
            this.CMD_OK = new System.Windows.Forms.Button();
            this.CMD_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Auto_Scale
            // 
            this.Auto_Scale.AutoSize = true;
            this.Auto_Scale.Location = new System.Drawing.Point(12, 12);
            this.Auto_Scale.Name = "Auto_Scale";
            this.Auto_Scale.Size = new System.Drawing.Size(78, 17);
            this.Auto_Scale.TabIndex = 0;
            this.Auto_Scale.Text = "Auto Scale";
            this.Auto_Scale.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Y Max";
            // 
            // Y_Max
            // 
            this.Y_Max.Location = new System.Drawing.Point(70, 39);
            this.Y_Max.Name = "Y_Max";
            this.Y_Max.Size = new System.Drawing.Size(80, 20);
            this.Y_Max.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(34, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Y Min";
            // 
            // Y_Min
            // 
            this.Y_Min.Location = new System.Drawing.Point(70, 65);
            this.Y_Min.Name = "Y_Min";
            this.Y_Min.Size = new System.Drawing.Size(80, 20);
            this.Y_Min.TabIndex = 4;
            // 
            // CMD_OK
            // 
            this.CMD_OK.Location = new System.Drawing.Point(12, 100);
            this.CMD_OK.Name = "CMD_OK";
            this.CMD_OK.Size = new System.Drawing.Size(66, 28);
            this.CMD_OK.TabIndex = 5;
            this.CMD_OK.Text = "OK";
            this.CMD_OK.UseVisualStyleBackColor = true;
            this.CMD_OK.Click += new System.EventHandler(this.CMD_OK_Click);
            // 
            // CMD_Cancel
            // 
            this.CMD_Cancel.Location = new System.Drawing.Point(84, 100);
            this.CMD_Cancel.Name = "CMD_Cancel";
            this.CMD_Cancel.Size = new System.Drawing.Size(66, 28);
            this.CMD_Cancel.TabIndex = 6;
            this.CMD_Cancel.Text = "Cancel";
            this.CMD_Cancel.UseVisualStyleBackColor = true;
            this.CMD_Cancel.Click += new System.EventHandler(this.CMD_Cancel_Click);
            // 
            // FRM_Scale
            // 
            this.AcceptButton = this.CMD_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CMD_Cancel;
            this.ClientSize = new System.Drawing.Size(164, 140);
            this.Controls.Add(this.Auto_Scale);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Y_Max);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.Y_Min);
            this.Controls.Add(this.CMD_OK);
            this.Controls.Add(this.CMD_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FRM_Scale";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Scale";
            this.Load += new System.EventHandler(this.FRM_Scale_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.CheckBox Auto_Scale;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox Y_Max;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox Y_Min;
        private System.Windows.Forms.Button CMD_OK;
        private System.Windows.Forms.Button CMD_Cancel;
    }
}
