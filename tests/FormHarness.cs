using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MultiDut.Tests
{
    /// <summary>
    /// Opens Form1 as Program does, with the console captured, so that a test sees what the
    /// analyser (the stand-in of stubs/) or the console echo received.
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

        /// <summary>Lines received since the last call.</summary>
        public string[] TakeLines()
        {
            string text = m_console.ToString();
            m_console.GetStringBuilder().Clear();
            return text.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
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
