/*
 * Classifies a land transformation by how significant its effect on runoff is, and builds the
 * Italian report texts for it. The caller sets Ambito, the reference area S and the list of
 * sub-surfaces. The area-weighted ante and post runoff coefficients are recomputed from that list
 * on every call and never cached. GetLivelloSignificativita combines Ambito, S and those
 * coefficients into a level, and the GetSTR_ methods turn Ambito, the coefficients and that level
 * into display text. The Psi table of named coefficients is filled from an embedded resource when
 * the object is built, and an InvasoItaliano storage-volume calculator is held on the same object.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

namespace InvarFVG
{
    [Serializable]
    public class Invar
    {

        /// <summary>
        /// Ambito descriptions returned by GetSTR_Ambito, one per named AMBITO value.
        /// </summary>
        private const string StrAmbitoComunale = "Strumenti urbanistici comunali generali e loro varianti (art. 2, c. 1, lett. a)";
        private const string StrAmbitoInfrareg = "Piani territoriali infraregionali, piani regolatori portuali, piani regolatori particolareggiati comunali (art. 2, c. 1, lett. b)";
        private const string StrAmbitoEdilizio = "Interventi edilizi (art. 2, c. 1, lett. c, d)";
        private const string StrAmbitoFondiario = "Trasformazioni fondiarie (art. 2, c. 1, lett. e)";
        /// <summary>
        /// Text for a change judged non-significant because S does not exceed the minimum area,
        /// which is the S ≤ Smin branch that yields TRASCURABILE.
        /// </summary>
        public static string StrAsseverazioneA = "La superficie di riferimento è minore o uguale a Smin.\nIn base all'art.5, c. 3, lett. a) la trasformazione è considerata non significativa.\nE' sufficiente produrre il documento di asseverazione di \"non significatività\", indicando la superficie di riferimento.";
        /// <summary>
        /// Text for the other non-significant case, where S is above the minimum but the weighted
        /// post coefficient is not higher than the ante one (the ψP ≤ ψA branch of TRASCURABILE).
        /// </summary>
        public static string StrAsseverazioneB = "La superficie di riferimento è maggiore di Smin, ma il coefficiente di afflusso medio ponderale rimane costante o si riduce a seguito della trasformazione.\nIn base all'art. 5, c. 3, lett. b) la trasformazione è considerata non significativa.\nL'asseverazione deve indicare:\n   - La superfice di riferimento.\n   - I coefficienti di afflusso Ante e Post Operam.\n   - La descrizione del sistema di drenaggio proposto e della sua interazione con sistemi di drenaggio di monte e di valle (se presenti)\n   - Il calcolo della portata massima scaricata.\n";
        /// <summary>
        /// Named runoff coefficients read from the resource. They are excluded from XML
        /// serialization and refilled by the parameterless constructor, so a deserialized instance
        /// still has the table.
        /// </summary>
        [XmlIgnore]
        public Dictionary<string, double> Psi { get; } = new Dictionary<string, double>();
        
        /// <summary>
        /// The parts that make up the reference area. Their areas must sum to S for
        /// GetSTR_CoefAfflusso to report coefficients, and the weighted means divide by this list's
        /// own total, not by S.
        /// </summary>
        public List<SubSurface> subSurfaces { get; set; } = new List<SubSurface>();
        public InvasoItaliano InvasoItaliano { get; set; } = new InvasoItaliano();
        

        /// <summary>
        /// Fixed en-US culture, so coefficients always print with a dot as the decimal separator;
        /// for example, 0.456 with N2 gives 0.46.
        /// </summary>
        CultureInfo ci = new CultureInfo("en-US");

        public Invar()
        {
            Init();
        }

        public AMBITO Ambito { get; set; }
        /// <summary>
        /// Reference area in square metres, as the thresholds in GetLivelloSignificativita and the
        /// m²/ha labels show; Init sets it to 500.
        /// </summary>
        public double S { get; set; }

        private void Init()
        {
            S = 500;
            Ambito = AMBITO.COMUNALE;

            Psi.Clear();
            subSurfaces.Clear();

            string strPsi = Properties.Resources.psi;
            StreamReader sr = new StreamReader(new MemoryStream(Encoding.UTF8.GetBytes(strPsi)));
            string[] split = new string[] { "|" };

            if (sr != null)
            {
                while (!sr.EndOfStream)
                {
                    var splitted = sr.ReadLine().Split(split, StringSplitOptions.None);
                    Psi.Add(splitted[0], Convert.ToDouble(splitted[1]));
                }
                sr.Close();
            }
        }
        
        /// <summary>
        /// Total of the sub-surface areas, used as the denominator of both weighted means.
        /// </summary>
        public double GetSubSurfacesArea() => subSurfaces.Sum(t => t.Si);
        /// <summary>
        /// Area-weighted mean of the ante coefficients, computed as the sum of PsiA·Si over the
        /// total Si. For example, 300 m² at 0.2 and 200 m² at 0.9 give (60 + 180) / 500 = 0.48.
        /// With no sub-surfaces, or with all areas zero, this is 0/0 and returns NaN.
        /// </summary>
        public double GetPsiAmedio() => subSurfaces.Sum(t => t.PsiA * t.Si) / GetSubSurfacesArea();
        public double GetPsiPmedio() => subSurfaces.Sum(t => t.PsiP * t.Si) / GetSubSurfacesArea();

        /// <summary>
        /// Returns the description for the current Ambito; any value outside the four named cases
        /// gives an empty string.
        /// </summary>
        public string GetSTR_Ambito()
        {
            switch (Ambito)
            {
                case AMBITO.COMUNALE:
                    return StrAmbitoComunale;
                case AMBITO.INFRAREG:
                    return StrAmbitoInfrareg;
                case AMBITO.EDILIZIO:
                    return StrAmbitoEdilizio;
                case AMBITO.FONDIARIO:
                    return StrAmbitoFondiario;
                default:
                    return "";
            }
        }

        /// <summary>
        /// Picks the level from S and the two weighted coefficients, using area thresholds in m².
        /// Every ambito except FONDIARIO steps at 500, 1000, 5000, 10000 and 50000, while FONDIARIO
        /// uses 10000, 100000 and 500000. A post coefficient not above the ante one makes the
        /// change TRASCURABILE at any size. For example, S = 3000 with ψA 0.30 and ψP 0.50 gives
        /// MODERATO, but with ψP 0.25 it gives TRASCURABILE.
        /// </summary>
        public LIVELLO_SIGNIFICATIVITA GetLivelloSignificativita()
        {
            // When these are NaN, every comparison with them is false, so only the area thresholds
            // decide. Above 50000 m² outside FONDIARIO, the result then falls through to
            // MOLTO_ELEVATO.
            double psiA = GetPsiAmedio();
            double psiP = GetPsiPmedio();

            if (Ambito != AMBITO.FONDIARIO)
            {
                // The first step equals GetSmin (500): at or below it, size alone makes the change
                // negligible.
                if (S <= 500 || (S > 500 && psiP <= psiA))
                {
                    return LIVELLO_SIGNIFICATIVITA.TRASCURABILE;
                }
                else if (S > 500 && S <= 1000)
                {
                    return LIVELLO_SIGNIFICATIVITA.CONTENUTO;
                }
                else if (S > 1000 && S <= 5000)
                {
                    return LIVELLO_SIGNIFICATIVITA.MODERATO;
                }
                else if (S > 5000 && S <= 10000)
                {
                    return LIVELLO_SIGNIFICATIVITA.MEDIO;
                }
                else if (S > 10000 && S <= 50000)
                {
                    return LIVELLO_SIGNIFICATIVITA.ELEVATO1;
                }
                else if (S > 50000 && psiP < 0.4)
                {
                    // Above 50000 m², the post coefficient splits the top tier: below 0.4 it is
                    // ELEVATO2, and 0.4 or more becomes MOLTO_ELEVATO.
                    return LIVELLO_SIGNIFICATIVITA.ELEVATO2;
                }
                else
                {
                    return LIVELLO_SIGNIFICATIVITA.MOLTO_ELEVATO;
                }
            }
            else
            {
                // Agricultural transformations use the larger minimum of 10000 m², again matching
                // GetSmin.
                if (S <= 10000 || (S > 10000 && psiP <= psiA))
                {
                    return LIVELLO_SIGNIFICATIVITA.TRASCURABILE_F;
                }
                else if (S > 10000 && S <= 100000)
                {
                    return LIVELLO_SIGNIFICATIVITA.MODERATO_F;
                }
                else if (S > 100000 && S <= 500000)
                {
                    return LIVELLO_SIGNIFICATIVITA.MEDIO_F;
                }
                else
                {
                    return LIVELLO_SIGNIFICATIVITA.ELEVATO_F;
                }
            }
        }

        /// <summary>
        /// Coefficients are only reported when the sub-surfaces add up to S; otherwise the
        /// "data not set correctly" text is returned.
        /// </summary>
        public string GetSTR_CoefAfflusso()
        {
            // This text is also returned when the list is empty and S is zero, because the areas
            // then match but neither count branch applies.
            string str = "\n---Dati non impostati correttamente---\n\n";

            double area = subSurfaces.Sum(t => t.Si);

            // Within a square millimetre, so sub-areas entered as decimals that match S on paper
            // still count (600.1 + 1400.7 sums to 2000.8000000000002).
            if (Math.Abs(area - S) < 1e-6)
            {
                // A single part prints its own coefficients, which equal the weighted means; two
                // or more parts print the means together with the formula.
                if (subSurfaces.Count == 1)
                {
                    str = "\nCoefficiente di afflusso Ante-Operam ΨA = " + subSurfaces[0].PsiA.ToString("N2", ci) + "\n";
                    str += "\nCoefficiente di deflusso Post-Operam ΨP = " + subSurfaces[0].PsiP.ToString("N2", ci) + "\n\n";
                }
                else if (subSurfaces.Count > 1)
                {
                    str = "\nCoefficiente di afflusso medio Ante-Operam:\n\nΨA(medio) = ∑SiΨi/S = " + GetPsiAmedio().ToString("N2", ci);
                    str += "\n\nCoefficiente di afflusso medio Post-Operam:\n\nΨP(medio) = ∑SiΨi/S = " + GetPsiPmedio().ToString("N2", ci);
                    str += "\n\n";
                }
            }

            return str;
        }

        /// <summary>
        /// Turns the level into a label. Above 5000 m², the thresholds are restated in hectares (1
        /// ha = 10000 m², so 5000 m² is 0.5 ha), and both TRASCURABILE variants share one label.
        /// </summary>
        public string GetSTR_LivelloSignificativita()
        {
            switch (GetLivelloSignificativita())
            {
                case LIVELLO_SIGNIFICATIVITA.TRASCURABILE:
                case LIVELLO_SIGNIFICATIVITA.TRASCURABILE_F:
                    return "TRASCURABILE";
                case LIVELLO_SIGNIFICATIVITA.CONTENUTO:
                    return "500.0 < S ≤ 1000.0 m² ---> Il livello di significatività è CONTENUTO";
                case LIVELLO_SIGNIFICATIVITA.MODERATO:
                    return "1000.0 < S ≤ 5000.0 m² ---> Il livello di significatività è MODERATO";
                case LIVELLO_SIGNIFICATIVITA.MEDIO:
                    return "0.5 < S ≤ 1.0 ha ---> Il livello di significatività è MEDIO";
                case LIVELLO_SIGNIFICATIVITA.ELEVATO1:
                    return "1.0 < S ≤ 5.0 ha ---> Il livello di significatività è ELEVATO";
                case LIVELLO_SIGNIFICATIVITA.ELEVATO2:
                    return "S > 5.0 ha e ΨP(medio) < 0.4 ---> Il livello di significatività è ELEVATO";
                case LIVELLO_SIGNIFICATIVITA.MOLTO_ELEVATO:
                    return "S > 5.0 ha e ΨP(medio) ≥ 0.4 ---> Il livello di significatività è MOLTO ELEVATO";
                case LIVELLO_SIGNIFICATIVITA.MODERATO_F:
                    return "1.0 < S ≤ 10.0 ha ---> Il livello di significatività è MODERATO";
                case LIVELLO_SIGNIFICATIVITA.MEDIO_F:
                    return "10.0 < S ≤ 50.0 ha ---> Il livello di significatività è MEDIO";
                case LIVELLO_SIGNIFICATIVITA.ELEVATO_F:
                    return "S > 50.0 ha ---> Il livello di significatività è ELEVATO";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Lists the obligations for the level: good practices plus a hydraulic compatibility study
        /// whose depth grows with the tier. Both TRASCURABILE levels reach the default and give an
        /// empty string.
        /// </summary>
        public string GetSTR_Intervento()
        {
            var lev = GetLivelloSignificativita();
            string str = "";

            switch (lev)
            {
                case LIVELLO_SIGNIFICATIVITA.CONTENUTO:
                    str = "   - E' obbligatorio l'utilizzo dlle buone pratiche costruttive\n\n";
                    str += "   - E' obbligatorio lo studio di compatibilità idraulica in forma semplificata: ";
                    str += "non sono obbligatori i volumi di invaso per soddisfare l'invarianza idraulica e vanno descritti gli interventi ";
                    str += "mitigatori introdotti(ad es. buone pratiche costruttive)";
                    return str;
                    
                // The four middle tiers share the opening lines and differ only in the three
                // calculation methods listed, of which two are to be chosen.
                case LIVELLO_SIGNIFICATIVITA.MODERATO:
                case LIVELLO_SIGNIFICATIVITA.MEDIO:
                case LIVELLO_SIGNIFICATIVITA.ELEVATO1:
                case LIVELLO_SIGNIFICATIVITA.ELEVATO2:
                    str = "   - E' obbligatorio l'utilizzo dlle buone pratiche costruttive\n\n";
                    str += "   - E' obbligatorio lo studio di compatibilità idraulica con la determinazione dei volumi di invaso utilizzando ";
                    str += "la soluzione più conservativa tra due dei proposti metodi di calcolo idrologico-idraulico scelti a piacere:\n\n";

                    if (lev == LIVELLO_SIGNIFICATIVITA.MODERATO)
                    {
                        str += "   - Metodo dell'invaso italiano diretto\n";
                        str += "   - Metodo del serbatoio lineare (Paoletti-Rege Gianas, 1979)\n";
                        str += "   - Metodo delle sole piogge";
                    }
                    else if (lev == LIVELLO_SIGNIFICATIVITA.MEDIO)
                    {
                        str += "   - Metodo del serbatoio lineare (Paoletti-Rege Gianas, 1979)\n";
                        str += "   - Metodo cinematico o della corrivazione (Alfonsi-Orsi, 1967)\n";
                        str += "   - Metodo delle sole piogge";
                    }
                    else if (lev == LIVELLO_SIGNIFICATIVITA.ELEVATO1 || lev == LIVELLO_SIGNIFICATIVITA.ELEVATO2)
                    {
                        str += "   - Metodo del serbatoio lineare (Paoletti-Rege Gianas, 1979)\n";
                        str += "   - Metodo cinematico o della corrivazione (Alfonsi-Oesi, 1967)\n";
                        str += "   - Modellistica idrologico-idraulica";
                    }

                    return str;

                case LIVELLO_SIGNIFICATIVITA.MOLTO_ELEVATO:
                    str = "   - E' obbligatorio l'utilizzo dlle buone pratiche costruttive\n\n";
                    str += "   - E' obbligatorio lo studio di compatibilità idraulica ede esso deve prevedere ";
                    str += "un approccio matematico che includa l'utilizzo della modellistica idrologico-idraulica";
                    return str;

                // The agricultural levels require good agricultural practices instead and name one
                // method per tier.
                case LIVELLO_SIGNIFICATIVITA.MODERATO_F:
                    str = "   - E' obbligatotio l'utilizzo delle buone pratiche agricole\n\n";
                    str += "   - E' obbligatorio lo studio di compatibilità idraulica con la determinazione dei volumi di invaso utilizzando ";
                    str += "il metodo dell'invaso italiano diretto";
                    return str;

                case LIVELLO_SIGNIFICATIVITA.MEDIO_F:
                    str = "   - E' obbligatorio l'utilizzo delle buone pratiche agricole\n\n";
                    str += "   - E' obbligatorio lo studio di compatibilità idraulica con la determinazione dei volumi di invaso ";
                    str += "utilizzado il metodo del serbatoio lineare (Paoletti-Rege Gaianas, 1979)";
                    return str;

                case LIVELLO_SIGNIFICATIVITA.ELEVATO_F:
                    str = "   - E' obbligatorio l'utilizzo delle buone pratiche agricole\n\n";
                    str += "E' obbligatorio lo studio di compatibilità idraulica ed esso deve prevedere un approccio matematico ";
                    str += "che includa l'utilizzo della modellistica idrologico-idraulica";
                    return str;

                default:
                    return "";

            }
        }

        /// <summary>
        /// Minimum reference area at or below which the change is non-significant by size alone; it
        /// matches the first threshold of each branch in GetLivelloSignificativita.
        /// </summary>
        public double GetSmin()
        {
            if (Ambito != AMBITO.FONDIARIO)
                return 500;
            else
                return 10000;
        }
    }
}
