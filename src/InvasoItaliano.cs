/*
 * Computes the post-transformation specific storage volume w from the ante volume w0, scaled by
 * the change in runoff coefficient, and formats inputs and results as report text. Calcola must
 * run before GetSTR_Risultati, since it is the only place fi0, fi and w are derived from the
 * inputs.
 */
using System;
using System.Globalization;

namespace InvarFVG
{
    [Serializable]
    public class InvasoItaliano
    {
        public double w0 { get; set; }
        public double n { get; set; }
        public double v0 { get; set; }
        public double w { get; set; }
        public double fi0 { get; set; }
        public double fi { get; set; }
        public double imp0 { get; set; } = 50;
        public double imp { get; set; } = 60;
        public double I { get; set; } = 50;
        public double P { get; set; } = 50;

        /// <summary>
        /// Impervious area is weighted at 0.9 and pervious area at 0.2, so imp0 = 50 gives (45 +
        /// 10) / 100 = 0.55 and imp = 60 gives (54 + 8) / 100 = 0.62. For imp0 between 0 and 100,
        /// fi0 is at least 0.2, so the ratio never divides by zero, while n = 1 makes the exponent
        /// infinite.
        /// </summary>
        public void Calcola()
        {
            double P0 = 100 - imp0;
            double P1 = 100 - imp;

            fi0 = ((0.9 * imp0) + (0.2 * P0)) / 100;
            fi = ((0.9 * imp) + (0.2 * P1)) / 100;

            w = w0 * Math.Pow((fi / fi0), (1 / (1 - n))) - v0 * I / 100 - w0 * P / 100;

        }

        internal string GetSTR_Risultati()
        {
            // Inputs print with the current culture, while derived values use en-US with an
            // apostrophe group separator, so 1234.5 with N3 gives 1'234.500.
            CultureInfo ci = new CultureInfo("en-US");
            ci.NumberFormat.NumberGroupSeparator = "'";
            return "Percentuale superficie impermeabile ANTE - Operam: Imp0 [%] =  " + imp0.ToString() + "\n" +
            "Percentuale superficie impermeabile POST - Operam: Imp [%] = " + imp.ToString() + "\n" +
            "Coefficiente della curva di possibilità pluviometrica: n = " + n.ToString() + "\n" +
            "Volume specifico di laminazione ANTE - Operam: w0 [m³/ha] = " + w0.ToString() + "\n" +
            "Percentuale superficie trasformata: I [%] = " + I.ToString() + "\n" +
            "Percentuale superficie inalterata: p [%] = " + P.ToString() + "\n" +
            "Volume specifico dei piccoli invasi POST - Operam: v0 [m³/ha] = " + v0.ToString() + "\n" +
            "\nCoefficiente di deflusso ANTE - Operam: Φ0 = " + fi0.ToString("N2", ci) + "\n" +
            "Coefficiente di deflusso POST - Operam: Φ = " + fi.ToString("N2", ci) + "\n" +
            "Volume specifico di laminazione calcolato: w [m³/ha] = " + w.ToString("N3", ci);
        }
    }
}
