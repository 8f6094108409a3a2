/*
 * Hosts a single matching panel and passes the host's settings, context and resource manager
 * through to it. LoadSchema hands over the resource manager, while LoadData hands over the values
 * and context and then runs the database check. Change notifications from the panel come back out
 * as this control's ContentChanged event, except while a load is in progress. Validation and error
 * text also come straight from the panel. The listbar item is held statically, so setIcon can
 * update it without an instance.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;
using Elvizo.IXNEDEX.PlugIn.ProductGUI;
using Elvizo.IXNEDEX.PlugIn.GeoTax.AssignGeoTAXInfo;
using Infragistics.Win.UltraWinExplorerBar;

namespace Elvizo.IXNEDEX.PlugIn.GeoTAX.AssignGeoTAXInfo
{
    public class MatchingOptionsControl : UserControl, IProductPlugInControl, IUpdatesExplorerBarItem, IValidation
    {
        /// <summary>
        /// True only during LoadData and LoadSchema, so that changes the panel reports while it is
        /// being filled are not raised as user edits.
        /// </summary>
        private bool loading;
        private bool dirty;

        private MatchingControl matchingControl;
        private ResourceManager locRM;
        private IPlugInContext context;
        private NameValueCollection propertySet;
        /// <summary>
        /// Shared by every instance of this class; whichever Item was assigned last is the one
        /// setIcon changes.
        /// </summary>
        private static UltraExplorerBarItem explorerBarItem;


        private IContainer components;

        public event EventHandler ContentChanged;

        public MatchingOptionsControl()
        {
            this.InitializeComponent();
            // The handler is wired at construction; DisableControlEvents detaches this same
            // handler again.
            this.EnableControlEvents();
        }

        private void DisableControlEvents()
        {
            this.matchingControl.ContentChanged -= new EventHandler(this.ControlChanged);
        }

        private void EnableControlEvents()
        {
            this.matchingControl.ContentChanged += new EventHandler(this.ControlChanged);
        }

        private bool IsDirty
        {
            set
            {
                this.dirty = value;
                // For example, a change fired inside LoadData finds loading true and raises
                // nothing, while a later user edit finds it false and raises ContentChanged.
                if (this.dirty && !this.loading)
                {
                    this.OnContentChanged();
                }
            }
        }

        private void ControlChanged(object sender, EventArgs e)
        {
            this.IsDirty = true;
        }

        private void OnContentChanged()
        {
            if (this.ContentChanged != null)
            {
                this.ContentChanged(this, EventArgs.Empty);
            }
        }

        public void UpdateDatabaseDependentControls()
        {
            this.matchingControl.CheckDatabase();
        }

        public NameValueCollection Values
        {
            set
            {
                this.propertySet = value;
            }
        }

        public ResourceManager ResourceManager
        {
            set
            {
                this.locRM = value;
            }
        }

        public IPlugInContext Context
        {
            set
            {
                this.context = value;
            }
        }



        public void LoadData()
        {
            this.loading = true;
            // Values and Context must be set before the panel's LoadData reads them, and the
            // database check runs only after the load.
            this.matchingControl.Values = this.propertySet;
            this.matchingControl.Context = this.context;
            this.matchingControl.LoadData();
            this.UpdateDatabaseDependentControls();
            this.loading = false;
        }

        public void LoadSchema()
        {
            this.loading = true;
            // The resource manager is given to the panel before LoadSchema so that the schema load
            // can use it.
            this.matchingControl.ResourceManager = this.locRM;
            this.matchingControl.LoadSchema();
            this.loading = false;
        }

        public void SaveChanges()
        {
            this.matchingControl.SaveChanges();
        }

        public bool IsValidated
        {
            get
            {
                // Validity depends only on the panel, and GetError returns the panel's message.
                if (!matchingControl.IsValidated)
                {
                    return false;
                }
                return true;
            }
        }

        public String GetError
        {
            get
            {
                return matchingControl.GetError;
            }
        }

        public UltraExplorerBarItem Item
        {
            set
            {
                explorerBarItem = value;
            }
        }

        /// <summary>
        /// Shows the image on the Matching listbar item; the matching panel calls it after its
        /// error checks.
        /// </summary>
        public static void setIcon(Image image)
        {
            // Item must have been assigned first; otherwise explorerBarItem is null here.
            explorerBarItem.Settings.AppearancesLarge.Appearance.Image = image;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.matchingControl = new MatchingControl();
            ((System.ComponentModel.ISupportInitialize)(this.matchingControl)).BeginInit();
            this.SuspendLayout();
            // 
            // matchingControl
            // 
            this.matchingControl.AutoSize = true;
            this.matchingControl.BackColor = System.Drawing.SystemColors.Control;
            this.matchingControl.ExactMatchInputEnable = false;
            this.matchingControl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.matchingControl.Location = new System.Drawing.Point(2, 0);
            this.matchingControl.Name = "matchingControl";
            this.matchingControl.Size = new System.Drawing.Size(624, 421);
            this.matchingControl.TabIndex = 11;
            // 
            // MatchingOptionsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.matchingControl);
            this.Name = "MatchingOptionsControl";
            this.Size = new System.Drawing.Size(639, 500);
            ((System.ComponentModel.ISupportInitialize)(this.matchingControl)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
