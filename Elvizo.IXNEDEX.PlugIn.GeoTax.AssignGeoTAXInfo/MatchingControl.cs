/*
 * Presents the Matching options page of a WinForms plug-in, moving settings between a
 * host-supplied NameValueCollection of string codes and a set of radio buttons, checkboxes, a
 * radius spinner and two combo boxes. The host sets Values (and optionally ResourceManager), calls
 * LoadSchema to localize labels and fill the combos, then LoadData to show the stored codes;
 * SaveChanges writes the controls back as codes into the same collection. Edits go through change
 * handlers that set IsDirty, which raises ContentChanged, while the loading flag keeps match-mode
 * radio changes made by code from counting as edits. A static GeotaxDatabase set through setDB
 * says which optional files exist, and the auxiliary and search-order handlers compare the choices
 * against it, set ErrorProvider messages and switch the listbar icon.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;
using Elvizo.IXNEDEX.PlugIn.GeoTax.AssignGeoTAXInfo.Properties;
using Elvizo.IXNEDEX.PlugIn.ProductGUI;
using Elvizo.IXNEDEX.Controls;
using CheckBox = System.Windows.Forms.CheckBox;
using ComboBox = System.Windows.Forms.ComboBox;
using Label = System.Windows.Forms.Label;
using Panel = System.Windows.Forms.Panel;
using RadioButton = System.Windows.Forms.RadioButton;
using Elvizo.IXNEDEX.PlugIn.GeoTax.DatabaseResources;

namespace Elvizo.IXNEDEX.PlugIn.GeoTAX.AssignGeoTAXInfo
{
    /// <summary>
    /// Options page for the matching settings.
    /// </summary>
    public class MatchingControl : Elvizo.IXNEDEX.Controls.UserControl, IProductPlugInControl
    {
        private RadioButton returnAmbiguousMatchesRadioButton;
        /// <summary>
        /// Host-owned settings collection assigned through Values; LoadData, PerformSearchOrder and
        /// SaveChanges read and write it directly, so it must be set before any of them runs.
        /// </summary>
        private NameValueCollection propertySet;
        /// <summary>
        /// Holds the last value given to IsDirty.
        /// </summary>
        private bool dirty;
        /// <summary>
        /// Created in the constructor for the plug-in's string table and replaced when the host
        /// sets ResourceManager; every localized label, combo entry text and GetError comes from
        /// it.
        /// </summary>
        private ResourceManager locRM;

        private GroupLabel groupLabel1;
        /// <summary>
        /// SaveChanges writes PreferBottom under this key on every save; LoadData does not read it
        /// back.
        /// </summary>
        private const string ADDRESS_PREFERENCE = "AddressPreference";
        private const string ADDRESS_PREFERENCE_VAL = "PreferBottom";
        /// <summary>
        /// Multi-match codes: A checks the Return all radio, R the Resolve radio and N the Reject
        /// radio, both when loading and when saving.
        /// </summary>
        private const string MULTIMATCH = "GsMultiMatchResolution";
        private const string KEEP_MULTIMATCH = "A";
        private const string RESOLVE_MULTIMATCH = "R";
        private const string REJECT_MULTIMATCH = "N";
        /// <summary>
        /// Match mode codes: 0 Exact, 1 Close, 2 Relaxed; EnableMatchCriteriaRadio and GetMatchMode
        /// map them in each direction.
        /// </summary>
        private const string MATCH_MODE = "GsMatchMode";
        private const string MATCH_MODE_RELAX = "2";
        private const string MATCH_MODE_CLOSE = "1";
        private const string MATCH_MODE_EXACT = "0";
        private const string MUST_MATCH_HOUSENUMBER = "MustMatchHouseNumber";
        private const string BUILDING_SEARCH = "BuildingSearch";
        private const string PERFORM_DPV = "PerformDPV";
        private const string PERFORM_LACSLINK = "PerformLACSLink";
        private const string RETRIEVE_APN = "RetrieveAPN";
        private const string FIRMNAME_SEARCH = "GsAlternateLookup";
        private const string FIRST_LETTER_SEARCH = "GsEnableFirstLetterExpanded";
        private const string PREFER_ZIP_OVER_CITY = "PreferZipCodeOverCity";
        /// <summary>
        /// Every yes/no property in the collection is stored as Y or N; LoadData treats anything
        /// other than Y as unchecked.
        /// </summary>
        private const string YES = "Y";
        private const string NO = "N";
        /// <summary>
        /// STATE_PROVIDED_FILE and RELAXED_SECONDARY_MATCH together with SEARCH_ORDER encode the
        /// state-supplied-file combo; SaveChanges writes all three and PerformSearchOrder decodes
        /// them.
        /// </summary>
        private const string STATE_PROVIDED_FILE = "UseStateProvidedFile";
        private const string USE_AUX_FILE = "UseAuxiliaryFile";
        private const string STREET_LEVEL_MATCH = "UseStreetLevelMatching";
        private const string RELAXED_SECONDARY_MATCH = "UseRelaxedSecondaryMatching";
        private const string USE_GEOTAX_AUX_FILE = "UseGeoTaxAuxiliaryFile";
        private const string COMPONENT_NAME = "AssignGeoTAXInfoIPD";
        private const string SEARCH_ORDER = "FileSearchOrder";
        /// <summary>
        /// FLOnly, TSOnly and None are compared against the search-order combo's Value, whose
        /// entries LoadSearchOrder builds from the FileSearchOrderType names.
        /// </summary>
        private const string FL_ONLY = "FLOnly";
        private const string TS_ONLY = "TSOnly";
        private const string NONE = "None";
        private const string AUXILIARY_FILE_TOOLTIP_LABEL =
            "User auxiliary and GeoTax auxiliary file";

        /// <summary>
        /// Search area codes: 1 finance area, 2 radius search; SEARCH_RADIUS is written only
        /// together with code 2.
        /// </summary>
        private const string SEARCH_AREA = "GsSearchArea";

        private const string SEARCH_FINANCE = "1";
        private const string SEARCH_EXPANDED = "2";

        private const string SEARCH_RADIUS = "GsSearchRadius";
        private const string RANGED_ADDRESS = "GsEnableRangedAddress";

        /// <summary>
        /// Templates for FormatErrors: {0} takes ERROR_MESSAGE and the remaining slots take file
        /// names.
        /// </summary>
        private const string INCLUDE_DATA_ALL_ERRORS_MSG = "{0} {1}, {2} and {3}.";
        private const string INCLUDE_DATA_TWO_ERRORS_MSG = "{0} {1} and {2}.";
        private const string INCLUDE_DATA_ONE_ERROR_MSG = "{0} {1}.";
        private const string ERROR_MESSAGE = "Select a database that contains";

        private ErrorProvider errorProvider1;
        private Panel matchModePanel;
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private RadioButton relaxedMatchRadioButton;
        private BevelLabel matchModeBevelLabel;
        private ToolTip toolTip1;
        private BevelLabel exactMatchBevelLabel;
        private RadioButton exactMatchRadioButton;
        private RadioButton closeMatchRadioButton;
        private CheckBox firstLetterCheckBox;
        private RadioButton doNotReturnCandidatesRadioButton;
        private BevelLabel bevelLabel1;
        private CheckBox auxmatchChkBox;
        private CheckBox geoTaxAuxFileCheckBox;
        private Label searchorderLabel;
        private HandyComboBox searchorderComboBox;
        /// <summary>
        /// True while code rather than the user is setting controls; only NonCustomRadioEvent reads
        /// it, to keep match-mode radio changes from marking the page dirty.
        /// </summary>
        private bool loading;
        /// <summary>
        /// Static, so one database is shared by every MatchingControl instance; set by setDB and
        /// read by UpdateDatabaseDependentControls.
        /// </summary>
        private static GeotaxDatabase db;
        /// <summary>
        /// Availability flags copied from db by UpdateDatabaseDependentControls; they start false,
        /// so until a database is set every optional file counts as missing.
        /// </summary>
        private bool ts158Supported;
        private bool floridaSupported;
        private bool auxSupported;
        private bool ax2Supported;
        /// <summary>
        /// errorProvider2 flags geoTaxAuxFileCheckBox, errorProvider3 flags auxmatchChkBox and
        /// errorProvider1 flags searchorderComboBox; UpdateUltraExplorerBarItem reads all three.
        /// </summary>
        private ErrorProvider errorProvider2;
        private ErrorProvider errorProvider3;
        private CheckBox rangedaddressChkBox;
        private Label firmnameSearchLabel;
        private HandyComboBox firmnameSearchComboBox;
        private BevelLabel bevelLabel2;
        private RadioButton ignoremultimatchRadioButton;
        private NumericUpDown searchradiusTextBox;
        private Panel panel1;
        private BevelLabel bevelLabel3;
        private RadioButton financeareaRadioButton;
        private RadioButton searchradiusRadioButton;
        private BevelLabel bevelLabel4;
        private Label label1;
        private BevelLabel bevelLabel5;
        private static CheckState auxCheckedState;

        public MatchingControl()
        {
            InitializeComponent();
            // Reads the plug-in's own string table from this assembly; it runs after
            // InitializeComponent, and a host that sets ResourceManager later replaces it.
            locRM = new System.Resources.ResourceManager("Elvizo.IXNEDEX.PlugIn.GeoTax.AssignGeoTAXInfo.AssignGeoTAXInfoStrings",
                                                          this.GetType().Assembly);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Child components are released only on an explicit Dispose, not from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			this.returnAmbiguousMatchesRadioButton = new System.Windows.Forms.RadioButton();
			this.groupLabel1 = new Elvizo.IXNEDEX.Controls.GroupLabel();
			this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
			this.matchModePanel = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.searchradiusTextBox = new System.Windows.Forms.NumericUpDown();
			this.searchradiusRadioButton = new System.Windows.Forms.RadioButton();
			this.bevelLabel3 = new Elvizo.IXNEDEX.Controls.BevelLabel();
			this.financeareaRadioButton = new System.Windows.Forms.RadioButton();
			this.bevelLabel4 = new Elvizo.IXNEDEX.Controls.BevelLabel();
			this.exactMatchBevelLabel = new Elvizo.IXNEDEX.Controls.BevelLabel();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.exactMatchRadioButton = new System.Windows.Forms.RadioButton();
			this.closeMatchRadioButton = new System.Windows.Forms.RadioButton();
			this.relaxedMatchRadioButton = new System.Windows.Forms.RadioButton();
			this.matchModeBevelLabel = new Elvizo.IXNEDEX.Controls.BevelLabel();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.firstLetterCheckBox = new System.Windows.Forms.CheckBox();
			this.doNotReturnCandidatesRadioButton = new System.Windows.Forms.RadioButton();
			this.bevelLabel1 = new Elvizo.IXNEDEX.Controls.BevelLabel();
			this.auxmatchChkBox = new System.Windows.Forms.CheckBox();
			this.geoTaxAuxFileCheckBox = new System.Windows.Forms.CheckBox();
			this.searchorderLabel = new System.Windows.Forms.Label();
			this.errorProvider2 = new System.Windows.Forms.ErrorProvider(this.components);
			this.errorProvider3 = new System.Windows.Forms.ErrorProvider(this.components);
			this.searchorderComboBox = new Elvizo.IXNEDEX.PlugIn.ProductGUI.HandyComboBox();
			this.rangedaddressChkBox = new System.Windows.Forms.CheckBox();
			this.firmnameSearchLabel = new System.Windows.Forms.Label();
			this.firmnameSearchComboBox = new Elvizo.IXNEDEX.PlugIn.ProductGUI.HandyComboBox();
			this.bevelLabel2 = new Elvizo.IXNEDEX.Controls.BevelLabel();
			this.ignoremultimatchRadioButton = new System.Windows.Forms.RadioButton();
			this.bevelLabel5 = new Elvizo.IXNEDEX.Controls.BevelLabel();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
			this.matchModePanel.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.searchradiusTextBox)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// returnAmbiguousMatchesRadioButton
			// 
			this.returnAmbiguousMatchesRadioButton.AutoSize = true;
			this.returnAmbiguousMatchesRadioButton.Location = new System.Drawing.Point(19, 424);
			this.returnAmbiguousMatchesRadioButton.Name = "returnAmbiguousMatchesRadioButton";
			this.returnAmbiguousMatchesRadioButton.Size = new System.Drawing.Size(137, 17);
			this.returnAmbiguousMatchesRadioButton.TabIndex = 11;
			this.returnAmbiguousMatchesRadioButton.Text = "Return all multi-matches";
			this.returnAmbiguousMatchesRadioButton.CheckedChanged += new System.EventHandler(this.keepMultimatchRadioButton_CheckedChanged);
			// 
			// groupLabel1
			// 
			this.groupLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold);
			this.groupLabel1.Location = new System.Drawing.Point(8, 8);
			this.groupLabel1.Name = "groupLabel1";
			this.groupLabel1.Size = new System.Drawing.Size(559, 25);
			this.groupLabel1.TabIndex = 0;
			this.groupLabel1.Text = "Matching";
			// 
			// errorProvider1
			// 
			this.errorProvider1.ContainerControl = this;
			// 
			// matchModePanel
			// 
			this.matchModePanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.matchModePanel.AutoSize = true;
			this.matchModePanel.Controls.Add(this.panel1);
			this.matchModePanel.Controls.Add(this.exactMatchBevelLabel);
			this.matchModePanel.Controls.Add(this.tableLayoutPanel1);
			this.matchModePanel.Controls.Add(this.matchModeBevelLabel);
			this.matchModePanel.Location = new System.Drawing.Point(8, 127);
			this.matchModePanel.Name = "matchModePanel";
			this.matchModePanel.Size = new System.Drawing.Size(561, 127);
			this.matchModePanel.TabIndex = 14;
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.AutoSize = true;
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.searchradiusTextBox);
			this.panel1.Controls.Add(this.searchradiusRadioButton);
			this.panel1.Controls.Add(this.bevelLabel3);
			this.panel1.Controls.Add(this.financeareaRadioButton);
			this.panel1.Controls.Add(this.bevelLabel4);
			this.panel1.Location = new System.Drawing.Point(0, 52);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(561, 72);
			this.panel1.TabIndex = 15;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(251, 49);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(31, 16);
			this.label1.TabIndex = 59;
			this.label1.Text = "miles";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// searchradiusTextBox
			// 
			this.searchradiusTextBox.Location = new System.Drawing.Point(143, 49);
			this.searchradiusTextBox.Maximum = new decimal(new int[] {
            1410065407,
            2,
            0,
            0});
			this.searchradiusTextBox.Name = "searchradiusTextBox";
			this.searchradiusTextBox.Size = new System.Drawing.Size(102, 20);
			this.searchradiusTextBox.TabIndex = 89;
			this.searchradiusTextBox.ValueChanged += new System.EventHandler(this.SearchAreaChanged);
			// 
			// searchradiusRadioButton
			// 
			this.searchradiusRadioButton.Location = new System.Drawing.Point(11, 49);
			this.searchradiusRadioButton.Name = "searchradiusRadioButton";
			this.searchradiusRadioButton.Size = new System.Drawing.Size(126, 17);
			this.searchradiusRadioButton.TabIndex = 17;
			this.searchradiusRadioButton.Text = "Search within radius";
			this.toolTip1.SetToolTip(this.searchradiusRadioButton, "Default. This is the loosest match mode and generates the most match candidates.\r" +
			"\n");
			this.searchradiusRadioButton.UseVisualStyleBackColor = true;
			this.searchradiusRadioButton.CheckedChanged += new System.EventHandler(this.SearchAreaChanged);
			// 
			// bevelLabel3
			// 
			this.bevelLabel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.bevelLabel3.Location = new System.Drawing.Point(3, 3);
			this.bevelLabel3.Name = "bevelLabel3";
			this.bevelLabel3.Size = new System.Drawing.Size(555, 17);
			this.bevelLabel3.TabIndex = 0;
			this.bevelLabel3.TabStop = false;
			this.bevelLabel3.Text = "Search area preference";
			// 
			// financeareaRadioButton
			// 
			this.financeareaRadioButton.Checked = true;
			this.financeareaRadioButton.Location = new System.Drawing.Point(11, 26);
			this.financeareaRadioButton.Name = "financeareaRadioButton";
			this.financeareaRadioButton.Size = new System.Drawing.Size(92, 17);
			this.financeareaRadioButton.TabIndex = 16;
			this.financeareaRadioButton.TabStop = true;
			this.financeareaRadioButton.Text = "Finance area";
			this.toolTip1.SetToolTip(this.financeareaRadioButton, "Requires a very close match. Generates a moderate number of match candidates.");
			this.financeareaRadioButton.UseVisualStyleBackColor = true;
			this.financeareaRadioButton.CheckedChanged += new System.EventHandler(this.SearchAreaChanged);
			// 
			// bevelLabel4
			// 
			this.bevelLabel4.Location = new System.Drawing.Point(0, 0);
			this.bevelLabel4.Name = "bevelLabel4";
			this.bevelLabel4.Size = new System.Drawing.Size(0, 0);
			this.bevelLabel4.TabIndex = 1;
			// 
			// exactMatchBevelLabel
			// 
			this.exactMatchBevelLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.exactMatchBevelLabel.Location = new System.Drawing.Point(3, 3);
			this.exactMatchBevelLabel.Name = "exactMatchBevelLabel";
			this.exactMatchBevelLabel.Size = new System.Drawing.Size(556, 17);
			this.exactMatchBevelLabel.TabIndex = 0;
			this.exactMatchBevelLabel.TabStop = false;
			this.exactMatchBevelLabel.Text = "Match Modes";
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.ColumnCount = 3;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 21.17647F));
			this.tableLayoutPanel1.Controls.Add(this.exactMatchRadioButton, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.closeMatchRadioButton, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.relaxedMatchRadioButton, 2, 0);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(11, 21);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(426, 25);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// exactMatchRadioButton
			// 
			this.exactMatchRadioButton.Location = new System.Drawing.Point(3, 3);
			this.exactMatchRadioButton.Name = "exactMatchRadioButton";
			this.exactMatchRadioButton.Size = new System.Drawing.Size(62, 17);
			this.exactMatchRadioButton.TabIndex = 15;
			this.exactMatchRadioButton.Text = "E&xact";
			this.toolTip1.SetToolTip(this.exactMatchRadioButton, "This is a restrictive mode that generates the fewest number of match candidates.");
			this.exactMatchRadioButton.UseVisualStyleBackColor = true;
			this.exactMatchRadioButton.CheckedChanged += new System.EventHandler(this.NonCustomRadioEvent);
			// 
			// closeMatchRadioButton
			// 
			this.closeMatchRadioButton.Checked = true;
			this.closeMatchRadioButton.Location = new System.Drawing.Point(142, 3);
			this.closeMatchRadioButton.Name = "closeMatchRadioButton";
			this.closeMatchRadioButton.Size = new System.Drawing.Size(62, 17);
			this.closeMatchRadioButton.TabIndex = 16;
			this.closeMatchRadioButton.TabStop = true;
			this.closeMatchRadioButton.Text = "Cl&ose";
			this.toolTip1.SetToolTip(this.closeMatchRadioButton, "Requires a very close match. Generates a moderate number of match candidates.");
			this.closeMatchRadioButton.UseVisualStyleBackColor = true;
			this.closeMatchRadioButton.CheckedChanged += new System.EventHandler(this.NonCustomRadioEvent);
			// 
			// relaxedMatchRadioButton
			// 
			this.relaxedMatchRadioButton.Location = new System.Drawing.Point(281, 3);
			this.relaxedMatchRadioButton.Name = "relaxedMatchRadioButton";
			this.relaxedMatchRadioButton.Size = new System.Drawing.Size(64, 17);
			this.relaxedMatchRadioButton.TabIndex = 17;
			this.relaxedMatchRadioButton.Text = "&Relaxed";
			this.toolTip1.SetToolTip(this.relaxedMatchRadioButton, "Default. This is the loosest match mode and generates the most match candidates.\r" +
			"\n");
			this.relaxedMatchRadioButton.UseVisualStyleBackColor = true;
			this.relaxedMatchRadioButton.CheckedChanged += new System.EventHandler(this.NonCustomRadioEvent);
			// 
			// matchModeBevelLabel
			// 
			this.matchModeBevelLabel.Location = new System.Drawing.Point(0, 0);
			this.matchModeBevelLabel.Name = "matchModeBevelLabel";
			this.matchModeBevelLabel.Size = new System.Drawing.Size(0, 0);
			this.matchModeBevelLabel.TabIndex = 1;
			// 
			// firstLetterCheckBox
			// 
			this.firstLetterCheckBox.Location = new System.Drawing.Point(19, 280);
			this.firstLetterCheckBox.Name = "firstLetterCheckBox";
			this.firstLetterCheckBox.Size = new System.Drawing.Size(214, 18);
			this.firstLetterCheckBox.TabIndex = 4;
			this.firstLetterCheckBox.Text = "Check for First Letter Missing/Wrong";
			this.firstLetterCheckBox.CheckedChanged += new System.EventHandler(this.firstLetterCheckBox_CheckedChanged);
			// 
			// doNotReturnCandidatesRadioButton
			// 
			this.doNotReturnCandidatesRadioButton.AutoSize = true;
			this.doNotReturnCandidatesRadioButton.Location = new System.Drawing.Point(19, 401);
			this.doNotReturnCandidatesRadioButton.Name = "doNotReturnCandidatesRadioButton";
			this.doNotReturnCandidatesRadioButton.Size = new System.Drawing.Size(131, 17);
			this.doNotReturnCandidatesRadioButton.TabIndex = 10;
			this.doNotReturnCandidatesRadioButton.Text = "Resolve multi-matches";
			this.doNotReturnCandidatesRadioButton.UseVisualStyleBackColor = true;
			this.doNotReturnCandidatesRadioButton.CheckedChanged += new System.EventHandler(this.ControlChanged);
			// 
			// bevelLabel1
			// 
			this.bevelLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.bevelLabel1.Location = new System.Drawing.Point(8, 355);
			this.bevelLabel1.Name = "bevelLabel1";
			this.bevelLabel1.Size = new System.Drawing.Size(559, 17);
			this.bevelLabel1.TabIndex = 0;
			this.bevelLabel1.TabStop = false;
			this.bevelLabel1.Text = "Multi-match";
			// 
			// auxmatchChkBox
			// 
			this.auxmatchChkBox.Location = new System.Drawing.Point(19, 82);
			this.auxmatchChkBox.Name = "auxmatchChkBox";
			this.auxmatchChkBox.Size = new System.Drawing.Size(140, 17);
			this.auxmatchChkBox.TabIndex = 18;
			this.auxmatchChkBox.Text = "Use user au&xiliary file";
			this.auxmatchChkBox.CheckedChanged += new System.EventHandler(this.AuxiliaryChanged);
			// 
			// geoTaxAuxFileCheckBox
			// 
			this.geoTaxAuxFileCheckBox.Location = new System.Drawing.Point(19, 59);
			this.geoTaxAuxFileCheckBox.Name = "geoTaxAuxFileCheckBox";
			this.geoTaxAuxFileCheckBox.Size = new System.Drawing.Size(140, 17);
			this.geoTaxAuxFileCheckBox.TabIndex = 17;
			this.geoTaxAuxFileCheckBox.Text = "Use &GeoTAX auxiliary file";
			this.geoTaxAuxFileCheckBox.CheckedChanged += new System.EventHandler(this.AuxiliaryChanged);
			// 
			// searchorderLabel
			// 
			this.searchorderLabel.Location = new System.Drawing.Point(16, 102);
			this.searchorderLabel.Name = "searchorderLabel";
			this.searchorderLabel.Size = new System.Drawing.Size(120, 16);
			this.searchorderLabel.TabIndex = 50;
			this.searchorderLabel.Text = "State supplied file:";
			this.searchorderLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// errorProvider2
			// 
			this.errorProvider2.ContainerControl = this;
			// 
			// errorProvider3
			// 
			this.errorProvider3.ContainerControl = this;
			// 
			// searchorderComboBox
			// 
			this.searchorderComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.searchorderComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.searchorderComboBox.Location = new System.Drawing.Point(116, 100);
			this.searchorderComboBox.Name = "searchorderComboBox";
			this.searchorderComboBox.Size = new System.Drawing.Size(211, 21);
			this.searchorderComboBox.TabIndex = 51;
			this.searchorderComboBox.Value = null;
			this.searchorderComboBox.SelectedIndexChanged += new System.EventHandler(this.SearchorderChanged);
			// 
			// rangedaddressChkBox
			// 
			this.rangedaddressChkBox.Location = new System.Drawing.Point(19, 304);
			this.rangedaddressChkBox.Name = "rangedaddressChkBox";
			this.rangedaddressChkBox.Size = new System.Drawing.Size(214, 18);
			this.rangedaddressChkBox.TabIndex = 52;
			this.rangedaddressChkBox.Text = "Allow Ranged Address Numbers";
			this.rangedaddressChkBox.CheckedChanged += new System.EventHandler(this.ControlChanged);
			// 
			// firmnameSearchLabel
			// 
			this.firmnameSearchLabel.Location = new System.Drawing.Point(16, 329);
			this.firmnameSearchLabel.Name = "firmnameSearchLabel";
			this.firmnameSearchLabel.Size = new System.Drawing.Size(98, 16);
			this.firmnameSearchLabel.TabIndex = 55;
			this.firmnameSearchLabel.Text = "Firm name searc&h:";
			this.firmnameSearchLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// firmnameSearchComboBox
			// 
			this.firmnameSearchComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.firmnameSearchComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.firmnameSearchComboBox.DropDownWidth = 180;
			this.firmnameSearchComboBox.Location = new System.Drawing.Point(116, 328);
			this.firmnameSearchComboBox.Name = "firmnameSearchComboBox";
			this.firmnameSearchComboBox.Size = new System.Drawing.Size(211, 21);
			this.firmnameSearchComboBox.TabIndex = 54;
			this.firmnameSearchComboBox.Value = null;
			this.firmnameSearchComboBox.SelectedValueChanged += new System.EventHandler(this.ControlChanged);
			// 
			// bevelLabel2
			// 
			this.bevelLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.bevelLabel2.Location = new System.Drawing.Point(8, 257);
			this.bevelLabel2.Name = "bevelLabel2";
			this.bevelLabel2.Size = new System.Drawing.Size(559, 17);
			this.bevelLabel2.TabIndex = 56;
			this.bevelLabel2.TabStop = false;
			this.bevelLabel2.Text = "Expanded Matching";
			// 
			// ignoremultimatchRadioButton
			// 
			this.ignoremultimatchRadioButton.AutoSize = true;
			this.ignoremultimatchRadioButton.Checked = true;
			this.ignoremultimatchRadioButton.Location = new System.Drawing.Point(19, 378);
			this.ignoremultimatchRadioButton.Name = "ignoremultimatchRadioButton";
			this.ignoremultimatchRadioButton.Size = new System.Drawing.Size(123, 17);
			this.ignoremultimatchRadioButton.TabIndex = 57;
			this.ignoremultimatchRadioButton.TabStop = true;
			this.ignoremultimatchRadioButton.Text = "Reject multi-matches";
			this.ignoremultimatchRadioButton.UseVisualStyleBackColor = true;
			// 
			// bevelLabel5
			// 
			this.bevelLabel5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.bevelLabel5.Location = new System.Drawing.Point(8, 36);
			this.bevelLabel5.Name = "bevelLabel5";
			this.bevelLabel5.Size = new System.Drawing.Size(559, 17);
			this.bevelLabel5.TabIndex = 58;
			this.bevelLabel5.TabStop = false;
			this.bevelLabel5.Text = "Optional files";
			// 
			// MatchingControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoSize = true;
			this.Controls.Add(this.bevelLabel5);
			this.Controls.Add(this.ignoremultimatchRadioButton);
			this.Controls.Add(this.bevelLabel2);
			this.Controls.Add(this.firmnameSearchLabel);
			this.Controls.Add(this.firmnameSearchComboBox);
			this.Controls.Add(this.rangedaddressChkBox);
			this.Controls.Add(this.searchorderComboBox);
			this.Controls.Add(this.searchorderLabel);
			this.Controls.Add(this.auxmatchChkBox);
			this.Controls.Add(this.geoTaxAuxFileCheckBox);
			this.Controls.Add(this.bevelLabel1);
			this.Controls.Add(this.doNotReturnCandidatesRadioButton);
			this.Controls.Add(this.firstLetterCheckBox);
			this.Controls.Add(this.matchModePanel);
			this.Controls.Add(this.groupLabel1);
			this.Controls.Add(this.returnAmbiguousMatchesRadioButton);
			this.MinimumSize = new System.Drawing.Size(576, 430);
			this.Name = "MatchingControl";
			this.Size = new System.Drawing.Size(576, 471);
			this.Load += new System.EventHandler(this.MatchingControl_Load);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
			this.matchModePanel.ResumeLayout(false);
			this.matchModePanel.PerformLayout();
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.searchradiusTextBox)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

        #region IProductPlugInControl Members
        public bool ExactMatchAddressNumberEnable { get; set; }
        public bool ExactMatchStreetEnable { get; set; }
        public bool ExactMatchCityEnable { get; set; }
        public bool ExactMatchStateProvinceEnable { get; set; }
        public bool ExactMatchPostalCodeEnable { get; set; }
        public bool ExactMatchInputEnable { get; set; }

        /// <summary>
        /// One LegalValue instance used by LoadSearchOrder and LoadFirmLookup; SetLegalValue
        /// refills it before each AddItem call.
        /// </summary>
        private LegalValue legalValue = new LegalValue();

        /// <summary>
        /// Method used to load data
        /// </summary>
        public void LoadData()
        {
            // Requires LoadSchema to have filled the combos first, because FIRMNAME_SEARCH selects
            // an existing entry. Keys are handled in the collection's order and unknown keys are
            // ignored; an absent key leaves its control at the designer or schema default.
            loading = true;

            string val;
            string curentMatchMode = string.Empty;

            foreach (string key in propertySet.Keys)
            {
                switch (key)
                {
                    case MULTIMATCH:
                        val = propertySet[key];
                        // A value other than A, R or N leaves the multi-match radios as they were.
                        if (val.Equals(KEEP_MULTIMATCH))
                        {
                            returnAmbiguousMatchesRadioButton.Checked = true;
                        }
                        else if (val.Equals(RESOLVE_MULTIMATCH))
                        {
                            doNotReturnCandidatesRadioButton.Checked = true;
                        }
                        else if (val.Equals(REJECT_MULTIMATCH))
                        {
                            ignoremultimatchRadioButton.Checked = true;
                        }
                        break;

                    case MATCH_MODE:
                        // store the value so the match mode can be applied again
                        // once all keys have been loaded
                        EnableMatchCriteriaRadio(propertySet[key]);
                        curentMatchMode = propertySet[key];
                        break;

                    case FIRST_LETTER_SEARCH:
                        val = propertySet[key];
                        // Only an exact Y checks the box; N, empty or any other value clears it.
                        // Checking it also disables the Exact radio through
                        // firstLetterCheckBox_CheckedChanged.
                        firstLetterCheckBox.Checked = val == YES;
                        break;

                    case RANGED_ADDRESS:
                        val = propertySet[key];
                        rangedaddressChkBox.Checked = val == YES;
                        break;

                    // The code SaveChanges stores (1 Always, 2 OnAddressLineFail, 3 Never) is
                    // matched against each entry's Value. With no match the combo falls back to Never.
                    case FIRMNAME_SEARCH:
                        // For example 2 becomes OnAddressLineFail and is selected; 3 stays 3,
                        // matches no entry, and so Never is selected.
                        val = propertySet[key] == "1" ? "Always" : propertySet[key] == "2" ? "OnAddressLineFail" : propertySet[key];
                        if (!SelectComboBoxEntry(firmnameSearchComboBox, val))
                        {
                            SelectComboBoxEntry(firmnameSearchComboBox,
                                                Enum.GetName(
                                                    typeof (FirmnameMatchPreferenceType),
                                                    FirmnameMatchPreferenceType.Never));
                        }
                        break;

                    case SEARCH_AREA:
                        // A null value or 1 selects the finance area and disables the radius box;
                        // any other value, such as 2, selects the radius search and loads
                        // SEARCH_RADIUS.
                        if ((propertySet[key] == null) || (propertySet[key].Equals(SEARCH_FINANCE)))
                        {
                            financeareaRadioButton.Checked = true;
                            searchradiusTextBox.Enabled = false;
                        }
                        else
                        {
                            searchradiusRadioButton.Checked = true;
                            searchradiusTextBox.Enabled = true;
                            // Convert.ToDecimal turns a missing radius (null) into 0 and throws
                            // FormatException on non-numeric text; NumericUpDown.Value throws
                            // ArgumentOutOfRangeException outside Minimum..Maximum.
                            searchradiusTextBox.Value =
                                System.Convert.ToDecimal(propertySet[SEARCH_RADIUS]);
                        }
                        break;
                }
            }
            // An absent or empty GsMatchMode skips this, leaving whichever radio the loop or the
            // designer checked.
            if (!string.IsNullOrEmpty(curentMatchMode))
            {
                EnableMatchCriteriaRadio(curentMatchMode);
            }

            // loading is cleared before the auxiliary boxes are set, so when their value actually
            // changes AuxiliaryChanged runs, re-reads db availability and sets or clears the two
            // auxiliary error icons for the loaded values.
            loading = false;
            val = propertySet[USE_AUX_FILE];
            auxmatchChkBox.Checked = val == YES;
            val = propertySet[USE_GEOTAX_AUX_FILE];
            geoTaxAuxFileCheckBox.Checked = val == YES;

            // PerformSearchOrder calls Equals on STATE_PROVIDED_FILE and RELAXED_SECONDARY_MATCH,
            // so both keys must be present in the collection.
            PerformSearchOrder();

            // not dirty since we are loading
            IsDirty = false;
        }
        /// <summary>
        /// Method that performs the search order
        /// </summary>
        private void PerformSearchOrder()
        {
            // Decodes the three stored values: Y/Y with no order or FLOnly gives Both, N/N gives
            // None, Y/N gives TSOnly when the order is TSOnly and FLOnly otherwise. Other
            // combinations, such as Y/Y with TSOnly or N/Y, leave the combo's current Value
            // untouched.
            string sp = propertySet[STATE_PROVIDED_FILE];
            string rm = propertySet[RELAXED_SECONDARY_MATCH];
            string order = propertySet[SEARCH_ORDER];
            if (sp.Equals(YES) && rm.Equals(YES))
            {
                if (order == null || order.Equals(FL_ONLY))
                {
                    searchorderComboBox.Value = Enum.GetName(typeof (FileSearchOrderType), FileSearchOrderType.Both);
                }               
            }
            else if (sp.Equals(NO) && rm.Equals(NO))
            {
                searchorderComboBox.Value = Enum.GetName(typeof(FileSearchOrderType), FileSearchOrderType.None);
            }
            else if (sp.Equals(YES) && rm.Equals(NO))
            {
                if (order == null)
                {
                    searchorderComboBox.Value = FL_ONLY;
                }
                else
                {
                    searchorderComboBox.Value = order.Equals(TS_ONLY) ? TS_ONLY : FL_ONLY;
                }
            }
        }
/// <summary>
/// Method that is used to enable the match mode criteria
/// </summary>
/// <param name="matchModevalue"></param>
        private void EnableMatchCriteriaRadio(string matchModevalue)
        {
            // loading is cleared while the radio is set, so NonCustomRadioEvent on the buttons
            // that change marks the page dirty and raises ContentChanged.
            loading = false;
            // For example 0 checks Exact; 3, an empty string or null falls to the default and
            // checks Close.
            switch (matchModevalue)
            {
                case (MATCH_MODE_RELAX):
                    relaxedMatchRadioButton.Checked = true;
                    break;

                case (MATCH_MODE_EXACT):
                    exactMatchRadioButton.Checked = true;
                    break;

                case MATCH_MODE_CLOSE:
                default:
                    // any other value falls back to Close Match
                    closeMatchRadioButton.Checked = true;
                    break;
            }
            // loading is true on return whatever it was on entry, so callers that need it false
            // afterwards must reset it, as LoadData does once its loop ends.
            loading = true;
        }
        /// <summary>
        /// Event that is used to get the match mode state
        /// </summary>
        public string GetMatchMode()
        {
            // Default is set to RELAXED
            string matchmode = MATCH_MODE_RELAX;
            // Go track down the which is radio button for matchmode is selected 
            if (exactMatchRadioButton.Checked)
            {
                // The radios are tested in Exact, Close, Relaxed order and the first checked one
                // decides the code, giving 0, 1 or 2.
                matchmode = MATCH_MODE_EXACT;
            }
            else if (closeMatchRadioButton.Checked)
            {
                matchmode = MATCH_MODE_CLOSE;
            }
            else if (relaxedMatchRadioButton.Checked)
            {
                matchmode = MATCH_MODE_RELAX;
            }
            return matchmode;
        }
        /// <summary>
        /// Loads the user interface schema
        /// </summary>
        public void LoadSchema()
        {
            // loading stays true while labels and combos are rebuilt, so match-mode radio changes
            // made here are not taken as edits.
            loading = true;
            SetupDefaultLabels();
            // When the localized AssignGeoTAXInfoLabel string equals AssignGeoTAXInfoIPD the user
            // auxiliary checkbox is hidden; hiding it does not change its checked state, which
            // SaveChanges still writes.
            if (locRM.GetString("AssignGeoTAXInfoLabel") == COMPONENT_NAME)
            {
                auxmatchChkBox.Visible = false;
            }
            // Both loaders clear and refill their combos, so they must run before LoadData selects
            // stored values in them.
            LoadSearchOrder();
            LoadFirmLookup();
            loading = false;
        }
        /// <summary>
        /// Used to save changes
        /// </summary>
        /// <example>Sends the changed plugin Properties to the server</example>
        public void SaveChanges()
        {
            // Writes the controls back into propertySet as string codes; keys this method does not
            // assign keep their previous values.
            string val = GetMatchMode();
            propertySet[MATCH_MODE] = val;

            if (!IsValidated)
            {
                val = ADDRESS_PREFERENCE_VAL;
            }
            propertySet[ADDRESS_PREFERENCE] = ADDRESS_PREFERENCE_VAL;

            if (doNotReturnCandidatesRadioButton.Checked)
            {
                val = RESOLVE_MULTIMATCH;
            }
            else if (returnAmbiguousMatchesRadioButton.Checked)
            {
                val = KEEP_MULTIMATCH;
            }
            else if (ignoremultimatchRadioButton.Checked)
            {
                val = REJECT_MULTIMATCH;
            }
            propertySet[MULTIMATCH] = val;
            propertySet[FIRMNAME_SEARCH] = val;

            val = firstLetterCheckBox.Checked ? YES : NO;
            propertySet[FIRST_LETTER_SEARCH] = val;

            val = YES;
            // STREET_LEVEL_MATCH is written as Y on every save; no control on this page changes
            // it.
            propertySet[STREET_LEVEL_MATCH] = val;

            val = auxmatchChkBox.Checked ? YES : NO;
            propertySet[USE_AUX_FILE] = val;

            val = geoTaxAuxFileCheckBox.Checked ? YES : NO;
            propertySet[USE_GEOTAX_AUX_FILE] = val;

            // Maps the combo choice to three keys: TSOnly gives Y, N, TSOnly; FLOnly gives Y, N,
            // FLOnly; None gives N, N, FLOnly; anything else, such as Both, gives Y, Y, FLOnly.
            // PerformSearchOrder turns each of these triples back into the matching choice.
            val = searchorderComboBox.Value;
            // Check if it is one of the legal values TS-158 or Florida-Native
            if (val.Equals(TS_ONLY) || val.Equals(FL_ONLY))
            {
                propertySet[STATE_PROVIDED_FILE] = YES;
                propertySet[RELAXED_SECONDARY_MATCH] = NO;
                propertySet[SEARCH_ORDER] = val;
            }
            else if (val.Equals(NONE))
            {
                propertySet[STATE_PROVIDED_FILE] = NO;
                propertySet[RELAXED_SECONDARY_MATCH] = NO;
                propertySet[SEARCH_ORDER] = FL_ONLY;
            }
            else
            {
                propertySet[STATE_PROVIDED_FILE] = YES;
                propertySet[RELAXED_SECONDARY_MATCH] = YES;
                propertySet[SEARCH_ORDER] = FL_ONLY;
            }
            // If neither search-area radio is checked, SEARCH_AREA and SEARCH_RADIUS keep their
            // previous values; the radius is written only with code 2, using decimal.ToString in
            // the current culture.
            if (financeareaRadioButton.Checked)
            {
                propertySet[SEARCH_AREA] = SEARCH_FINANCE;
            }
            else if (searchradiusRadioButton.Checked)
            {
                propertySet[SEARCH_AREA] = SEARCH_EXPANDED;
                propertySet[SEARCH_RADIUS] = searchradiusTextBox.Value.ToString();
            }

            val = rangedaddressChkBox.Checked ? YES : NO;
            propertySet[RANGED_ADDRESS] = val;

            // Go track down the which is legal value from firm lookup control
            // Default is set to Never
            LegalValue fos = firmnameSearchComboBox.SelectedItem as LegalValue;
            // val reaches the switch holding the Y or N just written for ranged addresses unless a
            // selected LegalValue replaces it. Anything unmatched, including that Y or N, becomes
            // 3; for example OnAddressLineFail is stored as 2.
            if (fos != null)
            {
                val = fos.Value;
            }
            switch (val)
            {
                case "Always":
                    val = "1";
                    break;

                case "OnAddressLineFail":
                    val = "2";
                    break;

                case "Never":
                default:
                    val = "3";
                    break;
            }
            propertySet[FIRMNAME_SEARCH] = val;
        }
        /// <summary>
        /// Sets the base property collection for this component
        /// </summary>
        public NameValueCollection Values
        {
            // Assigning a new collection does not refresh the controls; LoadData must run
            // afterwards to show it.
            set { propertySet = value; }
        }
        /// <summary>
        /// Sets the base resource manager to be used.  The resource manager for the top level
        /// form is usually passed down to the UserControls for use.
        /// </summary>
        /// <example>
        /// If a UserControl uses localized values they may be retrieved through
        /// this form.  Some plugins may manage their own resource mangagers to help
        /// organize their localized strings.
        /// </example>
        public ResourceManager ResourceManager
        {
            // Must be set before LoadSchema to affect labels and combo text; it replaces the
            // manager made in the constructor.
            set { locRM = value; }
        }
        /// <summary>
        /// Sets the context for the current session
        /// </summary>
        public IPlugInContext Context
        {
            // The context is accepted and discarded.
            set { }
        }
        /// <summary>
        /// used to check if the value has been validated.
        /// </summary>
        public bool IsValidated
        {
            // Always reports true; problems on this page show only through the error providers and
            // the listbar icon.
            get { return true; }
        }
        /// <summary>
        /// A get method for an error message
        /// </summary>
        /// <example>Normally called from within ValidateControls</example>
        /// <returns>A string describing the error or string.empty if no error exists
        /// </returns>
        public string GetError
        {
            // Returns the localized GetMatchingError string whether or not any error provider
            // currently shows a message.
            get { return locRM.GetString("GetMatchingError"); }
        }
        #endregion

        #region OtherMethod
        private void CheckAUXFileError()
        {
            // Shows the message while auxSupported is false and clears it with an empty string
            // otherwise; UpdateUltraExplorerBarItem treats an empty string as no error.
            if (!auxSupported)
            {
                errorProvider3.SetError(auxmatchChkBox, "Select a database that contains user auxiliary file.");
            }
            else
            {
                errorProvider3.SetError(auxmatchChkBox, "");
            }
        }
        private void CheckAX2FileError()
        {
            // Same pattern for the GeoTAX auxiliary file, driven by ax2Supported and
            // errorProvider2.
            if (!ax2Supported)
            {
                errorProvider2.SetError(geoTaxAuxFileCheckBox, "Select a database that contains GeoTAX auxiliary file.");
            }
            else
            {
                errorProvider2.SetError(geoTaxAuxFileCheckBox, "");
            }
        }
/// <summary>
/// Set the best practice error message
/// </summary>
/// <param name="str1">the name of the state provided file that isn’t in the database</param>
/// <param name="str2">the name of the auxiliary file that isn’t in the database</param>
/// <param name="str3">the name of the geotax auxiliary file that isn’t in the database</param>
        private static string FormatErrors(string str1, string str2, string str3)
        {
            // For example FormatErrors("A", "B", "C") yields "Select a database that contains A, B
            // and C."
            return
                string.Format(INCLUDE_DATA_ALL_ERRORS_MSG, ERROR_MESSAGE, str1, str2, str3);
        }

        /// <summary>
        /// Set the best practice error message
        /// </summary>
        /// <param name="str1"> the name of the state provided file that isn’t in the database</param>
        /// <param name="str2">the name of the auxiliary file that isn’t in the database</param>
        private static string FormatErrors(string str1, string str2)
        {
            // For example FormatErrors("A", "B") yields "Select a database that contains A and B."
            return string.Format(INCLUDE_DATA_TWO_ERRORS_MSG, ERROR_MESSAGE, str1, str2);
        }

        private static string FormatErrors(string str1)
        {
            // For example FormatErrors("A") yields "Select a database that contains A."
            return string.Format(INCLUDE_DATA_ONE_ERROR_MSG, ERROR_MESSAGE, str1);
        }
        private void SetIncludeDataErrorMessage()
        {
        }

/// <summary>
/// Set the best practice error message
/// </summary>
/// <param name="val"></param>
        private void SetStateFileError(string val)
        {
            // Clears the previous message first, so a choice that needs no check, or whose file is
            // available, ends with no error on the combo.
            errorProvider1.SetError(searchorderComboBox, "");

            // don't display an error if these optional components aren't installed.
            if (val.Equals(NONE))
            {
                return;
            }

            String errorMsg = String.Empty;

            // TSOnly depends on ts158Supported; FLOnly and Both depend on floridaSupported, so
            // Both is flagged when the Florida-Native file is missing even if TS-158 is present.
            // Values not listed get no error.
            if (val.Equals(TS_ONLY))
            {
                errorMsg = string.Format("Select a database that contains {0} or select a valid value from the list.", "TS-158 format");
                if (!ts158Supported)
                {
                    errorProvider1.SetError(searchorderComboBox, errorMsg);
                }
            }
            else if (val.Equals(FL_ONLY) || val.Equals("Both"))
            {
                errorMsg = string.Format("Select a database that contains {0} or select a valid value from the list.", "Florida-Native format");
                if (!floridaSupported)
                {
                    errorProvider1.SetError(searchorderComboBox, errorMsg);
                }
            }
        }
        /// <summary>
        /// Check if data is edited
        /// </summary>
        private bool IsDirty
        {
            // Only true raises ContentChanged; setting false just resets the flag silently, which
            // lets LoadData finish without signalling an edit.
            set
            {
                dirty = value;
                if (dirty)
                {
                    OnContentChanged();
                }
            }
        }
/// <summary>
/// Update the database dependent control
/// </summary>
        private void UpdateDatabaseDependentControls()
        {
            // With no database set, the four flags keep their previous values, which start false.
            if (db != null)
            {
                FloridaSupported(db.GTFLORIDA);
                TS158Supported(db.GTTS158);
                AUXSupported(db.GTAUX);
                AX2Supported(db.GTAX2);
            }
        }
        /// <summary>
        /// Method that is used to determine if the florida file is supported for the database
        /// </summary>
        /// <param name="floridaSupported"></param>
        private void FloridaSupported(bool floridaSupported)
        {
            this.floridaSupported = floridaSupported;
        }
        /// <summary>
        /// Method that is used to determine if the TS-158 file is supported for the database
        /// </summary>
        /// <param name="ts158Supported"></param>
        private void TS158Supported(bool ts158Supported)
        {
            this.ts158Supported = ts158Supported;
        }
        /// <summary>
        /// Method that is used to determine if the file is supported for the database
        /// </summary>
        /// <param name="auxSupported"></param>
        private void AUXSupported(bool auxSupported)
        {
            this.auxSupported = auxSupported;
        }
        /// <summary>
        /// Method that is used to determine if the file is supported for the database
        /// </summary>
        /// <param name="ax2Supported"></param>
        private void AX2Supported(bool ax2Supported)
        {
            this.ax2Supported = ax2Supported;
        }
/// <summary>
/// Delegates ContentChanged event
/// </summary>
        public event EventHandler ContentChanged;
        /// <summary>
        /// Delegates the ContentChanged event
        /// </summary>
        private void OnContentChanged()
        {
            // Raised with an empty string as sender rather than this control, so handlers cannot
            // rely on sender.
            if (ContentChanged != null)
            {
                ContentChanged(string.Empty, EventArgs.Empty);
            }
        }
/// <summary>
/// Checks control on change and set dirty
/// </summary>
/// <param name="sender"></param>
/// <param name="e"></param>
        private void ControlChanged(object sender, EventArgs e)
        {
            // check control change and set dirty
            IsDirty = true;
        }
/// <summary>
/// indicates the 2 control which are to be change and show the error
/// </summary>
/// <param name="sender"></param>
/// <param name="e"></param>
        private void SearchorderChanged(object sender, EventArgs e)
        {
            // Marks the page dirty, refreshes the availability flags from db and then validates
            // the new choice, so the error reflects the current database; with no selected item
            // the old error and icon stay.
            EnableDisableControls();
            //check control change and set dirty
            this.IsDirty = true;
            this.UpdateDatabaseDependentControls();
            if (searchorderComboBox.SelectedItem != null)
            {
                // The cast expects every combo item to be a LegalValue, as LoadSearchOrder adds
                // them; any other item type throws InvalidCastException.
                string val = ((LegalValue)searchorderComboBox.SelectedItem).Value;
                SetStateFileError(val);
                // Runs after SetStateFileError so the icon includes the new search-order message.
                UpdateUltraExplorerBarItem();
            }
        }
/// <summary>
/// Indicate the receiving value
/// </summary>
/// <param name="sender"></param>
/// <param name="e"></param>
        private void SearchAreaChanged(object sender, EventArgs e)
        {
            //check control change and set dirty
            this.IsDirty = true;
            // The radius box is editable only while the radius radio is checked; the spinner's own
            // ValueChanged also lands here and marks the page dirty.
            if (financeareaRadioButton.Checked)
                searchradiusTextBox.Enabled = false;
            else
                searchradiusTextBox.Enabled = true;
        }
        private void EnableDisableControls()
        {
        }
        /// <summary>
        /// check the error provider blank and show the combobox item
        /// </summary>
        private void UpdateUltraExplorerBarItem()
        {
            // The icon is data only when all three providers hold an empty message; a single error
            // switches it to data_error. GetError returns an empty string for a control with no
            // error set.
            if (errorProvider1.GetError(searchorderComboBox).Equals("") &&
                errorProvider2.GetError(geoTaxAuxFileCheckBox).Equals("") &&
                errorProvider3.GetError(auxmatchChkBox).Equals(""))
            {
                MatchingOptionsControl.setIcon(Resources.data);
            }
            else
            {
                MatchingOptionsControl.setIcon(Resources.data_error);
            }
        }
        /// <summary>
        /// Check control change and show the error
        /// </summary>
/// <param name="sender"></param>
/// <param name="e"></param>
        private void AuxiliaryChanged(object sender, EventArgs e)
        {
            //check control change and set dirty
            IsDirty = true;

            // Refreshing the flags first makes the checks below use the current db; an unchecked
            // box always clears its error.
            UpdateDatabaseDependentControls();

            if (auxmatchChkBox.Checked)
            {
                CheckAUXFileError();
            }
            else
            {
                errorProvider3.SetError(auxmatchChkBox, "");
            }

            if (geoTaxAuxFileCheckBox.Checked)
            {
                CheckAX2FileError();
            }
            else
            {
                errorProvider2.SetError(geoTaxAuxFileCheckBox, "");
            }
            // Runs even when both boxes are unchecked, so clearing them can switch the icon back
            // to data if the search order has no error.
            UpdateUltraExplorerBarItem();
        }
        /// <summary>
        /// Used to load the available search order
        /// </summary>
        private void LoadSearchOrder()
        {
            // Each FileSearchOrderType name becomes an entry whose Value is the name and whose
            // text is the localized string keyed by that name; FLOnly is then preselected and the
            // control rebound.
            searchorderComboBox.Clear();
            foreach (string state in Enum.GetNames(typeof(FileSearchOrderType)))
            {
                legalValue.SetLegalValue(locRM.GetString(state), state);
                searchorderComboBox.AddItem(legalValue);
            }
            searchorderComboBox.Value = FL_ONLY;
            searchorderComboBox.RebindControl();
        }
        /// <summary>
        /// Method that is used to load the firm lookup search criteria
        /// </summary>
        private void LoadFirmLookup()
        {
            firmnameSearchComboBox.Clear();
            foreach (string state in Enum.GetNames(typeof(FirmnameMatchPreferenceType)))
            {
                legalValue.SetLegalValue(locRM.GetString(state), state);
                firmnameSearchComboBox.AddItem(legalValue);
            }
            // Never is preselected, the same fallback LoadData and SaveChanges use for unmatched
            // firm-name values.
            firmnameSearchComboBox.Value = FirmnameMatchPreferenceType.Never.ToString();
            firmnameSearchComboBox.RebindControl();
        }
        /// <summary>
        /// Method used to set up Default label
        /// </summary>
        private void SetupDefaultLabels()
        {
            // Replaces designer text with localized strings; ResourceManager.GetString returns
            // null for a missing key. Controls not listed, such as the Reject radio and the GeoTAX
            // auxiliary checkbox, keep their designer text.
            returnAmbiguousMatchesRadioButton.Text = locRM.GetString("KeepMultimatchCheckBox");
            exactMatchRadioButton.Text = locRM.GetString("exactMatchRadioButton");
            closeMatchRadioButton.Text = locRM.GetString("closeMatchRadioButton");
            relaxedMatchRadioButton.Text = locRM.GetString("relaxedMatchRadioButton");
            exactMatchBevelLabel.Text = locRM.GetString("exactMatchBevelLabel");

            firmnameSearchLabel.Text = locRM.GetString("FirmNameSearchLabel");
            groupLabel1.Text = locRM.GetString("AddMatchingLabel");
            firstLetterCheckBox.Text = locRM.GetString("FirstLetterCheckBox");
            doNotReturnCandidatesRadioButton.Text = locRM.GetString("DoNotReturnCandidatesRadioButton");
            auxmatchChkBox.Text = locRM.GetString("AuxmatchChkBox");
            groupLabel1.Text = locRM.GetString("AddMatchingLabel");
            searchorderLabel.Text = locRM.GetString("SearchorderLabel");
        }
        /// <summary>
        /// Method that is used to select the combobox
        /// </summary>
/// <param name="comboBox"></param>
/// <param name="val"></param>
/// <returns></returns>
        private bool SelectComboBoxEntry(ComboBox comboBox, string val)
        {
            // Selects the first LegalValue whose Value equals val (ordinal, case-sensitive) and
            // returns true; items of other types are skipped, and with no match the selection is
            // left unchanged and false is returned.
            foreach (object i in comboBox.Items)
            {
                if (i is LegalValue && ((LegalValue)i).Value == val)
                {
                    comboBox.SelectedItem = i;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Performs checks on the mouse click
        /// </summary>
        /// <param name="sender"></param>
/// <param name="e"></param>
        private void NonCustomRadioEvent(object sender, EventArgs e)
        {
            // Radio buttons raise CheckedChanged on both the button being checked and the one
            // being unchecked, so one user click can raise ContentChanged twice.
            if (!loading)
            {
                ControlChanged(sender, e);
            }
        }
/// <summary>
/// Method used for converting string to boolean type
/// </summary>
/// <param name="optionValue"></param>
        protected static bool ConvertStringToBool(string optionValue)
        {
            // Only a value comparing equal to Y gives true; N, lowercase y or any other text gives
            // false.
            bool value = false;
            if (optionValue.CompareTo(YES) == 0)
            {
                value = true;
            }
            return value;
        }
/// <summary>
/// Method used for converting boolean to string type
/// </summary>
/// <param name="optionBoolValue"></param>
        protected static string ConvertBoolToString(bool optionBoolValue)
        {
            // true gives Y and false gives N, the forms LoadData and SaveChanges use.
            string val = NO;
            if (optionBoolValue == true)
            {
                val = YES;
            }
            return val;
        }

        private void MatchingControl_Load(object sender, EventArgs e)
        {
        }

        private void firstLetterCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            ControlChanged(sender, e);
            // Checking First Letter disables the Exact radio but leaves it checked if it already
            // was, so GetMatchMode can still return 0.
            exactMatchRadioButton.Enabled = !firstLetterCheckBox.Checked;
        }

        private void doNotReturnCandidatesRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            ControlChanged(sender, e);
        }

        private void keepMultimatchRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Wired to the Return all multi-matches radio; it only marks the page dirty.
            ControlChanged(sender, e);
        }
        #endregion
        /// <summary>
        /// Re-runs the auxiliary file and state file checks against the database last set, as a
        /// change of those choices does, and updates the Matching listbar image.
        /// </summary>
        public void CheckDatabase()
        {
            // The auxiliary check runs first so that SearchorderChanged, running last, updates the
            // icon with all three error providers current. Both handlers set IsDirty, so this call
            // raises ContentChanged.
            AuxiliaryChanged(this, EventArgs.Empty);
            SearchorderChanged(this, EventArgs.Empty);
        }
        /// <summary>
        /// Call this before the user edits the page. The support checks read the database only when
        /// a control changes or CheckDatabase runs.
        /// </summary>
        public static void setDB(GeotaxDatabase GTXDB)
        {
            // The field is static, so the database applies to every instance of this control at
            // once.
            db = GTXDB;
        }
    }
}
