using System;
using System.Windows.Forms;

namespace Elvizo.IXNEDEX.PlugIn.ProductGUI
{
    /// <summary>
    /// Summary description for OptionsConfigControl.
    /// </summary>
    public partial class OptionsConfigControl : UserControl, IProductPlugInControl
    {

        #region Constants

        /// <summary>
        /// Keys read from and written to propertySet, and the values stored under LatLongFormat.
        /// </summary>
        private const string LAT_LONG_FORMAT = "LatLongFormat";
        private const string DEG_MIN_SEC = "DegMinSec";
        private const string PRE_ZERO = "PreZero";
        private const string PREZERO_DECIMAL = "PreZeroDecimal";
        private const string DECIMAL = "Decimal";
        private const string DECIMAL_ASSUMED = "DecimalAssumed";
        private const string LAT_LONG_OFFSET ="LatLongOffset";
        private const string LAT_LONG_OFFSET_VAL ="0";
        private const string RETURN_UNITS="ReturnUnits";
        private const string RETURN_UNITS_VAL ="miles";

        #endregion

        #region Controls

        protected Label label1;

        #endregion

        #region Properties and variables

        protected System.Resources.ResourceManager locRM;

        private Label latLonFormatLabel;
        private Label label2;
        protected System.Collections.Specialized.NameValueCollection propertySet;
        private bool dirty;

        #endregion

        protected Panel panel1;
        private RadioButton latlongPreZeroDecimalRadioBtn;
        private RadioButton latlongPreZeroRadioBtn;
        private CheckBox latlongDecimalAssumedCheckBox;
        private RadioButton latlongDecimalRadioBtn;
        private RadioButton latlongDMSRadioBtn;
        protected HandyComboBox comboBox1;
        protected Panel preZeroDecimalPanel;
        protected Label label3;

        #region Constructors

        public OptionsConfigControl()
        {
            InitializeComponent();
        }

        #endregion


        #region IPlugInControl and helpers
        public System.Collections.Specialized.NameValueCollection Values
        {
            set
            {
                // Save the properties
                propertySet = value;
            }
        }

        public System.Resources.ResourceManager ResourceManager
        {
            set
            {
                locRM = value;
            }
        }

        public Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.IPlugInContext Context
        {
            set
            {
                // This base specification does not make use of or set the PlugIn Context object.
                // Inherited child controls may override this property and capture the value of
                // the PlugIn Context object for any special use.
            }
        }

        /// <summary>
        /// *Override if you want to add the any initialtization routines on your control
        /// to be performed after the property values have been loaded into the control.
        /// (e.g. Setting of label values and alignment, ComboBox.DataSource binding, etc.
        /// </summary>
        public virtual void LoadData()
        {
            // Only the two keys below are acted on; any other key in the set, such as the return
            // units that this page has no control for, is ignored.
            foreach (string configName in propertySet)
            {
                string configValue;
                switch (configName)
                {
                    case LAT_LONG_OFFSET: 
                        configValue = propertySet[configName];
                        if (String.IsNullOrEmpty(configValue))
                        {
                            comboBox1.Value = LAT_LONG_OFFSET_VAL;
                        }
                        else
                        {
                            comboBox1.Value = configValue;
                        }
                        break;

                    case LAT_LONG_FORMAT:
                    {
                        configValue = propertySet[configName];
                        // A missing or empty format falls back to PreZeroDecimal: decimal degrees,
                        // decimal point included, direction letter.
                        if (configValue == null || configValue.Equals(String.Empty))
                        {
                            configValue = PREZERO_DECIMAL;
                        }
                        // Setting Checked here fires ControlChanged or CheckedChanged, which marks
                        // the control dirty and raises ContentChanged during load.
                        this.EnableDisableControls(configValue);
                        break;
                    }
                }
            }
            comboBox1.RebindControl();
            // Clears the dirty flag raised by the Checked changes above, so loading stored values
            // does not count as an edit. Setting false raises no event.
            IsDirty = false;
        }

        /// <summary>
        /// Override this method you want to load the schema values and your loadup LoadData()
        /// method is expecting the combobox's DataSource to already be databound to the control.
        /// 
        /// Basically this method has to fire any process to pre-load ComboxBox or radio control
        /// values.
        /// </summary>
        public virtual void LoadSchema()
        {
            // Needs ResourceManager set first, because the labels come from locRM.
            SetupDefaultLabels();
            // Shows the PreZeroDecimal layout until LoadData applies the stored value.
            EnableDisableControls(PREZERO_DECIMAL);
        }

