/*
 * A borderless popup that edits two coefficient strings and returns them unparsed through getPsiA
 * and getPsiP.
 */
using System.Drawing;
using System.Windows.Forms;

namespace InvarFVG
{
    public partial class FormModPsi : Form
    {
        public string getPsiA()
        {
            return tb_psiA.Text;
        }
        public string getPsiP()
        {
            return tb_psiP.Text;
        }
        public FormModPsi(string _psia, string _psip, Point pos)
        {
            InitializeComponent();
            tb_psiA.Text = _psia;
            tb_psiP.Text = _psip;
            // Puts the bottom edge at pos.Y, 5 px to the left: pos (200, 300) with Height 97 gives
            // (195, 203).
            this.Location = new Point(pos.X - 5, pos.Y - this.Height);
            l_psiA.Text = "ΨA";
            l_psiP.Text = "ΨP";
        }
    }
}
