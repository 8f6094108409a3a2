/*
 * Hosts a set of nested option pages behind an explorer bar and shows one page at a time to the
 * right of the bar. The constructor asks a factory for a control for each PlugInType name, keeps
 * each non-null result in a SortedList under that name, links the pages to their bar items and
 * opens the Geocoding page. Context must be set before Values, because assigning Values pushes the
 * schema, then the property set and context, into every page. Dirty tracking is paused during that
 * load. Later page edits mark the control dirty and raise ContentChanged. SaveChanges and
 * ValidateControl reach every page.
 */
#region

using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Elvizo.IXNEDEX.Controls;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;
using Elvizo.IXNEDEX.PlugIn.ProductGUI;
using Infragistics.Win.UltraWinExplorerBar;
using Elvizo.IXNEDEX.PlugIn.GeoTax.ReverseGeoTAXInfoLookup.Properties;

#endregion

namespace Elvizo.IXNEDEX.PlugIn.GeoTax.ReverseGeoTAXInfoLookup
{
    public class ReverseGeoTAXInfoLookupControl : Elvizo.IXNEDEX.Controls.UserControl
    {
        private const string GROUP_KEY = "GeocodeGroup";

        /// <summary>
        /// Last value given to Enabled. It is applied to each page as it is shown, so a page
        /// switched in later gets the same state.
        /// </summary>
        private bool enabled = true;

        private NameValueCollection propertySet;
        private bool dirty;

        private ResourceManager LocRM;

        /// <summary>
        /// Pages keyed by PlugInType name. The keys must equal the explorer bar item keys
        /// ("Geocoding", "Output"), because DisplayPlugInView and SetupExplorerBarUpdates look
        /// items up by them. Pages are visited in sorted key order.
        /// </summary>
        private SortedList controlCollection = new SortedList();

        #region Dirt Flag
        /// <summary>
        /// True only while LoadData runs. It stops IsDirty from raising ContentChanged for changes
        /// made by the load itself.
        /// </summary>
        private bool loading;

        public event EventHandler ContentChanged;
        #endregion
        private Container components;
        private ExplorerBar explorerBar1;
        private IPlugInContext context;
        /// <summary>
        /// Page currently added to Controls. It is null before the first display, or after a key
        /// that had no page.
        /// </summary>
        private Control currentPage;
        private Elvizo.IXNEDEX.PlugIn.GeoTAX.ReverseGeoTAXInfoLookup.AddressSearchingControl geocodingControl;
        private OutputDataControl outputControl;

        public ReverseGeoTAXInfoLookupControl()
        {
            InitializeComponent();
            LocRM = new ResourceManager("Elvizo.IXNEDEX.PlugIn.GeoTax.ReverseGeoTAXInfoLookup.ReverseGeoTAXInfoLookupStrings",
                                        GetType().Assembly);

            InitializeControls();
            // InitializeControls must run first so the Geocoding page is already in
            // controlCollection.
            DisplayPlugInView(Enum.GetName(typeof(PlugInType), PlugInType.Geocoding));
        }

        #region Component Designer generated code

