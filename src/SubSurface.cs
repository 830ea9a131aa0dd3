/*
 * Holds one part of the reference area: its size Si and its runoff coefficients before (PsiA) and
 * after (PsiP) the transformation.
 */
using System;

namespace InvarFVG
{
    [Serializable]
    public class SubSurface
    {

        public double Si { get; set; }
        public double PsiA { get; set; }
        public double PsiP { get; set; }

        public SubSurface()
        {

        }
        
        public SubSurface(double si,double psiA,double psiP)
        {
            Si = si;
            PsiA = psiA;
            PsiP = psiP;
        }
        
    }
}
