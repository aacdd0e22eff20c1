using System;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MultiDut.Tests
{
    /// <summary>
    /// Opens Form1 as Program does, with the console captured, so that a test sees what the
    /// analyser (the stand-in of stubs/) or the console echo received, and drives it as a user.
    /// </summary>
    sealed class FormHarness : IDisposable
    {
        readonly TextWriter m_stdout = Console.Out;
        readonly StringWriter m_console = new StringWriter();

        public Form1 Form { get; private set; }

        public FormHarness(bool offline = false)
        {
            Environment.SetEnvironmentVariable("IVI_STANDIN_OFFLINE", offline ? "1" : null);
            Console.SetOut(m_console);
            Application.EnableVisualStyles();
            Form = new Form1();
            Form.Show();
            Application.DoEvents();
        }

        public T Find<T>(string name) where T : Control
        {
            return (T)Form.Controls.Find(name, true)[0];
        }

        public void Click(string name)
        {
            Find<Button>(name).PerformClick();
            Application.DoEvents();
        }

        public void Set(string spinBox, decimal value)
        {
            Find<NumericUpDown>(spinBox).Value = value;
            Application.DoEvents();
        }

        public void Topology(string name)
        {
            Find<ComboBox>("m_cmbBalType").SelectedItem = name;
            Application.DoEvents();
        }

        public string[] Items(string listBox)
        {
            return Find<ListBox>(listBox).Items.Cast<object>().Select(o => o.ToString()).ToArray();
        }

        /// <summary>Focuses a control on its tab, changes it and moves the focus on.</summary>
        public void Edit(Control control, Action change)
        {
            TabPage page = control.Parent as TabPage;
            if (page != null)
            {
                Find<TabControl>("m_tabMeasParam").SelectedTab = page;
            }
            control.Focus();
            change();
            Find<Button>("m_btnSetup").Focus();
            Application.DoEvents();
        }

        public void Type(string textBox, string text)
        {
            TextBox box = Find<TextBox>(textBox);
            Edit(box, () => box.Text = text);
        }

        /// <summary>Selects exactly these entries of a list, then leaves it.</summary>
        public void Pick(string listBox, params string[] entries)
        {
            ListBox list = Find<ListBox>(listBox);
            Edit(list, () =>
            {
                for (int i = 0; i < list.Items.Count; i++)
                {
                    list.SetSelected(i, entries.Contains(list.Items[i].ToString()));
                }
            });
        }

        /// <summary>Lines received since the last call.</summary>
        public string[] TakeLines()
        {
            string text = m_console.ToString();
            m_console.GetStringBuilder().Clear();
            return text.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>Clicks Setup and returns what the analyser received.</summary>
        public string[] Setup()
        {
            TakeLines();
            Click("m_btnSetup");
            return TakeLines();
        }

        public void Dispose()
        {
            Form.Close();
            Application.DoEvents();
            Console.SetOut(m_stdout);
            Environment.SetEnvironmentVariable("IVI_STANDIN_OFFLINE", null);
        }
    }
}
