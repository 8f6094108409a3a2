/*
 * A Windows Forms options control that hosts one page per PlugInType name and shows them beside a
 * list bar with Geocoding, Matching and Output items. The constructor builds the pages through a
 * factory, wires them to one another, and shows the Geocoding page; choosing a bar item swaps the
 * page that is shown. Setting Values hands the shared property collection and the context to every
 * page and reloads them with change events unhooked. Once loading ends, any page change sets
 * IsDirty, which raises ContentChanged. Context must be set before Values, because the context is
 * copied only while loading. Validation and saving are delegated to each page.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Collections;
using System.Collections.Specialized;
using System.Resources;
using System.Windows.Forms;
using Infragistics.Win.UltraWinExplorerBar;

using Elvizo.IXNEDEX.Controls;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;
using Elvizo.IXNEDEX.PlugIn.ProductGUI;
using Elvizo.IXNEDEX.PlugIn.GeoTAX.AssignGeoTAXInfo;



namespace Elvizo.IXNEDEX.PlugIn.GeoTax.AssignGeoTAXInfo
{
	/// <summary>
	/// Summary description for AssignGeoTAXInfoControl.
	/// </summary> 
	public class AssignGeoTAXInfoControl : Elvizo.IXNEDEX.Controls.UserControl
	{
		/// <summary>
		/// The same collection instance is given to every page in LoadData.
		/// </summary>
		private NameValueCollection propertySet;
		private bool dirty;
        private ResourceManager LocRM;
        private IPlugInContext context;
		private System.Windows.Forms.Control currentPage;
		/// <summary>
		/// Pages are keyed by PlugInType name, so iteration runs in alphabetical key order, not in
		/// enum order. The keys must match the bar item keys, because DisplayPlugInView and
		/// SetupExplorerBarUpdates index Items by them.
		/// </summary>
		private SortedList controlCollection = new SortedList();
		/// <summary>
		/// Kept so that a page swapped in later gets the current enabled state.
		/// </summary>
		private bool enabled = true;
		/// <summary>
		/// True only while LoadData runs, so that IsDirty does not raise ContentChanged during a
		/// reload.
		/// </summary>
		private bool loading;
        private const string GROUP_KEY = "GeocodeGroup";
      
      
       
        #region Constructor and Destructors
        /// <summary>
		/// Constructor
		/// </summary>
        public AssignGeoTAXInfoControl()
		{
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Given to each page in LoadSchema before that page loads its schema.
            LocRM = new ResourceManager("Elvizo.IXNEDEX.PlugIn.GeoTax.AssignGeoTAXInfo.AssignGeoTAXInfoStrings", this.GetType().Assembly);

            // Must run before DisplayPlugInView, which looks the page up in controlCollection.
            InitializeControls();

            // Enum.GetName returns the member name "Geocoding", which is both the page key and the
            // bar item key.
            DisplayPlugInView(Enum.GetName(typeof(PlugInType), PlugInType.Geocoding));
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
				// Only the current page is inside Controls, so hidden pages are disposed here
				// explicitly.
				foreach (Control page in controlCollection.Values)
					page.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion    

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarElvizo = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem geocodeItem = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem matchItem = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem outputItem = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.explorerBar1 = new Elvizo.IXNEDEX.Controls.ExplorerBar();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // explorerBar1
            // 
            this.explorerBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left));
            geocodeItem.Key = "Geocoding";
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            geocodeItem.Settings.AppearancesLarge.ActiveAppearance = appearance2;
            appearance1.Image = Elvizo.IXNEDEX.PlugIn.GeoTax.AssignGeoTAXInfo.Properties.Resources.geocoding;
            geocodeItem.Settings.AppearancesLarge.Appearance = appearance1;
            geocodeItem.Settings.MaxLines = 2;
            geocodeItem.Text = "Geocoding";
            matchItem.Key = "Matching";
            appearance4.BackColor = System.Drawing.SystemColors.ActiveBorder;
            matchItem.Settings.AppearancesLarge.ActiveAppearance = appearance4;
            appearance3.Image = Elvizo.IXNEDEX.PlugIn.GeoTax.AssignGeoTAXInfo.Properties.Resources.addressSearching;
            matchItem.Settings.AppearancesLarge.Appearance = appearance3;
            matchItem.Text = "Matching";
            outputItem.Key = "Output";
            appearance6.BackColor = System.Drawing.SystemColors.ActiveBorder;
            outputItem.Settings.AppearancesLarge.ActiveAppearance = appearance6;
            appearance5.Image = Elvizo.IXNEDEX.PlugIn.GeoTax.AssignGeoTAXInfo.Properties.Resources.data;
            outputItem.Settings.AppearancesLarge.Appearance = appearance5;
            outputItem.Settings.MaxLines = 2;
            outputItem.Text = "Output";
            ultraExplorerBarElvizo.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            geocodeItem,
            matchItem,
            outputItem});
            ultraExplorerBarElvizo.Key = GROUP_KEY;
            ultraExplorerBarElvizo.Text = "";
            this.explorerBar1.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarElvizo});
            this.explorerBar1.GroupSettings.BorderStyleItemArea = Infragistics.Win.UIElementBorderStyle.Solid;
            this.explorerBar1.GroupSettings.HeaderButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.explorerBar1.GroupSpacing = 0;
            this.explorerBar1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.explorerBar1.Location = new System.Drawing.Point(10, 10);
            this.explorerBar1.Name = "explorerBar1";
            this.explorerBar1.Size = new System.Drawing.Size(145, 537);
            this.explorerBar1.Style = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle.Listbar;
            this.explorerBar1.TabIndex = 2;
            this.explorerBar1.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.explorerBar1.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.explorerBar1.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.Standard;
            this.explorerBar1.ActiveItemChanged += new Infragistics.Win.UltraWinExplorerBar.ActiveItemChangedEventHandler(this.explorerBar1_ActiveItemChanged);
            // 
            // AssignGeoTAXInfoControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.explorerBar1);
            this.MinimumSize = new System.Drawing.Size(665, 555);
            this.Name = "AssignGeoTAXInfoControl";
            this.Padding = new System.Windows.Forms.Padding(10, 10, 5, 5);
            this.Size = new System.Drawing.Size(670, 555);
            this.Load += new System.EventHandler(this.AssignGeoTAXInfoControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

		}		

		#endregion		


        internal void SaveChanges()
        {
            // Each page saves itself, in sorted key order.
            foreach (IProductPlugInControl control in controlCollection.Values)
            {
                control.SaveChanges();
            }
        }

        
        #region Properties and Event Handlers Methods
        /// <summary>
        /// Indicates whether the content of the controls in view has changed
        /// </summary>
        internal bool IsDirty
		{
			get
			{
				return dirty;
			}
			set
			{
				dirty = value;
				// Raises the event only when the control becomes dirty outside a load; assigning
				// false never raises it.
				if (dirty && !loading)
				{
					OnContentChanged();
				}
			}
		}

		/// <summary>
		/// Event raised to update Data
		/// </summary>
		public event System.EventHandler ContentChanged;

		/// <summary>
		/// Sets up the configuration values of the Control
		/// </summary> 
		internal NameValueCollection Values
		{
			get { return propertySet; }
			set
			{
				propertySet = value; 
				// Every assignment triggers a full reload of all pages.
				LoadData(); 
			}
		}

		/// <summary>
		/// Sets the IPlugInContext for product specific Information.
		/// </summary>
		internal IPlugInContext Context
		{
			set
			{
				context = value;
			}
		}
		#endregion
        #region Internal Methods and Data Saving/Loading

		private void InitializeControls()
		{
			IProductPlugInControl control;

			PlugInControlFactory factory = new PlugInControlFactory();

            // The factory is asked for one page per enum name, and names for which it returns null
            // are skipped.
            foreach (string typeName in Enum.GetNames(typeof(PlugInType)))
            {
                control = factory.GetPlugInControl(typeName);

                if (control is AddressSearchingControl)
                {
                    geocodingControl = control as AddressSearchingControl;
                }
                else if (control is OutputDataControl)
                {
                    outputControl = control as OutputDataControl;
                }
                else if (control is MatchingOptionsControl)
                {
                    matchingControl = control as MatchingOptionsControl;
                }

                if (control != null)
                {
                    controlCollection.Add(typeName, control);
                }
            }

            // These three fields are used without null checks, so a NullReferenceException follows
            // if the factory does not produce all three page types.
            outputControl.MatchingControl = geocodingControl;
            // When the address searching page changes its data source, the matching page refreshes
            // its database-dependent controls.
            geocodingControl.DataSourceChangedEvent += delegate { matchingControl.UpdateDatabaseDependentControls(); };

            // This needs the bar items from InitializeComponent and the registered pages.
            SetupExplorerBarUpdates();
		}


		/// <summary>
		/// Initializes the controls in the view.
		/// </summary>
		private void LoadData()
		{
			loading = true;
		
			LoadSchema();

			// Unhooking first keeps load-time changes from marking the control dirty. It also
			// stops a repeated Values assignment from attaching ControlChanged twice, because
			// EnableControlEvents adds one handler per call.
			DisabledControlEvents();

			foreach (IProductPlugInControl control in controlCollection.Values)
			{
				// All pages share one collection and one context.
				control.Values = this.propertySet;
				control.Context = this.context;
				control.LoadData();
			}

			this.IsDirty = false;

			EnableControlEvents();

			loading = false;
		}


		private void LoadSchema()
		{
			foreach (IProductPlugInControl control in controlCollection.Values)
			{
				control.ResourceManager = LocRM;
				control.LoadSchema();
			}
		}


		/// <summary>
		/// Property Changed Event Handler for controls in view
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ControlChanged(object sender, System.EventArgs e)
		{
			this.IsDirty = true;
		}


		/// <summary>
		/// Enables events for controls in view
		/// </summary>
		private void EnableControlEvents()
		{
			foreach (IProductPlugInControl control in controlCollection.Values)
			{
				control.ContentChanged += new EventHandler(ControlChanged);
			}
		}


		/// <summary>
		/// Disables events for controls in view
		/// </summary>
		private void DisabledControlEvents()
		{
			try
			{
				foreach (IProductPlugInControl control in controlCollection.Values)
				{
					// A new delegate with the same target and method compares equal to the
					// attached one, so the removal works.
					control.ContentChanged -= new EventHandler(ControlChanged);
				}
			}
			catch
			{
				//If exception is occurring just unhook any events. No Messages
			}
		}


		/// <summary>
		/// Notify the caller that the content has been changed.
		/// </summary>
		private void OnContentChanged()
		{
			if (ContentChanged != null)
			{
				// Sender and arguments are both null, so subscribers cannot rely on them.
				ContentChanged(null, null);
			}

		}


		private void DisplayPlugInView(string key)
		{
			if (currentPage != null)
			{
				// The old page is only detached from Controls; it stays in controlCollection and
				// is disposed in Dispose.
				this.Controls.Remove(currentPage);
			}

			// The SortedList indexer returns null for an unknown key, so the old page is removed
			// and nothing replaces it.
			IProductPlugInControl control = controlCollection[key] as IProductPlugInControl;

			currentPage = control as System.Windows.Forms.Control;

			if (currentPage != null)
			{
				// The page sits directly right of the bar. With the bar at (10,10) and width 145,
				// the page goes to (155,10).
				currentPage.Location = new Point(explorerBar1.Location.X + explorerBar1.Width, explorerBar1.Location.Y);
				currentPage.Enabled = enabled;
				currentPage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
				this.Controls.Add(currentPage);
				// This keeps the bar highlight in step when a page is shown from code, such as
				// from the constructor.
				this.explorerBar1.ActiveItem = this.explorerBar1.Groups[0].Items[key];
			}
		}

		private void SetupExplorerBarUpdates()
		{
			foreach (string key in controlCollection.Keys)
			{
				// Each page key must exist as an item in the first bar group.
				Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem item = this.explorerBar1.Groups[0].Items[key];
				IUpdatesExplorerBarItem updateableControl = controlCollection[key] as IUpdatesExplorerBarItem;

				if (updateableControl != null)
				{
					updateableControl.Item = item;
				}
			}
		}

        #endregion

        

        #region ProductPlugInControl Properties
        /// <summary>
        /// This Information is used by the host to display the help manual.
        /// </summary>
        public string HelpTopic
        {
            get
            {
                string help = string.Empty;

                // Any key other than Matching or Output falls back to the Geocoding topic.
                switch (this.explorerBar1.ActiveItem.Key)
                {
                    case "Geocoding":
                    default:
                        help = "AssignGeoTAXInfo_Options_Geocoding.html";
                        break;
                    case "Matching":
                        help = "AssignGeoTAXInfo_Options_AddressSearching.html";
                        break;
                    case "Output":
                        help = "AssignGeoTAXInfo_Options_OutputData.html";
                        break;
                }

                return help;
            }
        }


        /// <summary>
        /// Validates that all required data is entered in the controls.
        /// </summary>
        /// <returns>The collected validation errors, if any</returns>
        public ValidationResult ValidateControl()
        {
            StringCollection errors = new StringCollection();

            foreach (IProductPlugInControl control in controlCollection.Values)
            {
                // Only pages that implement IValidation and report not validated add their error
                // text.
                if (control is IValidation && !(control as IValidation).IsValidated)
                {
                    errors.Add((control as IValidation).GetError);
                }
            }

            if (errors.Count == 0)
            {
                // A success result carries a null error array.
                return new ValidationResult(null, true);
            }
            else
            {
                string[] errorArray = new string[errors.Count];
                errors.CopyTo(errorArray, 0);
                return new ValidationResult(errorArray, false);
            }
        }
        #endregion


        #region Eventhandlers
        private void explorerBar1_ActiveItemChanged(object sender, Infragistics.Win.UltraWinExplorerBar.ItemEventArgs e)
        {
            DisplayPlugInView(e.Item.Key);
        }

		private void AssignGeoTAXInfoControl_Load(object sender, System.EventArgs e)
		{
			//Load Databases after resources are loaded
			try
			{
				// This runs on Load, after construction. Any exception ends the loop and is
				// swallowed, so pages later in key order do not load their databases.
				foreach (string key in controlCollection.Keys)
				{
					IDatabasesLoad loadControl = controlCollection[key] as IDatabasesLoad;

					if (loadControl != null)
					{
						loadControl.LoadDatabases();
					}
				}
            }
			catch(Exception)
			{}
		}

        #endregion
        #region Fields and Properties

        /// <summary>
        /// Typed references captured in InitializeControls for wiring pages to each other.
        /// </summary>
        AddressSearchingControl geocodingControl;
        OutputDataControl outputControl;
        MatchingOptionsControl matchingControl;
        IContainer components;
        ExplorerBar explorerBar1;

		/// <summary>
		/// Enable/Disable display of control
		/// </summary>
		public bool Enabled
		{
			set
			{
				enabled = value;
				// The change applies now to the shown page and, through the enabled field, to
				// pages shown later.
				if (currentPage != null)
				{
					currentPage.Enabled = enabled;
				}
			}
		}

		#endregion

    }
}