        /// <summary>
        /// *Override this if you have any special data you want to
        /// save or a special way of saving to your control.
        /// </summary>
        public virtual void SaveChanges()
        {
            string value = string.Empty;

            // Degrees-minutes-seconds is saved as DegMinSec whatever the sub-options show.
            if (latlongDMSRadioBtn.Checked)
            {
                value = DEG_MIN_SEC;
            }
            else if (latlongDecimalRadioBtn.Checked)
            {
                // Decimal mapping: point with direction letter gives PreZeroDecimal, point with
                // sign gives Decimal, no point with direction letter gives PreZero, no point with
                // sign gives DecimalAssumed. EnableDisableControls applies the same pairs when
                // loading.
                if (latlongDecimalAssumedCheckBox.Checked && latlongPreZeroRadioBtn.Checked)
                {
                    value = PREZERO_DECIMAL;
                }
                else if (latlongDecimalAssumedCheckBox.Checked && latlongPreZeroDecimalRadioBtn.Checked)
                {
                    value = DECIMAL;
                }
                else if (!latlongDecimalAssumedCheckBox.Checked && latlongPreZeroRadioBtn.Checked)
                {
                    value = PRE_ZERO;
                }
                else if (!latlongDecimalAssumedCheckBox.Checked && latlongPreZeroDecimalRadioBtn.Checked)
                {
                    value = DECIMAL_ASSUMED;
                }
            }
            
            // If neither top radio button is checked, an empty string is stored, which LoadData
            // reads back as PreZeroDecimal. Only the format key is written here.
            propertySet[LAT_LONG_FORMAT] = value;
        }

        #endregion

        #region Change events

        public void OnContentChanged()
        {
            if (ContentChanged != null)
            {
                // The sender passed is an empty string, not this control.
                ContentChanged(string.Empty, EventArgs.Empty);
            }
        }
        protected bool IsDirty
        {
            get
            {
                return dirty;
            }
            set
            {
                dirty = value;
                // Only a change to dirty raises ContentChanged; clearing the flag is silent.
                if(dirty)
                    OnContentChanged();
            }
        }
        public event EventHandler ContentChanged;
        #endregion

        #region Events
        
        protected void ControlChanged(object sender, EventArgs e)
        {
            IsDirty = true;
        }
        /// <summary>
        /// Wired to both top radio buttons, so one switch runs this twice: once for the button
        /// being unchecked and once for the one being checked.
        /// </summary>
        void CheckedChanged(object sender, EventArgs e)
        {
            if (latlongDMSRadioBtn.Checked)
            {
                // Degrees-minutes-seconds always uses the direction letter, so the sub-options are
                // set to that and locked.
                this.latlongPreZeroRadioBtn.Checked = true;
                this.preZeroDecimalPanel.Enabled = false;
            }
            else
            {
                this.preZeroDecimalPanel.Enabled = true;
            }
            IsDirty = true;
        }
        #endregion

        #region Helper methods
        /// <summary>
        /// Simple method to load the texts of all controls from the resource manager.
        /// </summary>
        public virtual void SetupDefaultLabels()
        {
            latlongPreZeroDecimalRadioBtn.Text = this.locRM.GetString("LatlongPreZeroDecimalRadioBtn");
            latlongPreZeroRadioBtn.Text = this.locRM.GetString("LatlongPreZeroRadioBtn");
            latlongDecimalAssumedCheckBox.Text = this.locRM.GetString("LatlongDecimalAssumedCheckBox");
            latlongDecimalRadioBtn.Text = this.locRM.GetString("LatlongDecimalRadioBtn");
            latlongDMSRadioBtn.Text = this.locRM.GetString("LatlongDMSRadioBtn");
            latLonFormatLabel.Text = this.locRM.GetString("LatLonFormatLabel");
            label1.Text = this.locRM.GetString("OffSetLabel");
            label2.Text = this.locRM.GetString("LatLonFormatLabelLabel");
            label3.Text = this.locRM.GetString("LatLonPlaceFormatLabelLabel");
        }

        /// <summary>
        /// Sets the radio buttons, check box and panel state for a stored format value. An
        /// unrecognised value leaves the controls as they are.
        /// </summary>
        private void EnableDisableControls(string value)
        {
            switch (value)
            {
                case DEG_MIN_SEC:
                    this.latlongDMSRadioBtn.Checked = true;
                    this.latlongPreZeroRadioBtn.Checked = true;
                    // Degrees-minutes-seconds clears the decimal point option, which the sign and
                    // decimal point settings do not apply to.
                    this.latlongDecimalAssumedCheckBox.Checked = false;
                    this.preZeroDecimalPanel.Enabled = false;
                    break;
                case DECIMAL:
                    this.latlongDecimalRadioBtn.Checked = true;
                    this.latlongPreZeroDecimalRadioBtn.Checked = true;
                    this.latlongDecimalAssumedCheckBox.Checked = true;
                    this.preZeroDecimalPanel.Enabled = true;
                    break;
                case DECIMAL_ASSUMED:
                    this.latlongDecimalRadioBtn.Checked = true;
                    this.latlongDecimalAssumedCheckBox.Checked = false;
                    this.latlongPreZeroDecimalRadioBtn.Checked = true;
                    this.preZeroDecimalPanel.Enabled = true;
                    break;
                case PREZERO_DECIMAL:
                    this.latlongDecimalRadioBtn.Checked = true;
                    this.latlongDecimalAssumedCheckBox.Checked = true;
                    this.latlongPreZeroRadioBtn.Checked = true;
                    this.preZeroDecimalPanel.Enabled = true;
                    break;
                case PRE_ZERO:
                    this.latlongDecimalRadioBtn.Checked = true;
                    this.latlongDecimalAssumedCheckBox.Checked = false;
                    this.latlongPreZeroRadioBtn.Checked = true;
                    this.preZeroDecimalPanel.Enabled = true;
                    break;
            }
        }
	#endregion
    }
}
