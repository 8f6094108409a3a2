/*
 * Hosts a database picker and the options page, and presents both to the host as a single plug-in
 * control. The host must set Values, ResourceManager and Context first, then call LoadSchema and
 * LoadData. SaveChanges writes the chosen database into the shared property set under DATA_SET and
 * hands the other keys to the options control. Edits in either child lead to ContentChanged, but
 * the IsDirty path stays quiet while the loading flag is set. Each load or change of the selected
 * database is also passed to OutputDataControl.setDB.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Forms;
using Elvizo.IXNEDEX.PlugIn.GeoTAX.ReverseGeoTAXInfoLookup;
using System.Resources;
using Elvizo.IXNEDEX.PlugIn.ProductGUI;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;
using Common.Applications.DatabaseResource.Databases;
using Common.Applications.DatabaseResource.Interfaces;
using Elvizo.IXNEDEX.PlugIn.GeoTax.ReverseGeoTAXInfoLookup;
using Elvizo.IXNEDEX.PlugIn.GeoTax.DatabaseResources;

namespace Elvizo.IXNEDEX.PlugIn.GeoTAX.ReverseGeoTAXInfoLookup {
    /// <summary>
    /// Plug-in control for the database selection and the geocoding options.
    /// </summary>
    public partial class AddressSearchingControl : System.Windows.Forms.UserControl, IProductPlugInControl, IValidation, IDatabasesLoad
    {

        /// <summary>
        /// Set during LoadData and LoadSchema so that change events fired by child controls while
        /// they are filled do not reach the host through IsDirty.
        /// </summary>
        private bool loading = false;
        /// <summary>
        /// Static, so one value is shared by every instance and is read through the static
        /// accessors below without an instance.
        /// </summary>
        private static bool isAuxSupported = false;
        private static bool isAX2Supported = false;
        /// <summary>
        /// Replaced by a new GeotaxDatabaseService on each LoadDatabases call.
        /// </summary>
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

        /// <summary>
        /// Key in the shared property set that holds the data source control's saved string, both
        /// read on load and written on save.
        /// </summary>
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

            // Runs before the options control is loaded because it reads propertySet and context,
            // so Values and Context must already be set.
            LoadDatabases();
            optionsControl.Values = propertySet;
            optionsControl.Context = context;
            optionsControl.LoadData();
            loading = false;
        }

        public void LoadSchema()
        {
            loading = true;

            // The options control calls GetString on this manager in LoadSchema, so
            // ResourceManager must be set first.
            optionsControl.ResourceManager = locRM;
            optionsControl.LoadSchema();

            loading = false;
        }

        public void SaveChanges()
        {
            // Overwrites any earlier entry for this key; Values must have been set or the indexer
            // call fails on null.
            propertySet[DATA_SET] = this.dataSourceControl.SaveData();

            optionsControl.SaveChanges();
        }
        #endregion

        public AddressSearchingControl()
        {
            InitializeComponent();

            // Runs after InitializeComponent, so dataSourceControl's ContentChanged carries both
            // the designer-wired handler and DataSourceChanged.
            EnableControlEvents();
        }

        private void DisableControlEvents()
        {
            // Removal works with a fresh delegate because delegates compare equal by target and
            // method.
            this.dataSourceControl.ContentChanged -=
                new System.EventHandler(this.DataSourceChanged);
            this.optionsControl.ContentChanged -=
                new System.EventHandler(this.ControlChanged);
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
                // Only a change to true made outside loading raises the event; setting false never
                // does.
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


        /// <summary>
        /// Handlers receive this control as the sender and EventArgs.Empty as the event args.
        /// </summary>
        private void OnContentChanged()
        {
            if (ContentChanged != null)
                ContentChanged(this, System.EventArgs.Empty);
        }

        private void DataSourceChanged(
            System.Object sender,
            System.EventArgs e)
        {
            // While loading this sets false, so IsDirty raises nothing, but the direct raise below
            // still passes on the child's sender and args.
            this.IsDirty = !loading;
            // The as-cast yields null when the selection is not a GeotaxDatabase.
            OutputDataControl.setDB(dataSourceControl.SelectedDatabase as
                GeotaxDatabase);
            // raise events
            if (ContentChanged != null)
                ContentChanged(sender, e);
            if (DataSourceChangedEvent != null)
                DataSourceChangedEvent(sender, e);
        }

        /// <summary>
        /// Wired in the designer; unlike IsDirty, this calls OnContentChanged without checking the
        /// loading flag.
        /// </summary>
        private void dataSourceControl_ContentChanged(object sender, System.EventArgs e)
        {
            OnContentChanged();
        }

        public static bool isAuxFieldSupported()
        {
            return isAuxSupported;
        }

        public static bool isAX2FieldSupported()
        {
            return isAX2Supported;
        }

        public bool IsValidated
        {
            get
            {
                // Overall validity is exactly the options control's result.
                if (!this.optionsControl.IsValidated)
                {
                    return false;
                }

                return(true);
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

        public void LoadDatabases()
        {
            DbService = new GeotaxDatabaseService(context);

            this.dataSourceControl.DatabaseService = DbService;
            this.dataSourceControl.Initialize(context);
            // The stored string is null when the key was never saved.
            this.dataSourceControl.LoadData(this.propertySet[DATA_SET]);

            OutputDataControl.setDB(dataSourceControl.SelectedDatabase as
                GeotaxDatabase);
        }

        #endregion

    }
}
