/*
 * Shows the distance unit choice and two buffer widths, and keeps them in the host's property set.
 * LoadSchema sets localized captions and fills the unit list from DistanceUnitsType. LoadData then
 * shows the stored values, or defaults when they are empty, and SaveChanges writes them back. The
 * two buffer labels include the current unit through templates and are rebuilt whenever the unit
 * changes. Input events go through IsDirty, which raises ContentChanged only outside loading.
 */
using System;
using System.Collections.Specialized;
using System.Text;
using System.Windows.Forms;
using Elvizo.IXNEDEX.Controls;
using System.Resources;
using Elvizo.IXNEDEX.PlugIn.GeoTAX.ReverseGeoTAXInfoLookup;
using Elvizo.IXNEDEX.PlugIn.ProductGUI;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;

namespace Elvizo.IXNEDEX.PlugIn.GeoTAX.ReverseGeoTAXInfoLookup
{
	/// <summary>
	/// Plug-in control for the distance units and default buffer widths.
	/// </summary>
	public partial class OptionsControl : System.Windows.Forms.UserControl, IProductPlugInControl
	{
        #region Constants

        private const string OFFSET = "Offset";
        private const string NAD27 = "NAD27";
        private const string NAD83 = "NAD83";
        private const string DATUM = "Datum";
        private const string OFFSET_VAL = "50";
        private const string SQUEEZE_VAL = "50";
        private const string STEET_FACE_OFFSET_VAL = "0";
        private const string CENTROID_PREFERENCE = "CentroidPreference";
        private const string RETRIEVE_ELEVATION = "RetrieveElevation";
        private const char PROMPT_CHAR = '\0';
        private const string FIND_CANDIDATES = "AlwaysFindCandidates";
        private const string NO_CENTROID = "NoCentroid";
        private const string STREET_SEGMENT_CENTROID = "FallbackToStreet";
        private const string GEOGRAPHIC_CENTROID = "FallbackToGeographic";
        private const string CENTERLLINE_OFFSET = "CenterlineOffset";
        private const string ADDRESS_POINT_INTERPOLATION = "AddressPointInterPolation";
        private const string SQUEEZE = "Squeeze";
        private const string NO_Offset = "0";
        private const string YES = "Y";
        private const string NO = "N";
        private const string DEFAULT_BUFFER_WIDTH_VALUE = "0";

        private const string TWENTY_Feet_Offset = "20";
        private const string FOURTY_Feet_Offset = "40";
        private const string SIXTY_Feet_Offset = "60";

        private const string LAT_LONG_FORMAT = "LatLongFormat";
        private const string DEG_MIN_SEC = "DegMinSec";
        private const string PRE_ZERO = "PreZero";
        private const string PREZERO_DECIMAL = "PreZeroDecimal";
        private const string DECIMAL = "Decimal";			
        private const string DECIMAL_ASSUMED = "DecimalAssumed";
        private const string LAT_LONG_OFFSET = "LatLongOffset";		
        private const string LAT_LONG_OFFSET_VAL = "0";
        /// <summary>
        /// Matches the DistanceUnitsType.Feet name, which is also a stored combo value, so it shows
        /// as Feet when nothing was saved.
        /// </summary>
        private const string DISTANCE_UNITS_VAL = "Feet";
        private const string DEFAULT_BUFFER_WIDTH = "DefaultBufferWidth";
        private const string DEFAULT_USER_BUFFER_WIDTH = "DefaultUserBufferWidth";
        private const string DISTANCE_UNITS = "DistanceUnits";

        #endregion

        /// <summary>
        /// Set from resources in SetupDefaultLabels and formatted with the unit label in
        /// updateVariableLabels; String.Format throws on a null template, so they must be set
        /// before that runs.
        /// </summary>
        private string bufferLabelTemplate;
        private string userBufferLabelTemplate;
        private bool loading;
        /// <summary>
        /// A single instance is refilled on each loop pass in LoadSchema, and its Value and Label
        /// are read right away.
        /// </summary>
        private LegalValue legalValue = new LegalValue();

        #region IProductPlugInControl Members

        private NameValueCollection propertySet;


        private bool dirty = false;

        private System.Resources.ResourceManager locRM;

        public event EventHandler ContentChanged;

