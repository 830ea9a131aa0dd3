/*
 * Edits the parameters of an InvasoItaliano model and shows the computed w as the user types. The
 * constructor copies the model's fields into the text boxes, runs Calcola and prints w. After
 * that, every text box shares tb_validating. It parses the text, range-checks the percentages,
 * writes the value into II and reruns Calcola. The model held by the form is therefore updated
 * each time the user leaves a box, not when OK is pressed.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace InvarFVG
{
    public partial class FormInvasoItaliano : Form
    {
        InvasoItaliano II;
        System.Windows.Forms.ToolTip tp = new System.Windows.Forms.ToolTip();
        /// <summary>
        /// en-US uses '.' as the decimal point; with the apostrophe group separator set below, N3
        /// prints 1234.5 as 1'234.500.
        /// </summary>
        System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US");
        public FormInvasoItaliano(InvasoItaliano _II)
        {
            InitializeComponent();
            II = _II;
            ci.NumberFormat.NumberGroupSeparator = "'";
            l_wo.Text = "w0 [m³/ha] = Volume specifico di laminazione ANTE - Operam";
            l_imp0.Text ="Imp0 [%] = percentuale di area impermabile ANTE - Operam";
            l_imp.Text = "Imp [%] = percentuale di area impermeabile POST - Operam";
            l_n.Text = "n = esponente della curva di possibilità pluviometrica";
            l_i.Text = "I [%] = percentuale di superficie trasformata rispetto rispetto allo stato iniziale";
            l_P.Text = "P [%] = percentuale di superficie inalterata rispetto allo stato iniziale (I + P = 1)";
            l_vo.Text = "v0 [m³/ha] = volume specifico dei piccoli invasi POST - Operam";
            l_w.Text = "w = ";
            tp.IsBalloon = true;
            tp.AutoPopDelay = 10000;
            string mess = "100-150 m³/ha: trasformazioni agricole o di bonifica\n";
            mess += "40-50 m³/ha: trasformazioni di aree urbane non completamente impermeabilizzate e dotate di fognatura\n";
            mess += "10-15 m³/ha: trasformazioni di aree urbane impermeabilizzate";
            tp.SetToolTip(l_wo, mess);
            tp.SetToolTip(l_vo, "10-25 m³/ha (valori maggiori per superfici irregolari e a debole pendenza)");
            tb_w0.Text = II.w0.ToString();
            tb_imp0.Text = II.imp0.ToString();
            tb_imp.Text = II.imp.ToString();
            tb_n.Text=II.n.ToString();
            tb_i.Text = II.I.ToString();
            tb_P.Text=II.P.ToString();
            tb_vo.Text=II.v0.ToString();
            // Computing once here makes the w label correct before any box has been edited.
            II.Calcola();
            l_w.Text = "w [m³/ha] = " + II.w.ToString("N3", ci);

        }
        private void tb_validating(object sender, CancelEventArgs e)
        {
            double val = 0;
            TextBox tbSender = sender as TextBox;
            // Parsing uses the current culture, unlike the fixed en-US display of w; text that
            // fails to parse cancels validation and keeps focus in the box.
            if (double.TryParse(tbSender.Text, out val))
            {
                if (tbSender == tb_w0)
                    II.w0 = val;
                else if (tbSender == tb_imp || tbSender == tb_imp0)
                {
                    // A value outside 0–100 cancels validation before anything is written, so the
                    // model keeps its previous value.
                    if (val < 0 || val > 100)
                    {
                        e.Cancel = true;
                        return;
                    }
                    if (tbSender == tb_imp)
                        II.imp = val;
                    else
                        II.imp0 = val;
                }
                else if (tbSender == tb_i || tbSender == tb_P)
                {
                    if (val < 0 || val > 100)
                    {
                        e.Cancel = true;
                        return;
                    }
                    // Keeps I + P = 100 in the model and in both boxes: entering I = 30 sets P = 70, and vice versa.
                    if (tbSender == tb_i)
                    {
                        II.I = val;
                        II.P = 100 - val;
                        tb_P.Text = II.P.ToString();
                    }
                    else
                    {
                        II.P = val;
                        II.I = 100 - val;
                        tb_i.Text = II.I.ToString();
                    }
                }
                else if (tbSender == tb_n)
                    II.n = val;
                else if (tbSender == tb_vo)
                    II.v0 = val;
                // Every accepted value triggers a recompute; w0, n and v0 are stored without any
                // range check.
                II.Calcola();
                l_w.Text = "w [m³/ha] = " + II.w.ToString("N3", ci);
            }
            else
                e.Cancel=true;
        }
    }
}
