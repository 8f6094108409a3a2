/*
 * Shows the four ProductGUI option controls stacked in one window over a key=value options file.
 * The constructor gives the three IProductPlugInControl controls one shared Options collection and
 * a string table, places every control, and then calls LoadSchema and LoadData on each.
 * CasingControl gets no collection; its value moves by hand under CasingKey. Ok calls SaveChanges
 * on every control, copies Casing.Value back and writes the file through Host.WriteOptions.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using Elvizo.IXNEDEX.PlugIn.ProductGUI;
using PlugInHost;

namespace ProductGUIExample
{
    /// <summary>
    /// The four ProductGUI option controls in one window, used as a calling plug-in uses them:
    /// options and a string table handed in, LoadSchema then LoadData, and SaveChanges on OK.
    /// </summary>
    public class ExampleWindow : Form
    {
        /// <summary>The key this example stores CasingControl's value under.</summary>
        public const string CasingKey = "OutputCasing";

        private readonly string optionsFile;

        public ExampleWindow(string optionsFile)
        {
            this.optionsFile = optionsFile;
            // A missing file gives an empty collection. ReadOptions keeps lines with a key before
            // '=' and skips lines starting with '#', so "a=b" becomes key a, value b.
            Options = Host.ReadOptions(File.Exists(optionsFile) ? File.ReadAllText(optionsFile) : "");
            Text = "ProductGUI option controls";
            ResourceManager strings = new ResourceManager("ProductGUIExample.ExampleStrings", GetType().Assembly);

            int y = 0;
            // All three controls get the same Options object, which Ok later writes to the file.
            foreach (IProductPlugInControl control in new IProductPlugInControl[] { OptionsBase, OptionsConfig, OutputData })
            {
                control.Values = Options;
                control.ResourceManager = strings;
                y = Place((Control)control, y);
            }
            Casing.ResourceManager = strings;
            // The NameValueCollection indexer gives null when the file has no OutputCasing key.
            Casing.Value = Options[CasingKey];
            y = Place(Casing, y);

            // This loop starts only after every control is placed, and it calls LoadSchema before
            // LoadData on each control.
            foreach (IProductPlugInControl control in new IProductPlugInControl[] { OptionsBase, OptionsConfig, OutputData })
            {
                control.LoadSchema();
                control.LoadData();
            }
            Casing.LoadSchema();
            Casing.LoadData();

            // The handlers are attached after loading, so any ContentChanged raised while loading
            // is neither printed nor passed to Edited.
            OptionsBase.ContentChanged += (s, e) => Changed("OptionsBaseControl");
            OptionsConfig.ContentChanged += (s, e) => Changed("OptionsConfigControl");
            OutputData.ContentChanged += (s, e) => Changed("OutputDataBaseControl");
            Casing.ContentChanged += (s, e) => Changed("CasingControl");

            // Each Place call returns the bottom edge of the last control as y, so the button sits
            // 5 pixels below it and the client area leaves 35 pixels for it.
            Button ok = new Button { Text = "OK", Location = new Point(600, y + 5) };
            ok.Click += (s, e) => { Ok(); Close(); };
            Controls.Add(ok);
            ClientSize = new Size(710, y + 35);
        }

        public NameValueCollection Options { get; }
        public OptionsBaseControl OptionsBase { get; } = new OptionsBaseControl();
        public OptionsConfigControl OptionsConfig { get; } = new OptionsConfigControl();
        public OutputDataBaseControl OutputData { get; } = new OutputDataBaseControl();
        public CasingControl Casing { get; } = new CasingControl();

        /// <summary>Raised with the control's name when it reports an edit.</summary>
        public event Action<string> Edited;

        /// <summary>Saves every control into the options, writes the file and prints it.</summary>
        public void Ok()
        {
            OptionsBase.SaveChanges();
            OptionsConfig.SaveChanges();
            OutputData.SaveChanges();
            Casing.SaveChanges();
            // Casing is not bound to Options, so its value is copied in by hand after SaveChanges.
            Options[CasingKey] = Casing.Value;
            File.WriteAllText(optionsFile, Host.WriteOptions(Options));
            Console.WriteLine("Saved " + optionsFile + ":");
            Console.Write(Host.WriteOptions(Options));
        }

        private int Place(Control control, int y)
        {
            control.Location = new Point(0, y);
            Controls.Add(control);
            // The next y is this control's bottom edge. For example, y 0 with a height of 120
            // gives 120.
            return y + control.Height;
        }

        private void Changed(string control)
        {
            Console.WriteLine("Changed: " + control);
            // Edited is null when nothing has subscribed.
            if (Edited != null)
                Edited(control);
        }
    }

    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            // The program expects exactly one argument, the options file, and returns 2 otherwise.
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: ProductGUIExample <options-file>");
                return 2;
            }
            // Application.Run returns when the window closes, including the Close that follows OK.
            Application.Run(new ExampleWindow(args[0]));
            return 0;
        }
    }
}
