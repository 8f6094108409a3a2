/*
 * Runs the output page, which keeps its settings in a NameValueCollection shared with its parent:
 * the include-data codes, tax district, tax key, rate type, extra fields and casing. LoadSchema
 * fills the lists from enum names, using labels from the ResourceManager and one-letter codes from
 * internalValueMap. LoadData then copies the property set into the editors, and SaveChanges writes
 * them back, folding the district and rate codes into the record type list. The static setDB
 * database and the DataSourceChangedEvent subscribed through MatchingControl drive the support
 * flags, which set the error providers and the explorer-bar icon. The ResourceManager, Values and
 * Item must be assigned before the load calls that use them.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using Elvizo.IXNEDEX.Controls;
using Label = System.Windows.Forms.Label;
using RadioButton = System.Windows.Forms.RadioButton;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;
using Elvizo.IXNEDEX.PlugIn.GeoTax.DatabaseResources;
using Elvizo.IXNEDEX.PlugIn.GeoTax.AssignGeoTAXInfo.Properties;
using Elvizo.IXNEDEX.PlugIn.GeoTAX.AssignGeoTAXInfo;
using Elvizo.IXNEDEX.PlugIn.ProductGUI;
using Infragistics.Win.UltraWinExplorerBar;

namespace Elvizo.IXNEDEX.PlugIn.GeoTax.AssignGeoTAXInfo
{
    /// <summary>
    /// The output page: the data to include, the tax district, key and rate type, extra fields and
    /// casing; choices the chosen database lacks are marked.
    /// </summary>
    public class OutputDataControl : Elvizo.IXNEDEX.Controls.UserControl, IProductPlugInControl, IUpdatesExplorerBarItem, IValidation
    {
        private const string OUTPUT_RECORD_TYPE_VAL = "";
        /// <summary>
        /// Keys read and written in the shared property set.
        /// </summary>
        private const string OUTPUT_RECORD_TYPE = "GeoTAXOutputRecordType";
        private const string OUTPUT_FIELDS = "OutputFields";
        private const string NONE = "None";
        private const string TAX_KEY = "TaxKey";
        private const string TAX_RATE = "TaxRate";
        private const string TAX_DISTRICT = "TaxDistrict";
        private const string PAYROLL_TOOLTIP_LABEL = "Payroll system tax codes";
        private const string USER_BOUNDARY_TOOLTIP_LABEL = "User-defined boundary";
        /// <summary>
        /// Filled by the FormatErrors overloads: {0} is always ERROR_MESSAGE, followed by one, two
        /// or three item labels.
        /// </summary>
        private const string INCLUDE_DATA_ALL_ERRORS_MSG = "{0} {1}, {2} and {3}.";
        private const string INCLUDE_DATA_TWO_ERRORS_MSG = "{0} {1} and {2}.";
        private const string INCLUDE_DATA_ONE_ERROR_MSG = "{0} {1}.";
        private const string ERROR_MESSAGE = "Select a database that contains";
        private const string AUXILIARY_FILE_TOOLTIP_LABEL = "User auxiliary and/or GeoTax auxiliary file";
        /// <summary>
        /// Codes stored under OUTPUT_CASING; only MIXED is checked on load, so any other value
        /// means upper case.
        /// </summary>
        private const string MIXED = "M";
        private const string OUTPUT_CASING = "OutputCasing";
        private const string UPPER = "U";

        private NameValueCollection propertySet;
        private bool dirty;
        private ResourceManager locRM;
        private Label taxDistrictLabel;
        private HandyComboBox districtsComboBox;
        private UltraExplorerBarItem explorerBarItem;
        private GroupLabel groupLabel1;
        private Label includeDataLabel;
        private Label extraFieldsLabel;
        private HandyCheckedListBox includeDataListBox;
        private TextBox extraFieldsTextEditor;
        private Label taxKeyLabel;
        /// <summary>
        /// Maps enum member names to the codes stored in the property set. Keys are unique, but
        /// some codes repeat across lists ("T", "C"), because each code only has to be unique
        /// within its own list.
        /// </summary>
        private NameValueCollection internalValueMap = new NameValueCollection();
        private HandyComboBox taxKeyComboBox;
        /// <summary>
        /// One instance is reset with SetLegalValue before each AddItem in LoadSchema.
        /// </summary>
        private LegalValue legalValue = new LegalValue();
        /// <summary>
        /// Set from the database's support flags by UpdateDatabaseDependentControls and read by the
        /// error-message helpers and the ItemCheck handler.
        /// </summary>
        private bool PBSvertexSupported;
        private bool taxwareSpported;
        private bool taxrateSupported;
        private bool ipdSupported;
        private bool ptdSupported;
        private bool paySupported;
        private bool ptcSupported;
        private bool auxSupported;
        private bool ax2Supported;
        private ErrorProvider errorProvider1;
        private ErrorProvider errorProvider2;
        private ErrorProvider errorProvider4;
        private IPlugInContext context;
        private bool spdSupported;
        private bool usrSupported;
        private ErrorProvider errorProvider3;
        private bool loading;
        private AddressSearchingControl matchingControl;
        /// <summary>
        /// Static, so this checked state is shared by every instance of the page, as are
        /// usrCheckedState and db; auxCheckedState is per instance.
        /// </summary>
        private static CheckState ptcCheckedState;
        private RadioButton upperRadioButton;
        private RadioButton mixedRadioButton;
        private Label casingLabel;
        private BevelLabel formatLabel;
        private static CheckState usrCheckedState;
        private BevelLabel bevelLabel1;
        private CheckState auxCheckedState;
        private Label taxRateLabel;
        private HandyComboBox taxRateComboBox;
        /// <summary>
        /// Static and set through setDB, so every instance checks against the same database,
        /// whichever page chose it.
        /// </summary>
        private static DatabaseResources.GeotaxDatabase db;
        private System.ComponentModel.IContainer components;

        public OutputDataControl()
        {
            InitializeComponent();            
            // Keys are the enum member names used by LoadSchema, so adding an enum member without
            // an entry here gives that item a null code.
            internalValueMap["Census"] = "C";
            internalValueMap["LatLongitude"] = "L";
            internalValueMap["ParsedElements"] = "E";
            internalValueMap["SalesTaxRates"] = "B";
            internalValueMap["TaxJurisdiction"] = "T";
            internalValueMap["Auxiliary"] = "X";
            internalValueMap["PayrollSystemTaxCodes"] = "W";
            internalValueMap["UserDefinedBoundary"] = "U";
            internalValueMap["SpecialPurposeDistrict"] = "S";
            internalValueMap["InsurancePremiumDistrict"] = "I";
            internalValueMap["PayrollTaxDistrict"] = "R";
            internalValueMap[NONE] = "N";
            internalValueMap["Taxware"] = "T";
            internalValueMap["PBSVertex"] = "V";
            internalValueMap["General"] = "G";
            internalValueMap["Construction"] = "C";
            internalValueMap["Medical"] = "M";
            internalValueMap["Automotive"] = "A";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Elvizo.IXNEDEX.PlugIn.GeoTax.AssignGeoTAXInfo.OutputDataControl));
            this.taxDistrictLabel = new System.Windows.Forms.Label();
            this.groupLabel1 = new Elvizo.IXNEDEX.Controls.GroupLabel();
            this.extraFieldsTextEditor = new System.Windows.Forms.TextBox();
            this.includeDataLabel = new System.Windows.Forms.Label();
            this.extraFieldsLabel = new System.Windows.Forms.Label();
            this.taxKeyLabel = new System.Windows.Forms.Label();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.taxKeyComboBox = new Elvizo.IXNEDEX.PlugIn.ProductGUI.HandyComboBox();
            this.districtsComboBox = new Elvizo.IXNEDEX.PlugIn.ProductGUI.HandyComboBox();
            this.includeDataListBox = new Elvizo.IXNEDEX.PlugIn.ProductGUI.HandyCheckedListBox();
            this.errorProvider2 = new System.Windows.Forms.ErrorProvider(this.components);
            this.errorProvider3 = new System.Windows.Forms.ErrorProvider(this.components);
            this.errorProvider4 = new System.Windows.Forms.ErrorProvider(this.components);
            this.upperRadioButton = new System.Windows.Forms.RadioButton();
            this.mixedRadioButton = new System.Windows.Forms.RadioButton();
            this.casingLabel = new System.Windows.Forms.Label();
            this.formatLabel = new Elvizo.IXNEDEX.Controls.BevelLabel();
            this.bevelLabel1 = new Elvizo.IXNEDEX.Controls.BevelLabel();
            this.taxRateLabel = new System.Windows.Forms.Label();
            this.taxRateComboBox = new Elvizo.IXNEDEX.PlugIn.ProductGUI.HandyComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // 
            this.taxDistrictLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.taxDistrictLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.taxDistrictLabel.Location = new System.Drawing.Point(18, 180);
            this.taxDistrictLabel.Name = "taxDistrictLabel";
            this.taxDistrictLabel.Size = new System.Drawing.Size(115, 15);
            this.taxDistrictLabel.TabIndex = 23;
            this.taxDistrictLabel.Text = "&Tax district:";
            this.taxDistrictLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // 
            this.groupLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold);
            this.groupLabel1.Location = new System.Drawing.Point(8, 8);
            this.groupLabel1.Name = "groupLabel1";
            this.groupLabel1.Size = new System.Drawing.Size(460, 25);
            this.groupLabel1.TabIndex = 1;
            this.groupLabel1.Text = "Output Data";
            // 
            // 
            this.extraFieldsTextEditor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.extraFieldsTextEditor.Location = new System.Drawing.Point(21, 336);
            this.extraFieldsTextEditor.Name = "extraFieldsTextEditor";
            this.extraFieldsTextEditor.Size = new System.Drawing.Size(434, 20);
            this.extraFieldsTextEditor.TabIndex = 25;
            this.extraFieldsTextEditor.TextChanged += new System.EventHandler(this.ControlChanged);
            // 
            // 
            this.includeDataLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.includeDataLabel.Location = new System.Drawing.Point(18, 59);
            this.includeDataLabel.Name = "includeDataLabel";
            this.includeDataLabel.Size = new System.Drawing.Size(330, 15);
            this.includeDataLabel.TabIndex = 1;
            this.includeDataLabel.Text = "Include &data:";
            this.includeDataLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // 
            this.extraFieldsLabel.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.extraFieldsLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.extraFieldsLabel.Location = new System.Drawing.Point(18, 314);
            this.extraFieldsLabel.Name = "extraFieldsLabel";
            this.extraFieldsLabel.Size = new System.Drawing.Size(247, 20);
            this.extraFieldsLabel.TabIndex = 24;
            this.extraFieldsLabel.Text = "Include &extra fields:";
            this.extraFieldsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // 
            this.taxKeyLabel.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.taxKeyLabel.Location = new System.Drawing.Point(18, 224);
            this.taxKeyLabel.Name = "taxKeyLabel";
            this.taxKeyLabel.Size = new System.Drawing.Size(159, 16);
            this.taxKeyLabel.TabIndex = 23;
            this.taxKeyLabel.Text = "Sales tax cross-reference key:";
            this.taxKeyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // 
            this.taxKeyComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.taxKeyComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.taxKeyComboBox.Location = new System.Drawing.Point(21, 243);
            this.taxKeyComboBox.Name = "taxKeyComboBox";
            this.taxKeyComboBox.Size = new System.Drawing.Size(298, 21);
            this.taxKeyComboBox.TabIndex = 24;
            this.taxKeyComboBox.Value = null;
            this.taxKeyComboBox.SelectedIndexChanged += new System.EventHandler(this.taxKeyComboBox_SelectedIndexChanged);            // 
            // 
            this.districtsComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.districtsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.districtsComboBox.Location = new System.Drawing.Point(21, 198);
            this.districtsComboBox.Name = "districtsComboBox";
            this.districtsComboBox.Size = new System.Drawing.Size(298, 21);
            this.districtsComboBox.TabIndex = 23;
            this.districtsComboBox.Value = null;
            this.districtsComboBox.SelectedIndexChanged += new System.EventHandler(this.districtsComboBox_SelectedIndexChanged);
            // 
            // 
            this.includeDataListBox.AllowDrop = true;
            this.includeDataListBox.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.includeDataListBox.CheckOnClick = true;
            this.includeDataListBox.Csv = "";
            this.includeDataListBox.DataSource = ((object)(resources.GetObject("includeDataListBox.DataSource")));
            this.includeDataListBox.DisplayMember = "Label";
            this.includeDataListBox.Location = new System.Drawing.Point(21, 77);
            this.includeDataListBox.Name = "includeDataListBox";
            this.includeDataListBox.Size = new System.Drawing.Size(298, 94);
            this.includeDataListBox.Sorted = true;
            this.includeDataListBox.TabIndex = 22;
            this.includeDataListBox.ValueMember = "CheckedState";
            this.includeDataListBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.includeDataListBox_ItemCheck);
            this.includeDataListBox.SelectedIndexChanged += new System.EventHandler(this.ControlChanged);
            // 
            // 
            this.errorProvider2.ContainerControl = this;
            // 
            // 
            this.errorProvider3.ContainerControl = this;
            // 
            // 
            this.errorProvider4.ContainerControl = this;
            // 
            // 
            this.upperRadioButton.Location = new System.Drawing.Point(38, 438);
            this.upperRadioButton.Name = "upperRadioButton";
            this.upperRadioButton.Size = new System.Drawing.Size(250, 20);
            this.upperRadioButton.TabIndex = 45;
            this.upperRadioButton.Text = "&Upper";
            this.upperRadioButton.CheckedChanged += new System.EventHandler(this.ControlChanged);
            // 
            // 
            this.mixedRadioButton.Location = new System.Drawing.Point(38, 418);
            this.mixedRadioButton.Name = "mixedRadioButton";
            this.mixedRadioButton.Size = new System.Drawing.Size(250, 22);
            this.mixedRadioButton.TabIndex = 44;
            this.mixedRadioButton.Text = "Mi&xed";
            this.mixedRadioButton.CheckedChanged += new System.EventHandler(this.ControlChanged);
            // 
            // 
            this.casingLabel.Location = new System.Drawing.Point(18, 398);
            this.casingLabel.Name = "casingLabel";
            this.casingLabel.Size = new System.Drawing.Size(270, 16);
            this.casingLabel.TabIndex = 43;
            this.casingLabel.Text = "Casing:";
            this.casingLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // 
            this.formatLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formatLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold);
            this.formatLabel.Location = new System.Drawing.Point(8, 370);
            this.formatLabel.Name = "formatLabel";
            this.formatLabel.Size = new System.Drawing.Size(460, 25);
            this.formatLabel.TabIndex = 42;
            this.formatLabel.Text = "Output Format";
            // 
            // 
            this.bevelLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.bevelLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold);
            this.bevelLabel1.Location = new System.Drawing.Point(8, 36);
            this.bevelLabel1.Name = "bevelLabel1";
            this.bevelLabel1.Size = new System.Drawing.Size(460, 25);
            this.bevelLabel1.TabIndex = 46;
            this.bevelLabel1.Text = "Output Data";
            // 
            // 
            this.taxRateLabel.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.taxRateLabel.Location = new System.Drawing.Point(18, 268);
            this.taxRateLabel.Name = "taxRateLabel";
            this.taxRateLabel.Size = new System.Drawing.Size(159, 16);
            this.taxRateLabel.TabIndex = 49;
            this.taxRateLabel.Text = "Sales tax rate type:";
            this.taxRateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // 
            this.taxRateComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.taxRateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.taxRateComboBox.Location = new System.Drawing.Point(21, 287);
            this.taxRateComboBox.Name = "taxRateComboBox";
            this.taxRateComboBox.Size = new System.Drawing.Size(298, 21);
            this.taxRateComboBox.TabIndex = 50;
            this.taxRateComboBox.Value = null;
            this.taxRateComboBox.SelectedIndexChanged += new System.EventHandler(this.taxRateComboBox_SelectedIndexChanged);            // 
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.taxRateLabel);
            this.Controls.Add(this.taxRateComboBox);
            this.Controls.Add(this.bevelLabel1);
            this.Controls.Add(this.upperRadioButton);
            this.Controls.Add(this.mixedRadioButton);
            this.Controls.Add(this.casingLabel);
            this.Controls.Add(this.formatLabel);
            this.Controls.Add(this.taxKeyLabel);
            this.Controls.Add(this.taxKeyComboBox);
            this.Controls.Add(this.groupLabel1);
            this.Controls.Add(this.districtsComboBox);
            this.Controls.Add(this.taxDistrictLabel);
            this.Controls.Add(this.extraFieldsLabel);
            this.Controls.Add(this.includeDataListBox);
            this.Controls.Add(this.extraFieldsTextEditor);
            this.Controls.Add(this.includeDataLabel);
            this.Name = "OutputDataControl";
            this.Size = new System.Drawing.Size(482, 540);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #region Properties
        public NameValueCollection Values
        {
            set
            {
                propertySet = value;
            }
        }

        public ResourceManager ResourceManager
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
                this.context = value;
            }
        }
        #endregion

        #region Events
        public event EventHandler ContentChanged;
        #endregion
        
        #region IProductPlugInControl members

        public virtual void LoadData()
        {
            // Only keys present in the property set are applied; editors for missing keys keep
            // their schema defaults.
            NameObjectCollectionBase.KeysCollection keys = this.propertySet.Keys;

            // Suppresses ContentChanged while the editors are filled programmatically.
            loading = true;
                                    
            foreach (string key in keys)
            {
                string str;

                switch (key)
                {
                    // The saved record type list can carry a district code that has its own combo
                    // box, so that code is removed before the list box gets the CSV.
                    case OUTPUT_RECORD_TYPE:
                        str = this.propertySet[key];
                        if (str.Length > 0)
                        {
                            // Only the final character is examined, and only one code is removed;
                            // for example, "C,L,S" becomes "C,L" and "S" becomes "".
                            if (IsTaxDistrictRecordType(str[str.Length-1].ToString()))
                            {
                                str = str.Substring(0, str.Length-1);
                                if ((str.Length > 0) && (str[str.Length-1] == ','))
                                    str = str.Substring(0, str.Length-1);
                            }
                        }
                        this.includeDataListBox.Csv = str; 
                        break;

                    case OUTPUT_FIELDS:
                        extraFieldsTextEditor.Text = this.propertySet[key];
                        break;

                    case TAX_KEY:
                        
                        str = this.propertySet[key];
                        // An empty value leaves the combo on its current selection.
                        if (str != String.Empty)
                        {
                            taxKeyComboBox.Value = str;                            
                        }
                        break;

                    case TAX_RATE:
                    {
                        str = this.propertySet[key];
                        if (str != String.Empty)
                            taxRateComboBox.Value = str;
                        break;
                    }
                    case TAX_DISTRICT:
                        // An empty district is shown as NONE, the first item LoadSchema adds.
                        str = this.propertySet[key];
                        if (str != String.Empty)
                        {
                            districtsComboBox.Value = str;
                        }
                        else
                            districtsComboBox.Value = NONE;
                        break;
                }
            }
            // Re-runs the database checks against the selections just loaded, then refreshes the
            // icon to match the error providers.
            UpdateDatabaseDependentControls(); 
            UpdateUltraExplorerBarItem();
                       
            // A missing or unknown casing value selects upper case.
            if (propertySet[OUTPUT_CASING] == MIXED)
                this.mixedRadioButton.Checked = true;
            else
                this.upperRadioButton.Checked = true;
            // Cleared while loading is still true, so no ContentChanged is raised for the load
            // itself.
            IsDirty = false;
            loading = false;
        }

        public virtual void LoadSchema()
        {
            // Keeps the item additions and rebinding below from raising ContentChanged.
            this.loading = true;
            SetupDefaultLabels();

            // The lists are filled only while the districts combo is empty, so calling LoadSchema
            // again does not add duplicates.
            if (this.districtsComboBox.ItemCount == 0)
            {
                // NONE goes first with NONE as both label and code; LoadData and SaveChanges
                // compare district values against it.
                districtsComboBox.AddItem(NONE, NONE);
                // Added in label order, the order of the sorted list, so the ItemCheck positions
                // hold also where a bound list is not sorted.
                foreach (string name in Enum.GetNames(typeof(RecordType)).OrderBy(n => locRM.GetString(n)))
                {
                    legalValue.SetLegalValue( locRM.GetString(name), internalValueMap[name] );
                    includeDataListBox.AddItem(legalValue);
                }
            
                // Districts keep enum declaration order, after NONE.
                foreach (string name in Enum.GetNames(typeof (TaxDistrict)))
                {
                    legalValue.SetLegalValue(locRM.GetString(name), internalValueMap[name]);
                    districtsComboBox.AddItem(legalValue);
                }

                // The resource default for extra fields is replaced by LoadData when the property
                // set has an OutputFields key.
                extraFieldsTextEditor.Text = this.locRM.GetString(OUTPUT_FIELDS);

                districtsComboBox.RebindControl();
                includeDataListBox.RebindControl();

                // Only the tax key and tax rate lists are cleared before filling; the other two
                // lists rely on the ItemCount guard above.
                taxKeyComboBox.Clear();                
                foreach (string name in Enum.GetNames(typeof(CrossRefFileType)))
                {
                    legalValue.SetLegalValue(locRM.GetString(name), internalValueMap[name]);
                    taxKeyComboBox.AddItem(legalValue);
                }                
                taxKeyComboBox.RebindControl();
                
                taxRateComboBox.Clear();
                foreach(string name in Enum.GetNames(typeof (TaxRateType)))
                {
                    legalValue.SetLegalValue(locRM.GetString(name), internalValueMap[name]);
                    taxRateComboBox.AddItem(legalValue);
                }
                taxRateComboBox.RebindControl();
            }
            this.loading = false;
        }

        public virtual void SaveChanges()
        {
            // Builds the record type CSV by appending the district code and a "B" for the rate.
            // For example, "C,L" with district "S" and rate "G" gives "C,L,S,B", and an empty list
            // with NONE and rate "G" gives "B".
            String controlDatacsv = this.includeDataListBox.Csv;
            string districtValue = this.districtsComboBox.Value;
            string txdRecordType = controlDatacsv;

            // Each comma is added only when something already precedes it, so the result never
            // starts with a comma.
            if (districtValue != NONE)
            {
                if (controlDatacsv.Length > 0)
                    txdRecordType += ",";
                
                txdRecordType += districtValue;
            }
            // "N" is the rate code that internalValueMap gives NONE; any other rate adds "B" to
            // the record types.
            if (!taxRateComboBox.Value.Equals("N"))
            {
                if (txdRecordType.Length > 0)
                    txdRecordType += ",";

                txdRecordType += "B";
            }
                // The record type, key, rate and district are all written back even when
                // unchanged, so the parent always sees the full set.
                propertySet[OUTPUT_RECORD_TYPE] = OUTPUT_RECORD_TYPE_VAL + txdRecordType;                             
                propertySet[OUTPUT_FIELDS] = extraFieldsTextEditor.Text;
                propertySet[TAX_KEY] = taxKeyComboBox.Value;
                propertySet[TAX_RATE] = taxRateComboBox.Value;
                propertySet[TAX_DISTRICT] = districtValue;
                // Casing is stored as the MIXED or UPPER code.
                if (this.mixedRadioButton.Checked)
                    propertySet[OUTPUT_CASING] = MIXED;
                else
                    propertySet[OUTPUT_CASING] = UPPER;
                
            UpdateUltraExplorerBarItem();
        }

        public bool IsValidated
        {
            get
            {
                // Only the tax key, district and rate providers are consulted; the include-data
                // errors in errorProvider3 affect the icon but not this result.
                return (errorProvider1.GetError(taxKeyComboBox).Equals(String.Empty) 
                    && errorProvider2.GetError(districtsComboBox).Equals(String.Empty)
                    && errorProvider4.GetError(taxRateComboBox).Equals(String.Empty));
            }
        }

        public String GetError
        {
            get
            {
                // The same resource message is returned whichever editor holds the error.
                return locRM.GetString("GetOutputDataError");
            }
        }

        public UltraExplorerBarItem Item
        {
            set
            {
                explorerBarItem = value;
            }
        }
        #endregion

        #region Helpers
        /// <summary>
        /// Tests a single code; LoadData passes it the last character of the saved record type
        /// list.
        /// </summary>
        private bool IsTaxDistrictRecordType(string districtValue)
        {
            return (districtValue == "S"
                || districtValue == "I"
                || districtValue == "P"
                || districtValue == "R");
        }
        protected bool IsDirty
        {
            set
            {
                dirty = value;
                // An edit counts only outside loading; setting false never raises the event.
                if (dirty == true && loading != true)
                    OnContentChanged();
            }
        }

        private void SetupDefaultLabels()
        {
            includeDataLabel.Text = locRM.GetString("IncludeDataLabel");
            extraFieldsLabel.Text = locRM.GetString("ExtraFieldsLabel");
            taxDistrictLabel.Text = locRM.GetString("TaxDistrictLabel");
            taxKeyLabel.Text = locRM.GetString("TaxKeyLabel");
            formatLabel.Text = locRM.GetString("OutputFormat");
        }
        private void UpdateUltraExplorerBarItem()
        {
            // Any non-empty message on any of the four providers switches the icon to the error
            // image. explorerBarItem must have been set through Item first.
            if ( !( errorProvider1.GetError(taxKeyComboBox).Equals(String.Empty) ) ||
                 !( errorProvider2.GetError(districtsComboBox).Equals(String.Empty) ) ||
                 !(errorProvider3.GetError(this.includeDataListBox).Equals(String.Empty)) ||
                 !(errorProvider4.GetError(this.taxRateComboBox).Equals(String.Empty)) )
            {
               explorerBarItem.Settings.AppearancesLarge.Appearance.Image = Resources.data_error;
            }
            else
                explorerBarItem.Settings.AppearancesLarge.Appearance.Image = Resources.data;
        }
        private void UpdateDatabaseDependentControls()
        {
            // With no database set, the support flags keep their previous values and no combo
            // error is recomputed.
            if (db != null)
            {
                // The combo setters below reread their combo's selected label and rerun its error
                // check. The aux, ax2, usr and ptc setters only store the flag, so include-data
                // errors are recomputed only in the ItemCheck handler.
                TaxRateSupported(db.GTTR);
                TXWSupported(db.TAXW);
                PBSVertexSupported(db.PBSVERTX);
                PAYSupported(db.BDPAY);
                PTCSupported(db.GTPTC);
                IPDSupported(db.BDIPD);
                SPDSupported(db.BDSPD);
                USRSupported(db.BDUSR);
                AUXSupported(db.GTAUX);
                AX2Supported(db.GTAX2);
            }
        }
        private void AUXSupported(bool auxSupported)
        {
            this.auxSupported = auxSupported;
        }
        private void AX2Supported(bool ax2Supported)
        {
            this.ax2Supported = ax2Supported;
        }

        /// <summary>
        /// Reads the selected item as a LegalValue, so the combo must already be filled and have a
        /// selection.
        /// </summary>
        private void TaxRateSupported(bool trSupported)
        {
            string label = ((LegalValue)this.taxRateComboBox.SelectedItem).Label;

            taxrateSupported = trSupported;
            SetTaxRateErrorMessage(label);
        }
        private void TXWSupported(bool txwSupported)
        {
            string label = ((LegalValue)this.taxKeyComboBox.SelectedItem).Label;

            taxwareSpported = txwSupported;
            SetErrorMessage(label);
        }

        private void PBSVertexSupported(bool pbsVtxSupported)
        {
            String label = ((LegalValue)this.taxKeyComboBox.SelectedItem).Label;

            PBSvertexSupported = pbsVtxSupported;
            SetErrorMessage(label);
        }
        private void PAYSupported(bool paySupported)
        {
            String label = ((LegalValue)this.districtsComboBox.SelectedItem).Label;

            this.paySupported = paySupported;
            SetDistrictsErrorMessage(label);
        }

        private void IPDSupported(bool ipdSupported)
        {
            String label = ((LegalValue)this.districtsComboBox.SelectedItem).Label;

            this.ipdSupported = ipdSupported;
            SetDistrictsErrorMessage(label);
        }

        private void SPDSupported(bool spdSupported)
        {
            String label = ((LegalValue)this.districtsComboBox.SelectedItem).Label;

            this.spdSupported = spdSupported;
            SetDistrictsErrorMessage(label);
        }
        private void USRSupported(bool usrSupported)
        {
            this.usrSupported = usrSupported;
        }
        private void PTCSupported(bool ptcSupported)
        {
            this.ptcSupported = ptcSupported;
        }
        private void includeDataListBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            UpdateDatabaseDependentControls(); 
            // Only positions 0, 4 and 6 of the sorted list are checked against the database. The
            // code treats them as the auxiliary file, payroll tax codes and user-defined boundary
            // entries. Checks on other items leave errorProvider3 as it is.
            if ((e.Index == 0) || (e.Index == 4) || (e.Index == 6))
            {
                String errorMessage = String.Empty;

                // The auxiliary entry is unsupported when either GTAUX or GTAX2 is missing from
                // the database.
                if (e.Index == 0 && e.NewValue == CheckState.Checked && (!auxSupported || !ax2Supported))
                {
                        // The first three branches handle a newly checked, unsupported item. Each
                        // names that item together with any other checked and unsupported items,
                        // always in the order auxiliary, payroll, user boundary.
                        auxCheckedState = e.NewValue;
                        if ((usrCheckedState == CheckState.Checked) && !usrSupported && 
                            (ptcCheckedState == CheckState.Checked) && !ptcSupported)
                            errorMessage = FormatErrors(AUXILIARY_FILE_TOOLTIP_LABEL, PAYROLL_TOOLTIP_LABEL, 
                                                        USER_BOUNDARY_TOOLTIP_LABEL);
                        else if ((usrCheckedState == CheckState.Checked) && !usrSupported)
                            errorMessage = FormatErrors(AUXILIARY_FILE_TOOLTIP_LABEL, USER_BOUNDARY_TOOLTIP_LABEL);
                        else if ((ptcCheckedState == CheckState.Checked) && !ptcSupported)
                            errorMessage = FormatErrors(AUXILIARY_FILE_TOOLTIP_LABEL, PAYROLL_TOOLTIP_LABEL);
                        else
                            errorMessage = FormatErrors(AUXILIARY_FILE_TOOLTIP_LABEL);
                    }
                else if (e.Index == 4 && e.NewValue == CheckState.Checked && !ptcSupported)
                {
                    ptcCheckedState = e.NewValue;
                    if ((usrCheckedState == CheckState.Checked) && !usrSupported && 
                        (auxCheckedState == CheckState.Checked) && (!auxSupported || !ax2Supported))
                        errorMessage = FormatErrors(AUXILIARY_FILE_TOOLTIP_LABEL, PAYROLL_TOOLTIP_LABEL,
                            USER_BOUNDARY_TOOLTIP_LABEL);
                    else if ((usrCheckedState == CheckState.Checked) && !usrSupported)
                        errorMessage = FormatErrors(PAYROLL_TOOLTIP_LABEL, USER_BOUNDARY_TOOLTIP_LABEL);
                    else
                    {
                        if (auxCheckedState == System.Windows.Forms.CheckState.Checked
                            && (!auxSupported || !ax2Supported))
                            errorMessage = FormatErrors(AUXILIARY_FILE_TOOLTIP_LABEL, PAYROLL_TOOLTIP_LABEL);
                        else
                            errorMessage = FormatErrors(PAYROLL_TOOLTIP_LABEL);
                    }
                }
                else if (e.Index == 6 && e.NewValue == CheckState.Checked && !usrSupported)
                {
                    // For example, if payroll is already checked and unsupported and aux is not
                    // checked, checking an unsupported user boundary gives "Select a database that
                    // contains Payroll system tax codes and User-defined boundary."
                    usrCheckedState = e.NewValue;
                    if ((ptcCheckedState == CheckState.Checked) && !ptcSupported && 
                        (auxCheckedState == CheckState.Checked) && (!auxSupported || !ax2Supported))
                        errorMessage = FormatErrors(AUXILIARY_FILE_TOOLTIP_LABEL, PAYROLL_TOOLTIP_LABEL,
                                                    USER_BOUNDARY_TOOLTIP_LABEL);
                    else if ((ptcCheckedState == CheckState.Checked) && !ptcSupported)
                        errorMessage = FormatErrors(PAYROLL_TOOLTIP_LABEL, USER_BOUNDARY_TOOLTIP_LABEL);
                    else
                    {
                        if (auxCheckedState == System.Windows.Forms.CheckState.Checked && (!auxSupported || !ax2Supported))
                            errorMessage = FormatErrors(AUXILIARY_FILE_TOOLTIP_LABEL, USER_BOUNDARY_TOOLTIP_LABEL);
                        else
                            errorMessage = FormatErrors(USER_BOUNDARY_TOOLTIP_LABEL);
                    }
                    }
                else if (e.Index == 0)
                {
                    // The remaining branches cover an item that was unchecked or is supported.
                    // Each records its new state and reports only the other two items, leaving the
                    // message empty when neither fails.
                    auxCheckedState = e.NewValue;
                    if ((usrCheckedState == CheckState.Checked) && !usrSupported && 
                        (ptcCheckedState == CheckState.Checked) && !ptcSupported)
                        errorMessage = FormatErrors(PAYROLL_TOOLTIP_LABEL, USER_BOUNDARY_TOOLTIP_LABEL);
                    else if ((usrCheckedState == CheckState.Checked) && !usrSupported)
                        errorMessage = FormatErrors(USER_BOUNDARY_TOOLTIP_LABEL);
                    else if ((ptcCheckedState == CheckState.Checked) && !ptcSupported)
                        errorMessage = FormatErrors(PAYROLL_TOOLTIP_LABEL);
                }
                else if (e.Index == 4)
                {
                    ptcCheckedState = e.NewValue;
                    if ((usrCheckedState == CheckState.Checked) && !usrSupported && 
                        (auxCheckedState == CheckState.Checked) && (!auxSupported || !ax2Supported))
                        errorMessage = FormatErrors(AUXILIARY_FILE_TOOLTIP_LABEL, USER_BOUNDARY_TOOLTIP_LABEL);
                    else
                    {
                        if ((usrCheckedState == CheckState.Checked) && !usrSupported)
                            errorMessage = FormatErrors(USER_BOUNDARY_TOOLTIP_LABEL);
                        else if ((auxCheckedState == CheckState.Checked) && (!auxSupported || !ax2Supported))
                            errorMessage = FormatErrors(AUXILIARY_FILE_TOOLTIP_LABEL);
                    }
                }
                else if (e.Index == 6)
                {
                    usrCheckedState = e.NewValue;
                    if ((ptcCheckedState == CheckState.Checked) && !ptcSupported && 
                        (auxCheckedState == CheckState.Checked) && (!auxSupported || !ax2Supported))
                        errorMessage = FormatErrors(AUXILIARY_FILE_TOOLTIP_LABEL, PAYROLL_TOOLTIP_LABEL);
                    else
                    {
                        if ((ptcCheckedState == CheckState.Checked) && !ptcSupported)
                            errorMessage = FormatErrors(PAYROLL_TOOLTIP_LABEL);
                        else if ((auxCheckedState == CheckState.Checked) && (!auxSupported || !ax2Supported))
                            errorMessage = FormatErrors(AUXILIARY_FILE_TOOLTIP_LABEL);
                    }
                }

                // An empty message clears the list box's error.
                errorProvider3.SetError(includeDataListBox, errorMessage);
                UpdateUltraExplorerBarItem();
            }
        }

        public AddressSearchingControl MatchingControl
        {
            set
            {
                this.matchingControl = value;
                // Each assignment adds another subscription, so a new database choice on the
                // matching page reaches this page through dataSourceControl_ContentChanged.
                value.DataSourceChangedEvent += new EventHandler(dataSourceControl_ContentChanged);
            }
        }

        public static void setDB(Elvizo.IXNEDEX.PlugIn.GeoTax.DatabaseResources.GeotaxDatabase GTXDB)
        {
            // Only stores the database; the checks run on the next database-change event, LoadData
            // or editor change.
            db = GTXDB;
        }

        private void dataSourceControl_ContentChanged(object sender, EventArgs e)
        {
            // Raised directly rather than through IsDirty, so a database change is reported even
            // while loading.
            OnContentChanged();
            UpdateDatabaseDependentControls();
            UpdateUltraExplorerBarItem();
        }
        private void OnContentChanged()
        {
            // The sender passed to handlers is an empty string, not this control.
            if (ContentChanged != null)
                ContentChanged(String.Empty, EventArgs.Empty);
        }

        private void ControlChanged(object sender, EventArgs e)
        {
            IsDirty = true;            
        }

        private void taxKeyComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            IsDirty = true;
            // Refreshes the flags first, which already reruns this check when a database is set.
            // The explicit call below covers a null database, where the last known flags are used.
            UpdateDatabaseDependentControls();
            string label = ((LegalValue)this.taxKeyComboBox.SelectedItem).Label;
            
            SetErrorMessage(label);
            UpdateUltraExplorerBarItem();
        }

        private void districtsComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            IsDirty = true;
            UpdateDatabaseDependentControls();
            string label = ((LegalValue)this.districtsComboBox.SelectedItem).Label;

            SetDistrictsErrorMessage(label);
            UpdateUltraExplorerBarItem();
        }
        private void taxRateComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            IsDirty = true;
            UpdateDatabaseDependentControls();
          
            string label = ((LegalValue)taxRateComboBox.SelectedItem).Label;

            SetTaxRateErrorMessage(label);
            UpdateUltraExplorerBarItem();
        }
        private void SetErrorMessage(string label)
        {
            string errorMessage;

            // Cleared first so that a supported choice, or any label not tested below, leaves no
            // stale error.
            errorProvider1.SetError(taxKeyComboBox, "");

            // The NONE label never needs a database.
            if (label.Equals(NONE))
                return;

            errorMessage = string.Format("Select a database that contains {0} or select a valid value from the list.",
                                         label);
            // Labels come from the resource strings, so only these exact display labels are
            // tested; any other key label is accepted.
            if (label.Equals("PBS Vertex"))
            {
                if (!PBSvertexSupported)
                {
                    errorProvider1.SetError(taxKeyComboBox, errorMessage);
                }
            }
            else if (label.Equals("Taxware"))
            {
                if (!taxwareSpported)
                {
                    errorProvider1.SetError(taxKeyComboBox, errorMessage);
                }
            }
        }
        private void SetDistrictsErrorMessage(string label)
        {
            string errorMessage;

            errorProvider2.SetError(districtsComboBox, "");

            if (label.Equals(NONE))
                return;

            errorMessage = string.Format("Select a database that contains {0} or select a valid value from the list.",
                                         label);
            // Same pattern for districts: an error is set only for these four labels when the
            // database lacks the matching district data.
            if (label.Equals("Insurance Premium"))
            {
                if (!ipdSupported)
                {
                    errorProvider2.SetError(districtsComboBox, errorMessage);
                }
            }
            else if (label.Equals("Payroll Tax"))
            {
                if (!paySupported)
                {
                    errorProvider2.SetError(districtsComboBox, errorMessage);
                }
            }
            else if (label.Equals("Property Tax"))
            {
                if (!ptdSupported)
                {
                    errorProvider2.SetError(districtsComboBox, errorMessage);
                }
            }
            else if (label.Equals("Special Purpose"))
            {
                if (!spdSupported)
                {
                    errorProvider2.SetError(districtsComboBox, errorMessage);
                }
            }
        }
        private void SetTaxRateErrorMessage(string label)
        {
            string errorMessage;

            errorProvider4.SetError(taxRateComboBox, "");

            if (label.Equals(NONE))
                return;

            // Any rate type other than NONE requires the database's rate support.
            if(!taxrateSupported)
            {
                errorMessage = string.Format("Select a database that contains {0} or select a valid value from the list.",
                     "a PB Rate File");
                errorProvider4.SetError(taxRateComboBox, errorMessage);
            }
        }
        /// <summary>
        /// For example, passing the auxiliary file, payroll and user boundary labels gives "Select
        /// a database that contains User auxiliary and/or GeoTax auxiliary file, Payroll system tax
        /// codes and User-defined boundary."
        /// </summary>
        private static string FormatErrors(string str1, string str2, string str3)
        {
            return String.Format(INCLUDE_DATA_ALL_ERRORS_MSG, ERROR_MESSAGE, str1, str2, str3);
        }
        private static string FormatErrors(string str1, string str2)
        {
            return String.Format(INCLUDE_DATA_TWO_ERRORS_MSG, ERROR_MESSAGE, str1, str2);
        }
        private static string FormatErrors(string str1)
        {
            return String.Format(INCLUDE_DATA_ONE_ERROR_MSG, ERROR_MESSAGE, str1);
        }
        #endregion
    }
}
