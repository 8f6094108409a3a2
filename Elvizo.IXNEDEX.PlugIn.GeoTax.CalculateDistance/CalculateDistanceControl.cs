/*
 * Edits the option set for the distance calculation: assigning Values stores the caller's
 * collection and LoadData copies its lat/long format and return units into the radio buttons,
 * check box and combo box, while SaveChanges turns the current control states back into strings
 * written into that same collection. The loadingData flag keeps the change events that LoadData
 * itself fires from marking the page dirty. Setting the IsDirty property to true raises
 * ContentChanged, which is how a host learns that the user changed something. The constructor
 * fills the combo box with the ReturnUnitsType names before any data is loaded.
 */
using System;
using System.Collections.Specialized;
using System.Resources;
using System.Windows.Forms;
using Elvizo.IXNEDEX.PlugIn.ProductGUI;
using Elvizo.IXNEDEX.Controls;

namespace Elvizo.IXNEDEX.PlugIn.GeoTax.CalculateDistance
{
	/// <summary>
	/// Summary description for CalculateDistanceControl.
	/// </summary>
	public partial class CalculateDistanceControl : Elvizo.IXNEDEX.Controls.UserControl
	{
		#region Constants

		/// <summary>
		/// LAT_LONG_FORMAT and RETURN_UNITS are keys in the option collection, and DEG_MIN_SEC
		/// through DECIMAL_ASSUMED are the values stored under LAT_LONG_FORMAT.
		/// </summary>
		private const string LAT_LONG_FORMAT = "LatLongFormat";
		private const string DEG_MIN_SEC = "DegMinSec";
		private const string PRE_ZERO = "PreZero";
		private const string PREZERO_DECIMAL = "PreZeroDecimal";
		private const string DECIMAL = "Decimal";
		private const string DECIMAL_ASSUMED = "DecimalAssumed";
		private const string LAT_LONG_OFFSET = "LatLongOffset";
		private const string LAT_LONG_OFFSET_VAL = "0";
		private const string RETURN_UNITS = "ReturnUnits";
		/// <summary>
		/// Units shown when the stored return units value is an empty string.
		/// </summary>
		private const string RETURN_UNITS_VAL = "miles";

		#endregion

		#region Fields

		/// <summary>
		/// Held by reference, so SaveChanges changes the caller's collection in place.
		/// </summary>
		private NameValueCollection propertySet;
		private bool dirty;
		/// <summary>
		/// True only while LoadData runs, so that checking controls from code is not treated as a
		/// user edit.
		/// </summary>
		private bool loadingData;
		private ResourceManager locRM;
		// for handling events for a combo box
		LegalValue legalValue = new LegalValue();

		#endregion

		#region Events

		public event EventHandler ContentChanged;

		#endregion

		#region Initialization

		public CalculateDistanceControl()
		{
			InitializeComponent();

			// Resource manager
			locRM = new ResourceManager("Elvizo.IXNEDEX.PlugIn.GeoTax.CalculateDistance.CalculateDistanceStrings", GetType().Assembly);

			SetupLabels();
			// Before any data is loaded, the page shows decimal degrees with the decimal point
			// included and a directional indicator.
			EnableDisableControls(PREZERO_DECIMAL);

			// Return Units
			foreach(string unitsval in Enum.GetNames(typeof(ReturnUnitsType)))
			{
				// The localized text is the visible label and the enum name is the value, so the
				// stored units stay ft, km, meters or miles in any language.
				legalValue.SetLegalValue(locRM.GetString(unitsval), unitsval);
				this.comboBox1.AddItem(legalValue.Value, legalValue.Label);
			}
			this.comboBox1.RebindControl();
		}

		#endregion

		#region Properties

		public NameValueCollection Values
		{
			get
			{
				return propertySet;
			}
			set
			{
				// LoadData runs at once and walks value.Keys, so assigning null throws.
				propertySet = value;
				this.LoadData();
			}
		}
		#endregion

		#region Public Methods

		public void LoadData()
		{
			loadingData = true;
			// Only keys present in the collection are applied, and a missing key leaves that
			// control as it is.
			foreach(string key in propertySet.Keys)
			{
				switch(key)
				{
					// This page has no offset control: the offset stays in the options as stored,
					// and comboBox1 holds the return units alone.
					case LAT_LONG_OFFSET:
						break;

					case RETURN_UNITS:
						string units = propertySet[key];
						// Only the empty string falls back to miles; a null value goes to the else
						// branch and sets the combo box to null.
						if (units == "")
						{
							comboBox1.Value = RETURN_UNITS_VAL;
						}
						else
						{
							comboBox1.Value = units;
						}
						break;

					case LAT_LONG_FORMAT:
						string val = propertySet[key];	// Ensure has a value
						// A null or empty value loads as PREZERO_DECIMAL, and an unknown string
						// leaves the controls unchanged because EnableDisableControls ignores it.
						if (val == null || val.Equals(String.Empty))
						{
							val = PREZERO_DECIMAL;
						}
						EnableDisableControls(val);
						break;

					default:
						break;
				}
			}
			// Setting false raises no event, so loading never reports a change.
			IsDirty = false;
			loadingData = false;
		}
		public void SaveChanges()
		{
			// This mapping is the inverse of EnableDisableControls. For example, decimal degrees
			// with the decimal point unchecked and signed values selected gives "DecimalAssumed".
			// If neither main radio button is checked, an empty string is stored.
			string latLonFormatVal = String.Empty;
			if (latlongDMSRadioBtn.Checked)
			{
				latLonFormatVal = DEG_MIN_SEC;
			}
			else if (latlongDecimalRadioBtn.Checked)
			{
				if (latlongDecimalAssumedCheckBox.Checked && latlongPreZeroRadioBtn.Checked)
				{
					latLonFormatVal = PREZERO_DECIMAL;
				}
				else if (latlongDecimalAssumedCheckBox.Checked && latlongPreZeroDecimalRadioBtn.Checked)
				{
					latLonFormatVal = DECIMAL;
				}
				else if (!latlongDecimalAssumedCheckBox.Checked && latlongPreZeroRadioBtn.Checked)
				{
					latLonFormatVal = PRE_ZERO;
				}
				else if (!latlongDecimalAssumedCheckBox.Checked && latlongPreZeroDecimalRadioBtn.Checked)
				{
					latLonFormatVal = DECIMAL_ASSUMED;
				}
			}
			propertySet[LAT_LONG_FORMAT] = latLonFormatVal;

			// Get the Units value
			string retUnitsVal = comboBox1.Value;
			propertySet[RETURN_UNITS] = retUnitsVal;

			this.IsDirty = false;
		}

