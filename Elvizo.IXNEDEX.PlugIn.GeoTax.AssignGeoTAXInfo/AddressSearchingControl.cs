using System;
using System.Collections.Specialized;
using Elvizo.IXNEDEX.PlugIn.ProductGUI;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;
using Common.Applications.DatabaseResource.Interfaces;
using Elvizo.IXNEDEX.PlugIn.GeoTax.AssignGeoTAXInfo;
using Elvizo.IXNEDEX.PlugIn.GeoTax.DatabaseResources;

namespace Elvizo.IXNEDEX.PlugIn.GeoTAX.AssignGeoTAXInfo {
    /// <summary>
    /// Plug-in control for the database selection and the geocoding options.
    /// </summary>
    public partial class AddressSearchingControl : System.Windows.Forms.UserControl, IProductPlugInControl, IValidation, IDatabasesLoad
    {

        /// <summary>
        /// Set while LoadData and LoadSchema run, so changes that loading makes in the child
        /// controls do not mark the page dirty through IsDirty.
        /// </summary>
        private bool loading = false;
        private IDatabaseService DbService;

        #region IProductPlugInControl Members

        private bool dirty = false;

        private System.Resources.ResourceManager locRM;

        private IPlugInContext context;

        /// <summary>
        /// The set of properties that are managed by
        /// the parent.
        /// </summary>
        NameValueCollection propertySet;

        public event EventHandler ContentChanged;

        private const string DATA_SET = "Database.GTX";

        public event System.EventHandler DataSourceChangedEvent;

        public NameValueCollection Values
        {
            set
            {
                propertySet = value;
            }

        }

        /// <summary>
        /// Access to the ResourceManager object for
        /// the plug-in string resources.
        /// </summary>
        public System.Resources.ResourceManager ResourceManager
        {
            set
            {
                locRM = value;
            }
        }

        public IPlugInContext Context
        {
            set
            {
                context = value;
            }
        }

        /// <summary>
        /// The host application calls this method to trigger
        /// control to load and display its data.
        /// </summary>
        public void LoadData()
        {
            loading = true;

            LoadDatabases();
            optionsControl.Values = propertySet;
            optionsControl.Context = context;
            optionsControl.LoadData();
            loading = false;
        }

        public void LoadSchema()
        {
            loading = true;

            optionsControl.ResourceManager = locRM;
            optionsControl.LoadSchema();

            loading = false;
        }

        public void SaveChanges()
        {
            propertySet[DATA_SET] = this.dataSourceControl.SaveData();

            optionsControl.SaveChanges();
        }
        #endregion

        public AddressSearchingControl()
        {
            InitializeComponent();

            EnableControlEvents();
        }

        private void EnableControlEvents()
        {
            this.dataSourceControl.ContentChanged +=
                new System.EventHandler(this.DataSourceChanged);
            this.optionsControl.ContentChanged +=
                new System.EventHandler(this.ControlChanged);
        }

        private bool IsDirty
        {
            set
            {
                dirty = value;
                if (dirty && !loading)
                    OnContentChanged();
            }
        }

        private void ControlChanged(
            System.Object sender,
            System.EventArgs e)
        {
            this.IsDirty = true;
        }

        private void OnContentChanged()
        {
            if (ContentChanged != null)
                ContentChanged(this, System.EventArgs.Empty);
        }

        /// <summary>
        /// A new database choice marks the page changed outside loading and is handed to the
        /// output and matching pages; DataSourceChangedEvent then has them check their choices
        /// against it.
        /// </summary>
        private void DataSourceChanged(
            System.Object sender,
            System.EventArgs e)
        {
            this.IsDirty = !loading;
            SetDB();
            if (DataSourceChangedEvent != null)
                DataSourceChangedEvent(sender, e);
        }

        /// <summary>
        /// A selection that is not a GeotaxDatabase, or no selection at all, is passed on as null.
        /// </summary>
        private void SetDB()
        {
            GeotaxDatabase db = dataSourceControl.SelectedDatabase as GeotaxDatabase;
            OutputDataControl.setDB(db);
            MatchingControl.setDB(db);
        }

        public bool IsValidated
        {
            get
            {
                return this.optionsControl.IsValidated;
            }
        }

        public string GetError
        {
            get
            {
                return(this.optionsControl.GetError);
            }
        }

        #region IDatabasesLoad Members

        /// <summary>
        /// Each call builds a new database service from the current context, then restores the
        /// selection saved under DATA_SET.
        /// </summary>
        public void LoadDatabases()
        {
            DbService = new GeotaxDatabaseService(context);

            this.dataSourceControl.DatabaseService = DbService;
            this.dataSourceControl.Initialize(context);
            this.dataSourceControl.LoadData(this.propertySet[DATA_SET]);

            SetDB();
        }

        #endregion

    }
}
