using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Elvizo.IXNEDEX.Controls;
using Elvizo.IXNEDEX.PlugIn.ProductGUI;
using Infragistics.Win.UltraWinExplorerBar;
using PlugInHost;

namespace Tests
{
    /// <summary>A stage opened as PlugInHost opens it, on a form, with its options in a temporary file.</summary>
    internal sealed class Screen : IDisposable
    {
        public Screen(string stage, string options = null, string file = null)
        {
            File = file ?? Path.GetTempFileName();
            if (options != null)
                System.IO.File.WriteAllText(File, options);
            else if (file == null)
                System.IO.File.Delete(File);
            string directory = Path.GetDirectoryName(typeof(Screen).Assembly.Location);
            ForgetStaticState(Assembly.LoadFrom(Path.Combine(directory, "Elvizo.IXNEDEX.PlugIn.GeoTax." + stage + ".dll")));
            Host = new Host(stage, File, Path.Combine(directory, "databases.txt"));
            Changed = Host.Window.Text.EndsWith(" *") ? 1 : 0;
            Host.View.ContentChanged += (s, e) => Changed++;
            Host.Window.Show();
            Application.DoEvents();
        }

        /// <summary>The stage's pages keep some state in static fields; each screen starts as in a new host process.</summary>
        private static void ForgetStaticState(Assembly stage)
        {
            foreach (Type type in stage.GetTypes())
                foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                    if (!field.IsLiteral && !field.IsInitOnly)
                        field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
        }

        public string File { get; }
        public Host Host { get; }
        public int Changed { get; private set; }

        public T Find<T>(string name) where T : Control
        {
            Control[] found = Host.View.Control.Controls.Find(name, true);
            ExplorerBar bar = Host.View.Control.Controls["explorerBar1"] as ExplorerBar;
            for (int i = 0; found.Length == 0 && bar != null && i < bar.Groups[0].Items.Count; i++)
            {
                Show(bar.Groups[0].Items[i].Key);
                found = Host.View.Control.Controls.Find(name, true);
            }
            if (found.Length == 0)
                throw new ArgumentException("No control " + name);
            return (T)found[0];
        }

        public UltraExplorerBarItem Item(string key)
        {
            return Find<ExplorerBar>("explorerBar1").Groups[0].Items[key];
        }

        /// <summary>Makes the listbar item active, as a click on it does.</summary>
        public void Show(string key)
        {
            Find<ExplorerBar>("explorerBar1").ActiveItem = Item(key);
        }

        /// <summary>Whether the item shows the stage's bitmap of that name.</summary>
        public bool Shows(string key, string bitmap)
        {
            Bitmap shown = (Bitmap)Item(key).Settings.AppearancesLarge.Appearance.Image;
            ResourceManager resources = new ResourceManager(Host.View.GetType().Namespace + ".Properties.Resources", Host.View.GetType().Assembly);
            Bitmap expected = (Bitmap)resources.GetObject(bitmap);
            return shown.Size == expected.Size && shown.GetPixel(16, 16) == expected.GetPixel(16, 16);
        }

        /// <summary>Picks the database in the Geocoding page's list, as a click on it does.</summary>
        public void Pick(string database)
        {
            Find<Control>("dataSourceControl").Controls.OfType<System.Windows.Forms.ComboBox>().Single().SelectedItem = database;
        }

        /// <summary>The error texts at the Output page's district, tax key and rate choices.</summary>
        public string[] OutputErrors()
        {
            return new[] { Error(Find<HandyComboBox>("districtsComboBox"), "errorProvider2"), Error(Find<HandyComboBox>("taxKeyComboBox"), "errorProvider1"),
                Error(Find<HandyComboBox>("taxRateComboBox"), "errorProvider4") };
        }

        /// <summary>The error text that the page's error provider of that name shows at the control.</summary>
        public static string Error(Control control, string provider)
        {
            for (Control page = control.Parent; ; page = page.Parent)
            {
                FieldInfo field = page.GetType().GetField(provider, BindingFlags.NonPublic | BindingFlags.Instance);
                if (field != null)
                    return ((ErrorProvider)field.GetValue(page)).GetError(control);
            }
        }

        /// <summary>The labels a list of value/label pairs shows.</summary>
        public static string[] Labels(System.Windows.Forms.ComboBox list)
        {
            return list.Items.Cast<LegalValue>().Select(i => i.Label).ToArray();
        }

        public string Saved => System.IO.File.ReadAllText(File);

        public void Dispose()
        {
            Host.Window.Dispose();
        }
    }
}
