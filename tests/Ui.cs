using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace InvarFVG.Tests
{
    /// <summary>
    /// Builds FormMain as Program does, calls its handlers, and answers the modal dialogs that they open.
    /// </summary>
    static class Ui
    {
        static readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
        static readonly HashSet<Form> seen = new HashSet<Form>();
        static Timer timer;

        /// <summary>Messages of the dialogs that no answer was queued for; they are cancelled.</summary>
        public static readonly List<string> Unexpected = new List<string>();

        public static string Dir => Path.GetDirectoryName(typeof(FormMain).Assembly.Location);

        /// <summary>Builds FormMain as Program does, and starts answering dialogs on this thread.</summary>
        public static FormMain Start()
        {
            answers.Clear();
            Unexpected.Clear();
            timer?.Dispose();
            timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form dlg = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible && !seen.Contains(x));
                if (dlg == null)
                    return;
                seen.Add(dlg);
                if (answers.Count > 0)
                    answers.Dequeue()(dlg);
                else
                {
                    Unexpected.Add(Message(dlg));
                    dlg.DialogResult = DialogResult.Cancel;
                }
            };
            timer.Start();
            FormMain f = new FormMain();
            f.Show();
            Application.DoEvents();
            return f;
        }

        /// <summary>Queues the answers to the next modal dialogs, in the order they open.</summary>
        public static void Answer(params Action<Form>[] next)
        {
            foreach (var a in next)
                answers.Enqueue(a);
        }

        public static T Get<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (fi != null)
                    return (T)fi.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        public static T Find<T>(Form f, string name) where T : Control => (T)f.Controls.Find(name, true).Single();

        public static object Call(object o, string handler, params object[] args)
        {
            MethodInfo m = o.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance);
            return m.Invoke(o, args.Length > 0 ? args : new object[] { null, EventArgs.Empty });
        }

        public static string Report(FormMain f) => Get<RichTextBox>(f, "rtb").Text;

        public static string Message(Form dlg) => dlg.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(dlg) as string ?? dlg.Text;

        /// <summary>Closes a dialog with OK, or a message box with its button.</summary>
        public static void Ok(Form dlg) => dlg.DialogResult = DialogResult.OK;

        /// <summary>Types a name into an open or save dialog and presses its button.</summary>
        public static Action<Form> FileName(string path) => dlg =>
        {
            FileDialog fd = Get<FileDialog>(dlg, "owner");
            Get<ComboBox>(fd, "fileNameComboBox").Text = path;
            Get<Button>(fd, "openSaveButton").PerformClick();
        };

        /// <summary>Types text into a box of FormInvasoItaliano (null keeps its text) and leaves it; true when the box refuses it.</summary>
        public static bool Leave(Form dlg, string box, string text)
        {
            TextBox tb = Find<TextBox>(dlg, box);
            tb.Text = text ?? tb.Text;
            CancelEventArgs e = new CancelEventArgs();
            Call(dlg, "tb_validating", tb, e);
            return e.Cancel;
        }

        /// <summary>Enters S and presses Enter.</summary>
        public static void SetS(FormMain f, string s)
        {
            Get<TextBox>(f, "tb_S").Text = s;
            Call(f, "tb_S_KeyDown", null, new KeyEventArgs(Keys.Enter));
        }

        /// <summary>Adds a row; psiA and psiP are rows of the coefficient table (0.9, 0.6, 0.2, 0.1).</summary>
        public static void AddRow(FormMain f, string si, int psiA, int psiP)
        {
            Get<ComboBox>(f, "cb_psiA").SelectedIndex = psiA;
            Get<ComboBox>(f, "cb_psiP").SelectedIndex = psiP;
            Get<TextBox>(f, "tb_Si").Text = si;
            Call(f, "b_AddSi_Click");
        }
    }
}
