namespace InvarFVG
{
    partial class FormAppWeb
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
            this.b_path = new System.Windows.Forms.Button();
            this.b_ok = new System.Windows.Forms.Button();
            this.link = new System.Windows.Forms.LinkLabel();
            this.l_path = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // b_path
            // 
            this.b_path.Location = new System.Drawing.Point(147, 12);
            this.b_path.Name = "b_path";
            this.b_path.Size = new System.Drawing.Size(166, 23);
            this.b_path.TabIndex = 2;
            this.b_path.Text = "Percorso file...";
            this.b_path.UseVisualStyleBackColor = true;
            this.b_path.Click += new System.EventHandler(this.b_path_Click);
            // 
            // b_ok
            // 
            this.b_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.b_ok.Location = new System.Drawing.Point(193, 95);
            this.b_ok.Name = "b_ok";
            this.b_ok.Size = new System.Drawing.Size(75, 23);
            this.b_ok.TabIndex = 3;
            this.b_ok.Text = "OK";
            this.b_ok.UseVisualStyleBackColor = true;
            // 
            // link
            // 
            this.link.AutoSize = true;
            this.link.Location = new System.Drawing.Point(79, 67);
            this.link.Name = "link";
            this.link.Size = new System.Drawing.Size(303, 13);
            this.link.TabIndex = 4;
            this.link.TabStop = true;
            this.link.Text = "Se non sei in possesso del sofware, richiedilo a questo indirizzo";
            this.link.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.link_LinkClicked);
            // 
            // l_path
            // 
            this.l_path.ForeColor = System.Drawing.Color.Green;
            this.l_path.Location = new System.Drawing.Point(5, 45);
            this.l_path.Name = "l_path";
            this.l_path.Size = new System.Drawing.Size(450, 13);
            this.l_path.TabIndex = 5;
            this.l_path.Text = "Percorso non ancora definito";
            this.l_path.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FormAppWeb
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(460, 130);
            this.Controls.Add(this.l_path);
            this.Controls.Add(this.link);
            this.Controls.Add(this.b_ok);
            this.Controls.Add(this.b_path);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAppWeb";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "AppWeb";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button b_path;
        private System.Windows.Forms.Button b_ok;
        private System.Windows.Forms.LinkLabel link;
        private System.Windows.Forms.Label l_path;
    }
}
