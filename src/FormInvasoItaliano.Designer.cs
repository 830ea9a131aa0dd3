namespace InvarFVG
{
    partial class FormInvasoItaliano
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
            this.l_wo = new System.Windows.Forms.Label();
            this.tb_w0 = new System.Windows.Forms.TextBox();
            this.l_imp0 = new System.Windows.Forms.Label();
            this.tb_imp0 = new System.Windows.Forms.TextBox();
            this.l_imp = new System.Windows.Forms.Label();
            this.tb_imp = new System.Windows.Forms.TextBox();
            this.l_n = new System.Windows.Forms.Label();
            this.tb_n = new System.Windows.Forms.TextBox();
            this.l_i = new System.Windows.Forms.Label();
            this.tb_i = new System.Windows.Forms.TextBox();
            this.l_P = new System.Windows.Forms.Label();
            this.tb_P = new System.Windows.Forms.TextBox();
            this.l_vo = new System.Windows.Forms.Label();
            this.tb_vo = new System.Windows.Forms.TextBox();
            this.pb_formula = new System.Windows.Forms.PictureBox();
            this.l_w = new System.Windows.Forms.Label();
            this.b_cancel = new System.Windows.Forms.Button();
            this.b_ok = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pb_formula)).BeginInit();
            this.SuspendLayout();
            // 
            // l_wo
            // 
            this.l_wo.AutoSize = true;
            this.l_wo.Location = new System.Drawing.Point(22, 23);
            this.l_wo.Name = "l_wo";
            this.l_wo.Size = new System.Drawing.Size(21, 13);
            this.l_wo.TabIndex = 0;
            this.l_wo.Text = "wo";
            // 
            // tb_w0
            // 
            this.tb_w0.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_w0.Location = new System.Drawing.Point(397, 20);
            this.tb_w0.Name = "tb_w0";
            this.tb_w0.Size = new System.Drawing.Size(100, 20);
            this.tb_w0.TabIndex = 0;
            this.tb_w0.Validating += new System.ComponentModel.CancelEventHandler(this.tb_validating);
            // 
            // l_imp0
            // 
            this.l_imp0.AutoSize = true;
            this.l_imp0.Location = new System.Drawing.Point(22, 49);
            this.l_imp0.Name = "l_imp0";
            this.l_imp0.Size = new System.Drawing.Size(29, 13);
            this.l_imp0.TabIndex = 0;
            this.l_imp0.Text = "imp0";
            // 
            // tb_imp0
            // 
            this.tb_imp0.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_imp0.Location = new System.Drawing.Point(397, 46);
            this.tb_imp0.Name = "tb_imp0";
            this.tb_imp0.Size = new System.Drawing.Size(100, 20);
            this.tb_imp0.TabIndex = 1;
            this.tb_imp0.Validating += new System.ComponentModel.CancelEventHandler(this.tb_validating);
            // 
            // l_imp
            // 
            this.l_imp.AutoSize = true;
            this.l_imp.Location = new System.Drawing.Point(22, 75);
            this.l_imp.Name = "l_imp";
            this.l_imp.Size = new System.Drawing.Size(23, 13);
            this.l_imp.TabIndex = 0;
            this.l_imp.Text = "imp";
            // 
            // tb_imp
            // 
            this.tb_imp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_imp.Location = new System.Drawing.Point(397, 72);
            this.tb_imp.Name = "tb_imp";
            this.tb_imp.Size = new System.Drawing.Size(100, 20);
            this.tb_imp.TabIndex = 2;
            this.tb_imp.Validating += new System.ComponentModel.CancelEventHandler(this.tb_validating);
            // 
            // l_n
            // 
            this.l_n.AutoSize = true;
            this.l_n.Location = new System.Drawing.Point(22, 101);
            this.l_n.Name = "l_n";
            this.l_n.Size = new System.Drawing.Size(13, 13);
            this.l_n.TabIndex = 0;
            this.l_n.Text = "n";
            // 
            // tb_n
            // 
            this.tb_n.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_n.Location = new System.Drawing.Point(397, 98);
            this.tb_n.Name = "tb_n";
            this.tb_n.Size = new System.Drawing.Size(100, 20);
            this.tb_n.TabIndex = 3;
            this.tb_n.Validating += new System.ComponentModel.CancelEventHandler(this.tb_validating);
            // 
            // l_i
            // 
            this.l_i.AutoSize = true;
            this.l_i.Location = new System.Drawing.Point(22, 127);
            this.l_i.Name = "l_i";
            this.l_i.Size = new System.Drawing.Size(9, 13);
            this.l_i.TabIndex = 0;
            this.l_i.Text = "i";
            // 
            // tb_i
            // 
            this.tb_i.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_i.Location = new System.Drawing.Point(397, 124);
            this.tb_i.Name = "tb_i";
            this.tb_i.Size = new System.Drawing.Size(100, 20);
            this.tb_i.TabIndex = 4;
            this.tb_i.Validating += new System.ComponentModel.CancelEventHandler(this.tb_validating);
            // 
            // l_P
            // 
            this.l_P.AutoSize = true;
            this.l_P.Location = new System.Drawing.Point(22, 153);
            this.l_P.Name = "l_P";
            this.l_P.Size = new System.Drawing.Size(14, 13);
            this.l_P.TabIndex = 0;
            this.l_P.Text = "P";
            // 
            // tb_P
            // 
            this.tb_P.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_P.Location = new System.Drawing.Point(397, 150);
            this.tb_P.Name = "tb_P";
            this.tb_P.Size = new System.Drawing.Size(100, 20);
            this.tb_P.TabIndex = 5;
            this.tb_P.Validating += new System.ComponentModel.CancelEventHandler(this.tb_validating);
            // 
            // l_vo
            // 
            this.l_vo.AutoSize = true;
            this.l_vo.Location = new System.Drawing.Point(22, 179);
            this.l_vo.Name = "l_vo";
            this.l_vo.Size = new System.Drawing.Size(19, 13);
            this.l_vo.TabIndex = 0;
            this.l_vo.Text = "vo";
            // 
            // tb_vo
            // 
            this.tb_vo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_vo.Location = new System.Drawing.Point(397, 176);
            this.tb_vo.Name = "tb_vo";
            this.tb_vo.Size = new System.Drawing.Size(100, 20);
            this.tb_vo.TabIndex = 6;
            this.tb_vo.Validating += new System.ComponentModel.CancelEventHandler(this.tb_validating);
            // 
            // pb_formula
            // 
            this.pb_formula.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_formula.Image = global::InvarFVG.Properties.Resources.formula_invaso;
            this.pb_formula.Location = new System.Drawing.Point(24, 213);
            this.pb_formula.Name = "pb_formula";
            this.pb_formula.Size = new System.Drawing.Size(264, 62);
            this.pb_formula.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb_formula.TabIndex = 2;
            this.pb_formula.TabStop = false;
            // 
            // l_w
            // 
            this.l_w.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.l_w.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.l_w.ForeColor = System.Drawing.Color.Red;
            this.l_w.Location = new System.Drawing.Point(294, 213);
            this.l_w.Name = "l_w";
            this.l_w.Size = new System.Drawing.Size(202, 62);
            this.l_w.TabIndex = 3;
            this.l_w.Text = "label1";
            this.l_w.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // b_cancel
            // 
            this.b_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancel.Location = new System.Drawing.Point(257, 289);
            this.b_cancel.Name = "b_cancel";
            this.b_cancel.Size = new System.Drawing.Size(75, 23);
            this.b_cancel.TabIndex = 8;
            this.b_cancel.Text = "Annulla";
            this.b_cancel.UseVisualStyleBackColor = true;
            // 
            // b_ok
            // 
            this.b_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.b_ok.Location = new System.Drawing.Point(176, 289);
            this.b_ok.Name = "b_ok";
            this.b_ok.Size = new System.Drawing.Size(75, 23);
            this.b_ok.TabIndex = 7;
            this.b_ok.Text = "OK";
            this.b_ok.UseVisualStyleBackColor = true;
            // 
            // FormInvasoItaliano
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(509, 324);
            this.Controls.Add(this.b_ok);
            this.Controls.Add(this.b_cancel);
            this.Controls.Add(this.l_w);
            this.Controls.Add(this.pb_formula);
            this.Controls.Add(this.tb_vo);
            this.Controls.Add(this.l_vo);
            this.Controls.Add(this.tb_P);
            this.Controls.Add(this.l_P);
            this.Controls.Add(this.tb_i);
            this.Controls.Add(this.l_i);
            this.Controls.Add(this.tb_n);
            this.Controls.Add(this.l_n);
            this.Controls.Add(this.tb_imp);
            this.Controls.Add(this.l_imp);
            this.Controls.Add(this.tb_imp0);
            this.Controls.Add(this.l_imp0);
            this.Controls.Add(this.tb_w0);
            this.Controls.Add(this.l_wo);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormInvasoItaliano";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Metodo dell'invaso italiano diretto";
            ((System.ComponentModel.ISupportInitialize)(this.pb_formula)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label l_wo;
        private System.Windows.Forms.TextBox tb_w0;
        private System.Windows.Forms.Label l_imp0;
        private System.Windows.Forms.TextBox tb_imp0;
        private System.Windows.Forms.Label l_imp;
        private System.Windows.Forms.TextBox tb_imp;
        private System.Windows.Forms.Label l_n;
        private System.Windows.Forms.TextBox tb_n;
        private System.Windows.Forms.Label l_i;
        private System.Windows.Forms.TextBox tb_i;
        private System.Windows.Forms.Label l_P;
        private System.Windows.Forms.TextBox tb_P;
        private System.Windows.Forms.Label l_vo;
        private System.Windows.Forms.TextBox tb_vo;
        private System.Windows.Forms.PictureBox pb_formula;
        private System.Windows.Forms.Label l_w;
        private System.Windows.Forms.Button b_cancel;
        private System.Windows.Forms.Button b_ok;
    }
}
