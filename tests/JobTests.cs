/*
 * Drives FormMain through its event handlers by reflection, using the Ui helper, and checks the
 * report text, controls and files that each job leaves behind. Each test builds a fresh form with
 * Ui.Start, which also clears the answer queue. Answers must be queued with Ui.Answer before the
 * call that opens the dialog, because the timer pairs them with dialogs in the order the dialogs
 * open. A dialog that opens with no queued answer is cancelled and its text lands in
 * Ui.Unexpected, which some tests assert on. settings.set and report.rtf live in the exe's folder,
 * so tests that touch them delete them first.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace InvarFVG.Tests
{
    /// <summary>
    /// One test a job, through FormMain's own handlers.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// In the default state S is prefilled with 500.0, equal to the COMUNALE Smin, so the
        /// report calls the transformation non-significant.
        /// </summary>
        [Fact]
        public void StartShowsTheDefaultReportAndTheVersion()
        {
            using (FormMain f = Ui.Start())
            {
                Assert.Equal("Ver. 1.0", Ui.Get<ToolStripButton>(f, "tsb_version").Text);
                Assert.Equal("500.0", Ui.Get<TextBox>(f, "tb_S").Text);
                string r = Ui.Report(f);
                Assert.Contains("S = 500.00 m²", r);
                Assert.Contains("Smin = 500.0", r);
                Assert.Contains("la trasformazione è considerata non significativa", r);
            }
        }

        [Fact]
        public void ScopeButtonsSetTheScope()
        {
            using (FormMain f = Ui.Start())
            {
                // Each scope button rewrites the scope line of the report at once, with no other
                // input needed.
                Ui.Get<RadioButton>(f, "rb_ambito2").Checked = true;
                Assert.Contains("Piani territoriali infraregionali", Ui.Report(f));
                Ui.Get<RadioButton>(f, "rb_ambito3").Checked = true;
                Assert.Contains("Interventi edilizi", Ui.Report(f));
                Ui.Get<RadioButton>(f, "rb_ambito4").Checked = true;
                Assert.Contains("Trasformazioni fondiarie", Ui.Report(f));
                // FONDIARIO raises Smin to 10'000.0 m², with an apostrophe as the thousands
                // separator.
                Assert.Contains("Smin = 10'000.0", Ui.Report(f));
                // 20000 m² is 2 ha, so under FONDIARIO it falls in the 1–10 ha MODERATO band.
                // Switching back to COMUNALE with the same row sets Invar.Ambito and recomputes
                // the level into the 1–5 ha ELEVATO band without re-entering data.
                Ui.SetS(f, "20000");
                Ui.AddRow(f, "20000", 2, 0);
                Assert.Contains("1.0 < S ≤ 10.0 ha ---> Il livello di significatività è MODERATO", Ui.Report(f));
                Ui.Get<RadioButton>(f, "rb_ambito1").Checked = true;
                Assert.Equal(AMBITO.COMUNALE, Ui.Get<Invar>(f, "invar").Ambito);
                Assert.Contains("1.0 < S ≤ 5.0 ha ---> Il livello di significatività è ELEVATO", Ui.Report(f));
            }
        }

        [Fact]
        public void ReferenceAreaUpdatesTheReportAndTheInputs()
        {
            using (FormMain f = Ui.Start())
            {
                TextBox tb = Ui.Get<TextBox>(f, "tb_S");
                // 800 m² is above the Smin of 500, so the sub-surface inputs open. A value of 400
                // entered by leaving the box through tb_S_Validating is accepted and closes them
                // again.
                Ui.SetS(f, "800");
                Assert.Contains("S = 800.00 m²", Ui.Report(f));
                Assert.True(Ui.Get<TextBox>(f, "tb_Si").Enabled && Ui.Get<Button>(f, "b_AddSi").Enabled && Ui.Get<ComboBox>(f, "cb_psiA").Enabled);
                tb.Text = "400";
                CancelEventArgs leave = new CancelEventArgs();
                Ui.Call(f, "tb_S_Validating", tb, leave);
                Assert.False(leave.Cancel);
                Assert.Contains("S = 400.00 m²", Ui.Report(f));
                Assert.False(Ui.Get<TextBox>(f, "tb_Si").Enabled);
                // Text that isn't a number cancels the leave, and the report keeps the last
                // accepted S of 400.
                tb.Text = "abc";
                leave = new CancelEventArgs();
                Ui.Call(f, "tb_S_Validating", tb, leave);
                Assert.True(leave.Cancel);
                Assert.Contains("S = 400.00 m²", Ui.Report(f));
            }
        }

        [Fact]
        public void AddingSubSurfacesFillsTheListAndTheReport()
        {
            using (FormMain f = Ui.Start())
            {
                Ui.SetS(f, "3000");
                // Index 2 is ΨA 0.2 and index 3 is 0.1; indices 0 and 1 are ΨP 0.9 and 0.6. The
                // second row asks for 2500, but only 2000 remains under S = 3000, and the list
                // shows 2'000.0.
                Ui.AddRow(f, "1000", 2, 0);
                Ui.AddRow(f, "2500", 3, 1);
                ListView lv = Ui.Get<ListView>(f, "lv_Si");
                Assert.Equal(new[] { "1'000.0", "0.20", "0.90" }, lv.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(t => t.Text));
                Assert.Equal(new[] { "2'000.0", "0.10", "0.60" }, lv.Items[1].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(t => t.Text));
                string r = Ui.Report(f);
                // ΨA(mean) = (1000·0.2 + 2000·0.1)/3000 = 0.133, shown as 0.13. ΨP(mean) =
                // (1000·0.9 + 2000·0.6)/3000 = 0.70. 3000 m² lands in the 1000–5000 m² MODERATO
                // band, whose method list includes the direct invaso italiano.
                Assert.Contains("ΨA(medio) = ∑SiΨi/S = 0.13", r);
                Assert.Contains("ΨP(medio) = ∑SiΨi/S = 0.70", r);
                Assert.Contains("1000.0 < S ≤ 5000.0 m² ---> Il livello di significatività è MODERATO", r);
                Assert.Contains("   - Metodo dell'invaso italiano diretto", r);
            }
        }

        [Fact]
        public void AddingWithAnEmptyOrInvalidFieldGivesItsMessage()
        {
            using (FormMain f = Ui.Start())
            {
                Ui.SetS(f, "3000");
                var messages = new System.Collections.Generic.List<string>();
                Action<Form> note = d => { messages.Add(Ui.Message(d)); Ui.Ok(d); };
                // Five answers are queued, one for each refusal below. Each records the message
                // box text and presses its button, so the order of messages shows which check each
                // call trips.
                Ui.Answer(note, note, note, note, note);
                Ui.AddRow(f, "", 2, 0);
                Ui.AddRow(f, "abc", 2, 0);
                // 4000 exceeds S = 3000, so the row is refused.
                Ui.AddRow(f, "4000", 2, 0);
                // Index -1 leaves both coefficient boxes unselected.
                Ui.AddRow(f, "1000", -1, -1);
                // Emptying S after it was accepted makes the add refuse for a missing S, even
                // though the row itself is valid.
                Ui.Get<TextBox>(f, "tb_S").Text = "";
                Ui.AddRow(f, "1000", 2, 0);
                Assert.Equal(new[] {
                    "Inserire il valore della superficie Si!",
                    "Valore di Si non valido!",
                    "Il valore di Si non può essere superiore ad S!",
                    "Selezionare i coefficienti ΨA e ΨP!",
                    "Inserire il valore della superficie di riferimento complessiva S!" }, messages);
                // None of the five attempts adds a row.
                Assert.Empty(Ui.Get<ListView>(f, "lv_Si").Items);
            }
        }

        [Fact]
        public void ModificaCoefficientiChangesTheRowAndTheReport()
        {
            using (FormMain f = Ui.Start())
            {
                Ui.SetS(f, "3000");
                Ui.AddRow(f, "3000", 2, 0);
                ListView lv = Ui.Get<ListView>(f, "lv_Si");
                lv.Items[0].Selected = true;
                // A right click on the selected row opens the context menu, and its first item
                // opens the coefficient dialog. That dialog's answer is queued before the click
                // that opens it.
                Ui.Call(f, "lv_Si_MouseClick", lv, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
                Ui.Answer(d => { Ui.Find<TextBox>(d, "tb_psiP").Text = "0.5"; Ui.Ok(d); });
                lv.ContextMenuStrip.Items[0].PerformClick();
                // The row keeps ΨP as typed, 0.5, while the report formats it to two decimals.
                Assert.Equal("0.5", lv.Items[0].SubItems[2].Text);
                Assert.Contains("ΨP = 0.50", Ui.Report(f));
            }
        }

        [Fact]
        public void EliminaRigaRemovesTheRowAndItsArea()
        {
            using (FormMain f = Ui.Start())
            {
                Ui.SetS(f, "3000");
                Ui.AddRow(f, "1000", 2, 0);
                Ui.AddRow(f, "2000", 3, 1);
                ListView lv = Ui.Get<ListView>(f, "lv_Si");
                // Deleting the first row drops its 1000 m² and ΨA 0.2 from both the list and
                // Invar. That leaves 2000 of 3000, so the report falls back to the placeholder.
                lv.Items[0].Selected = true;
                Ui.Call(f, "cms_elimina_Click");
                Assert.Equal("2'000.0", lv.Items.Cast<ListViewItem>().Single().Text);
                Assert.Equal(0.1, Ui.Get<Invar>(f, "invar").subSurfaces.Single().PsiA);
                Assert.Contains("---Dati non impostati correttamente---", Ui.Report(f));
            }
        }

        [Fact]
        public void NuovoStartsAFreshProject()
        {
            using (FormMain f = Ui.Start())
            {
                string fresh = Ui.Report(f);
                Ui.Get<RadioButton>(f, "rb_ambito3").Checked = true;
                Ui.SetS(f, "3000");
                Ui.AddRow(f, "3000", 2, 0);
                // After scope, S and a row have changed, Nuovo must restore the checked controls
                // and the report to the startup state. Adding stays disabled until S is entered
                // again.
                Ui.Call(f, "tsb_new_Click");
                Assert.True(Ui.Get<RadioButton>(f, "rb_ambito1").Checked);
                Assert.Equal("500.0", Ui.Get<TextBox>(f, "tb_S").Text);
                Assert.Empty(Ui.Get<ListView>(f, "lv_Si").Items);
                Assert.False(Ui.Get<Button>(f, "b_AddSi").Enabled);
                Assert.Equal(fresh, Ui.Report(f));
            }
        }

        [Fact]
        public void SavedProjectOpensTheSame()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xinv");
            string report;
            using (FormMain f = Ui.Start())
            {
                Ui.Get<RadioButton>(f, "rb_ambito4").Checked = true;
                Ui.SetS(f, "20000");
                Ui.AddRow(f, "5000", 2, 0);
                // Save-as writes to a temp path through the file dialog. After a second row is
                // added, Salva writes to that same path with no dialog, which the empty
                // Ui.Unexpected confirms.
                Ui.Answer(Ui.FileName(path));
                Ui.Call(f, "tsb_saveas_Click");
                Ui.AddRow(f, "15000", 3, 1);
                Ui.Call(f, "tsb_save_Click");
                report = Ui.Report(f);
                Assert.Empty(Ui.Unexpected);
            }
            using (FormMain g = Ui.Start())
            {
                Ui.Answer(Ui.FileName(path));
                // A fresh form opens the file and must rebuild the same report, both rows and the
                // file label.
                Ui.Call(g, "tsb_open_Click");
                Assert.Equal(report, Ui.Report(g));
                Assert.Equal(2, Ui.Get<ListView>(g, "lv_Si").Items.Count);
                Assert.Equal(path, Ui.Get<ToolStripLabel>(g, "tsl_file").Text);
                // A file that isn't a project gives the invalid-file message and leaves the loaded
                // project as it was.
                File.WriteAllText(path, "not a project");
                string message = null;
                Ui.Answer(Ui.FileName(path), d => { message = Ui.Message(d); Ui.Ok(d); });
                Ui.Call(g, "tsb_open_Click");
                Assert.Equal("File selezionato non valido!", message);
                Assert.Equal(report, Ui.Report(g));
            }
            File.Delete(path);
        }

        [Fact]
        public void InvasoItalianoComputesWAndReportsIt()
        {
            using (FormMain f = Ui.Start())
            {
                Ui.SetS(f, "3000");
                Ui.AddRow(f, "3000", 2, 0);
                bool refused = false;
                string w = null;
                Ui.Answer(d =>
                {
                    // With w0 100 and n 0.5 entered, an impervious share of 150 is refused on
                    // leave, and the report keeps Imp at 60. w is read from its label before OK
                    // closes the dialog.
                    Ui.Leave(d, "tb_w0", "100");
                    Ui.Leave(d, "tb_n", "0.5");
                    refused = Ui.Leave(d, "tb_imp", "150");
                    w = Ui.Find<Label>(d, "l_w").Text;
                    Ui.Find<Button>(d, "b_ok").PerformClick();
                });
                Ui.Call(f, "tsb_italiano_diretto_Click");
                Assert.True(refused);
                Assert.Equal("w [m³/ha] = 77.074", w);
                string r = Ui.Report(f);
                Assert.Contains("VOLUME DI INVASO (Metodo italiano diretto)", r);
                Assert.Contains("Imp [%] = 60", r);
                Assert.Contains("w [m³/ha] = 77.074", r);
            }
        }

        [Fact]
        public void ToolPathsAreKeptInSettings()
        {
            string set = Path.Combine(Ui.Dir, "settings.set");
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            // With settings.set deleted first, startup must write it anew with four none entries.
            File.Delete(set);
            using (FormMain f = Ui.Start())
            {
                Assert.Equal(new[] { "none", "none", "none", "none" }, File.ReadAllLines(set));
                File.WriteAllText(Path.Combine(folder, "lamina.exe"), "");
                // The tool dialog's answer posts a call that presses the path button. Posting lets
                // the timer tick return before the folder picker's modal loop starts. The second
                // answer fills the picker's path and confirms, and the posted call then closes the
                // tool dialog with OK.
                Ui.Answer(d => d.BeginInvoke((Action)(() => { Ui.Call(d, "b_path_Click"); Ui.Ok(d); })),
                    d => { Ui.Get<FolderBrowserDialog>(d, "owner").SelectedPath = folder; Ui.Ok(d); });
                Ui.Call(f, "tsb_lamina_Click");
            }
            // Only the second entry changes, to the chosen folder with lamina.exe appended; the
            // test places that file there first.
            string lamina = folder + "\\lamina.exe";
            Assert.Equal(new[] { "none", lamina, "none", "none" }, File.ReadAllLines(set));
            using (FormMain g = Ui.Start())
            {
                // A new form reads the stored path at startup and relabels the matching menu item.
                Assert.Equal("Quatania Ingegneria \"Lamina\"", Ui.Get<ToolStripMenuItem>(g, "tsb_lamina").Text);
            }
            File.Delete(set);
            Directory.Delete(folder, true);
        }

        [Fact]
        public void ReportIsWrittenBesideTheExe()
        {
            // The report is written to report.rtf in the exe's folder, and its text must carry the
            // entered S.
            string rtf = Path.Combine(Ui.Dir, "report.rtf");
            File.Delete(rtf);
            using (FormMain f = Ui.Start())
            {
                Ui.SetS(f, "800");
                Ui.Call(f, "tsb_report_Click");
                RichTextBox read = new RichTextBox();
                read.LoadFile(rtf);
                Assert.Contains("S = 800.00 m²", read.Text);
                // A place that can't be written gives a message, not a crash.
                File.Delete(rtf);
                // A directory created under the report's name makes the write fail. The error box
                // has no queued answer, so it is cancelled and recorded in Ui.Unexpected.
                Directory.CreateDirectory(rtf);
                try
                {
                    Ui.Call(f, "tsb_report_Click");
                }
                finally
                {
                    Directory.Delete(rtf);
                }
                Assert.Contains("Impossibile aprire il file " + Ui.Dir, Ui.Unexpected.Last());
            }
        }
    }
}
