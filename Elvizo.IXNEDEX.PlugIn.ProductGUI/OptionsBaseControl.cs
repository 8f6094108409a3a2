/*
 * Hosts a WinForms options panel that edits a plug-in's settings, which are kept as strings in a
 * shared NameValueCollection. The host assigns Values and ResourceManager first. It then calls
 * LoadSchema, which localizes labels and fills the data-provider list, and LoadData, which copies
 * stored strings into the editors. SaveChanges writes the lat/lon format and the data provider
 * back into the same collection. Every editor's change event sets the dirty flag, and that raises
 * ContentChanged for the host.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using Infragistics.Win;

#region Resharper disable
// ReSharper disable RedundantBaseQualifier
// ReSharper disable SuggestUseVarKeywordEvident
// ReSharper disable InconsistentNaming
// ReSharper disable ArrangeThisQualifier
// ReSharper disable RedundantNameQualifier
// ReSharper disable RedundantEmptyObjectOrCollectionInitializer
#endregion

namespace Elvizo.IXNEDEX.PlugIn.ProductGUI
{
	using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;
	using Controls;
	using System.Resources;
	using Infragistics.Win.UltraWinGrid;

	/// <summary>
	/// Summary description for OptionsBaseControl.
	/// </summary>
	public class OptionsBaseControl : UserControl, IProductPlugInControl
	{
		#region Variables

		/// <summary>
		/// Keys looked up in propertySet; LoadData ignores any key not among these.
		/// </summary>
		private const string MULTIMATCH_MAX = "ReturnMax";
		private const string LON_DISTANCE = "LonDistance";
		private const string LAT_DISTANCE = "LatDistance";
		// ReSharper disable InconsistentNaming
		private const string DISTANCE = "Distance";
		// ReSharper restore InconsistentNaming
		private const string DISTANCE_VAL = "20";
		/// <summary>
		/// Defaults used by LoadData when a recognised key holds an empty string.
		/// </summary>
		private const string MULTIMATCH_MAX_VAL = "20";
		private const string LON_DISTANCE_VAL = "20";
		private const string LAT_DISTANCE_VAL = "20";
		private const string OFFSET = "Offset";
		private const string OFFSET_UNITS = "OffsetUnits";
		private const string SQUEEZE = "Squeeze";
		private const string SEQUEEZE_UNITS = "SequeezeUnits";
		private const string DATA_SET = "Dataset";
		private const string SQUEEZE_VAL = "25";
		private const string OFFSET_VAL = "20";

		/// <summary>
		/// Stored value is either DECIMAL or INTEGER, as written by SaveChanges.
		/// </summary>
		private const string LAT_LON_FORMAT = "LatLonFormat";

		/// <summary>
		/// Provider used when the combo rejects a stored value, and stored by SaveChanges in place
		/// of an empty selection.
		/// </summary>
		private const string DATA_SET_VAL = "NAVTEQ";
		private const string DECIMAL = "Decimal";
		private const string INTEGER = "Integer";
		private const string METERS = "meters";

		protected Label dataSetLabel;
		protected Elvizo.IXNEDEX.Controls.ComboBox dataSetComboBox;
		protected Panel panel2;
		private Label latLonFormatLabel;
		private RadioButton integerRadioButton;
		private RadioButton decimalRadioButton;
		/// <summary>
		/// One instance is reused for every provider in LoadSchema; each SetLegalValue call
		/// overwrites its Value and Label.
		/// </summary>
		private LegalValue legalValue = new LegalValue();
		/// <summary>
		/// Shared by the LatDistance and Squeeze keys; the designer limits it to 0–10000 and starts
		/// it at 20.
		/// </summary>
		protected NumericEditor numericEditor2;
		/// <summary>
		/// Shared by the LonDistance, Distance and Offset keys; if several are present, the one met
		/// last in the collection's key order wins.
		/// </summary>
		protected NumericEditor numericEditor1;
		protected Label metersLabel2;
		protected Label editorLabel1;
		protected Label editorLabel2;
		protected Label metersLabel1;
		/// <summary>
		/// Limited to 0–1000 by the designer.
		/// </summary>
		protected NumericEditor multipleMatchMaximumNumericEditor;
		protected Label multipleMatchMaximumLabel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private Container components = null;
		/// <summary>
		/// Property set
		/// </summary>
		protected NameValueCollection propertySet;
		/// <summary>
		/// Resource manager
		/// </summary>
		protected ResourceManager locRM;

		// flag to indicate that the any of control in the user control has been modified
		private bool dirty = false;

		#endregion

		#region Events

		/// <summary>
		/// Raised through OnContentChanged with string.Empty as the sender, not this control.
		/// </summary>
		public event System.EventHandler ContentChanged;
		#endregion

		#region Constructors

		public OptionsBaseControl()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

		}
		#endregion

		#region Properties

		protected bool IsDirty
		{
			get
			{
				return dirty;
			}
			// Only a true value raises ContentChanged; setting false clears the flag silently.
			set
			{
				dirty = value;
				if (dirty)
				{
					OnContentChanged();
				}
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region InitializeComponent

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			this.dataSetLabel = new Elvizo.IXNEDEX.Controls.Label();
			this.dataSetComboBox = new Elvizo.IXNEDEX.Controls.ComboBox();
			this.metersLabel2 = new Elvizo.IXNEDEX.Controls.Label();
			this.metersLabel1 = new Elvizo.IXNEDEX.Controls.Label();
			this.numericEditor2 = new Elvizo.IXNEDEX.Controls.NumericEditor();
			this.numericEditor1 = new Elvizo.IXNEDEX.Controls.NumericEditor();
			this.editorLabel1 = new Elvizo.IXNEDEX.Controls.Label();
			this.panel2 = new Elvizo.IXNEDEX.Controls.Panel();
			this.latLonFormatLabel = new Elvizo.IXNEDEX.Controls.Label();
			this.integerRadioButton = new Elvizo.IXNEDEX.Controls.RadioButton();
			this.decimalRadioButton = new Elvizo.IXNEDEX.Controls.RadioButton();
			this.editorLabel2 = new Elvizo.IXNEDEX.Controls.Label();
			this.multipleMatchMaximumNumericEditor = new Elvizo.IXNEDEX.Controls.NumericEditor();
			this.multipleMatchMaximumLabel = new Elvizo.IXNEDEX.Controls.Label();
			((System.ComponentModel.ISupportInitialize)(this.dataSetComboBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1)).BeginInit();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.multipleMatchMaximumNumericEditor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// dataSetLabel
			// 
			this.dataSetLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.dataSetLabel.Location = new System.Drawing.Point(5, 120);
			this.dataSetLabel.Name = "dataSetLabel";
			this.dataSetLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.dataSetLabel.Size = new System.Drawing.Size(170, 15);
			this.dataSetLabel.TabIndex = 10;
			this.dataSetLabel.Text = "Data Provider:";
			this.dataSetLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// dataSetComboBox
			// 
			this.dataSetComboBox.DisplayGridLines = false;
			appearance2.BackColor = System.Drawing.SystemColors.Window;
			this.dataSetComboBox.DisplayLayout.Appearance = appearance2;
			this.dataSetComboBox.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			appearance3.BackColor = System.Drawing.SystemColors.Window;
			this.dataSetComboBox.DisplayLayout.Override.CellAppearance = appearance3;
			appearance4.BorderColor = System.Drawing.SystemColors.Window;
			this.dataSetComboBox.DisplayLayout.Override.RowAppearance = appearance4;
			this.dataSetComboBox.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.ShowAlways;
			this.dataSetComboBox.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.ShowAlways;
			this.dataSetComboBox.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
			this.dataSetComboBox.Location = new System.Drawing.Point(175, 115);
			this.dataSetComboBox.Name = "dataSetComboBox";
			this.dataSetComboBox.Size = new System.Drawing.Size(205, 22);
			this.dataSetComboBox.TabIndex = 11;
			this.dataSetComboBox.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
			this.dataSetComboBox.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
			this.dataSetComboBox.ValueChanged += new System.EventHandler(this.ControlChanged);
			// 
			// metersLabel2
			// 
			this.metersLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.metersLabel2.Location = new System.Drawing.Point(270, 30);
			this.metersLabel2.Name = "metersLabel2";
			this.metersLabel2.Size = new System.Drawing.Size(300, 20);
			this.metersLabel2.TabIndex = 6;
			this.metersLabel2.Text = "Meters";
			this.metersLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// metersLabel1
			// 
			this.metersLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.metersLabel1.Location = new System.Drawing.Point(270, 5);
			this.metersLabel1.Name = "metersLabel1";
			this.metersLabel1.Size = new System.Drawing.Size(305, 20);
			this.metersLabel1.TabIndex = 3;
			this.metersLabel1.Text = "Meters";
			this.metersLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numericEditor2
			// 
			this.numericEditor2.AlwaysInEditMode = true;
			this.numericEditor2.Location = new System.Drawing.Point(175, 30);
			this.numericEditor2.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
			this.numericEditor2.MaxValue = 10000;
			this.numericEditor2.MinValue = 0;
			this.numericEditor2.Name = "numericEditor2";
			this.numericEditor2.PromptChar = ' ';
			this.numericEditor2.Size = new System.Drawing.Size(90, 21);
			this.numericEditor2.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
			this.numericEditor2.TabIndex = 5;
			this.numericEditor2.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
			this.numericEditor2.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
			this.numericEditor2.Value = 20;
			this.numericEditor2.ValueChanged += new System.EventHandler(this.ControlChanged);
			// 
			// numericEditor1
			// 
			this.numericEditor1.AlwaysInEditMode = true;
			this.numericEditor1.Location = new System.Drawing.Point(175, 5);
			this.numericEditor1.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
			this.numericEditor1.MaxValue = 10000;
			this.numericEditor1.MinValue = 0;
			this.numericEditor1.Name = "numericEditor1";
			this.numericEditor1.PromptChar = ' ';
			this.numericEditor1.Size = new System.Drawing.Size(90, 21);
			this.numericEditor1.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
			this.numericEditor1.TabIndex = 2;
			this.numericEditor1.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
			this.numericEditor1.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
			this.numericEditor1.Value = 20;
			this.numericEditor1.ValueChanged += new System.EventHandler(this.ControlChanged);
			// 
			// editorLabel1
			// 
			this.editorLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.editorLabel1.Location = new System.Drawing.Point(5, 5);
			this.editorLabel1.Name = "editorLabel1";
			this.editorLabel1.Size = new System.Drawing.Size(160, 20);
			this.editorLabel1.TabIndex = 1;
			this.editorLabel1.Text = "Longitudinal (X) Search Radius:";
			this.editorLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.latLonFormatLabel);
			this.panel2.Controls.Add(this.integerRadioButton);
			this.panel2.Controls.Add(this.decimalRadioButton);
			this.panel2.Location = new System.Drawing.Point(5, 55);
			this.panel2.Name = "panel2";
			this.panel2.Padding = new System.Windows.Forms.Padding(2);
			this.panel2.Size = new System.Drawing.Size(345, 55);
			this.panel2.TabIndex = 5;
			// 
			// latLonFormatLabel
			// 
			this.latLonFormatLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.latLonFormatLabel.Location = new System.Drawing.Point(0, 0);
			this.latLonFormatLabel.Name = "latLonFormatLabel";
			this.latLonFormatLabel.Size = new System.Drawing.Size(370, 15);
			this.latLonFormatLabel.TabIndex = 7;
			this.latLonFormatLabel.Text = "Latitude longitude format:";
			this.latLonFormatLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// integerRadioButton
			// 
			this.integerRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.integerRadioButton.Location = new System.Drawing.Point(25, 40);
			this.integerRadioButton.Name = "integerRadioButton";
			this.integerRadioButton.Size = new System.Drawing.Size(320, 15);
			this.integerRadioButton.TabIndex = 9;
			this.integerRadioButton.Text = "Integer";
			this.integerRadioButton.CheckedChanged += new System.EventHandler(this.ControlChanged);
			// 
			// decimalRadioButton
			// 
			this.decimalRadioButton.Checked = true;
			this.decimalRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.decimalRadioButton.Location = new System.Drawing.Point(25, 20);
			this.decimalRadioButton.Name = "decimalRadioButton";
			this.decimalRadioButton.Size = new System.Drawing.Size(310, 15);
			this.decimalRadioButton.TabIndex = 8;
			this.decimalRadioButton.TabStop = true;
			this.decimalRadioButton.Text = "Decimal";
			this.decimalRadioButton.CheckedChanged += new System.EventHandler(this.ControlChanged);
			// 
			// editorLabel2
			// 
			this.editorLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.editorLabel2.Location = new System.Drawing.Point(5, 30);
			this.editorLabel2.Name = "editorLabel2";
			this.editorLabel2.Size = new System.Drawing.Size(160, 20);
			this.editorLabel2.TabIndex = 4;
			this.editorLabel2.Text = "Latitudinal (Y) Search Radius:";
			this.editorLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// multipleMatchMaximumNumericEditor
			// 
			this.multipleMatchMaximumNumericEditor.AlwaysInEditMode = true;
			this.multipleMatchMaximumNumericEditor.Location = new System.Drawing.Point(175, 140);
			this.multipleMatchMaximumNumericEditor.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
			this.multipleMatchMaximumNumericEditor.MaxValue = 1000;
			this.multipleMatchMaximumNumericEditor.MinValue = 0;
			this.multipleMatchMaximumNumericEditor.Name = "multipleMatchMaximumNumericEditor";
			this.multipleMatchMaximumNumericEditor.PromptChar = ' ';
			this.multipleMatchMaximumNumericEditor.Size = new System.Drawing.Size(90, 21);
			this.multipleMatchMaximumNumericEditor.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
			this.multipleMatchMaximumNumericEditor.TabIndex = 13;
			this.multipleMatchMaximumNumericEditor.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
			this.multipleMatchMaximumNumericEditor.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
			this.multipleMatchMaximumNumericEditor.Value = 20;
			this.multipleMatchMaximumNumericEditor.ValueChanged += new System.EventHandler(this.ControlChanged);
			// 
			// multipleMatchMaximumLabel
			// 
			this.multipleMatchMaximumLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.multipleMatchMaximumLabel.Location = new System.Drawing.Point(5, 143);
			this.multipleMatchMaximumLabel.Name = "multipleMatchMaximumLabel";
			this.multipleMatchMaximumLabel.Size = new System.Drawing.Size(165, 15);
			this.multipleMatchMaximumLabel.TabIndex = 12;
			this.multipleMatchMaximumLabel.Text = "Maximum streets returned:";
			this.multipleMatchMaximumLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// OptionsBaseControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.multipleMatchMaximumNumericEditor);
			this.Controls.Add(this.multipleMatchMaximumLabel);
			this.Controls.Add(this.dataSetLabel);
			this.Controls.Add(this.dataSetComboBox);
			this.Controls.Add(this.metersLabel2);
			this.Controls.Add(this.metersLabel1);
			this.Controls.Add(this.numericEditor2);
			this.Controls.Add(this.numericEditor1);
			this.Controls.Add(this.editorLabel1);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.editorLabel2);
			this.Name = "OptionsBaseControl";
			this.Size = new System.Drawing.Size(680, 240);
			((System.ComponentModel.ISupportInitialize)(this.dataSetComboBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1)).EndInit();
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.multipleMatchMaximumNumericEditor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Load the current values of the properties and
		/// selects the value for the comboboxes
		/// </summary>
		public virtual void LoadData()
		{
			string strValue;

			// Requires Values to have been set. A key that is absent leaves the designer default
			// in place, which is 20 for the numbers and Decimal for the format.
			foreach(string strProp in propertySet.Keys)
			{
				switch(strProp)
				{
					case MULTIMATCH_MAX:
						strValue = propertySet[strProp].ToString();
						
						// An empty string falls back to the default; otherwise the raw string is
						// handed to the numeric editor as its Value.
						if (strValue == string.Empty)
						{
							multipleMatchMaximumNumericEditor.Value = MULTIMATCH_MAX_VAL;
						}
						else
						{
							multipleMatchMaximumNumericEditor.Value = strValue;
						}
						break;
					case LON_DISTANCE:
						strValue = propertySet[strProp].ToString();
						
						if (strValue == string.Empty)
						{
							numericEditor1.Value = LON_DISTANCE_VAL;
						}
						else
						{
							numericEditor1.Value = strValue;
						}
						break;
					case LAT_DISTANCE:
						strValue = propertySet[strProp].ToString();
						
						if (strValue == string.Empty)
						{
							numericEditor2.Value = LAT_DISTANCE_VAL;
						}
						else
						{
							numericEditor2.Value = strValue;
						}
						break;
					case SQUEEZE:
						strValue = propertySet[strProp].ToString();
						
						if(strValue==string.Empty)
						{
							numericEditor2.Value = SQUEEZE_VAL;
						}
						else
						{
							numericEditor2.Value = strValue;
						}
						break;
					case DISTANCE:
						strValue = propertySet[strProp].ToString();
						
						if (strValue == string.Empty)
						{
							numericEditor1.Value = DISTANCE_VAL;
						}
						else
						{
							numericEditor1.Value = strValue;
						}

						break;
					case OFFSET:
						strValue = propertySet[strProp].ToString();
						
						if(strValue == string.Empty)
						{
							numericEditor1.Value = OFFSET_VAL;
						}
						else
						{
							numericEditor1.Value = strValue;
						}

						break;
					case LAT_LON_FORMAT:
						strValue = propertySet[strProp].ToString();

						// The comparison is exact, so "Integer" selects integer, while empty or
						// any other text such as "integer" selects decimal.
						if (strValue == string.Empty) strValue = DECIMAL;

						if (strValue == INTEGER)
						{
							integerRadioButton.Checked = true;
						}
						else
						{
							decimalRadioButton.Checked = true;
						}
			
						break;
					case DATA_SET:
						strValue = propertySet[strProp].ToString();
						// If the combo throws on a value it cannot take, the selection falls back
						// to NAVTEQ.
						try
						{
							dataSetComboBox.Value = strValue;
						}
						catch
						{
							dataSetComboBox.Value = DATA_SET_VAL;
						}
						break;
				}
			}
						
		}

		/// <summary>
		/// Creates a list of legal values and displays them in dropdowns
		/// </summary>
		public virtual void LoadSchema()
		{
			// Labels are refreshed on every call, even when the provider list is already filled.
			SetupDefaultLabels();

			// The list is built only once, so repeated LoadSchema calls do not add duplicate
			// items.
			if (dataSetComboBox.ItemCount == 0)
			{
				foreach (string provider in Enum.GetNames(typeof (DataProviderType)))
				{
					// The enum member name is the item value, and its localized string from locRM
					// is the label. Members whose resource lookup leaves Value or Label null are
					// skipped.
					legalValue.SetLegalValue(locRM.GetString(provider), provider);
					if (legalValue.Value != null && legalValue.Label != null)
					{
						dataSetComboBox.AddItem(legalValue.Value, legalValue.Label);
					}
				}

				if (dataSetComboBox.ItemCount != 0)
				{
					dataSetComboBox.Sort(System.Windows.Forms.SortOrder.Ascending);
				}
			}
		}

		/// <summary>
		/// Saves the current property values
		/// </summary>
		public virtual void SaveChanges()
		{
			string strValue;

			// The two radio buttons share panel2, so exactly one is checked and the format is
			// always written.
			if (decimalRadioButton.Checked)
			{
				strValue = DECIMAL;
			}
			else
			{
				strValue = INTEGER;
			}

			propertySet[LAT_LON_FORMAT] = strValue;
						
			// The provider is written only when the list is populated and something is selected;
			// otherwise any stored DATA_SET stays unchanged.
			if(dataSetComboBox.ItemCount != 0 && dataSetComboBox.Value != null)
			{
				strValue = dataSetComboBox.Value.ToString();
				// An empty selection is stored as "NAVTEQ", while selecting the NAVTEQ member
				// stores an empty string. Any other provider name is stored as it is.
				if(strValue == string.Empty)
				{
					strValue = DATA_SET_VAL;
				}
				else if (strValue.Equals(Enum.GetName(typeof(DataProviderType),DataProviderType.NAVTEQ)))
				{
					strValue = string.Empty;
				}
				propertySet[DATA_SET] = strValue;
			}
		}

		#endregion

		#region IProductPlugInControl Members

		/// <summary>
		/// Sets the name value collection containing the plug-in properties
		/// </summary>
		public NameValueCollection Values
		{
			set
			{
				// Must be assigned before LoadData or SaveChanges, which both index this
				// collection directly.
				this.propertySet = value;
			}
		}

		/// <summary>
		/// gets set the PlugInContext
		/// </summary>		
		[Browsable(false)]
		public IPlugInContext Context
		{
			// The context is accepted and discarded.
			set
			{
			}
		}

		public ResourceManager ResourceManager
		{
			set
			{
				// Must be assigned before LoadSchema or SetupDefaultLabels, which read every label
				// text from it.
				this.locRM = value;
			}
		}

		#endregion

		/// <summary>
		/// Virtual, so subclasses can localize their own controls; it is called at the start of
		/// LoadSchema.
		/// </summary>
		public virtual void SetupDefaultLabels()
		{
			dataSetLabel.Text = locRM.GetString("DataSetLabel");
			dataSetComboBox.Text = locRM.GetString("DataSetComboBox");
			latLonFormatLabel.Text = locRM.GetString("LatLonFormatLabel");
			integerRadioButton.Text = locRM.GetString("IntegerRadioButton");
			decimalRadioButton.Text = locRM.GetString("DecimalRadioButton");
			multipleMatchMaximumLabel.Text = locRM.GetString("MultipleMatchMaximumLabel");
		}

		#region Event Methods
		/// <summary>
		/// Notifies the parent that the content of the properties in this control 
		/// has been changed.
		/// </summary>
		private void ControlChanged(object sender, System.EventArgs e)
		{
			// Wired to the value or checked-changed event of each editor, combo and radio button.
			this.IsDirty = true;
		}
		
		protected void OnContentChanged()
		{
			if (this.ContentChanged != null)
			{
				this.ContentChanged(string.Empty,System.EventArgs.Empty);
			}
		}
		#endregion
	}
}
