/*
 * Checks the significance rules on Invar directly, and the lower toolbar that FormMain shows for
 * each level. The Invar cases use one sub-surface covering all of S, so the mean coefficients
 * equal that row's own ΨA and ΨP.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;
using L = InvarFVG.LIVELLO_SIGNIFICATIVITA;

namespace InvarFVG.Tests
{
    /// <summary>
    /// The rules that the jobs rest on.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// Rows sit on each side of every band edge. For the three non-land scopes the edges are
        /// 500, 1000, 5000, 10000 and 50000 m², mixed across scopes as one ladder. Above 50000 m²,
        /// ΨP 0.39 gives ELEVATO2 and 0.4 gives MOLTO_ELEVATO. FONDIARIO edges are 10000, 100000
        /// and 500000 m². Rows where ΨA equals or exceeds ΨP expect the lowest level even at 60000
        /// or 600000 m².
        /// </summary>
        [Theory]
        [InlineData(AMBITO.COMUNALE, 500, 0.2, 0.9, L.TRASCURABILE)]
        [InlineData(AMBITO.COMUNALE, 501, 0.2, 0.9, L.CONTENUTO)]
        [InlineData(AMBITO.INFRAREG, 1000, 0.2, 0.9, L.CONTENUTO)]
        [InlineData(AMBITO.INFRAREG, 1001, 0.2, 0.9, L.MODERATO)]
        [InlineData(AMBITO.EDILIZIO, 5000, 0.2, 0.9, L.MODERATO)]
        [InlineData(AMBITO.EDILIZIO, 5001, 0.2, 0.9, L.MEDIO)]
        [InlineData(AMBITO.COMUNALE, 10000, 0.2, 0.9, L.MEDIO)]
        [InlineData(AMBITO.COMUNALE, 10001, 0.2, 0.9, L.ELEVATO1)]
        [InlineData(AMBITO.COMUNALE, 50000, 0.2, 0.9, L.ELEVATO1)]
        [InlineData(AMBITO.COMUNALE, 50001, 0.1, 0.39, L.ELEVATO2)]
        [InlineData(AMBITO.COMUNALE, 50001, 0.1, 0.4, L.MOLTO_ELEVATO)]
        [InlineData(AMBITO.COMUNALE, 60000, 0.6, 0.6, L.TRASCURABILE)]
        [InlineData(AMBITO.FONDIARIO, 10000, 0.2, 0.9, L.TRASCURABILE_F)]
        [InlineData(AMBITO.FONDIARIO, 10001, 0.2, 0.9, L.MODERATO_F)]
        [InlineData(AMBITO.FONDIARIO, 100000, 0.2, 0.9, L.MODERATO_F)]
        [InlineData(AMBITO.FONDIARIO, 100001, 0.2, 0.9, L.MEDIO_F)]
        [InlineData(AMBITO.FONDIARIO, 500000, 0.2, 0.9, L.MEDIO_F)]
        [InlineData(AMBITO.FONDIARIO, 500001, 0.2, 0.9, L.ELEVATO_F)]
        [InlineData(AMBITO.FONDIARIO, 600000, 0.9, 0.2, L.TRASCURABILE_F)]
        public void LevelFollowsTheBandsAndTheMeanCoefficients(AMBITO ambito, double s, double psiA, double psiP, L expected)
        {
            // The row's area equals S, so the level is read with the sub-surfaces covering the
            // whole reference area.
            Invar invar = new Invar { Ambito = ambito, S = s };
            invar.subSurfaces.Add(new SubSurface(s, psiA, psiP));
            Assert.Equal(expected, invar.GetLivelloSignificativita());
        }

        [Fact]
        public void CoefficientsAreReportedOnlyWhenTheSubSurfacesMakeS()
        {
            // A row of 1000 against S = 3000 leaves the sum short, so only the placeholder comes
            // back. Adding 2000 closes the gap: ΨP(mean) = (1000·0.9 + 2000·0.6)/3000 = 0.70.
            Invar invar = new Invar { S = 3000 };
            invar.subSurfaces.Add(new SubSurface(1000, 0.2, 0.9));
            Assert.Equal("\n---Dati non impostati correttamente---\n\n", invar.GetSTR_CoefAfflusso());
            invar.subSurfaces.Add(new SubSurface(2000, 0.1, 0.6));
            Assert.Contains("ΨP(medio) = ∑SiΨi/S = 0.70", invar.GetSTR_CoefAfflusso());
        }

        /// <summary>
        /// 400 m² collapses the lower panel. 800 shows the panel alone. 3000 adds the volume menu,
        /// with its direct item enabled, plus drain. 8000 keeps the menu but disables the direct
        /// item. 60000 shows modelling only. Swapping the coefficients to 0.9 and 0.2 at 3000
        /// leaves just the panel.
        /// </summary>
        [Theory]
        [InlineData("400", 2, 0, "")]
        [InlineData("800", 2, 0, "RainMap")]
        [InlineData("3000", 2, 0, "RainMap volumi diretto drain")]
        [InlineData("8000", 2, 0, "RainMap volumi drain")]
        [InlineData("60000", 2, 0, "RainMap modellazione")]
        [InlineData("3000", 0, 2, "RainMap")]
        public void LowerToolbarShowsTheToolsOfTheLevel(string s, int psiA, int psiP, string tools)
        {
            using (FormMain f = Ui.Start())
            {
                Ui.SetS(f, s);
                Ui.AddRow(f, s, psiA, psiP);
                var shown = new List<string>();
                // Tool buttons are checked only while Panel2 is open, so a collapsed panel yields
                // the empty string.
                if (!Ui.Get<SplitContainer>(f, "splitContainer1").Panel2Collapsed)
                {
                    shown.Add("RainMap");
                    // Available is read instead of Visible, since Visible is false for any item
                    // whose strip isn't on screen.
                    if (Ui.Get<ToolStripDropDownButton>(f, "tsb_volumi").Available)
                        shown.Add(Ui.Get<ToolStripMenuItem>(f, "tsb_italiano_diretto").Enabled ? "volumi diretto" : "volumi");
                    if (Ui.Get<ToolStripButton>(f, "tsb_drain").Available)
                        shown.Add("drain");
                    if (Ui.Get<ToolStripButton>(f, "tsb_modellazione").Available)
                        shown.Add("modellazione");
                }
                Assert.Equal(tools, string.Join(" ", shown));
            }
        }
    }
}