        ///<summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        ///</summary>
        /// <param name="disposing"> true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            // Pages that are not on screen are not children of this control, so they are disposed
            // here from the collection.
            if (disposing) foreach (Control page in controlCollection.Values) page.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarElvizo = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.explorerBar1 = new Elvizo.IXNEDEX.Controls.ExplorerBar();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // explorerBar1
            // 
            this.explorerBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            ultraExplorerBarItem1.Key = "Geocoding";
            appearance13.BackColor = System.Drawing.SystemColors.ActiveBorder;
            ultraExplorerBarItem1.Settings.AppearancesLarge.ActiveAppearance = appearance13;
            appearance8.Image = Resources.geocoding;
            ultraExplorerBarItem1.Settings.AppearancesLarge.Appearance = appearance8;
            ultraExplorerBarItem1.Settings.MaxLines = 2;
            ultraExplorerBarItem1.Text = "Geocoding";
            ultraExplorerBarItem2.Key = "Output";
            appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
            ultraExplorerBarItem2.Settings.AppearancesLarge.ActiveAppearance = appearance3;
            appearance11.Image = Resources.data;
            ultraExplorerBarItem2.Settings.AppearancesLarge.Appearance = appearance11;
            ultraExplorerBarItem2.Settings.MaxLines = 2;
            ultraExplorerBarItem2.Text = "Output";
            ultraExplorerBarElvizo.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ultraExplorerBarItem1,
            ultraExplorerBarItem2});
            ultraExplorerBarElvizo.Key = GROUP_KEY;
            ultraExplorerBarElvizo.Text = "";
            this.explorerBar1.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarElvizo});
            this.explorerBar1.GroupSettings.BorderStyleItemArea = Infragistics.Win.UIElementBorderStyle.Solid;
            this.explorerBar1.GroupSettings.HeaderButtonStyle = Infragistics.Win.UIElementButtonStyle.Popup;
            this.explorerBar1.GroupSpacing = 0;
            this.explorerBar1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.explorerBar1.Location = new System.Drawing.Point(10, 10);
            this.explorerBar1.Name = "explorerBar1";
            this.explorerBar1.Size = new System.Drawing.Size(145, 537);
            this.explorerBar1.Style = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle.Listbar;
            this.explorerBar1.TabIndex = 2;
            this.explorerBar1.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.explorerBar1.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.explorerBar1.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.Office2003;
            this.explorerBar1.ActiveItemChanged += new Infragistics.Win.UltraWinExplorerBar.ActiveItemChangedEventHandler(this.explorerBar1_ActiveItemChanged);
            // 
            // ReverseGeoTAXInfoLookupControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.explorerBar1);
            this.MinimumSize = new System.Drawing.Size(665, 555);
            this.Name = "ReverseGeoTAXInfoLookupControl";
            this.Padding = new System.Windows.Forms.Padding(10, 10, 5, 5);
            this.Size = new System.Drawing.Size(670, 555);
            this.Load += new System.EventHandler(this.ReverseGeoTAXInfoLookupControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region Public Interface

        /// <summary>
        /// Each page saves its own part, in key order.
        /// </summary>
        internal void SaveChanges()
        {
            foreach(IProductPlugInControl control in controlCollection.Values)
                control.SaveChanges();
        }

        internal bool IsDirty
        {
            get { return dirty; }
            // Only a change to true raises ContentChanged, and only outside a load. Setting false
            // never notifies.
            set
            {
                dirty = value;
                if (dirty && !loading)
                    OnContentChanged();
            }
        }

        internal NameValueCollection Values
        {
            get { return propertySet; }
            // Assigning replaces the property set and reloads every page at once, using whatever
            // context is set at that moment.
            set
            {
                propertySet = value;
                LoadData();
            }
        }

        internal IPlugInContext Context
        {
            set
            {
                context = value;
            }
        }
        #endregion

        #region Nested Table Controls
        private void InitializeControls()
        {
            IProductPlugInControl temp;
            PlugInControlFactory pluginCntrlFactory = new PlugInControlFactory();
            foreach (string type in Enum.GetNames(typeof(PlugInType)))
            {
                // The factory may return null for a name. Such names get no page and no entry.
                temp = pluginCntrlFactory.GetPlugInControl(type);
                if (temp is Elvizo.IXNEDEX.PlugIn.GeoTAX.ReverseGeoTAXInfoLookup.AddressSearchingControl)
                    geocodingControl = temp as Elvizo.IXNEDEX.PlugIn.GeoTAX.ReverseGeoTAXInfoLookup.AddressSearchingControl;
                else if (temp is OutputDataControl)
                    outputControl = temp as OutputDataControl;
                if (temp != null)
                    controlCollection.Add(type, temp);
            }
            // Requires the factory to have produced an OutputDataControl, otherwise outputControl
            // is null here. The output page gets a reference to the address-searching page.
            outputControl.MatchingControl = geocodingControl;
            // Runs after the collection is filled so every page can be matched to its bar item.
            SetupExplorerBarUpdates();
        }

        private void LoadData()
        {
            loading = true;

            // Every page gets its resource manager and schema before any values are loaded.
            LoadSchema();

            // Handlers are detached while pages load so their own change events do not mark the
            // control dirty. Detaching before the later attach also keeps repeated loads from
            // subscribing ControlChanged twice.
            DisabledControlEvents();
            foreach (IProductPlugInControl control in controlCollection.Values)
            {
                control.Values = propertySet;
                control.Context = context;
                control.LoadData();
            }
            // Because loading is still true, this reset raises no ContentChanged.
            IsDirty = false;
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

        private void ControlChanged(object sender, EventArgs e)
        {
            IsDirty = true;
        }

        private void EnableControlEvents()
        {
            foreach (IProductPlugInControl control in controlCollection.Values)
                control.ContentChanged += ControlChanged;
        }

        private void DisabledControlEvents()
        {
            // Any error while detaching is ignored.
            try
            {
                foreach (IProductPlugInControl control in controlCollection.Values)
                    control.ContentChanged -= ControlChanged;
            }
            catch
            {
            }
        }

        private void OnContentChanged()
        {
            // Listeners receive a null sender and null event args.
            if (ContentChanged != null)
                ContentChanged(null, null);
        }
        
        private void DisplayPlugInView(string key)
        {
            // The old page is only removed from Controls, not disposed, so its state survives
            // switching back.
            if (currentPage != null)
                Controls.Remove(currentPage);
            // The SortedList indexer yields null for an unknown key, so the old page is removed,
            // currentPage becomes null and nothing is shown.
            IProductPlugInControl next = controlCollection[key] as IProductPlugInControl;
            currentPage = next as Control;

            if (currentPage != null)
            {
                // The page sits flush with the bar's right edge. With the bar at (10,10) and width
                // 145, the page goes to (155,10).
                currentPage.Location = new Point(explorerBar1.Location.X + explorerBar1.Width,
                                                               explorerBar1.Location.Y);

                currentPage.Enabled = enabled;
                currentPage.Anchor =
                    AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                Controls.Add(currentPage);
                // Keeps the bar's selection in step when the page was chosen from code, as in the
                // constructor.
                explorerBar1.ActiveItem = explorerBar1.Groups[0].Items[key];
            }
        }

        private void SetupExplorerBarUpdates()
        {
            UltraExplorerBarItem item;
            IUpdatesExplorerBarItem explorerBarItem;
            foreach (string key in controlCollection.Keys)
            {
                // Each collection key must exist as an item in the bar's first group.
                item = explorerBar1.Groups[0].Items[key];
                explorerBarItem = controlCollection[key] as IUpdatesExplorerBarItem;
                if (explorerBarItem != null)
                    explorerBarItem.Item = item;
            }

        }

        private void explorerBar1_ActiveItemChanged(object sender, ItemEventArgs e)
        {
            DisplayPlugInView(e.Item.Key);
        }

        /// <summary>
        /// Pages implementing IDatabasesLoad load their databases when the control loads. An
        /// exception stops the loop and is swallowed, so later pages are skipped silently.
        /// </summary>
        private void ReverseGeoTAXInfoLookupControl_Load(object sender, EventArgs e)
        {
            try
            {
                foreach (string key in controlCollection.Keys)
                {
                    IDatabasesLoad iLoad = controlCollection[key] as IDatabasesLoad;
                    if (iLoad != null)
                    {
                        iLoad.LoadDatabases();
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region Public properties and methods

        /// <summary>
        /// This only changes the page on screen. The value is remembered for pages shown later.
        /// </summary>
        public bool Enabled
        {
            set
            {
                enabled = value;
                if (currentPage != null)
                    currentPage.Enabled = enabled;
            }
        }

        /// <summary>
        /// Maps the active bar item key to a help page. The bar here defines only Geocoding and
        /// Output, and any other key falls back to the geocoding page.
        /// </summary>
        public string HelpTopic
        {
            get
            {
                string key = explorerBar1.ActiveItem.Key;
                string helpFile;
                switch (key)
                {
                    case "Geocoding":
                        helpFile = "ReverseGeoTAXInfoLookup_Options_Geocoding.html";
                        break;
                    case "Matching":
                        helpFile = "ReverseGeoTAXInfoLookup_Options_AddressSearching.html";
                        break;
                    case "Output":
                        helpFile = "ReverseGeoTAXInfoLookup_Options_OutputData.html";
                        break;
                    default:
                        helpFile = "ReverseGeoTAXInfoLookup_Options_Geocoding.html";
                        break;
                }
                return helpFile;
            }
        }

        /// <summary>
        /// Collects the errors of all nested controls that fail validation.
        /// </summary>
        /// <returns></returns>
        public ValidationResult ValidateControl()
        {
            StringCollection strErrors = new StringCollection();

            foreach (IProductPlugInControl control in controlCollection.Values)
            {
                if (control is IValidation)
                {
                    if (!(control as IValidation).IsValidated)
                    {
                        //Have to add it, because if we call Item the error message will be
                        //reinitialized
                        strErrors.Add((control as IValidation).GetError);
                    }
                }
            }

            // Example: two failing pages give a two-message array and a false result. With no
            // failures the result carries a null array and true.
            if (strErrors.Count != 0)
            {
                string[] strInheritedErrors = new string[strErrors.Count];
                strErrors.CopyTo(strInheritedErrors, 0);
                return new ValidationResult(strInheritedErrors, false);
            }

            return new ValidationResult(null, true);
        }
        #endregion
    }
}
