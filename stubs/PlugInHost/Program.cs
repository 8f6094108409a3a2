// Part of PlugInHost, the stand-in for the host program: its window and its start.
using System;
using System.Drawing;
using System.Windows.Forms;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;

namespace PlugInHost
{
    public static class Program
    {
        /// <summary>PlugInHost &lt;Stage&gt; &lt;options-file&gt; &lt;databases-file&gt; [--read-only]</summary>
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length < 3 || Array.IndexOf(Host.Stages, args[0]) < 0)
            {
                Console.Error.WriteLine("usage: PlugInHost <" + string.Join("|", Host.Stages) + "> <options-file> <databases-file> [--read-only]");
                return 2;
            }
            Application.EnableVisualStyles();
            Host host = new Host(args[0], args[1], args[2]);
            Console.WriteLine("Label: " + host.Localizer.Label);
            Console.WriteLine("Tooltip: " + host.Localizer.Tooltip);
            Image image = host.Localizer.Image;
            Console.WriteLine("Image: " + image.Width + "x" + image.Height);
            if (Array.IndexOf(args, "--read-only") > 0)
                host.View.ReadOnly = true;
            Application.Run(host.Window);
            return 0;
        }
    }

    /// <summary>The stage's options screen with OK, Cancel and Help; a change marks the title.</summary>
    public class HostForm : Form
    {
        private readonly Host host;

        public HostForm(Host host)
        {
            this.host = host;
            Text = host.Localizer.Label.Replace("&", "") + " Options";
            Control control = host.View.Control;
            control.Location = new Point(0, 0);
            Controls.Add(control);
            ClientSize = new Size(control.Width + 10, control.Height + 45);
            int x = ClientSize.Width;
            foreach (string name in new[] { "Help", "Cancel", "OK" })
            {
                Button button = new Button { Text = name, Size = new Size(80, 25) };
                x -= 90;
                button.Location = new Point(x, control.Height + 10);
                button.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
                button.Click += Clicked;
                Controls.Add(button);
            }
            host.View.ContentChanged += (s, e) =>
            {
                if (!Text.EndsWith(" *"))
                {
                    Text += " *";
                    Console.WriteLine("Changed");
                }
            };
        }

        private void Clicked(object sender, EventArgs e)
        {
            switch (((Button)sender).Text)
            {
                case "Help":
                    Console.WriteLine("Help: " + host.View.HelpTopic);
                    break;
                case "Cancel":
                    Console.WriteLine("Cancelled");
                    Close();
                    break;
                case "OK":
                    string[] errors = host.Ok();
                    if (errors != null)
                    {
                        foreach (string error in errors)
                            Console.WriteLine("Error: " + error);
                        MessageBox.Show(this, string.Join(Environment.NewLine, errors), Text);
                        return;
                    }
                    Console.WriteLine("Saved " + host.OptionsFile + ":");
                    Console.Write(Host.WriteOptions(host.Options));
                    IDynamicMetadata metadata = host.Model as IDynamicMetadata;
                    if (metadata != null)
                    {
                        Console.WriteLine("Input fields: " + Host.FieldNames(metadata.GetInputMetadata(0)));
                        Console.WriteLine("Output fields: " + Host.FieldNames(metadata.GetOutputMetadata(0)));
                    }
                    Close();
                    break;
            }
        }
    }
}
