/*
 * Lets the user pick the folder that holds a named executable and hands the full path back to the
 * caller. The constructor sets the caption, the button text, the path label and one link target.
 * b_path_Click changes the label only when the chosen folder contains a matching .exe. GetPath
 * reads the label back.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace InvarFVG
{
    public partial class FormAppWeb : Form
    {
        private string exe = "";
        public FormAppWeb(string _link, string _path, string _exe, string _caption)
        {
            InitializeComponent();
            this.Text = _caption;
            exe = _exe;
            b_path.Text = "Percorso "+exe;
            // "none" is the caller's marker for no path yet; GetPath maps the placeholder back to
            // "none", so its result can be passed to a later constructor.
            if (_path == "none")
                l_path.Text = "Percorso non ancora definito";
            else
                l_path.Text = _path;
            LinkLabel.Link lnk = new LinkLabel.Link();
            lnk.LinkData = _link;
            link.Links.Add(lnk);
        }

        private void link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the target stored in the single link the constructor added.
            Process.Start(link.Links[0].LinkData as string);
        }
        public string GetPath()
        {
            if (l_path.Text != "" && l_path.Text != "Percorso non ancora definito")
                return l_path.Text;
            else
                return "none";
        }

        private void b_path_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fold = new FolderBrowserDialog();
            fold.Description = "Selezioanre la cartella contenente il file " + exe;
            fold.ShowNewFolderButton = false;
            if (fold.ShowDialog() == DialogResult.OK)
            {
                // verifica che contenga il file xxxx.exe
                var list = Directory.GetFiles(fold.SelectedPath, "*.exe").ToList();
                // File names and exe are both lowercased, so the suffix match ignores case.
                if (list.FirstOrDefault(t => t.ToLower().EndsWith(exe.ToLower())) == null)
                {
                    MessageBox.Show(this, "La cartella selezionata non contiene il file " + exe);
                    return;
                }
                else
                    l_path.Text = fold.SelectedPath + "\\" + exe;
            }
        }
    }
}
