/*
 * Main window of a Windows Forms tool. It collects a reference surface S, an ambito choice and a
 * list of sub-surfaces with ante- and post-operam Ψ coefficients into one Invar model. After every
 * edit, AggiornaReport rebuilds a rich-text report from the model, and the same pass decides which
 * lower-toolbar tools are shown. Four external-tool paths are kept in a settings file beside the
 * executable: getPaths reads it at start-up and saveSettingFile rewrites it after any path
 * changes. Projects go to and from XML through ObjectSerializer. The rows of lv_Si mirror
 * invar.subSurfaces index by index, and the edit and delete handlers rely on that alignment.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace InvarFVG
{
    /// <summary>
    /// Every handler edits the single Invar held in invar, and AggiornaReport reads it in full each
    /// time. Whenever the model is replaced (new, open), the input controls must be reset by hand
    /// to match it.
    /// </summary>
    public class FormMain : Form
    {
        /// <summary>
        /// Holds cms_psi, which is created with this container, so Dispose releases it together
        /// with the form.
        /// </summary>
        private IContainer components = null;
        private SplitContainer splitContainerAll;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        private SplitContainer splitContainer3;
        private GroupBox groupBox1;
        private RadioButton rb_ambito4;
        private RadioButton rb_ambito3;
        private RadioButton rb_ambito2;
        private RadioButton rb_ambito1;
        private GroupBox groupBox2;
        private Button b_AddSi;
        private ListView lv_Si;
        private ComboBox cb_psiA;
        private TextBox tb_Si;
        private TextBox tb_S;
        private Label l_Si;
        private Label l_psi_ante;
        private Label label1;
        private GroupBox groupBox3;
        private ComboBox cb_psiP;
        private Label l_psi_post;
        private RichTextBox rtb;
        private ToolStripButton tsb_new;
        private ToolStripButton tsb_open;
        private ToolStripButton tsb_save;
        private ToolStripButton tsb_saveas;
        private ToolStripLabel tsl_quatania;
        private ContextMenuStrip cms_psi;
        private ToolStripMenuItem cms_modpsi;
        private ToolStripMenuItem cms_elimina;
        private ToolStripSeparator tsup_separator;
        private ToolStripLabel tsl_file;
        private ToolStrip toolStripUp;
        private ToolStrip toolStripDown;
        private ToolStripButton tsb_RainMap;
        private ToolStripDropDownButton tsb_volumi;
        private ToolStripButton tsb_drain;
        private ToolStripMenuItem tsb_italiano_diretto;
        private ToolStripMenuItem tsb_lamina;
        private ToolStripButton tsb_modellazione;

        /// <summary>
        /// The Ψ combos are bound in the constructor to the Psi collection of the instance created
        /// here. tsb_new and tsb_open later replace this field without rebinding them.
        /// </summary>
        private Invar invar = new Invar();
        /// <summary>
        /// Pixel-sized fonts applied by setRTB_Title and setRTB_Body; mainTitle and bodyItalic are
        /// used only for the report heading.
        /// </summary>
        private Font mainTitle = new Font("Verdana", 20, FontStyle.Bold, GraphicsUnit.Pixel);
        private Font title = new Font("Verdana", (float)18.5, FontStyle.Bold, GraphicsUnit.Pixel);
        private Font body = new Font("Verdana", 16, FontStyle.Regular, GraphicsUnit.Pixel);
        private Font bodyItalic = new Font("Verdana", 16, FontStyle.Italic, GraphicsUnit.Pixel);
        /// <summary>
        /// Culture for every number shown in the form and report. The constructor changes its group
        /// separator to an apostrophe, so 12345.6 with "N1" becomes "12'345.6". The TryParse calls
        /// in the handlers use the current culture instead.
        /// </summary>
        private System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US");
        /// <summary>
        /// The four path fields are stored one per line in the settings file, in declaration order.
        /// The text "none" marks a path that has not been set.
        /// </summary>
        private string pathRainMap = "none";
        private string pathLamina = "none";
        private string pathPTDrain = "none";
        private string pathSWMM = "none";
        /// <summary>
        /// Set in the constructor to settings.set in the executable's folder, before getPaths reads
        /// it.
        /// </summary>
        private string fileSet = "";
        private ToolStripButton tsb_version;
        private ToolStripButton tsb_report;
        private ToolStripSeparator toolStripSeparator1;

        public FormMain()
        {
            // Must run first, because every later statement touches controls created there.
            this.InitializeComponent();
            FileVersionInfo fv = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
            this.tsb_version.Text = "Ver. " + fv.FileVersion.Substring(0, fv.FileVersion.Length - 4);
            // The separator must be changed before the first "N" formatting below, which is
            // tb_S.Text.
            this.ci.NumberFormat.NumberGroupSeparator = "'";
            // aggiorna percorsi
            string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            this.fileSet = path + @"\settings.set";
            this.getPaths();
            // The "other methods" menu item is relabelled only when getPaths produced a path for
            // it.
            if (this.pathLamina != "none")
            {
                this.tsb_lamina.Text = "Quatania Ingegneria \"Lamina\"";
            }
            // The lower toolbar stays hidden until AggiornaReport decides whether the current case
            // shows it.
            this.splitContainer1.Panel2Collapsed = true;
            // disabilita controlli calcolo Si
            this.rb_ambito1.Checked = true;
            this.l_psi_ante.Text = "Ψ Ante-Operam ΨA";
            this.l_psi_post.Text = "Ψ Post-Operam ΨP";
            this.l_Si.Text = "Superficie relativa ai coef. di afflusso Si [m²]";
            this.lv_Si.Columns.Add("S", "Si [m²]", 115, HorizontalAlignment.Center, -1);
            this.lv_Si.Columns.Add("psiA", "ΨA", 115, HorizontalAlignment.Center, -1);
            this.lv_Si.Columns.Add("psiP", "ΨP", 115, HorizontalAlignment.Center, -1);
            // Key is shown and Value becomes SelectedValue. b_AddSi_Click unboxes SelectedValue to
            // double, so the values of Psi must be boxed doubles.
            this.cb_psiA.DataSource = new BindingSource(this.invar.Psi, null);
            this.cb_psiA.DisplayMember = "Key";
            this.cb_psiA.ValueMember = "Value";
            // No coefficient is preselected, so b_AddSi_Click refuses to add a row until the user
            // picks both.
            this.cb_psiA.SelectedIndex = -1;
            this.cb_psiP.DataSource = new BindingSource(this.invar.Psi, null);
            this.cb_psiP.DisplayMember = "Key";
            this.cb_psiP.ValueMember = "Value";
            this.cb_psiP.SelectedIndex = -1;
            // The row inputs start disabled; tb_S_Validating enables them only once S parses and
            // exceeds 500.
            this.l_psi_ante.Enabled = this.l_psi_post.Enabled = this.l_Si.Enabled = this.cb_psiA.Enabled = this.cb_psiP.Enabled = false;
            this.b_AddSi.Enabled = false;
            this.tb_Si.Enabled = false;
            this.tb_S.Text = this.invar.S.ToString("N1", this.ci);
            this.rtb.WordWrap = true;
            this.tsl_file.Text = "";
            // This call runs after all controls are set, so the first full report matches the
            // initial state.
            this.AggiornaReport();
        }

        /// <summary>
        /// Reads the four paths in the order saveSettingFile writes them. A missing file is created
        /// with the current values, which are "none" at start-up. Past the end of a short file,
        /// ReadLine returns null, and File.Exists(null) is false, so the tool buttons then fall
        /// through to the FormAppWeb dialog.
        /// </summary>
        private void getPaths()
        {
            if (!File.Exists(this.fileSet))
            {
                this.saveSettingFile();
                return;
            }
            StreamReader sr = new StreamReader(this.fileSet);
            if (sr != null)
            {
                this.pathRainMap = sr.ReadLine();
                this.pathLamina = sr.ReadLine();
                this.pathPTDrain = sr.ReadLine();
                this.pathSWMM = sr.ReadLine();  //il secondo tentativo di readline darà null, non c'è problema come per quello precedente
                sr.Close();
            }
            // Fixed install locations, probed only when no path for the "other methods" tool is
            // stored.
            string pathLaminaAutoDetect = @"c:\Program Files (x86)\Digicorp Ingegneria\LAMINA\Lamina.exe";
            string pathPTDrainAutoDetect = @"c:\Program Files (x86)\Digicorp Ingegneria\PTDrain\PTDrain.exe";
            // Only the exact text "none" triggers probing; a null or empty path does not. The
            // second probe is tied to the same condition, and the settings file is rewritten even
            // when neither probe finds a file.
            if (this.pathLamina == "none")
            {
                if (File.Exists(pathLaminaAutoDetect))
                {
                    this.pathLamina = pathLaminaAutoDetect;
                }
                if (File.Exists(pathPTDrainAutoDetect))
                {
                    this.pathPTDrain = pathPTDrainAutoDetect;
                }
                this.saveSettingFile();
            }
        }

        /// <summary>
        /// Overwrites the whole file with four lines, in the order getPaths reads them. A null path
        /// is written as an empty line, which reads back as "" rather than "none".
        /// </summary>
        private void saveSettingFile()
        {
            StreamWriter sw = new StreamWriter(this.fileSet);
            if (sw != null)
            {
                sw.WriteLine(this.pathRainMap);
                sw.WriteLine(this.pathLamina);
                sw.WriteLine(this.pathPTDrain);
                sw.WriteLine(this.pathSWMM);
                sw.Close();
            }
        }

        /// <summary>
        /// Adds one sub-surface row. The checks run in order: both fields filled, both parse, and
        /// Si not larger than S. Both Ψ combos must have a selection, because SelectedValue is
        /// unboxed to double; without one a message is shown and no row is added.
        /// </summary>
        private void b_AddSi_Click(object sender, EventArgs e)
        {
            if (this.tb_S.Text == "")
            {
                MessageBox.Show(this, "Inserire il valore della superficie di riferimento complessiva S!", "Attenzione");
                return;
            }
            if (this.tb_Si.Text == "")
            {
                MessageBox.Show(this, "Inserire il valore della superficie Si!", "Attenzione");
                return;
            }
            // These hold the values parsed in the current culture; S here comes from the text box,
            // not from invar.S.
            double S = 0;
            double Si = 0;
            if (!Double.TryParse(this.tb_S.Text, out S))
            {
                MessageBox.Show(this, "Valore di S non valido!", "Attenzione");
                return;
            }
            if (!Double.TryParse(this.tb_Si.Text, out Si))
            {
                MessageBox.Show(this, "Valore di Si non valido!", "Attenzione");
                return;
            }
            if (Si > S)
            {
                MessageBox.Show(this, "Il valore di Si non può essere superiore ad S!", "Attenzione");
                return;
            }
            // Clamps Si to the area not yet covered. With S = 1000, existing rows totalling 700
            // and Si entered as 500, the row is added with Si = 300.
            if (Si > (S - this.invar.GetSubSurfacesArea()))
            {
                Si = (S - this.invar.GetSubSurfacesArea());
            }
            // Once the sub-surfaces cover all of S (to a square millimetre, as GetSTR_CoefAfflusso
            // counts it), or more than S after S was lowered, no further row is added and the input
            // is left as it is.
            if (this.invar.GetSubSurfacesArea() > this.invar.S - 1e-6)
            {
                return;
            }
            // Both combos start with no selection, and a null SelectedValue cannot be unboxed, so
            // this check must stay before the cast below.
            if (this.cb_psiA.SelectedValue == null || this.cb_psiP.SelectedValue == null)
            {
                MessageBox.Show(this, "Selezionare i coefficienti ΨA e ΨP!", "Attenzione");
                return;
            }
            SubSurface ss = new SubSurface(Si, (double)this.cb_psiA.SelectedValue, (double)this.cb_psiP.SelectedValue);
            // The model list and the ListView are appended together so that their indices stay
            // aligned; cms_modpsi_Click and cms_elimina_Click depend on this.
            this.invar.subSurfaces.Add(ss);
            var item = this.lv_Si.Items.Add(ss.Si.ToString("N1", this.ci));
            item.SubItems.Add(ss.PsiA.ToString("N2", this.ci));
            item.SubItems.Add(ss.PsiP.ToString("N2", this.ci));
            this.AggiornaReport();
            // Only Si is cleared; the Ψ selections stay, so several surfaces with the same
            // coefficients can be entered quickly.
            this.tb_Si.Text = "";
        }

        /// <summary>
        /// If the text parses, this stores it in invar.S and enables the row inputs only when S
        /// &gt; 500: 500 leaves them disabled and 500.1 enables them. Rows already added are kept
        /// even if S drops. If the text does not parse, e.Cancel keeps the focus in the box.
        /// </summary>
        private void tb_S_Validating(object sender, CancelEventArgs e)
        {
            double dblS = 0;
            if (Double.TryParse(this.tb_S.Text, out dblS))
            {
                bool enableRows = false;
                if (dblS > 500)
                {
                    enableRows = true;
                }
                this.l_psi_ante.Enabled = this.l_psi_post.Enabled = this.l_Si.Enabled = this.cb_psiA.Enabled = this.cb_psiP.Enabled = enableRows;
                this.b_AddSi.Enabled = this.lv_Si.Enabled = enableRows;
                this.tb_Si.Enabled = enableRows;
                this.invar.S = dblS;
                this.AggiornaReport();
                return;
            }
            e.Cancel = true;
        }

        private void tb_S_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Lets Enter apply S without leaving the box. The Cancel set on this throwaway
                // argument is ignored, so Enter on invalid text does nothing.
                this.tb_S_Validating(sender, new CancelEventArgs());
            }
        }

        /// <summary>
        /// Each of these four handlers fires on both check and uncheck. Only the newly checked one
        /// writes Ambito, but both rebuild the report, so one switch rebuilds it twice, the second
        /// time with the new Ambito.
        /// </summary>
        private void rb_ambito1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rb_ambito1.Checked)
            {
                this.invar.Ambito = AMBITO.COMUNALE;
            }
            this.AggiornaReport();
        }

        private void rb_ambito2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rb_ambito2.Checked)
            {
                this.invar.Ambito = AMBITO.INFRAREG;
            }
            this.AggiornaReport();
        }

        private void rb_ambito3_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rb_ambito3.Checked)
            {
                this.invar.Ambito = AMBITO.EDILIZIO;
            }
            this.AggiornaReport();
        }

        private void rb_ambito4_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rb_ambito4.Checked)
            {
                this.invar.Ambito = AMBITO.FONDIARIO;
            }
            this.AggiornaReport();
        }

        private void b_next_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Clears the report and writes it again from invar alone. Text is added by setting
        /// SelectedText at the caret after setting the Selection* properties, so the formatting
        /// call must come before each piece of text. There are three exits: S ≤ Smin gives the
        /// elementary statement; a mean ΨA not below the mean ΨP gives statement B; otherwise the
        /// significance level drives the rest.
        /// </summary>
        private void AggiornaReport()
        {
            this.rtb.Clear();
            this.rtb.SelectionFont = this.mainTitle;
            this.rtb.SelectionColor = Color.Blue;
            this.rtb.SelectionAlignment = HorizontalAlignment.Center;
            this.rtb.SelectedText = "INVARIANZA IDRAULICA FVG\n";
            this.rtb.SelectionFont = this.bodyItalic;
            this.rtb.SelectedText = "(L.R. 11/2015 art. 14, c. 1, lett. k - D. P. Reg. 27 Marzo 2018 n°83)\n\n";
            this.setRTB_Title();
            this.rtb.SelectedText = "AMBITO\n";
            this.setRTB_Body();
            this.rtb.SelectedText = "\n" + this.invar.GetSTR_Ambito() + "\n\n";
            this.setRTB_Title();
            this.rtb.SelectedText = "SUPERFICIE DI RIFERIMENTO\n";
            this.setRTB_Body();
            this.rtb.SelectedText = "\nS = " + this.invar.S.ToString("N2", this.ci) + " m²\n\n";
            // Asseverazione elementare?
            if (this.invar.S <= this.invar.GetSmin())
            {
                // An argument of 1 makes the body text dark red; computed results and statements
                // use this style.
                this.setRTB_Body(1);
                string s = "\nSmin = " + this.invar.GetSmin().ToString("N1", this.ci) + "\n\n";
                s += Invar.StrAsseverazioneA;
                s += this.invar.GetSTR_Intervento();
                this.rtb.SelectedText = s;
                // For the elementary case the whole lower toolbar is hidden.
                this.splitContainer1.Panel2Collapsed = true;
                // Every exit ends with these same two calls, and any new exit has to repeat them.
                this.rtb.SelectAll();
                this.rtb.ZoomFactor = (float)0.714285714;
                return;
            }
            // Coefficienti di afflusso
            this.setRTB_Title();
            this.rtb.SelectedText = "COEFFICIENTI DI AFFLUSSO\n";
            this.setRTB_Body();
            this.rtb.SelectedText = this.invar.GetSTR_CoefAfflusso();
            // Equality counts here: with mean ΨA 0.6 and mean ΨP 0.6, statement B is written and
            // the significance level is not evaluated.
            if (this.invar.GetPsiAmedio() >= this.invar.GetPsiPmedio())
            {
                this.setRTB_Body(1);
                string s = "\nSmin = " + this.invar.GetSmin().ToString("N1", this.ci) + "\n\n";
                s += Invar.StrAsseverazioneB;
                s += this.invar.GetSTR_Intervento();
                this.rtb.SelectedText = s;
                // The panel is shown so that tsb_RainMap, which is not hidden here, stays
                // reachable while the other three tools are hidden.
                this.splitContainer1.Panel2Collapsed = false;
                this.tsb_volumi.Visible = false;
                this.tsb_drain.Visible = false;
                this.tsb_modellazione.Visible = false;
                this.rtb.SelectAll();
                this.rtb.ZoomFactor = (float)0.714285714;
                return;
            }
            // Livello di significatività
            this.setRTB_Title();
            this.rtb.SelectedText = "LIVELLO DI SIGNIFICATIVITA'\n";
            this.setRTB_Body(1);
            string txt = "\n" + this.invar.GetSTR_LivelloSignificativita() + "\n\n";
            this.rtb.SelectedText = txt;
            LIVELLO_SIGNIFICATIVITA livello = this.invar.GetLivelloSignificativita();
            // For both negligible levels the whole lower toolbar is hidden, whatever visibility
            // the buttons get below.
            if (livello == LIVELLO_SIGNIFICATIVITA.TRASCURABILE || livello == LIVELLO_SIGNIFICATIVITA.TRASCURABILE_F)
            {
                this.splitContainer1.Panel2Collapsed = true;
            }
            else
            {
                this.splitContainer1.Panel2Collapsed = false;
            }
            // Visibility by level: CONTENUTO hides volumi, drain and modellazione. MOLTO_ELEVATO
            // and ELEVATO_F show only modellazione. Every other level shows volumi and drain and
            // hides modellazione, and only MODERATO and MODERATO_F also enable the direct
            // Italian-method menu item.
            bool visibileDrainAndSWMM = true;
            if (livello == LIVELLO_SIGNIFICATIVITA.CONTENUTO)
            {
                visibileDrainAndSWMM = false;
            }
            this.tsb_volumi.Visible = this.tsb_drain.Visible = this.tsb_modellazione.Visible = visibileDrainAndSWMM;
            if (livello == LIVELLO_SIGNIFICATIVITA.MOLTO_ELEVATO || livello == LIVELLO_SIGNIFICATIVITA.ELEVATO_F)
            {
                this.tsb_modellazione.Visible = true;
                this.tsb_volumi.Visible = false;
                this.tsb_drain.Visible = false;
            }
            else if (livello != LIVELLO_SIGNIFICATIVITA.CONTENUTO)
            {
                this.tsb_modellazione.Visible = false;
                this.tsb_volumi.Visible = true;
                this.tsb_drain.Visible = true;
                if (livello == LIVELLO_SIGNIFICATIVITA.MODERATO || livello == LIVELLO_SIGNIFICATIVITA.MODERATO_F)
                {
                    this.tsb_italiano_diretto.Enabled = true;
                }
                else
                {
                    this.tsb_italiano_diretto.Enabled = false;
                }
            }
            // Intervento
            this.setRTB_Title();
            this.rtb.SelectedText = "INTERVENTI DI MITIGAZIONE e CALCOLO VOLUME DI MINIMO INVASO\n";
            this.setRTB_Body(1);
            txt = "\n" + this.invar.GetSTR_Intervento() + "\n\n";
            this.rtb.SelectedText = txt;
            // The volume section appears only for the moderate levels, and only after
            // InvasoItaliano.w has become positive.
            if (livello == LIVELLO_SIGNIFICATIVITA.MODERATO || livello == LIVELLO_SIGNIFICATIVITA.MODERATO_F)
            {
                // Volume di invaso
                if (this.invar.InvasoItaliano.w > 0)
                {
                    this.setRTB_Title();
                    this.rtb.SelectedText = "VOLUME DI INVASO (Metodo italiano diretto)\n";
                    this.setRTB_Body(1);
                    txt = "\n" + this.invar.InvasoItaliano.GetSTR_Risultati() + "\n\n";
                    this.rtb.SelectedText = txt;
                }
            }
            this.rtb.SelectAll();
            this.rtb.ZoomFactor = (float)0.714285714;
        }

        /// <summary>
        /// Sets the caret formatting for the next inserted text: a bulleted, blue, left-aligned
        /// heading with indent 5. It does not touch SelectionRightIndent, so the value set by
        /// setRTB_Body remains in effect.
        /// </summary>
        private void setRTB_Title()
        {
            this.rtb.SelectionBullet = true;
            this.rtb.SelectionIndent = 5;
            this.rtb.SelectionFont = this.title;
            this.rtb.SelectionColor = Color.Blue;
            this.rtb.SelectionAlignment = HorizontalAlignment.Left;
        }

        /// <summary>
        /// Sets the caret formatting for body text: no bullet, indents 10 and 5. A value of 0 gives
        /// black; any other value gives dark red.
        /// </summary>
        private void setRTB_Body(int normal = 0)
        {
            this.rtb.SelectionBullet = false;
            this.rtb.SelectionIndent = 10;
            this.rtb.SelectionRightIndent = 5;
            this.rtb.SelectionFont = this.body;
            if (normal == 0)
            {
                this.rtb.SelectionColor = Color.Black;
            }
            else
            {
                this.rtb.SelectionColor = Color.DarkRed;
            }
        }

        /// <summary>
        /// The menu is attached and shown only on a right click with exactly one row selected. Any
        /// other click detaches it, so it cannot open over an empty list. The first item's text is
        /// reset on each show.
        /// </summary>
        private void lv_Si_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right &&
                    this.lv_Si.SelectedItems.Count == 1)
            {
                this.cms_psi.Items[0].Text = "Modifica coefficienti Ψ";
                this.lv_Si.ContextMenuStrip = this.cms_psi;
                this.cms_psi.Show();
            }
            else
            {
                this.lv_Si.ContextMenuStrip = null;
            }
        }

        /// <summary>
        /// A returned Ψ is accepted only if it parses and lies in 0..1: then it goes to the row's text
        /// and to the model. Otherwise the row and the model keep the old value.
        /// </summary>
        private void cms_modpsi_Click(object sender, EventArgs e)
        {
            // Index 0 is reached only through the menu, which is attached only when exactly one
            // row is selected. item.Index also addresses invar.subSurfaces, which relies on the
            // two lists staying aligned.
            var item = this.lv_Si.SelectedItems[0];
            string psiA = item.SubItems[1].Text;
            string psiP = item.SubItems[2].Text;
            // The dialog is placed at the row's screen position and starts with the row's current
            // texts.
            var pos = this.lv_Si.PointToScreen(item.Position);
            FormModPsi modpsi = new FormModPsi(psiA, psiP, pos);
            if (modpsi.ShowDialog() == DialogResult.OK)
            {
                double tmpPsiA = 0;
                double tmpPsiP = 0;
                if (Double.TryParse(modpsi.getPsiA(), out tmpPsiA) &&
                    tmpPsiA >= 0 && tmpPsiA <= 1)
                {
                    // The dialog's text is kept as typed rather than reformatted with "N2", so
                    // "0.5" stays "0.5" in the row.
                    psiA = modpsi.getPsiA();
                    this.invar.subSurfaces[item.Index].PsiA = tmpPsiA;
                }
                if (Double.TryParse(modpsi.getPsiP(), out tmpPsiP) &&
                    tmpPsiP >= 0 && tmpPsiP <= 1)
                {
                    psiP = modpsi.getPsiP();
                    this.invar.subSurfaces[item.Index].PsiP = tmpPsiP;
                }
                item.SubItems[1].Text = psiA;
                item.SubItems[2].Text = psiP;
                this.AggiornaReport();
            }
        }

        private void cms_elimina_Click(object sender, EventArgs e)
        {
            // Removing the same index from the ListView and from the model keeps the two lists
            // aligned.
            int index = this.lv_Si.SelectedItems[0].Index;
            this.lv_Si.Items.RemoveAt(index);
            this.invar.subSurfaces.RemoveAt(index);
            this.AggiornaReport();
        }

        /// <summary>
        /// Resets the controls and the report to a new, empty model. The radio button is checked
        /// before the model is replaced, so if that raises rb_ambito1_CheckedChanged, it writes
        /// Ambito to the old model, while the new one keeps its own default. Setting tb_S.Text does
        /// not raise Validating, so the row inputs are disabled here directly.
        /// </summary>
        private void tsb_new_Click(object sender, EventArgs e)
        {
            // nuovo
            this.rb_ambito1.Checked = true;
            this.invar = new Invar();
            this.cb_psiA.SelectedIndex = -1;
            this.cb_psiP.SelectedIndex = -1;
            this.lv_Si.Items.Clear();
            this.tb_S.Text = this.invar.S.ToString("N1", this.ci);
            this.tb_Si.Text = "";
            this.l_psi_ante.Enabled = this.l_psi_post.Enabled = this.l_Si.Enabled = this.cb_psiA.Enabled = this.cb_psiP.Enabled = false;
            this.tb_Si.Enabled = false;
            this.b_AddSi.Enabled = false;
            this.lv_Si.Enabled = false;
            this.tsl_file.Text = "";
            this.AggiornaReport();

        }

        /// <summary>
        /// Loads a project and rebuilds the controls from it. A null result from ReadXML shows a
        /// message and keeps the current model. The model is replaced before the radio buttons are
        /// set, so their handlers write the loaded Ambito back into the loaded model.
        /// </summary>
        private void tsb_open_Click(object sender, EventArgs e)
        {
            // apri
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "File InvarFVG|*.xinv";
            openFileDialog1.Title = "Apri progetto InvarFVG";
            openFileDialog1.RestoreDirectory = true;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                Invar loaded = (Invar)ObjectSerializer.ReadXML(invar.GetType(), openFileDialog1.FileName);
                if (loaded == null)
                {
                    MessageBox.Show(this, "File selezionato non valido!", "Attenzione");
                    return;
                }
                this.invar = loaded;
                this.tsl_file.Text = openFileDialog1.FileName;
                // aggiorna schermata
                switch (this.invar.Ambito)
                {
                    case AMBITO.COMUNALE:
                        this.rb_ambito1.Checked = true;
                        break;
                    case AMBITO.INFRAREG:
                        this.rb_ambito2.Checked = true;
                        break;
                    case AMBITO.EDILIZIO:
                        this.rb_ambito3.Checked = true;
                        break;
                    case AMBITO.FONDIARIO:
                        this.rb_ambito4.Checked = true;
                        break;

                }
                // The plain ToString uses the current culture, not ci, so no group separators
                // appear here.
                this.tb_S.Text = this.invar.S.ToString();
                this.cb_psiA.SelectedIndex = -1;
                this.cb_psiP.SelectedIndex = -1;
                this.tb_Si.Text = "";
                this.lv_Si.Items.Clear();
                // Rows are rebuilt in list order, so row i matches invar.subSurfaces[i].
                foreach (SubSurface sub in this.invar.subSurfaces)
                {
                    var item = this.lv_Si.Items.Add(sub.Si.ToString("N1", this.ci));
                    item.SubItems.Add(sub.PsiA.ToString("N2", this.ci));
                    item.SubItems.Add(sub.PsiP.ToString("N2", this.ci));
                }
                // Assigning tb_S.Text does not raise Validating, so the same S > 500 rule is
                // applied here by hand.
                bool enableRows = false;
                if (this.invar.S > 500)
                {
                    enableRows = true;
                }
                this.l_psi_ante.Enabled = this.l_psi_post.Enabled = this.cb_psiA.Enabled = this.cb_psiP.Enabled = enableRows;
                this.l_Si.Enabled = this.tb_Si.Enabled = enableRows;
                this.b_AddSi.Enabled = this.lv_Si.Enabled = enableRows;
                this.AggiornaReport();
            }
        }

        /// <summary>
        /// tsl_file.Text serves as the current project path: it is empty for a new project and
        /// filled by open and save-as.
        /// </summary>
        private void tsb_save_Click(object sender, EventArgs e)
        {
            // salva
            if (this.tsl_file.Text == "")
            {
                this.tsb_saveas_Click(sender, e);
                return;
            }
            ObjectSerializer.WriteXML(this.invar, this.tsl_file.Text);
        }

        private void tsb_saveas_Click(object sender, EventArgs e)
        {
            // salva come
            SaveFileDialog sd = new SaveFileDialog();
            sd.Filter = "File InvarFVG|*.xinv";
            sd.Title = "Salva progetto InvarFVG";
            sd.RestoreDirectory = true;
            // On cancel nothing is written and tsl_file keeps its previous path.
            if (sd.ShowDialog() == DialogResult.OK)
            {
                this.tsl_file.Text = sd.FileName;
                ObjectSerializer.WriteXML(this.invar, sd.FileName);
            }
        }


        private void tsl_quatania_Click(object sender, EventArgs e)
        {
            Process.Start("www.quataniaingegneria.example");
        }

        /// <summary>
        /// If the stored path exists, Explorer opens with that file selected. Otherwise the
        /// FormAppWeb dialog runs and its result becomes the new path.
        /// </summary>
        private void tsb_RainMap_Click(object sender, EventArgs e)
        {
            if (File.Exists(this.pathRainMap))
            {
                try
                {
                    Process.Start(new ProcessStartInfo
                    {
                        FileName = "explorer.exe",
                        Arguments = "/select, " + this.pathRainMap
                    });
                }
                catch (Exception)
                {
                    throw;
                }
            }
            else
            {
                // The dialog receives a page, the current path, the executable's file name and a
                // caption. Whatever GetPath returns afterwards replaces the path and is saved,
                // even if it is unchanged.
                FormAppWeb formApp = new FormAppWeb("http://www.regione.fvg.it/rafvg/cms/RAFVG/ambiente-territorio/tutela-ambiente-gestione-risorse-naturali/FOGLIA18/", this.pathRainMap, "rainmapfvg.exe", "RainMap FVG");
                formApp.ShowDialog();
                this.pathRainMap = formApp.GetPath();
                this.saveSettingFile();
            }
        }

        /// <summary>
        /// The dialog works on InvasoItaliano, and the report is rebuilt only on OK; its volume
        /// section then depends on InvasoItaliano.w.
        /// </summary>
        private void tsb_italiano_diretto_Click(object sender, EventArgs e)
        {
            FormInvasoItaliano frm = new FormInvasoItaliano(this.invar.InvasoItaliano);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                this.AggiornaReport();
            }

        }

        /// <summary>
        /// Uses the same pattern as tsb_RainMap_Click: start the stored executable if it exists,
        /// otherwise ask through FormAppWeb and persist the answer.
        /// </summary>
        private void tsb_lamina_Click(object sender, EventArgs e)
        {
            if (File.Exists(this.pathLamina))
            {
                Process.Start(this.pathLamina);
                return;
            }
            FormAppWeb formApp = new FormAppWeb("https://www.quataniaingegneria.example/digiweb/index.php?folder_id=1130", this.pathLamina, "lamina.exe", "Lamina");
            formApp.ShowDialog();
            this.pathLamina = formApp.GetPath();
            this.saveSettingFile();
        }

        /// <summary>
        /// Uses the same launch-or-ask pattern for pathPTDrain.
        /// </summary>
        private void tsb_drain_Click(object sender, EventArgs e)
        {
            if (File.Exists(this.pathPTDrain))
            {
                Process.Start(this.pathPTDrain);
                return;
            }
            FormAppWeb formApp = new FormAppWeb("https://www.quataniaingegneria.example/digiweb/index.php?folder_id=1165", this.pathPTDrain, "ptdrain.exe", "PTDRain");
            formApp.ShowDialog();
            this.pathPTDrain = formApp.GetPath();
            this.saveSettingFile();
        }

        /// <summary>
        /// Uses the same launch-or-ask pattern for pathSWMM.
        /// </summary>
        private void tsb_modellazione_Click(object sender, EventArgs e)
        {
            if (File.Exists(this.pathSWMM))
            {
                Process.Start(this.pathSWMM);
                return;
            }
            FormAppWeb formApp = new FormAppWeb("https://www.epa.gov/water-research/storm-water-management-model-swmm", this.pathSWMM, "epaswmm5.exe", "Epa SWMM");
            formApp.ShowDialog();
            this.pathSWMM = formApp.GetPath();
            this.saveSettingFile();
        }

        private void tsb_report_Click(object sender, EventArgs e)
        {
            // The report is written next to the executable under a fixed name, so each export
            // overwrites the previous one. It opens with whatever program is associated with .rtf.
            // When the file can't be written or opened, a message says so.
            string pathReport = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\report.rtf";
            try
            {
                this.rtb.SaveFile(pathReport);
                Process.Start(pathReport);
            }
            catch
            {
                MessageBox.Show(this, "Impossibile aprire il file " + pathReport, "Attenzione");
            }
        }

        private void tsb_version_Click(object sender, EventArgs e)
        {
            Process.Start("https://www.quataniaingegneria.example/digiweb/index.php?folder_id=1168");
        }

        /// <summary>
        /// Standard designer disposal: the container releases cms_psi before the base form disposes
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires every event handler. splitContainerAll holds a fixed
        /// 40-pixel top toolbar above splitContainer1, whose Panel2 is the lower toolbar that
        /// AggiornaReport collapses. splitContainer2 splits the 372-pixel-wide inputs from the
        /// report, and splitContainer3 stacks the ambito group over the surface inputs. lv_Si
        /// allows single selection only.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormMain));
            this.splitContainerAll = new SplitContainer();
            this.toolStripUp = new ToolStrip();
            this.tsb_new = new ToolStripButton();
            this.tsb_open = new ToolStripButton();
            this.tsb_save = new ToolStripButton();
            this.tsb_saveas = new ToolStripButton();
            this.tsl_quatania = new ToolStripLabel();
            this.tsup_separator = new ToolStripSeparator();
            this.tsb_version = new ToolStripButton();
            this.tsb_report = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.tsl_file = new ToolStripLabel();
            this.splitContainer1 = new SplitContainer();
            this.splitContainer2 = new SplitContainer();
            this.splitContainer3 = new SplitContainer();
            this.groupBox1 = new GroupBox();
            this.rb_ambito4 = new RadioButton();
            this.rb_ambito3 = new RadioButton();
            this.rb_ambito2 = new RadioButton();
            this.rb_ambito1 = new RadioButton();
            this.groupBox2 = new GroupBox();
            this.b_AddSi = new Button();
            this.lv_Si = new ListView();
            this.cb_psiP = new ComboBox();
            this.cb_psiA = new ComboBox();
            this.tb_Si = new TextBox();
            this.tb_S = new TextBox();
            this.l_Si = new Label();
            this.l_psi_post = new Label();
            this.l_psi_ante = new Label();
            this.label1 = new Label();
            this.groupBox3 = new GroupBox();
            this.rtb = new RichTextBox();
            this.toolStripDown = new ToolStrip();
            this.tsb_RainMap = new ToolStripButton();
            this.tsb_volumi = new ToolStripDropDownButton();
            this.tsb_italiano_diretto = new ToolStripMenuItem();
            this.tsb_lamina = new ToolStripMenuItem();
            this.tsb_drain = new ToolStripButton();
            this.tsb_modellazione = new ToolStripButton();
            this.cms_psi = new ContextMenuStrip(this.components);
            this.cms_modpsi = new ToolStripMenuItem();
            this.cms_elimina = new ToolStripMenuItem();
            ((ISupportInitialize)(this.splitContainerAll)).BeginInit();
            this.splitContainerAll.Panel1.SuspendLayout();
            this.splitContainerAll.Panel2.SuspendLayout();
            this.splitContainerAll.SuspendLayout();
            this.toolStripUp.SuspendLayout();
            ((ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.toolStripDown.SuspendLayout();
            this.cms_psi.SuspendLayout();
            this.SuspendLayout();
            // splitContainerAll
            this.splitContainerAll.Dock = DockStyle.Fill;
            this.splitContainerAll.FixedPanel = FixedPanel.Panel1;
            this.splitContainerAll.IsSplitterFixed = true;
            this.splitContainerAll.Location = new Point(0, 0);
            this.splitContainerAll.Name = "splitContainerAll";
            this.splitContainerAll.Orientation = Orientation.Horizontal;
            this.splitContainerAll.Panel1.Controls.Add(this.toolStripUp);
            this.splitContainerAll.Panel2.Controls.Add(this.splitContainer1);
            this.splitContainerAll.Size = new Size(884, 636);
            this.splitContainerAll.SplitterDistance = 40;
            this.splitContainerAll.SplitterWidth = 1;
            this.splitContainerAll.TabIndex = 0;
            // toolStripUp
            this.toolStripUp.Dock = DockStyle.Fill;
            this.toolStripUp.Items.AddRange(new ToolStripItem[] {
                this.tsb_new,
                this.tsb_open,
                this.tsb_save,
                this.tsb_saveas,
                this.tsl_quatania,
                this.tsup_separator,
                this.tsb_version,
                this.tsb_report,
                this.toolStripSeparator1,
                this.tsl_file});
            this.toolStripUp.Location = new Point(0, 0);
            this.toolStripUp.Name = "toolStripUp";
            this.toolStripUp.Size = new Size(884, 40);
            this.toolStripUp.TabIndex = 0;
            this.toolStripUp.Text = "toolStrip1";
            // tsb_new
            this.tsb_new.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsb_new.Image = global::InvarFVG.Properties.Resources._new;
            this.tsb_new.ImageScaling = ToolStripItemImageScaling.None;
            this.tsb_new.ImageTransparentColor = Color.Magenta;
            this.tsb_new.Name = "tsb_new";
            this.tsb_new.Size = new Size(30, 37);
            this.tsb_new.Text = "Nuovo";
            this.tsb_new.Click += new EventHandler(this.tsb_new_Click);
            // tsb_open
            this.tsb_open.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsb_open.Image = global::InvarFVG.Properties.Resources.open;
            this.tsb_open.ImageScaling = ToolStripItemImageScaling.None;
            this.tsb_open.ImageTransparentColor = Color.Magenta;
            this.tsb_open.Margin = new Padding(5, 1, 0, 2);
            this.tsb_open.Name = "tsb_open";
            this.tsb_open.Size = new Size(36, 37);
            this.tsb_open.Text = "Apri";
            this.tsb_open.Click += new EventHandler(this.tsb_open_Click);
            // tsb_save
            this.tsb_save.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsb_save.Image = global::InvarFVG.Properties.Resources.save;
            this.tsb_save.ImageScaling = ToolStripItemImageScaling.None;
            this.tsb_save.ImageTransparentColor = Color.Magenta;
            this.tsb_save.Margin = new Padding(5, 1, 0, 2);
            this.tsb_save.Name = "tsb_save";
            this.tsb_save.Size = new Size(36, 37);
            this.tsb_save.Text = "Salva";
            this.tsb_save.Click += new EventHandler(this.tsb_save_Click);
            // tsb_saveas
            this.tsb_saveas.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsb_saveas.Image = global::InvarFVG.Properties.Resources.saveas;
            this.tsb_saveas.ImageScaling = ToolStripItemImageScaling.None;
            this.tsb_saveas.ImageTransparentColor = Color.Magenta;
            this.tsb_saveas.Margin = new Padding(5, 1, 0, 2);
            this.tsb_saveas.Name = "tsb_saveas";
            this.tsb_saveas.Size = new Size(36, 37);
            this.tsb_saveas.Text = "Salva con nome";
            this.tsb_saveas.Click += new EventHandler(this.tsb_saveas_Click);
            // tsl_quatania
            this.tsl_quatania.Alignment = ToolStripItemAlignment.Right;
            this.tsl_quatania.Image = global::InvarFVG.Properties.Resources.logo;
            this.tsl_quatania.ImageScaling = ToolStripItemImageScaling.None;
            this.tsl_quatania.IsLink = true;
            this.tsl_quatania.Name = "tsl_quatania";
            this.tsl_quatania.Size = new Size(140, 37);
            this.tsl_quatania.TextAlign = ContentAlignment.BottomRight;
            this.tsl_quatania.ToolTipText = "www.quataniaingegneria.example";
            this.tsl_quatania.Click += new EventHandler(this.tsl_quatania_Click);
            // tsup_separator
            this.tsup_separator.Name = "tsup_separator";
            this.tsup_separator.Size = new Size(6, 40);
            // tsb_version
            this.tsb_version.Alignment = ToolStripItemAlignment.Right;
            this.tsb_version.Image = global::InvarFVG.Properties.Resources.Update;
            this.tsb_version.ImageScaling = ToolStripItemImageScaling.None;
            this.tsb_version.ImageTransparentColor = Color.Magenta;
            this.tsb_version.Name = "tsb_version";
            this.tsb_version.Size = new Size(87, 37);
            this.tsb_version.Text = "versione";
            this.tsb_version.ToolTipText = "Verifica aggiornamenti";
            this.tsb_version.Click += new EventHandler(this.tsb_version_Click);
            // tsb_report
            this.tsb_report.Image = global::InvarFVG.Properties.Resources.report;
            this.tsb_report.ImageScaling = ToolStripItemImageScaling.None;
            this.tsb_report.ImageTransparentColor = Color.Magenta;
            this.tsb_report.Name = "tsb_report";
            this.tsb_report.Size = new Size(148, 37);
            this.tsb_report.Text = "Apri Report in Word";
            this.tsb_report.Click += new EventHandler(this.tsb_report_Click);
            // toolStripSeparator1
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 40);
            // tsl_file
            this.tsl_file.AutoSize = false;
            this.tsl_file.Margin = new Padding(0, 1, 20, 2);
            this.tsl_file.Name = "tsl_file";
            this.tsl_file.Size = new Size(280, 37);
            this.tsl_file.Text = "File:";
            this.tsl_file.TextAlign = ContentAlignment.MiddleLeft;
            // splitContainer1
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.FixedPanel = FixedPanel.Panel2;
            this.splitContainer1.Location = new Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel2.Controls.Add(this.toolStripDown);
            this.splitContainer1.Size = new Size(884, 595);
            this.splitContainer1.SplitterDistance = 549;
            this.splitContainer1.TabIndex = 0;
            // splitContainer2
            this.splitContainer2.Dock = DockStyle.Fill;
            this.splitContainer2.FixedPanel = FixedPanel.Panel1;
            this.splitContainer2.Location = new Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.splitContainer3);
            this.splitContainer2.Panel2.Controls.Add(this.groupBox3);
            this.splitContainer2.Size = new Size(884, 549);
            this.splitContainer2.SplitterDistance = 372;
            this.splitContainer2.TabIndex = 0;
            // splitContainer3
            this.splitContainer3.Dock = DockStyle.Fill;
            this.splitContainer3.FixedPanel = FixedPanel.Panel1;
            this.splitContainer3.Location = new Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = Orientation.Horizontal;
            this.splitContainer3.Panel1.Controls.Add(this.groupBox1);
            this.splitContainer3.Panel2.Controls.Add(this.groupBox2);
            this.splitContainer3.Size = new Size(372, 549);
            this.splitContainer3.SplitterDistance = 160;
            this.splitContainer3.TabIndex = 0;
            // groupBox1
            this.groupBox1.Controls.Add(this.rb_ambito4);
            this.groupBox1.Controls.Add(this.rb_ambito3);
            this.groupBox1.Controls.Add(this.rb_ambito2);
            this.groupBox1.Controls.Add(this.rb_ambito1);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Location = new Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(372, 160);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Ambito di applicazione";
            // rb_ambito4
            this.rb_ambito4.AutoSize = true;
            this.rb_ambito4.Location = new Point(12, 128);
            this.rb_ambito4.Name = "rb_ambito4";
            this.rb_ambito4.Size = new Size(225, 17);
            this.rb_ambito4.TabIndex = 0;
            this.rb_ambito4.Text = "Trasformazioni fondiarie (art. 2, c. 1, lett. e)";
            this.rb_ambito4.UseVisualStyleBackColor = true;
            this.rb_ambito4.CheckedChanged += new EventHandler(this.rb_ambito4_CheckedChanged);
            // rb_ambito3
            this.rb_ambito3.AutoSize = true;
            this.rb_ambito3.Location = new Point(12, 99);
            this.rb_ambito3.Name = "rb_ambito3";
            this.rb_ambito3.Size = new Size(198, 17);
            this.rb_ambito3.TabIndex = 0;
            this.rb_ambito3.Text = "Interventi edilizi (art. 2, c. 1, lett. c, d)";
            this.rb_ambito3.UseVisualStyleBackColor = true;
            this.rb_ambito3.CheckedChanged += new EventHandler(this.rb_ambito3_CheckedChanged);
            // rb_ambito2
            this.rb_ambito2.AutoSize = true;
            this.rb_ambito2.Location = new Point(12, 57);
            this.rb_ambito2.Name = "rb_ambito2";
            this.rb_ambito2.Size = new Size(304, 30);
            this.rb_ambito2.TabIndex = 0;
            this.rb_ambito2.Text = "Piani territoriali infraregionali, piani regolatori portuali,\r\npiani regolatori particolareggiati comunali (art. 2, c. 1, lett. b)";
            this.rb_ambito2.UseVisualStyleBackColor = true;
            this.rb_ambito2.CheckedChanged += new EventHandler(this.rb_ambito2_CheckedChanged);
            // rb_ambito1
            this.rb_ambito1.AutoSize = true;
            this.rb_ambito1.Location = new Point(12, 28);
            this.rb_ambito1.Name = "rb_ambito1";
            this.rb_ambito1.Size = new Size(356, 17);
            this.rb_ambito1.TabIndex = 0;
            this.rb_ambito1.Text = "Strumenti urbanistici comunali generali e loro varianti (art. 2, c.1, lett. a)";
            this.rb_ambito1.UseVisualStyleBackColor = true;
            this.rb_ambito1.CheckedChanged += new EventHandler(this.rb_ambito1_CheckedChanged);
            // groupBox2
            this.groupBox2.Controls.Add(this.b_AddSi);
            this.groupBox2.Controls.Add(this.lv_Si);
            this.groupBox2.Controls.Add(this.cb_psiP);
            this.groupBox2.Controls.Add(this.cb_psiA);
            this.groupBox2.Controls.Add(this.tb_Si);
            this.groupBox2.Controls.Add(this.tb_S);
            this.groupBox2.Controls.Add(this.l_Si);
            this.groupBox2.Controls.Add(this.l_psi_post);
            this.groupBox2.Controls.Add(this.l_psi_ante);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Dock = DockStyle.Fill;
            this.groupBox2.Location = new Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(372, 385);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Superficie di riferimento e Coefficienti di afflusso";
            // b_AddSi
            this.b_AddSi.Location = new Point(12, 152);
            this.b_AddSi.Name = "b_AddSi";
            this.b_AddSi.Size = new Size(348, 23);
            this.b_AddSi.TabIndex = 4;
            this.b_AddSi.Text = "Aggiungi dati relativi alla superficie Si";
            this.b_AddSi.UseVisualStyleBackColor = true;
            this.b_AddSi.Click += new EventHandler(this.b_AddSi_Click);
            // lv_Si
            this.lv_Si.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lv_Si.BackColor = SystemColors.GradientInactiveCaption;
            this.lv_Si.FullRowSelect = true;
            this.lv_Si.GridLines = true;
            this.lv_Si.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.lv_Si.Location = new Point(12, 181);
            this.lv_Si.MultiSelect = false;
            this.lv_Si.Name = "lv_Si";
            this.lv_Si.Size = new Size(351, 195);
            this.lv_Si.TabIndex = 3;
            this.lv_Si.UseCompatibleStateImageBehavior = false;
            this.lv_Si.View = View.Details;
            this.lv_Si.MouseClick += new MouseEventHandler(this.lv_Si_MouseClick);
            // cb_psiP
            this.cb_psiP.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_psiP.DropDownWidth = 380;
            this.cb_psiP.FormattingEnabled = true;
            this.cb_psiP.Location = new Point(128, 92);
            this.cb_psiP.Name = "cb_psiP";
            this.cb_psiP.Size = new Size(235, 21);
            this.cb_psiP.TabIndex = 2;
            // cb_psiA
            this.cb_psiA.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_psiA.DropDownWidth = 380;
            this.cb_psiA.FormattingEnabled = true;
            this.cb_psiA.Location = new Point(128, 63);
            this.cb_psiA.Name = "cb_psiA";
            this.cb_psiA.Size = new Size(235, 21);
            this.cb_psiA.TabIndex = 2;
            // tb_Si
            this.tb_Si.Location = new Point(260, 122);
            this.tb_Si.Name = "tb_Si";
            this.tb_Si.Size = new Size(100, 20);
            this.tb_Si.TabIndex = 1;
            // tb_S
            this.tb_S.Location = new Point(263, 24);
            this.tb_S.Name = "tb_S";
            this.tb_S.Size = new Size(100, 20);
            this.tb_S.TabIndex = 1;
            this.tb_S.KeyDown += new KeyEventHandler(this.tb_S_KeyDown);
            this.tb_S.Validating += new CancelEventHandler(this.tb_S_Validating);
            // l_Si
            this.l_Si.AutoSize = true;
            this.l_Si.Location = new Point(12, 125);
            this.l_Si.Name = "l_Si";
            this.l_Si.Size = new Size(14, 13);
            this.l_Si.TabIndex = 0;
            this.l_Si.Text = "si";
            // l_psi_post
            this.l_psi_post.AutoSize = true;
            this.l_psi_post.Location = new Point(12, 95);
            this.l_psi_post.Name = "l_psi_post";
            this.l_psi_post.Size = new Size(43, 13);
            this.l_psi_post.TabIndex = 0;
            this.l_psi_post.Text = "psi post";
            // l_psi_ante
            this.l_psi_ante.AutoSize = true;
            this.l_psi_ante.Location = new Point(12, 66);
            this.l_psi_ante.Name = "l_psi_ante";
            this.l_psi_ante.Size = new Size(44, 13);
            this.l_psi_ante.TabIndex = 0;
            this.l_psi_ante.Text = "psi ante";
            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 27);
            this.label1.Name = "label1";
            this.label1.Size = new Size(207, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Superficie di riferimento complessiva S [m²]";
            // groupBox3
            this.groupBox3.Controls.Add(this.rtb);
            this.groupBox3.Dock = DockStyle.Fill;
            this.groupBox3.Location = new Point(0, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(508, 549);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Report";
            // rtb
            this.rtb.BackColor = SystemColors.GradientInactiveCaption;
            this.rtb.BorderStyle = BorderStyle.None;
            this.rtb.Dock = DockStyle.Fill;
            this.rtb.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.rtb.Location = new Point(3, 16);
            this.rtb.Name = "rtb";
            this.rtb.ReadOnly = true;
            this.rtb.Size = new Size(502, 530);
            this.rtb.TabIndex = 0;
            this.rtb.Text = "";
            // toolStripDown
            this.toolStripDown.Dock = DockStyle.Fill;
            this.toolStripDown.Items.AddRange(new ToolStripItem[] {
                this.tsb_RainMap,
                this.tsb_volumi,
                this.tsb_drain,
                this.tsb_modellazione});
            this.toolStripDown.Location = new Point(0, 0);
            this.toolStripDown.Name = "toolStripDown";
            this.toolStripDown.Size = new Size(884, 42);
            this.toolStripDown.TabIndex = 0;
            this.toolStripDown.Text = "toolStrip2";
            // tsb_RainMap
            this.tsb_RainMap.Image = global::InvarFVG.Properties.Resources.RainMapFVG;
            this.tsb_RainMap.ImageScaling = ToolStripItemImageScaling.None;
            this.tsb_RainMap.ImageTransparentColor = Color.Magenta;
            this.tsb_RainMap.Name = "tsb_RainMap";
            this.tsb_RainMap.Size = new Size(111, 39);
            this.tsb_RainMap.Text = "RainMapFVG";
            this.tsb_RainMap.Click += new EventHandler(this.tsb_RainMap_Click);
            // tsb_volumi
            this.tsb_volumi.DropDownItems.AddRange(new ToolStripItem[] {
                this.tsb_italiano_diretto,
                this.tsb_lamina});
            this.tsb_volumi.Image = global::InvarFVG.Properties.Resources.Lamina;
            this.tsb_volumi.ImageScaling = ToolStripItemImageScaling.None;
            this.tsb_volumi.ImageTransparentColor = Color.Magenta;
            this.tsb_volumi.Name = "tsb_volumi";
            this.tsb_volumi.Size = new Size(182, 39);
            this.tsb_volumi.Text = "Calcolo volumi di invaso";
            // tsb_italiano_diretto
            this.tsb_italiano_diretto.Name = "tsb_italiano_diretto";
            this.tsb_italiano_diretto.Size = new Size(255, 22);
            this.tsb_italiano_diretto.Text = "Metodo dell'invaso italiano diretto";
            this.tsb_italiano_diretto.Click += new EventHandler(this.tsb_italiano_diretto_Click);
            // tsb_lamina
            this.tsb_lamina.Name = "tsb_lamina";
            this.tsb_lamina.Size = new Size(255, 22);
            this.tsb_lamina.Text = "Altri metodi...";
            this.tsb_lamina.Click += new EventHandler(this.tsb_lamina_Click);
            // tsb_drain
            this.tsb_drain.Image = global::InvarFVG.Properties.Resources.PTdrain;
            this.tsb_drain.ImageScaling = ToolStripItemImageScaling.None;
            this.tsb_drain.ImageTransparentColor = Color.Magenta;
            this.tsb_drain.Name = "tsb_drain";
            this.tsb_drain.Size = new Size(184, 39);
            this.tsb_drain.Text = "Calcolo dispositivi idraulici";
            this.tsb_drain.Click += new EventHandler(this.tsb_drain_Click);
            // tsb_modellazione
            this.tsb_modellazione.Image = global::InvarFVG.Properties.Resources.swmm;
            this.tsb_modellazione.ImageScaling = ToolStripItemImageScaling.None;
            this.tsb_modellazione.ImageTransparentColor = Color.Magenta;
            this.tsb_modellazione.Name = "tsb_modellazione";
            this.tsb_modellazione.Size = new Size(221, 39);
            this.tsb_modellazione.Text = "Modellazione idrologico-idraulica";
            this.tsb_modellazione.Click += new EventHandler(this.tsb_modellazione_Click);
            // cms_psi
            this.cms_psi.Items.AddRange(new ToolStripItem[] {
                this.cms_modpsi,
                this.cms_elimina});
            this.cms_psi.Name = "cms_psi";
            this.cms_psi.Size = new Size(184, 48);
            // cms_modpsi
            this.cms_modpsi.Name = "cms_modpsi";
            this.cms_modpsi.Size = new Size(183, 22);
            this.cms_modpsi.Text = "Modifica coefficienti";
            this.cms_modpsi.Click += new EventHandler(this.cms_modpsi_Click);
            // cms_elimina
            this.cms_elimina.Name = "cms_elimina";
            this.cms_elimina.Size = new Size(183, 22);
            this.cms_elimina.Text = "Elimina riga";
            this.cms_elimina.Click += new EventHandler(this.cms_elimina_Click);
            // FormMain
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = SystemColors.GradientActiveCaption;
            this.ClientSize = new Size(884, 636);
            this.Controls.Add(this.splitContainerAll);
            this.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new Size(900, 675);
            this.Name = "FormMain";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Invar FVG (L.R. 11/2015 art. 14, c. 1, lett. k - D. P. Reg. 27 Marzo 2018 n. 83)";
            this.splitContainerAll.Panel1.ResumeLayout(false);
            this.splitContainerAll.Panel1.PerformLayout();
            this.splitContainerAll.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.splitContainerAll)).EndInit();
            this.splitContainerAll.ResumeLayout(false);
            this.toolStripUp.ResumeLayout(false);
            this.toolStripUp.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.toolStripDown.ResumeLayout(false);
            this.toolStripDown.PerformLayout();
            this.cms_psi.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
