// Part of PlugInHost, the stand-in for the host program: what the host does with one stage.
using System;
using System.Collections;
using System.Collections.Specialized;
using System.IO;
using System.Reflection;
using System.Text;
using Common.Applications.DatabaseResource.Databases;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;

namespace PlugInHost
{
    /// <summary>
    /// Loads a stage's Localizer, Model and View, hands the Model its options and field groups,
    /// and drives the View as the host does; Ok stores the View's options and writes them.
    /// </summary>
    public class Host
    {
        public static readonly string[] Stages = { "AssignGeoTAXInfo", "ReverseGeoTAXInfoLookup", "CalculateDistance" };

        public Host(string stage, string optionsFile, string databasesFile)
        {
            if (Array.IndexOf(Stages, stage) < 0)
                throw new ArgumentException("Unknown stage " + stage + "; one of " + string.Join(", ", Stages));
            OptionsFile = optionsFile;
            string ns = "Elvizo.IXNEDEX.PlugIn.GeoTax." + stage;
            Assembly assembly = Assembly.LoadFrom(Path.Combine(Path.GetDirectoryName(typeof(Host).Assembly.Location), ns + ".dll"));
            Localizer = (BaseLocalizer)assembly.CreateInstance(ns + "." + stage + "Localizer");
            Model = (BaseModel)assembly.CreateInstance(ns + "." + stage + "Model");
            View = (BaseOptionView)assembly.CreateInstance(ns + "." + stage + "View");

            string options = File.Exists(optionsFile) ? File.ReadAllText(optionsFile) : Resource(assembly, ns + ".DefaultOptions.txt");
            ((IStageOptions)Model).Options = ReadOptions(options ?? "");
            if (Model is IConfigurable)
                ((IConfigurable)Model).Configuration = Resource(assembly, ns + ".FieldGroups.xml");
            Context = new HostContext(databasesFile != null && File.Exists(databasesFile)
                ? DatabaseResourceStore.Load(databasesFile) : new DatabaseResourceStore());

            Model.Initialize(Context);
            View.Initialize(Context);
            Window = new HostForm(this);
            View.LoadFromModel(Model);
        }

        /// <summary>The host's window; the View's control is in it before the View loads.</summary>
        public HostForm Window { get; }

        public BaseLocalizer Localizer { get; }
        public BaseModel Model { get; }
        public BaseOptionView View { get; }
        public HostContext Context { get; }
        public string OptionsFile { get; }

        public NameValueCollection Options => ((IStageOptions)Model).Options;

        /// <summary>The View's errors when it does not validate; otherwise stores it, writes the options and gives null.</summary>
        public string[] Ok()
        {
            IValidate validate = View as IValidate;
            if (validate != null)
            {
                IValidationResult result = validate.Validate();
                if (!result.IsValid)
                    return result.Errors ?? new string[0];
            }
            View.StoreToModel();
            File.WriteAllText(OptionsFile, WriteOptions(Options));
            return null;
        }

        public static NameValueCollection ReadOptions(string text)
        {
            NameValueCollection options = new NameValueCollection();
            foreach (string line in text.Split('\n'))
            {
                int eq = line.IndexOf('=');
                if (eq > 0 && !line.StartsWith("#"))
                    options[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).TrimEnd('\r');
            }
            return options;
        }

        public static string WriteOptions(NameValueCollection options)
        {
            StringBuilder text = new StringBuilder();
            foreach (string key in options.Keys)
                text.Append(key).Append('=').Append(options[key]).Append('\n');
            return text.ToString();
        }

        public static string FieldNames(IList fields)
        {
            if (fields == null)
                return "(none)";
            ArrayList names = new ArrayList();
            foreach (Field field in fields)
                names.Add(field.Name);
            return string.Join(", ", (string[])names.ToArray(typeof(string)));
        }

        private static string Resource(Assembly assembly, string name)
        {
            Stream stream = assembly.GetManifestResourceStream(name);
            if (stream == null)
                return null;
            using (StreamReader reader = new StreamReader(stream))
                return reader.ReadToEnd();
        }
    }
}
