/*
 * A settings panel that shows geocoding and buffer options stored as strings in a
 * NameValueCollection and writes the user's choices back into it. The host sets Values and
 * ResourceManager, then calls LoadSchema to fill labels and combo items, then LoadData to copy
 * stored values into the controls, missing ones replaced by defaults. Every control event goes
 * through ControlChanged to IsDirty, which raises ContentChanged unless the loading flag is set.
 * SaveChanges turns the controls back into strings. The one lat/long format string is split across
 * a degrees/decimal radio pair, a decimal-point check box and a directional/signed radio pair.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.ComponentModel;
using Elvizo.IXNEDEX.PlugIn;

using Elvizo.IXNEDEX.PlugIn.ProductGUI;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;

namespace Elvizo.IXNEDEX.PlugIn.GeoTAX.AssignGeoTAXInfo
{
	/// <summary>
	/// Hosted as a plug-in page. locRM must be set before LoadSchema, SetupDefaultLabels or
	/// GetError, and propertySet must be set before LoadData or SaveChanges.
	/// </summary>
	public class OptionsControl : UserControl, IProductPlugInControl
	{
		#region PlugIn constants
		// All Keys

		//Geocoding
		private const string OFFSET				= "Offset";
		private const string NAD27				= "NAD27";
		private const string NAD83				= "NAD83";
		private const string DATUM				= "Datum";

		// Enterprise default values
		private const string OFFSET_VAL			= "50";
		private const string SQUEEZE_VAL				= "50";
		private const string STEET_FACE_OFFSET_VAL		= "0";

		// Centroid Preference
		private const string CENTROID_PREFERENCE		= "CentroidPreference";

		private const string RETRIEVE_ELEVATION			= "RetrieveElevation";

		// Prompt
		private const char PROMPT_CHAR				= (char) 0;

		// Find candidates
		private const string FIND_CANDIDATES			= "AlwaysFindCandidates";

		// Centroid Preference Legal Values
		private const string NO_CENTROID			= "NoCentroid";
		/// <summary>
		/// Keys read and written with YES or NO. LoadData reads them straight from the collection,
		/// without PropertySetValue defaults.
		/// </summary>
		private const string STREET_SEGMENT_CENTROID	= "GsEnableStreetCentroid";
		private const string GEOGRAPHIC_CENTROID		= "GsEnableGeographicFallback";
		private const string CENTERLLINE_OFFSET		= "CenterlineOffset";
		private const string ADDRESS_POINT_INTERPOLATION		= "GsEnableAddressPointInterpolation";
		private const string SQUEEZE					= "Squeeze";
		private const string NO_Offset				= "0";

		/// <summary>
		/// Stored flag values. On load, any value other than "Y", including a missing key, counts
		/// as off.
		/// </summary>
		private const string YES						= "Y";
		private const string NO							= "N";

		/// <summary>
		/// Used as the fallback for both buffer widths when their keys are missing or empty.
		/// </summary>
		private const string DEFAULT_BUFFER_WIDTH_VALUE		    = "0";
		/// <summary>
		/// Offset choices in feet, stored as strings under LAT_LONG_OFFSET and used as combo item
		/// values.
		/// </summary>
		private const string TWENTY_Feet_Offset				= "20";
		private const string FOURTY_Feet_Offset				= "40";
		private const string SIXTY_Feet_Offset				= "60";
		/// <summary>
		/// Key of the single string that holds the whole lat/long format. The five names below are
		/// its legal values.
		/// </summary>
		private const string LAT_LONG_FORMAT					= "LatLongFormat";
		private const string DEG_MIN_SEC						= "DegMinSec";
		private const string PRE_ZERO						= "PreZero";
		private const string PREZERO_DECIMAL					= "PreZeroDecimal";
		private const string DECIMAL							= "Decimal";
		private const string DECIMAL_ASSUMED				= "DecimalAssumed";
		private const string LAT_LONG_OFFSET       =	"LatLongOffset";
		private const string LAT_LONG_OFFSET_VAL		= "0";
		private const string DISTANCE_UNITS_VAL		    = "Feet";

		private const string DEFAULT_BUFFER_WIDTH = "DefaultBufferWidth";
		private const string DEFAULT_USER_BUFFER_WIDTH = "DefaultUserBufferWidth";
		private const string DISTANCE_UNITS = "DistanceUnits";

		// When the user hits save it sets the properties in Strings set

		private NameValueCollection	propertySet;

		#endregion

		
		#region Form fields
		
		
		// dirty flag
		private bool						dirty;
		/// <summary>
		/// Supplies every localized label, tooltip, combo item text and the GetError message.
		/// </summary>
		private ResourceManager				locRM;		

		private IContainer components;

		protected	System.Windows.Forms.Label centroidLabel;
		private Elvizo.IXNEDEX.Controls.GroupLabel headingLabel;
		private System.Windows.Forms.RadioButton fallbackToStrCheckBox;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.ErrorProvider errorProvider1;
		private System.Windows.Forms.RadioButton fallbackToGeographicCheckBox;
		private System.Windows.Forms.CheckBox latlongDecimalAssumedCheckBox;
		private Elvizo.IXNEDEX.Controls.BevelLabel defaultWidthGroupLabel;
		private NumericUpDown defaultBufferWidthTextBox;
		private NumericUpDown userDefaultBufferWidthTextBox;
		private Label userDefaultBufferWidthLabel;
		private Label defaultBufferWidthLabel;
		protected Label distanceUnitsLabel;
		protected HandyComboBox distanceUnitsComboBox;
		private Elvizo.IXNEDEX.Controls.BevelLabel boundaryMatchingGroup;
		private Elvizo.IXNEDEX.Controls.BevelLabel latLongPlacementGroup;
		protected System.Windows.Forms.Panel preZeroDecimalPanel;
		private System.Windows.Forms.RadioButton latlongPreZeroRadioBtn;
		private System.Windows.Forms.RadioButton latlongPreZeroDecimalRadioBtn;
		protected Label label1;
		protected Panel panel1;
		private Elvizo.IXNEDEX.Controls.BevelLabel latLongFormatGroup;
		private System.Windows.Forms.RadioButton latlongDMSRadioBtn;
		private System.Windows.Forms.RadioButton latlongDecimalRadioBtn;
		protected HandyComboBox offsetComboBox;
		private CheckBox squeezeCheckBox;
		private CheckBox interpolationCheckBox;
		private Elvizo.IXNEDEX.Controls.BevelLabel expandedheaderLabel;
		private RadioButton nofallbackRadioButton;

		/// <summary>
		/// Format strings whose {0} is replaced by the current distance unit label in
		/// updateVariableLabels. They are filled by SetupDefaultLabels.
		/// </summary>
		private string bufferLabelTemplate;
		private string userBufferLabelTemplate;
		/// <summary>
		/// True while LoadData or LoadSchema fill controls, so the change events those assignments
		/// fire do not raise ContentChanged.
		/// </summary>
		private bool loading;

		/// <summary>
		/// One instance is reused for every combo item: each SetLegalValue call is followed by
		/// AddItem reading its Value and Label.
		/// </summary>
		private LegalValue legalValue = new LegalValue();
		#endregion


		/// <summary>
		/// Sets up all the fields for this control
		/// </summary>
		public OptionsControl()
		{

			InitializeComponent();
			// The designer leaves DMS checked, so this call forces the directional radio on and
			// disables the decimal-only controls. It also sets dirty to true, but nobody is
			// subscribed yet; LoadData clears the flag later.
			LatLongChanged(null, null);

		}



		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.centroidLabel = new System.Windows.Forms.Label();
            this.headingLabel = new Elvizo.IXNEDEX.Controls.GroupLabel();
            this.fallbackToStrCheckBox = new System.Windows.Forms.RadioButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.fallbackToGeographicCheckBox = new System.Windows.Forms.RadioButton();
            this.interpolationCheckBox = new System.Windows.Forms.CheckBox();
            this.latlongDecimalAssumedCheckBox = new System.Windows.Forms.CheckBox();
            this.defaultWidthGroupLabel = new Elvizo.IXNEDEX.Controls.BevelLabel();
            this.defaultBufferWidthTextBox = new System.Windows.Forms.NumericUpDown();
            this.userDefaultBufferWidthTextBox = new System.Windows.Forms.NumericUpDown();
            this.userDefaultBufferWidthLabel = new System.Windows.Forms.Label();
            this.defaultBufferWidthLabel = new System.Windows.Forms.Label();
            this.distanceUnitsLabel = new System.Windows.Forms.Label();
            this.distanceUnitsComboBox = new Elvizo.IXNEDEX.PlugIn.ProductGUI.HandyComboBox();
            this.boundaryMatchingGroup = new Elvizo.IXNEDEX.Controls.BevelLabel();
            this.latLongPlacementGroup = new Elvizo.IXNEDEX.Controls.BevelLabel();
            this.preZeroDecimalPanel = new System.Windows.Forms.Panel();
            this.latlongPreZeroRadioBtn = new System.Windows.Forms.RadioButton();
            this.latlongPreZeroDecimalRadioBtn = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.latLongFormatGroup = new Elvizo.IXNEDEX.Controls.BevelLabel();
            this.latlongDMSRadioBtn = new System.Windows.Forms.RadioButton();
            this.latlongDecimalRadioBtn = new System.Windows.Forms.RadioButton();
            this.offsetComboBox = new Elvizo.IXNEDEX.PlugIn.ProductGUI.HandyComboBox();
            this.squeezeCheckBox = new System.Windows.Forms.CheckBox();
            this.expandedheaderLabel = new Elvizo.IXNEDEX.Controls.BevelLabel();
            this.nofallbackRadioButton = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.defaultBufferWidthTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userDefaultBufferWidthTextBox)).BeginInit();
            this.preZeroDecimalPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // centroidLabel
            // 
            this.centroidLabel.Location = new System.Drawing.Point(35, 327);
            this.centroidLabel.Name = "centroidLabel";
            this.centroidLabel.Size = new System.Drawing.Size(196, 20);
            this.centroidLabel.TabIndex = 55;
            this.centroidLabel.Text = "Minimum geocode quality:";
            this.centroidLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // headingLabel
            // 
            this.headingLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.headingLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold);
            this.headingLabel.Location = new System.Drawing.Point(8, 8);
            this.headingLabel.Name = "headingLabel";
            this.headingLabel.Size = new System.Drawing.Size(603, 25);
            this.headingLabel.TabIndex = 39;
            this.headingLabel.Text = "Geocoding";
            // 
            // fallbackToStrCheckBox
            // 
            this.fallbackToStrCheckBox.AutoSize = true;
            this.fallbackToStrCheckBox.Location = new System.Drawing.Point(58, 373);
            this.fallbackToStrCheckBox.Name = "fallbackToStrCheckBox";
            this.fallbackToStrCheckBox.Size = new System.Drawing.Size(94, 17);
            this.fallbackToStrCheckBox.TabIndex = 13;
            this.fallbackToStrCheckBox.Text = "S&treet centroid";
            this.fallbackToStrCheckBox.UseVisualStyleBackColor = true;
            this.fallbackToStrCheckBox.CheckedChanged += new System.EventHandler(this.CentroidChanged);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // fallbackToGeographicCheckBox
            // 
            this.fallbackToGeographicCheckBox.AutoSize = true;
            this.fallbackToGeographicCheckBox.Location = new System.Drawing.Point(58, 396);
            this.fallbackToGeographicCheckBox.Name = "fallbackToGeographicCheckBox";
            this.fallbackToGeographicCheckBox.Size = new System.Drawing.Size(121, 17);
            this.fallbackToGeographicCheckBox.TabIndex = 15;
            this.fallbackToGeographicCheckBox.Text = "&Geographic centroid";
            this.fallbackToGeographicCheckBox.UseVisualStyleBackColor = true;
            this.fallbackToGeographicCheckBox.CheckedChanged += new System.EventHandler(this.CentroidChanged);
            // 
            // interpolationCheckBox
            // 
            this.interpolationCheckBox.Location = new System.Drawing.Point(38, 307);
            this.interpolationCheckBox.Name = "interpolationCheckBox";
            this.interpolationCheckBox.Size = new System.Drawing.Size(159, 17);
            this.interpolationCheckBox.TabIndex = 9;
            this.interpolationCheckBox.Text = "&Address point interpolation";
            this.interpolationCheckBox.Click += new System.EventHandler(this.ControlChanged);
            // 
            // latlongDecimalAssumedCheckBox
            // 
            this.latlongDecimalAssumedCheckBox.Location = new System.Drawing.Point(58, 200);
            this.latlongDecimalAssumedCheckBox.Name = "latlongDecimalAssumedCheckBox";
            this.latlongDecimalAssumedCheckBox.Size = new System.Drawing.Size(200, 19);
            this.latlongDecimalAssumedCheckBox.TabIndex = 64;
            this.latlongDecimalAssumedCheckBox.Text = "Include decimal &point";
            this.latlongDecimalAssumedCheckBox.CheckedChanged += new System.EventHandler(this.LatLongChanged);
            // 
            // defaultWidthGroupLabel
            // 
            this.defaultWidthGroupLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.defaultWidthGroupLabel.Location = new System.Drawing.Point(343, 106);
            this.defaultWidthGroupLabel.Name = "defaultWidthGroupLabel";
            this.defaultWidthGroupLabel.Size = new System.Drawing.Size(241, 19);
            this.defaultWidthGroupLabel.TabIndex = 75;
            this.defaultWidthGroupLabel.TabStop = false;
            this.defaultWidthGroupLabel.Text = "Default widths";
            // 
            // defaultBufferWidthTextBox
            // 
            this.defaultBufferWidthTextBox.Location = new System.Drawing.Point(361, 144);
            this.defaultBufferWidthTextBox.Maximum = new decimal(new int[] {
            1410065407,
            2,
            0,
            0});
            this.defaultBufferWidthTextBox.Name = "defaultBufferWidthTextBox";
            this.defaultBufferWidthTextBox.Size = new System.Drawing.Size(100, 20);
            this.defaultBufferWidthTextBox.TabIndex = 67;
            this.defaultBufferWidthTextBox.ValueChanged += new System.EventHandler(this.ControlChanged);
            // 
            // userDefaultBufferWidthTextBox
            // 
            this.userDefaultBufferWidthTextBox.Location = new System.Drawing.Point(361, 183);
            this.userDefaultBufferWidthTextBox.Maximum = new decimal(new int[] {
            1410065407,
            2,
            0,
            0});
            this.userDefaultBufferWidthTextBox.Name = "userDefaultBufferWidthTextBox";
            this.userDefaultBufferWidthTextBox.Size = new System.Drawing.Size(100, 20);
            this.userDefaultBufferWidthTextBox.TabIndex = 68;
            this.userDefaultBufferWidthTextBox.ValueChanged += new System.EventHandler(this.ControlChanged);
            // 
            // userDefaultBufferWidthLabel
            // 
            this.userDefaultBufferWidthLabel.AutoSize = true;
            this.userDefaultBufferWidthLabel.Location = new System.Drawing.Point(358, 167);
            this.userDefaultBufferWidthLabel.Name = "userDefaultBufferWidthLabel";
            this.userDefaultBufferWidthLabel.Size = new System.Drawing.Size(186, 13);
            this.userDefaultBufferWidthLabel.TabIndex = 74;
            this.userDefaultBufferWidthLabel.Text = "User-de&fined boundary file buffer ({0}):";
            // 
            // defaultBufferWidthLabel
            // 
            this.defaultBufferWidthLabel.AutoSize = true;
            this.defaultBufferWidthLabel.Location = new System.Drawing.Point(358, 128);
            this.defaultBufferWidthLabel.Name = "defaultBufferWidthLabel";
            this.defaultBufferWidthLabel.Size = new System.Drawing.Size(114, 13);
            this.defaultBufferWidthLabel.TabIndex = 73;
            this.defaultBufferWidthLabel.Text = "&Tax district buffer ({0}):";
            // 
            // distanceUnitsLabel
            // 
            this.distanceUnitsLabel.Location = new System.Drawing.Point(341, 54);
            this.distanceUnitsLabel.Name = "distanceUnitsLabel";
            this.distanceUnitsLabel.Size = new System.Drawing.Size(195, 22);
            this.distanceUnitsLabel.TabIndex = 72;
            this.distanceUnitsLabel.Text = "Dist&ance units:";
            this.distanceUnitsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // distanceUnitsComboBox
            // 
            this.distanceUnitsComboBox.Location = new System.Drawing.Point(344, 79);
            this.distanceUnitsComboBox.Name = "distanceUnitsComboBox";
            this.distanceUnitsComboBox.Size = new System.Drawing.Size(95, 21);
            this.distanceUnitsComboBox.Sorted = true;
            this.distanceUnitsComboBox.TabIndex = 66;
            this.distanceUnitsComboBox.Value = null;
            this.distanceUnitsComboBox.SelectedIndexChanged += new System.EventHandler(this.distanceUnitsComboBox_SelectedIndexChanged);
            // 
            // boundaryMatchingGroup
            // 
            this.boundaryMatchingGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.boundaryMatchingGroup.Location = new System.Drawing.Point(321, 36);
            this.boundaryMatchingGroup.Name = "boundaryMatchingGroup";
            this.boundaryMatchingGroup.Size = new System.Drawing.Size(263, 19);
            this.boundaryMatchingGroup.TabIndex = 71;
            this.boundaryMatchingGroup.TabStop = false;
            this.boundaryMatchingGroup.Text = "Buffer settings";
            // 
            // latLongPlacementGroup
            // 
            this.latLongPlacementGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.latLongPlacementGroup.Location = new System.Drawing.Point(18, 36);
            this.latLongPlacementGroup.Name = "latLongPlacementGroup";
            this.latLongPlacementGroup.Size = new System.Drawing.Size(302, 19);
            this.latLongPlacementGroup.TabIndex = 70;
            this.latLongPlacementGroup.Text = "Latitude/Longitude placement";
            // 
            // preZeroDecimalPanel
            // 
            this.preZeroDecimalPanel.Controls.Add(this.latlongPreZeroRadioBtn);
            this.preZeroDecimalPanel.Controls.Add(this.latlongPreZeroDecimalRadioBtn);
            this.preZeroDecimalPanel.Location = new System.Drawing.Point(58, 220);
            this.preZeroDecimalPanel.Name = "preZeroDecimalPanel";
            this.preZeroDecimalPanel.Padding = new System.Windows.Forms.Padding(2);
            this.preZeroDecimalPanel.Size = new System.Drawing.Size(200, 45);
            this.preZeroDecimalPanel.TabIndex = 65;
            // 
            // latlongPreZeroRadioBtn
            // 
            this.latlongPreZeroRadioBtn.Location = new System.Drawing.Point(0, 3);
            this.latlongPreZeroRadioBtn.Name = "latlongPreZeroRadioBtn";
            this.latlongPreZeroRadioBtn.Size = new System.Drawing.Size(200, 17);
            this.latlongPreZeroRadioBtn.TabIndex = 7;
            this.latlongPreZeroRadioBtn.Text = "Use directional &indicator (N,S,E,W)";
            // 
            // latlongPreZeroDecimalRadioBtn
            // 
            this.latlongPreZeroDecimalRadioBtn.Location = new System.Drawing.Point(0, 23);
            this.latlongPreZeroDecimalRadioBtn.Name = "latlongPreZeroDecimalRadioBtn";
            this.latlongPreZeroDecimalRadioBtn.Size = new System.Drawing.Size(200, 17);
            this.latlongPreZeroDecimalRadioBtn.TabIndex = 8;
            this.latlongPreZeroDecimalRadioBtn.Text = "Use &signed latitude/longitude";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(35, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(195, 22);
            this.label1.TabIndex = 69;
            this.label1.Text = "&Offset (Feet from street center line):";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.latLongFormatGroup);
            this.panel1.Controls.Add(this.latlongDMSRadioBtn);
            this.panel1.Controls.Add(this.latlongDecimalRadioBtn);
            this.panel1.Location = new System.Drawing.Point(18, 133);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(2);
            this.panel1.Size = new System.Drawing.Size(302, 66);
            this.panel1.TabIndex = 63;
            // 
            // latLongFormatGroup
            // 
            this.latLongFormatGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.latLongFormatGroup.Location = new System.Drawing.Point(0, 4);
            this.latLongFormatGroup.Name = "latLongFormatGroup";
            this.latLongFormatGroup.Size = new System.Drawing.Size(364, 17);
            this.latLongFormatGroup.TabIndex = 47;
            this.latLongFormatGroup.TabStop = false;
            this.latLongFormatGroup.Text = "Latitude/Longitude format";
            // 
            // latlongDMSRadioBtn
            // 
            this.latlongDMSRadioBtn.Checked = true;
            this.latlongDMSRadioBtn.Location = new System.Drawing.Point(20, 25);
            this.latlongDMSRadioBtn.Name = "latlongDMSRadioBtn";
            this.latlongDMSRadioBtn.Size = new System.Drawing.Size(195, 17);
            this.latlongDMSRadioBtn.TabIndex = 3;
            this.latlongDMSRadioBtn.TabStop = true;
            this.latlongDMSRadioBtn.Text = "Degrees, &minutes, seconds";
            this.latlongDMSRadioBtn.CheckedChanged += new System.EventHandler(this.LatLongChanged);
            // 
            // latlongDecimalRadioBtn
            // 
            this.latlongDecimalRadioBtn.Location = new System.Drawing.Point(20, 45);
            this.latlongDecimalRadioBtn.Name = "latlongDecimalRadioBtn";
            this.latlongDecimalRadioBtn.Size = new System.Drawing.Size(195, 17);
            this.latlongDecimalRadioBtn.TabIndex = 4;
            this.latlongDecimalRadioBtn.Text = "&Decimal degrees";
            this.latlongDecimalRadioBtn.CheckedChanged += new System.EventHandler(this.LatLongChanged);
            // 
            // offsetComboBox
            // 
            this.offsetComboBox.Location = new System.Drawing.Point(38, 80);
            this.offsetComboBox.Name = "offsetComboBox";
            this.offsetComboBox.Size = new System.Drawing.Size(95, 21);
            this.offsetComboBox.TabIndex = 61;
            this.offsetComboBox.Value = null;
            this.offsetComboBox.SelectedIndexChanged += new System.EventHandler(this.ControlChanged);
            // 
            // squeezeCheckBox
            // 
            this.squeezeCheckBox.Location = new System.Drawing.Point(38, 106);
            this.squeezeCheckBox.Name = "squeezeCheckBox";
            this.squeezeCheckBox.Size = new System.Drawing.Size(200, 19);
            this.squeezeCheckBox.TabIndex = 62;
            this.squeezeCheckBox.Text = "S&queeze geocode";
            this.squeezeCheckBox.CheckedChanged += new System.EventHandler(this.ControlChanged);
            // 
            // expandedheaderLabel
            // 
            this.expandedheaderLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.expandedheaderLabel.Location = new System.Drawing.Point(18, 282);
            this.expandedheaderLabel.Name = "expandedheaderLabel";
            this.expandedheaderLabel.Size = new System.Drawing.Size(302, 19);
            this.expandedheaderLabel.TabIndex = 76;
            this.expandedheaderLabel.Text = "Expanded Geocoding options";
            // 
            // nofallbackRadioButton
            // 
            this.nofallbackRadioButton.AutoSize = true;
            this.nofallbackRadioButton.Checked = true;
            this.nofallbackRadioButton.Location = new System.Drawing.Point(58, 350);
            this.nofallbackRadioButton.Name = "nofallbackRadioButton";
            this.nofallbackRadioButton.Size = new System.Drawing.Size(97, 17);
            this.nofallbackRadioButton.TabIndex = 77;
            this.nofallbackRadioButton.TabStop = true;
            this.nofallbackRadioButton.Text = "Do not fallback";
            this.nofallbackRadioButton.UseVisualStyleBackColor = true;
            this.nofallbackRadioButton.CheckedChanged += new System.EventHandler(this.CentroidChanged);
            // 
            // OptionsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.nofallbackRadioButton);
            this.Controls.Add(this.expandedheaderLabel);
            this.Controls.Add(this.latlongDecimalAssumedCheckBox);
            this.Controls.Add(this.defaultWidthGroupLabel);
            this.Controls.Add(this.defaultBufferWidthTextBox);
            this.Controls.Add(this.userDefaultBufferWidthTextBox);
            this.Controls.Add(this.userDefaultBufferWidthLabel);
            this.Controls.Add(this.defaultBufferWidthLabel);
            this.Controls.Add(this.distanceUnitsLabel);
            this.Controls.Add(this.distanceUnitsComboBox);
            this.Controls.Add(this.boundaryMatchingGroup);
            this.Controls.Add(this.latLongPlacementGroup);
            this.Controls.Add(this.preZeroDecimalPanel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.offsetComboBox);
            this.Controls.Add(this.squeezeCheckBox);
            this.Controls.Add(this.interpolationCheckBox);
            this.Controls.Add(this.fallbackToGeographicCheckBox);
            this.Controls.Add(this.fallbackToStrCheckBox);
            this.Controls.Add(this.headingLabel);
            this.Controls.Add(this.centroidLabel);
            this.Name = "OptionsControl";
            this.Size = new System.Drawing.Size(603, 443);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.defaultBufferWidthTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userDefaultBufferWidthTextBox)).EndInit();
            this.preZeroDecimalPanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		/// <summary>
		/// Loads the values of the property set into the controls.
		/// </summary>
		public void LoadData()
		{
			// Set first, because every assignment below fires CheckedChanged, ValueChanged or
			// SelectedIndexChanged handlers.
			loading = true;
			#region Load data

			// Offset
			offsetComboBox.Value = PropertySetValue(LAT_LONG_OFFSET, LAT_LONG_OFFSET_VAL);
			distanceUnitsComboBox.Value = PropertySetValue(DISTANCE_UNITS, DISTANCE_UNITS_VAL);
			EnableLatLongControls(PropertySetValue(LAT_LONG_OFFSET, LAT_LONG_OFFSET_VAL));
			// Only the exact value "Y" checks the box; a missing key falls back to NO.
			squeezeCheckBox.Checked = PropertySetValue(SQUEEZE, NO) == YES;
			defaultBufferWidthTextBox.Text = PropertySetValue(DEFAULT_BUFFER_WIDTH, DEFAULT_BUFFER_WIDTH_VALUE);
			userDefaultBufferWidthTextBox.Text = PropertySetValue(DEFAULT_USER_BUFFER_WIDTH, DEFAULT_BUFFER_WIDTH_VALUE);

			// Mapping: PreZeroDecimal is decimal point plus directional, Decimal is decimal point
			// plus signed, PreZero is no point plus directional, DecimalAssumed is no point plus
			// signed. A missing, empty or unknown value selects DMS, whose handler forces the
			// directional radio and disables the rest.
			string currentValue = PropertySetValue(LAT_LONG_FORMAT, DEG_MIN_SEC);
			switch(currentValue) {
				case PREZERO_DECIMAL:
					latlongDecimalRadioBtn.Checked = true;
					latlongDecimalAssumedCheckBox.Checked = true;
					latlongPreZeroRadioBtn.Checked = true;
					break;
				case DECIMAL:
					latlongDecimalRadioBtn.Checked = true;
					latlongDecimalAssumedCheckBox.Checked = true;
					latlongPreZeroDecimalRadioBtn.Checked = true;
					break;
				case PRE_ZERO:
					latlongDecimalRadioBtn.Checked = true;
					latlongDecimalAssumedCheckBox.Checked = false;
					latlongPreZeroRadioBtn.Checked = true;
					break;
				case DECIMAL_ASSUMED:
					latlongDecimalRadioBtn.Checked = true;
					latlongDecimalAssumedCheckBox.Checked = false;
					latlongPreZeroDecimalRadioBtn.Checked = true;
					break;
				default:
					latlongDMSRadioBtn.Checked = true;
					break;
			}

			// Centroid Preference
			string centriodPrefer = propertySet[GEOGRAPHIC_CENTROID];
			if (centriodPrefer != null && centriodPrefer == YES) {
				fallbackToGeographicCheckBox.Checked = true;
			} else {
				string streetSegment = propertySet[STREET_SEGMENT_CENTROID];
				if (streetSegment != null && streetSegment == YES) {
					fallbackToStrCheckBox.Checked = true;
				} else {
					nofallbackRadioButton.Checked = true;
				}
			}

			//interpolation
			interpolationCheckBox.Checked = false;
			// The variable is reused for the interpolation key. The box was cleared just above, so
			// a missing key leaves it unchecked.
			centriodPrefer = propertySet[ADDRESS_POINT_INTERPOLATION];
			if (centriodPrefer != null && centriodPrefer == YES) {
				interpolationCheckBox.Checked = true;
			} 
			
		
			#endregion

			// Still inside loading, so clearing the flag raises no event. It undoes the dirty
			// state left by the events fired above.
			IsDirty = false;
			loading = false;
		}

		/// <summary>
		/// Gets the items in the string set, or if the string set does not 
		/// have it then the defalt will be sett to the string
		/// </summary>
		/// <param name="name">The Key name of the strings we want</param>
		/// <param name="defaultValue">The defalt values if the key is not ther</param>
		/// <returns>The string set values for this key, or the defalt values</returns>
		private string PropertySetValue(string name, string defaultValue)
		{
			// An indexer miss gives null. Both null and an empty string fall back to defaultValue,
			// so a key saved as "" loads like a key that was never set.
			string value = propertySet[name];

			if (value == null || value == "")
				value = defaultValue;

			return value;
		}

		/// <summary>
		/// Prepares labels and combo lists before LoadData runs. SetupDefaultLabels must come
		/// before updateVariableLabels, because that method formats the templates it stores.
		/// </summary>
		public void LoadSchema()
		{
			loading = true;
			// Set up default text for controls from the resource
			SetupDefaultLabels();

			// Starts in decimal mode with the decimal point and directional indicator chosen, and
			// the panel enabled, until LoadData applies the stored format.
			EnableLatLongControls(PREZERO_DECIMAL);

			centroidLabel.Text = locRM.GetString("CentroidPreferenceLabel");

			// Set up the lat long offset
			if (offsetComboBox.ItemCount == 0)
			{
				legalValue.SetLegalValue(locRM.GetString("NoOffset"), NO_Offset);
				offsetComboBox.AddItem(legalValue.Value, legalValue.Label); 
				legalValue.SetLegalValue(locRM.GetString("Offset20Feet"), TWENTY_Feet_Offset);
				offsetComboBox.AddItem(legalValue.Value, legalValue.Label); 
				legalValue.SetLegalValue(locRM.GetString("Offset40Feet"), FOURTY_Feet_Offset);
				offsetComboBox.AddItem(legalValue.Value, legalValue.Label);
				// the 60 feet entry is needed, otherwise the textbox fails with an error
				legalValue.SetLegalValue(locRM.GetString("Offset60Feet"), SIXTY_Feet_Offset);
				offsetComboBox.AddItem(legalValue.Value, legalValue.Label);
				// Called after all items are added so the combo shows the new list before its
				// Value is set.
				offsetComboBox.RebindControl();
				// no offset is selected by default
				offsetComboBox.Value = NO_Offset;

				// One item per DistanceUnitsType name. The label is the resource string keyed by
				// that name, and the value is the name itself, which is what SaveChanges stores
				// and what the "Feet" default must match.
				foreach (string distanceUnit in Enum.GetNames(typeof(DistanceUnitsType))) 
				{
					legalValue.SetLegalValue(locRM.GetString(distanceUnit), distanceUnit);
					distanceUnitsComboBox.AddItem(legalValue.Value, legalValue.Label);
				}
				
				distanceUnitsComboBox.RebindControl();
				updateVariableLabels();
				loading = false;
			}
		}


		/// <summary>
		/// Saves the settings:
		/// <list type="bullet">
		/// <item> we set everything in Strings to the values in the controls</item>
		/// </list>
		/// </summary>
		public void SaveChanges()
		{
			// Stays empty if neither format radio is checked. LoadData then treats the empty value
			// as missing and falls back to DMS.
			string latlongFormat = "";
			// The else-if chain below sits inside the decimal branch. Each of the four check box
			// and radio combinations maps to one stored format.
			if (latlongDMSRadioBtn.Checked)
				latlongFormat = DEG_MIN_SEC;
			else if (latlongDecimalRadioBtn.Checked)
				if (latlongDecimalAssumedCheckBox.Checked && latlongPreZeroRadioBtn.Checked)
					latlongFormat = PREZERO_DECIMAL;
				else if (latlongDecimalAssumedCheckBox.Checked && latlongPreZeroDecimalRadioBtn.Checked)
					latlongFormat = DECIMAL;
				else if (!latlongDecimalAssumedCheckBox.Checked && latlongPreZeroRadioBtn.Checked)
					latlongFormat = PRE_ZERO;
				else if (!latlongDecimalAssumedCheckBox.Checked && latlongPreZeroDecimalRadioBtn.Checked)
					latlongFormat = DECIMAL_ASSUMED;			
			
			propertySet[LAT_LONG_FORMAT] = latlongFormat;
			
			// Offset
			propertySet[LAT_LONG_OFFSET] = offsetComboBox.Value;
			// Written as "Y" or "N", matching the test LoadData uses.
			propertySet[SQUEEZE] = squeezeCheckBox.Checked ? YES : NO;
			propertySet[DISTANCE_UNITS] = distanceUnitsComboBox.Value;
			propertySet[DEFAULT_BUFFER_WIDTH] = defaultBufferWidthTextBox.Text;
			propertySet[DEFAULT_USER_BUFFER_WIDTH] = userDefaultBufferWidthTextBox.Text;

			// Centroid Preferences
			if (nofallbackRadioButton.Checked) {
				propertySet[STREET_SEGMENT_CENTROID] = NO;
				propertySet[GEOGRAPHIC_CENTROID] = NO;
			} else if (fallbackToStrCheckBox.Checked) {
				propertySet[STREET_SEGMENT_CENTROID] = YES;
				propertySet[GEOGRAPHIC_CENTROID] = NO;
			} else if (fallbackToGeographicCheckBox.Checked) {
				propertySet[STREET_SEGMENT_CENTROID] = YES;
				propertySet[GEOGRAPHIC_CENTROID] = YES;
			}
			if (interpolationCheckBox.Checked) {
				propertySet[ADDRESS_POINT_INTERPOLATION] = YES;
			} else {
				propertySet[ADDRESS_POINT_INTERPOLATION] = NO;
			}
		}



		/// <summary>
		/// Needs locRM. Also sets the tooltips through the write-only properties below and stores
		/// the buffer label templates.
		/// </summary>
		public void SetupDefaultLabels()
		{
			headingLabel.Text = locRM.GetString("GeocodeLabel");
			fallbackToStrCheckBox.Text = locRM.GetString("FallbackToStrCheckBox");
			NoCentroidsTooltip = locRM.GetString("NoCentroidsTooltip");
			FallbackOptionsTooltip = locRM.GetString("FallbackOptionsTooltip");
			fallbackToGeographicCheckBox.Text = locRM.GetString("FallbackToGeographicCheckBox");
			FallbackToStreetTooltip = locRM.GetString("FallbackStreetTooltip");
			FallbackToGeocodeTooltip = locRM.GetString("FallbackGeocodeTooltip");
			interpolationCheckBox.Text = locRM.GetString("InterpolationCheckBox");

			latlongPreZeroDecimalRadioBtn.Text = locRM.GetString("LatlongPreZeroDecimalRadioBtn");
			latlongPreZeroRadioBtn.Text = locRM.GetString("LatlongPreZeroRadioBtn");
			latlongDecimalAssumedCheckBox.Text = locRM.GetString("LatlongDecimalAssumedCheckBox");
			latlongDecimalRadioBtn.Text = locRM.GetString("LatlongDecimalRadioBtn");
			latlongDMSRadioBtn.Text = locRM.GetString("LatlongDMSRadioBtn");
			label1.Text = locRM.GetString("OffSetLabel");
			latLongFormatGroup.Text = locRM.GetString("LatLonFormatLabel");
			latLongPlacementGroup.Text = locRM.GetString("LatLonPlaceLabel");
			squeezeCheckBox.Text = locRM.GetString("SqueezeLabel");
			headingLabel.Text = locRM.GetString("GeocodeLabel");
			
			bufferLabelTemplate = locRM.GetString("TaxDistrictBoundaryLabelTemplate");
			userBufferLabelTemplate = locRM.GetString("UserDefinedBoundaryLabelTemplate");

			// grouping and labels
			boundaryMatchingGroup.Text = locRM.GetString("BoundaryMatchingGroup");
			distanceUnitsLabel.Text = locRM.GetString("DistanceUnitsLabel");

			defaultWidthGroupLabel.Text = locRM.GetString("defaultWidthGroupLabel");
		}


		//
		// Public properties       
		//

		public NameValueCollection Values
		{
			// Keeps the host's collection itself, so SaveChanges writes straight into the caller's
			// object.
			set { propertySet = value; }
		}

		public ResourceManager ResourceManager
		{
			set { locRM = value; }
		}

		public IPlugInContext Context
		{
			// The value is ignored; nothing in this control uses a context.
			set
			{
			}
		}

		public void OnContentChanged()
		{
			// The sender passed is string.Empty, not this control.
			if (ContentChanged != null)
				ContentChanged(string.Empty, EventArgs.Empty);
		}

		public event EventHandler ContentChanged;


		public bool IsValidated
		{
			get
			{

				// Valid only while neither fallback radio carries an error message in
				// errorProvider1.
				if(!(errorProvider1.GetError(fallbackToStrCheckBox).Equals("")) ||
					!(errorProvider1.GetError(fallbackToGeographicCheckBox).Equals("")))
					return false;

				return true;
			}
		}

        public string GetError
		{
			get {
				// Returns a fixed localized message, not the text held by errorProvider1.
				return locRM.GetString("GetGeocodingError");
			}
		}


		/// <summary>
		/// Gets and sets the <see cref="dirty"/> flag.
		/// </summary>
		protected bool IsDirty
		{
			get { return dirty; }
			// Only a change to true outside loading raises ContentChanged. Clearing the flag never
			// notifies.
			set
			{
				dirty = value;

				if (dirty && !loading)
					OnContentChanged();
			}
		}


		/// <summary>
		/// controlChanged() gets called when the "change" happens in the UI.
		/// We NEED to disregard all "changes" during setup/loading & saving.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ControlChanged(object sender, EventArgs e)
		{
			// Shared target of every control's change event; the other handlers forward here.
			IsDirty = true;
		}
		private void LatLongChanged(object sender, EventArgs e)
		{
			// Sign style and decimal point only apply to decimal degrees, so DMS resets the
			// directional radio and disables both. Choosing decimal turns them back on.
			if (latlongDMSRadioBtn.Checked){
				latlongPreZeroRadioBtn.Checked = true;
				preZeroDecimalPanel.Enabled = false;
				latlongDecimalAssumedCheckBox.Enabled = false;
			} else if (latlongDecimalRadioBtn.Checked) {
				preZeroDecimalPanel.Enabled = true;
				latlongDecimalAssumedCheckBox.Enabled = true;
			}
			ControlChanged(sender, e);
		}

		private void CentroidChanged(object sender, EventArgs e)
		{
			ControlChanged(sender, e);
		}



		/// <summary>
		/// level is compared with CentroidPreferenceType names; any other text selects no fallback.
		/// A null level throws when Equals is called on it.
		/// </summary>
		private void InitializeCentroidsPreference(string level)
		{
			if (level.Equals(Enum.GetName(typeof(CentroidPreferenceType), CentroidPreferenceType.Geographic)))
			{
				this.fallbackToGeographicCheckBox.Checked = true;
			}
			else if (level.Equals(Enum.GetName(typeof(CentroidPreferenceType), CentroidPreferenceType.Street)))
			{
				this.fallbackToStrCheckBox.Checked = true;
			}
			else 
			{
				nofallbackRadioButton.Checked = true;
			}
		}


		
		/// <summary>
		/// Changes radio buttons for latlon
		/// </summary>
		/// <param name="value">Should be one of DegMinSec, PreZero, PreZeroDecimal, Decimal or DecimalAssumed;
		/// other values are ignored</param>
		private void EnableLatLongControls(string value) {
			// Unlike the switch in LoadData, this also enables or disables the sign panel. Values
			// outside the five format names leave every control unchanged.
			switch(value) {
				case PREZERO_DECIMAL:
					latlongDecimalRadioBtn.Checked = true;
					latlongDecimalAssumedCheckBox.Checked = true;
					latlongPreZeroRadioBtn.Checked = true;
					preZeroDecimalPanel.Enabled = true;
					break;
				case DECIMAL:
					latlongDecimalRadioBtn.Checked = true;
					latlongPreZeroDecimalRadioBtn.Checked = true;
					latlongDecimalAssumedCheckBox.Checked = true;
					preZeroDecimalPanel.Enabled = true;
					break;
				case PRE_ZERO:
					latlongDecimalRadioBtn.Checked = true;
					latlongDecimalAssumedCheckBox.Checked = false;
					latlongPreZeroRadioBtn.Checked = true;
					preZeroDecimalPanel.Enabled = true;
					break;
				case DECIMAL_ASSUMED:
					latlongDecimalRadioBtn.Checked = true;
					latlongDecimalAssumedCheckBox.Checked = false;
					latlongPreZeroDecimalRadioBtn.Checked = true;
					preZeroDecimalPanel.Enabled = true;
					break;
				case DEG_MIN_SEC:
					latlongDMSRadioBtn.Checked = true;
					latlongPreZeroRadioBtn.Checked = true;
					latlongDecimalAssumedCheckBox.Checked = false;
					preZeroDecimalPanel.Enabled = false;
					break;
			}
		}


		/// <summary>
		/// Turns both fallback radios on or off together.
		/// </summary>
		private void DisabledEnabledFallBack(bool enabled)
		{
			this.fallbackToStrCheckBox.Enabled = enabled;
			this.fallbackToGeographicCheckBox.Enabled = enabled;
		}
		/// <summary>
		/// Sets both fallback radios to the same checked state.
		/// </summary>
		private void SelectFallBack(bool enabled)
		{
			this.fallbackToStrCheckBox.Checked = enabled;
			this.fallbackToGeographicCheckBox.Checked = enabled;
            
		}


		/// <summary>
		/// Write-only setters that attach localized tooltips to single controls. SetupDefaultLabels
		/// assigns them.
		/// </summary>
		private string NoCentroidsTooltip
		{
			set { this.toolTip1.SetToolTip(this.nofallbackRadioButton, value); }
		}

		private string FallbackOptionsTooltip
		{
			set { this.toolTip1.SetToolTip(this.centroidLabel, value); }
		}

		private string FallbackToStreetTooltip
		{
			set { this.toolTip1.SetToolTip(this.fallbackToStrCheckBox, value); }
		}

		private string FallbackToGeocodeTooltip
		{
			set { this.toolTip1.SetToolTip(this.fallbackToGeographicCheckBox, value); }
		}

		private void OffsetValueChanged(object sender, EventArgs e)
		{
			ControlChanged(sender, e);
		}

		/// <summary>
		/// The unit is part of both buffer labels, so a new unit means rewriting their text as well
		/// as marking the page dirty.
		/// </summary>
		private void distanceUnitsComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			ControlChanged(sender, e);
			updateVariableLabels();
		}


		private void updateVariableLabels() {
			// The selected unit's label fills {0}. For example, "Tax district buffer ({0}):" with
			// "Feet" selected gives "Tax district buffer (Feet):".
			defaultBufferWidthLabel.Text = string.Format(bufferLabelTemplate, distanceUnitsComboBox.CurrentLabel);
			userDefaultBufferWidthLabel.Text = string.Format(userBufferLabelTemplate, distanceUnitsComboBox.CurrentLabel);
		}
	}
}
