using System;
using System.IO;
using System.Windows.Forms;
using PlugInHost;

namespace Tests
{
    /// <summary>A stage opened as PlugInHost opens it, on a form, with its options in a temporary file.</summary>
    internal sealed class Screen : IDisposable
    {
        private readonly Form form = new Form();

        public Screen(string stage, string options = null, string file = null)
        {
            File = file ?? Path.GetTempFileName();
            if (options != null)
                System.IO.File.WriteAllText(File, options);
            else if (file == null)
                System.IO.File.Delete(File);
            Host = new Host(stage, File, Path.Combine(Path.GetDirectoryName(typeof(Screen).Assembly.Location), "databases.txt"));
            Host.View.ContentChanged += (s, e) => Changed++;
            form.Controls.Add(Host.View.Control);
            form.Show();
            Application.DoEvents();
        }

        public string File { get; }
        public Host Host { get; }
        public int Changed { get; private set; }

        public T Find<T>(string name) where T : Control
        {
            Control[] found = Host.View.Control.Controls.Find(name, true);
            if (found.Length == 0)
                throw new ArgumentException("No control " + name);
            return (T)found[0];
        }

        public string Saved => System.IO.File.ReadAllText(File);

        public void Dispose()
        {
            form.Dispose();
        }
    }
}
