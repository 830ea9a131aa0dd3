namespace InvarFVG
{
    partial class FormModPsi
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
            this.l_psiA = new System.Windows.Forms.Label();
            this.tb_psiA = new System.Windows.Forms.TextBox();
            this.l_psiP = new System.Windows.Forms.Label();
            this.tb_psiP = new System.Windows.Forms.TextBox();
            this.b_ok = new System.Windows.Forms.Button();
            this.b_cancel = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // l_psiA
            // 
            this.l_psiA.AutoSize = true;
            this.l_psiA.Location = new System.Drawing.Point(10, 21);
            this.l_psiA.Name = "l_psiA";
            this.l_psiA.Size = new System.Drawing.Size(35, 13);
            this.l_psiA.TabIndex = 0;
            this.l_psiA.Text = "label1";
            // 
            // tb_psiA
            // 
            this.tb_psiA.Location = new System.Drawing.Point(51, 18);
            this.tb_psiA.Name = "tb_psiA";
            this.tb_psiA.Size = new System.Drawing.Size(100, 20);
            this.tb_psiA.TabIndex = 1;
            // 
            // l_psiP
            // 
            this.l_psiP.AutoSize = true;
            this.l_psiP.Location = new System.Drawing.Point(191, 21);
            this.l_psiP.Name = "l_psiP";
            this.l_psiP.Size = new System.Drawing.Size(35, 13);
            this.l_psiP.TabIndex = 0;
            this.l_psiP.Text = "label1";
            // 
            // tb_psiP
            // 
            this.tb_psiP.Location = new System.Drawing.Point(232, 18);
            this.tb_psiP.Name = "tb_psiP";
            this.tb_psiP.Size = new System.Drawing.Size(100, 20);
            this.tb_psiP.TabIndex = 1;
            // 
            // b_ok
            // 
            this.b_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.b_ok.Location = new System.Drawing.Point(93, 60);
            this.b_ok.Name = "b_ok";
            this.b_ok.Size = new System.Drawing.Size(75, 23);
            this.b_ok.TabIndex = 2;
            this.b_ok.Text = "OK";
            this.b_ok.UseVisualStyleBackColor = true;
            // 
            // b_cancel
            // 
            this.b_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancel.Location = new System.Drawing.Point(174, 60);
            this.b_cancel.Name = "b_cancel";
            this.b_cancel.Size = new System.Drawing.Size(75, 23);
            this.b_cancel.TabIndex = 2;
            this.b_cancel.Text = "Annulla";
            this.b_cancel.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.tb_psiA);
            this.panel1.Controls.Add(this.b_cancel);
            this.panel1.Controls.Add(this.l_psiA);
            this.panel1.Controls.Add(this.b_ok);
            this.panel1.Controls.Add(this.l_psiP);
            this.panel1.Controls.Add(this.tb_psiP);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(346, 97);
            this.panel1.TabIndex = 3;
            // 
            // FormModPsi
            // 
            this.AcceptButton = this.b_ok;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.b_cancel;
            this.ClientSize = new System.Drawing.Size(346, 97);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormModPsi";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Modifica coefficienti di afflusso";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label l_psiA;
        private System.Windows.Forms.TextBox tb_psiA;
        private System.Windows.Forms.Label l_psiP;
        private System.Windows.Forms.TextBox tb_psiP;
        private System.Windows.Forms.Button b_ok;
        private System.Windows.Forms.Button b_cancel;
        private System.Windows.Forms.Panel panel1;
    }
}