        /// <summary>
        /// The set of properties that are managed by
        /// the parent.
        /// </summary>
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
                // do nothing
            }
        }

        /// <summary>
        /// The host application calls this method to trigger
        /// control to load and display its data.
        /// </summary>
        public void LoadData()
        {
            // Assigning the combo and the spin boxes below can fire their change handlers; this
            // flag keeps those from raising ContentChanged.
            loading = true;

            // persisted properties
            this.distanceUnitsComboBox.Value  = PropertySetValue(DISTANCE_UNITS, DISTANCE_UNITS_VAL);
            this.defaultBufferWidthTextBox.Text = PropertySetValue(DEFAULT_BUFFER_WIDTH, DEFAULT_BUFFER_WIDTH_VALUE);
            this.userDefaultBufferWidthTextBox.Text = this.PropertySetValue(DEFAULT_USER_BUFFER_WIDTH, DEFAULT_BUFFER_WIDTH_VALUE);

            // reset flags
            this.IsDirty = false;

            loading = false;
        }


        /// <summary>
        /// Falls back to the default for a missing or empty entry; for example, no DistanceUnits
        /// key gives "Feet". Values must be set first.
        /// </summary>
        private string PropertySetValue(string name, string defaultValue)
        {
            string v = propertySet[name];
            if(v == null || v == "")
                v = defaultValue;
            return v;
        }

        public void LoadSchema()
        {
            loading = true;

            // Runs before the combo is filled so the label templates exist by the time
            // updateVariableLabels runs, whether it is called directly or from the index change
            // handler.
            SetupDefaultLabels();
            
            // Populate Distance Units
            String  [] legalValues = Enum.GetNames(typeof(DistanceUnitsType));

            foreach(string distanceUnit in legalValues)
            {
                // Each enum name, such as Km, is used as the resource key for its caption;
                // ResourceManager.GetString returns null for a missing key.
                legalValue.SetLegalValue(locRM.GetString(distanceUnit), distanceUnit);
                this.distanceUnitsComboBox.AddItem(legalValue.Value, legalValue.Label);
            }
            // Rebinds once after all four units are added.
            distanceUnitsComboBox.RebindControl();

            this.updateVariableLabels();

            loading = false;
        }


        public void SaveChanges()
        {
            // Writes the controls' current text as strings, for example "0" for an untouched
            // buffer width.
            propertySet[DISTANCE_UNITS] = distanceUnitsComboBox.Value;

            // set the properties so they are available to the host app
            propertySet[DEFAULT_BUFFER_WIDTH] =  defaultBufferWidthTextBox.Text;
            propertySet[DEFAULT_USER_BUFFER_WIDTH] =  userDefaultBufferWidthTextBox.Text;                    
        }
        #endregion

        public OptionsControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Forwards to ControlChanged, so this input marks the page dirty the same way as the
        /// others.
        /// </summary>
        private void OffsetValueChanged(
            System.Object sender,
            System.EventArgs e)
        {
            ControlChanged(sender, e);
        }

 

        public void OnContentChanged()
        {
            if(ContentChanged != null)
                ContentChanged(string.Empty, System.EventArgs.Empty);
        }

        /// <summary>
        /// Enable raising content changed event after the
        /// controls are loaded; disable while
        /// properties are loading.
        /// </summary>
        protected bool IsDirty
        {
            get
            {
                return dirty;
            }
            set
            {
                // The flag is stored even while loading, so the getter reflects changes made
                // during a load.
                dirty = value;
                if(dirty && !loading)
                    OnContentChanged();
            }
        }

        private void ControlChanged(
            System.Object sender, 
            System.EventArgs e)
        {
            IsDirty = true;
        }
        #region IValidation Members

        public void SetupDefaultLabels()
        {
            // Replaces the designer captions with resource strings; a missing key leaves the
            // caption null.
            headingLabel.Text = locRM.GetString("GeocodeLabel");
            // The designer text shows the expected form, with a {0} placeholder for the unit.
            bufferLabelTemplate = locRM.GetString("TaxDistrictBoundaryLabelTemplate");
            userBufferLabelTemplate = locRM.GetString("UserDefinedBoundaryLabelTemplate");
            boundaryMatchingGroup.Text = locRM.GetString("BoundaryMatchingGroup");
            distanceUnitsLabel.Text = locRM.GetString("DistanceUnitsLabel");
            defaultWidthGroupLabel.Text = locRM.GetString("defaultWidthGroupLabel");
        }

        public bool IsValidated
        {
            get
            {
                // Returns true whatever the inputs hold, so AddressSearchingControl.IsValidated
                // also returns true.
                return true;
            }
        }

        public string GetError
        {
            get
            {
                // Returns the same resource message no matter what the inputs hold.
                return locRM.GetString("GetGeocodingError");
            }
        }

		#endregion

		private void distanceUnitsComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Marks the page dirty, then rebuilds the labels so they name the newly selected unit.
			this.ControlChanged(sender, e);
			this.updateVariableLabels();
		}

		// Populate the variable labels on the config page based on Label Templates (from
		// string resource table).  This function should be called at least when the page
		// is loaded and when the selected distance units changes.
		private void updateVariableLabels()
		{
            // Uses the localized label of the current unit, not the stored value; for example, the
            // template "&Tax district buffer ({0}):" with the label Miles gives "&Tax district
            // buffer (Miles):".
            this.defaultBufferWidthLabel.Text = 
                String.Format(bufferLabelTemplate, distanceUnitsComboBox.CurrentLabel);                    
            this.userDefaultBufferWidthLabel.Text =
                String.Format(userBufferLabelTemplate, distanceUnitsComboBox.CurrentLabel);
		}


    }
}
