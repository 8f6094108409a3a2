// Stand-in for the database-resource framework (Common.Applications.DatabaseResource): the host's
// database resources, the service a product derives to read them, and the control that lists them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Windows.Forms;
using Common.Applications.DatabaseResource.Interfaces;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;

namespace Common.Applications.DatabaseResource.Interfaces
{
    public interface IDatabase : ICloneable
    {
        string Name { get; set; }
        string Path { get; set; }
        string GetPropertyValue(string name);
        void SetPropertyValue(string name, string value);
    }

    public interface IDatabaseService
    {
        /// <summary>Every database resource of the service's product and module, populated.</summary>
        IList GetDatabases();
        IDatabase CreateDatabase();
        void PopulateDatabase(IDatabase database);
        void SaveDatabase(IDatabase database);
    }
}

namespace Common.Applications.DatabaseResource.Databases
{
    /// <summary>One database resource as the host stores it.</summary>
    public class DatabaseResourceEntry
    {
        public string Name;
        public string Product;
        public string Module;
        public string Path;
        public NameValueCollection Properties = new NameValueCollection();
    }

    /// <summary>
    /// The host's database resources, read from a plain text file: a line "[name]" opens a resource,
    /// then "Product=", "Module=", "Path=" and any other "KEY=value" property lines; '#' starts a
    /// comment. The host hands it to the stages through IPlugInContext.GetInterface.
    /// </summary>
    public class DatabaseResourceStore
    {
        public List<DatabaseResourceEntry> Entries { get; } = new List<DatabaseResourceEntry>();

        public static DatabaseResourceStore Load(string file)
        {
            DatabaseResourceStore store = new DatabaseResourceStore();
            DatabaseResourceEntry entry = null;
            foreach (string raw in File.ReadAllLines(file))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                    continue;
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    entry = new DatabaseResourceEntry { Name = line.Substring(1, line.Length - 2).Trim() };
                    store.Entries.Add(entry);
                    continue;
                }
                int eq = line.IndexOf('=');
                if (entry == null || eq < 0)
                    throw new FormatException(file + ": not a resource or a KEY=value line: " + raw);
                string key = line.Substring(0, eq).Trim();
                string value = line.Substring(eq + 1).Trim();
                switch (key)
                {
                    case "Product": entry.Product = value; break;
                    case "Module": entry.Module = value; break;
                    case "Path": entry.Path = value; break;
                    default: entry.Properties[key] = value; break;
                }
            }
            return store;
        }
    }

    /// <summary>A database resource; its properties are the stored settings of the host's entry.</summary>
    public class Database : IDatabase
    {
        internal NameValueCollection Properties = new NameValueCollection();

        public string Name { get; set; }
        public string Path { get; set; }

        public string GetPropertyValue(string name)
        {
            return Properties[name];
        }

        public void SetPropertyValue(string name, string value)
        {
            Properties[name] = value;
        }

        public virtual object Clone()
        {
            Database copy = (Database)MemberwiseClone();
            copy.Properties = new NameValueCollection(Properties);
            return copy;
        }
    }

    /// <summary>
    /// Lists the host's database resources of one product and module, each made by CreateDatabase
    /// and filled by PopulateDatabase; a database's SetPropertyValue writes into the host's store.
    /// </summary>
    public abstract class DatabaseService : IDatabaseService
    {
        private readonly string product;
        private readonly string module;
        private readonly IPlugInContext context;

        protected DatabaseService(string product, string module, IPlugInContext context)
        {
            this.product = product;
            this.module = module;
            this.context = context;
        }

        public IList GetDatabases()
        {
            ArrayList databases = new ArrayList();
            DatabaseResourceStore store = context == null ? null
                : context.GetInterface(typeof(DatabaseResourceStore)) as DatabaseResourceStore;
            if (store == null)
                return databases;
            foreach (DatabaseResourceEntry entry in store.Entries)
            {
                if (entry.Product != product || entry.Module != module)
                    continue;
                IDatabase database = CreateDatabase();
                database.Name = entry.Name;
                database.Path = entry.Path;
                Database stored = database as Database;
                if (stored != null)
                    stored.Properties = entry.Properties;
                PopulateDatabase(database);
                databases.Add(database);
            }
            return databases;
        }

        public abstract IDatabase CreateDatabase();
        public abstract void PopulateDatabase(IDatabase database);
        public abstract void SaveDatabase(IDatabase database);
    }

    /// <summary>
    /// A label and a list of the service's databases by name. LoadData(name) selects one, SaveData
    /// gives the selected name, and a new selection raises ContentChanged.
    /// </summary>
    public class DatabaseControl : UserControl
    {
        private readonly System.Windows.Forms.Label label = new System.Windows.Forms.Label();
        private readonly ComboBox list = new ComboBox();
        private IList databases = new ArrayList();
        private string selectedName;
        private bool filling;

        public DatabaseControl()
        {
            label.Location = new System.Drawing.Point(3, 6);
            label.Size = new System.Drawing.Size(90, 15);
            list.Location = new System.Drawing.Point(96, 3);
            list.Size = new System.Drawing.Size(230, 21);
            list.DropDownStyle = ComboBoxStyle.DropDownList;
            list.SelectedIndexChanged += (s, e) => { if (!filling) Select(list.SelectedItem as string); };
            Controls.Add(label);
            Controls.Add(list);
        }

        public event EventHandler ContentChanged;

        public string DatabaseLabel
        {
            get { return label.Text; }
            set { label.Text = value; }
        }

        public IDatabaseService DatabaseService { get; set; }

        /// <summary>The selected database as the service populated it, or null.</summary>
        public IDatabase SelectedDatabase
        {
            get
            {
                foreach (IDatabase database in databases)
                    if (database.Name == selectedName)
                        return database;
                return null;
            }
        }

        /// <summary>Lists the service's databases again, keeping the selection where it still exists.</summary>
        public void Initialize(IPlugInContext context)
        {
            databases = DatabaseService == null ? new ArrayList() : DatabaseService.GetDatabases();
            filling = true;
            list.Items.Clear();
            foreach (IDatabase database in databases)
                list.Items.Add(database.Name);
            if (!list.Items.Contains(selectedName ?? ""))
                selectedName = null;
            list.SelectedItem = selectedName;
            filling = false;
        }

        public void LoadData(string name)
        {
            Select(name != null && list.Items.Contains(name) ? name : null);
        }

        public string SaveData()
        {
            return selectedName ?? string.Empty;
        }

        private void Select(string name)
        {
            filling = true;
            list.SelectedItem = name;
            filling = false;
            if (name == selectedName)
                return;
            selectedName = name;
            if (ContentChanged != null)
                ContentChanged(this, EventArgs.Empty);
        }
    }
}
