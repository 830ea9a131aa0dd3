using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace InvarFVG.Tests
{
    /// <summary>
    /// The slips seen in use.
    /// </summary>
    public class SlipTests
    {
        [Fact]
        public void RowsStopAtSWithDecimalAreasAndAfterSIsLowered()
        {
            using (FormMain f = Ui.Start())
            {
                ListView lv = Ui.Get<ListView>(f, "lv_Si");
                // 600.1 + 1100.1 = 1700.2 fills S exactly, so a third row of 100 must be turned
                // away even with decimal sums. Both rows at ΨA 0.2 give a mean of 0.20.
                Ui.SetS(f, "1700.2");
                Ui.AddRow(f, "600.1", 2, 0);
                Ui.AddRow(f, "1100.1", 2, 0);
                Assert.Contains("ΨA(medio) = ∑SiΨi/S = 0.20", Ui.Report(f));
                Ui.AddRow(f, "100", 2, 0);
                Assert.Equal(2, lv.Items.Count);
                // Lowering S to 1500 puts it under the 1700.2 already listed, and a new row is
                // still refused.
                Ui.SetS(f, "1500");
                Ui.AddRow(f, "100", 2, 0);
                Assert.Equal(2, lv.Items.Count);
            }
        }

        [Fact]
        public void RowsCanBeEditedAfterNuovo()
        {
            using (FormMain f = Ui.Start())
            {
                // Nuovo before S is set must still leave the list enabled once S is entered.
                Ui.Call(f, "tsb_new_Click");
                Ui.SetS(f, "3000");
                Assert.True(Ui.Get<ListView>(f, "lv_Si").Enabled);
            }
        }

        [Fact]
        public void SalvaAfterApriAndNuovoAsksForAName()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xinv");
            using (FormMain f = Ui.Start())
            {
                // The project is saved and reopened from the same path, then cleared with Nuovo.
                // Salva must then ask for a name instead of writing to the opened path.
                Ui.SetS(f, "3000");
                Ui.Answer(Ui.FileName(path));
                Ui.Call(f, "tsb_saveas_Click");
                Ui.Answer(Ui.FileName(path));
                Ui.Call(f, "tsb_open_Click");
                Ui.Call(f, "tsb_new_Click");
                bool asked = false;
                // The owner field holds the SaveFileDialog that opened this form. Cancel leaves
                // the file holding the saved S of 3000.
                Ui.Answer(d => { asked = Ui.Get<SaveFileDialog>(d, "owner") != null; d.DialogResult = DialogResult.Cancel; });
                Ui.Call(f, "tsb_save_Click");
                Assert.True(asked);
                Assert.Contains("<S>3000</S>", File.ReadAllText(path));
            }
            File.Delete(path);
        }

        [Fact]
        public void ModificaCoefficientiStoresExactlyWhatTheRowAccepts()
        {
            using (FormMain f = Ui.Start())
            {
                Ui.SetS(f, "3000");
                Ui.AddRow(f, "3000", 2, 0);
                ListView lv = Ui.Get<ListView>(f, "lv_Si");
                lv.Items[0].Selected = true;
                // A ΨA of 1.5 is out of range: the row must stay at 0.20, the report must stay
                // unchanged and must not say that ΨA stays constant.
                Ui.Answer(d => { Ui.Find<TextBox>(d, "tb_psiA").Text = "1.5"; Ui.Ok(d); });
                Ui.Call(f, "cms_modpsi_Click");
                Assert.Equal("0.20", lv.Items[0].SubItems[1].Text);
                Assert.Contains("ΨA = 0.20", Ui.Report(f));
                Assert.DoesNotContain("rimane costante", Ui.Report(f));
                // 0 is accepted; the row shows it raw as 0 and the report shows it as 0.00.
                Ui.Answer(d => { Ui.Find<TextBox>(d, "tb_psiA").Text = "0"; Ui.Ok(d); });
                Ui.Call(f, "cms_modpsi_Click");
                Assert.Equal("0", lv.Items[0].SubItems[1].Text);
                Assert.Contains("ΨA = 0.00", Ui.Report(f));
            }
        }

        [Fact]
        public void InvasoItalianoIAndPBoxesFollowEachOther()
        {
            using (FormMain f = Ui.Start())
            {
                Ui.SetS(f, "3000");
                Ui.AddRow(f, "3000", 2, 0);
                string p = null, i = null, w = null;
                Ui.Answer(d =>
                {
                    Ui.Leave(d, "tb_w0", "50");
                    Ui.Leave(d, "tb_n", "0.25");
                    Ui.Leave(d, "tb_vo", "15");
                    Ui.Leave(d, "tb_P", "40");
                    i = Ui.Find<TextBox>(d, "tb_i").Text;
                    Ui.Leave(d, "tb_i", null);
                    Ui.Leave(d, "tb_i", "30");
                    p = Ui.Find<TextBox>(d, "tb_P").Text;
                    Ui.Leave(d, "tb_P", null);
                    w = Ui.Find<Label>(d, "l_w").Text;
                    Ui.Find<Button>(d, "b_ok").PerformClick();
                });
                Ui.Call(f, "tsb_italiano_diretto_Click");
                Assert.Equal("60", i);
                Assert.Equal("70", p);
                Assert.Equal("w [m³/ha] = 19.160", w);
                Assert.Contains("I [%] = 30", Ui.Report(f));
                Assert.Contains("p [%] = 70", Ui.Report(f));
                Assert.Contains("w [m³/ha] = 19.160", Ui.Report(f));
            }
        }
    }
}