		#endregion

		#region Control Methods

		/// <summary>
		/// Write-only; each assignment of true raises ContentChanged, even if the page is already
		/// dirty.
		/// </summary>
		private bool IsDirty
		{
			set
			{
				dirty = value;
				if (dirty)
				{
					this.OnContentChanged();
				}
			}
		}

		private void ControlChanged(object sender, EventArgs e)
		{
			if (!loadingData)
			{
				IsDirty = true;
			}
		}

		/// <summary>
		/// Selecting degrees, minutes and seconds resets the sub-options to the directional
		/// indicator and disables their panel, and any other selection enables it again. The
		/// handler runs for both radio buttons in a switch, the one being cleared and the one being
		/// set.
		/// </summary>
		private void CheckedChanged(object sender, EventArgs e)
		{
			//Specific code for Latlong DMS radiobutton
			if(latlongDMSRadioBtn.Checked)
			{
				latlongPreZeroRadioBtn.Checked = true;
				preZeroDecimalPanel.Enabled = false;
			}
			else
			{
				preZeroDecimalPanel.Enabled = true;
			}
			if(!loadingData)
			{
				IsDirty = true;
			}
		}
		/// <summary>
		/// label1 is assigned twice, so the "ReturnDistance" string is the one it shows.
		/// </summary>
		public void SetupLabels()
		{
			latlongPreZeroDecimalRadioBtn.Text = locRM.GetString("LatlongPreZeroDecimalRadioBtn");
			latlongPreZeroRadioBtn.Text = locRM.GetString("LatlongPreZeroRadioBtn");
			latlongDecimalAssumedCheckBox.Text = locRM.GetString("LatlongDecimalAssumedCheckBox");
			latlongDecimalRadioBtn.Text = locRM.GetString("LatlongDecimalRadioBtn");
			latlongDMSRadioBtn.Text = locRM.GetString("LatlongDMSRadioBtn");
			latLonFormatLabel.Text = locRM.GetString("LatLonFormatLabel");
			label1.Text = locRM.GetString("OffSetLabel");
			label2.Text = locRM.GetString("LatLonFormatLabelLabel");
			groupLabel2.Text = locRM.GetString("OptionsLabel");
			label1.Text = locRM.GetString("ReturnDistance");
		}
		/// <summary>
		/// Sets the controls to match a stored format value. Setting Checked fires CheckedChanged
		/// and ControlChanged, so callers outside construction must set loadingData first to avoid
		/// marking the page dirty.
		/// </summary>
		void EnableDisableControls(string value)
		{
			switch(value)
			{
				case DEG_MIN_SEC:
					latlongDMSRadioBtn.Checked = true;
					latlongPreZeroRadioBtn.Checked = true;
					latlongDecimalAssumedCheckBox.Checked = false;
					preZeroDecimalPanel.Enabled = false;
					break;
				case DECIMAL:
					latlongDecimalRadioBtn.Checked = true;
					latlongPreZeroDecimalRadioBtn.Checked = true;
					latlongDecimalAssumedCheckBox.Checked = true;
					preZeroDecimalPanel.Enabled = true;
					break;
				case DECIMAL_ASSUMED:
					latlongDecimalRadioBtn.Checked = true;
					latlongDecimalAssumedCheckBox.Checked = false;
					latlongPreZeroDecimalRadioBtn.Checked = true;
					preZeroDecimalPanel.Enabled = true;
					break;
				case PREZERO_DECIMAL:
					latlongDecimalRadioBtn.Checked = true;
					latlongDecimalAssumedCheckBox.Checked = true;
					latlongPreZeroRadioBtn.Checked = true;
					preZeroDecimalPanel.Enabled = true;
					break;
				case PRE_ZERO:
					latlongDecimalRadioBtn.Checked = true;
					latlongDecimalAssumedCheckBox.Checked = false;
					latlongPreZeroRadioBtn.Checked = true;
					preZeroDecimalPanel.Enabled = true;
					break;
				default:
					break;
			}
		}
		#endregion

		/// <summary>
		/// Raised with a null sender and null arguments, and does nothing when there are no
		/// subscribers.
		/// </summary>
		private void OnContentChanged()
		{
			if (ContentChanged != null)
				ContentChanged(null, null);
		}
	}
}
