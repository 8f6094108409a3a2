/*
 * Extends the database selection control with read-only flags that tell whether the currently
 * selected database offers each data set. Every flag reads SelectedDatabase on each call, so the
 * answer follows the current selection with no caching. When nothing is selected, or the selection
 * is not a GeotaxDatabase, a flag is false; otherwise it returns the matching flag of that
 * GeotaxDatabase. The rest of the class is designer setup and disposal of the designer's component
 * container.
 */
using System;
using System.Windows.Forms;
using Common.Applications.DatabaseResource.Databases;
using Elvizo.IXNEDEX.PlugIn.GeoTax.DatabaseResources;

namespace Elvizo.IXNEDEX.PlugIn.ProductGUI
{
	/// <summary>
	/// Database selection control that reports which data sets the selected database supports.
	/// </summary>
	public class DataSourceControl : DatabaseControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent applies the DPI scaling and the name that the designer code sets.
        /// </summary>
        public DataSourceControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
        
        /// <summary>
        /// Returns the selected database's TAXW flag; a null selection or any other IDatabase type
        /// yields false instead of throwing.
        /// </summary>
        public Boolean TAXWSupported
        {
            get
            {
                // Reading the selection once into a local means the type test and the cast below
                // both see the same value.
                Common.Applications.DatabaseResource.Interfaces.IDatabase database = this.SelectedDatabase;
                // Example: with no database selected, database is null and the property returns
                // false.
                if (database == null || !(database is GeotaxDatabase))
                    return false;

                // The type test above guarantees that the as cast is not null here.
                return (database as GeotaxDatabase).TAXW;
            }
        }

        /// <summary>
        /// Same pattern as TAXWSupported, reading the VERTX flag.
        /// </summary>
        public Boolean VERTXSupported
        {
            get
            {
                Common.Applications.DatabaseResource.Interfaces.IDatabase database = this.SelectedDatabase;

                if (database == null || !(database is GeotaxDatabase))
                    return false;

                return (database as GeotaxDatabase).VERTX;
            }
        }

        /// <summary>
        /// Same pattern, reading the PBSVERTX flag.
        /// </summary>
        public Boolean PBSVERTXSupported
        {
            get
            {
                Common.Applications.DatabaseResource.Interfaces.IDatabase database = this.SelectedDatabase;

                if (database == null || !(database is GeotaxDatabase))
                    return false;

                return (database as GeotaxDatabase).PBSVERTX;
            }
        }

        /// <summary>
        /// The flag name differs from the property name: this one reads BDPAY.
        /// </summary>
        public Boolean PAYSupported
        {
            get
            {
                Common.Applications.DatabaseResource.Interfaces.IDatabase database = this.SelectedDatabase;

                if (database == null || !(database is GeotaxDatabase))
                    return false;

                return (database as GeotaxDatabase).BDPAY;
            }
        }

        /// <summary>
        /// Reads BDIPD.
        /// </summary>
        public Boolean IPDSupported
        {
            get
            {
                Common.Applications.DatabaseResource.Interfaces.IDatabase database = this.SelectedDatabase;

                if (database == null || !(database is GeotaxDatabase))
                    return false;

                return (database as GeotaxDatabase).BDIPD;
            }
        }

        /// <summary>
        /// Reads BDSPD.
        /// </summary>
        public Boolean SPDSupported
        {
            get
            {
                Common.Applications.DatabaseResource.Interfaces.IDatabase database = this.SelectedDatabase;

                if (database == null || !(database is GeotaxDatabase))
                    return false;

                return (database as GeotaxDatabase).BDSPD;
            }
        }

        /// <summary>
        /// Reads BDUSR.
        /// </summary>
        public Boolean USRSupported
        {
            get
            {
                Common.Applications.DatabaseResource.Interfaces.IDatabase database = this.SelectedDatabase;

                if (database == null || !(database is GeotaxDatabase))
                    return false;

                return (database as GeotaxDatabase).BDUSR;
            }
        }

        /// <summary>
        /// Reads GTPTC.
        /// </summary>
        public Boolean PTCSupported
        {
            get
            {
                Common.Applications.DatabaseResource.Interfaces.IDatabase database = this.SelectedDatabase;

                if (database == null || !(database is GeotaxDatabase))
                    return false;

                return (database as GeotaxDatabase).GTPTC;
            }
        }

        /// <summary>
        /// Reads GTFLORIDA.
        /// </summary>
        public Boolean FloridaSupported
        {
            get
            {
                Common.Applications.DatabaseResource.Interfaces.IDatabase database = this.SelectedDatabase;

                if (database == null || !(database is GeotaxDatabase))
                    return false;

                return (database as GeotaxDatabase).GTFLORIDA;
            }
        }

        /// <summary>
        /// Reads GTTS158.
        /// </summary>
        public Boolean TS158Supported
        {
            get
            {
                Common.Applications.DatabaseResource.Interfaces.IDatabase database = this.SelectedDatabase;

                if (database == null || !(database is GeotaxDatabase))
                    return false;

                return (database as GeotaxDatabase).GTTS158;
            }
        }

        /// <summary>
        /// Reads GTAUX.
        /// </summary>
        public Boolean AUXSupported
        {
            get
            {
                Common.Applications.DatabaseResource.Interfaces.IDatabase database = this.SelectedDatabase;

                if (database == null || !(database is GeotaxDatabase))
                    return false;

                return (database as GeotaxDatabase).GTAUX;
            }
        }

        /// <summary>
        /// Reads GTAX2.
        /// </summary>
        public Boolean AX2Supported
        {
            get
            {
                Common.Applications.DatabaseResource.Interfaces.IDatabase database = this.SelectedDatabase;

                if (database == null || !(database is GeotaxDatabase))
                    return false;

                return (database as GeotaxDatabase).GTAX2;
            }
        }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true only for an explicit Dispose call; during finalization, managed
			// members such as the container must not be touched.
			if( disposing )
			{
				// components stays null unless designer code creates it, and InitializeComponent
				// here does not create it.
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Runs in both paths so the base control releases its own resources.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.SuspendLayout();
            // 
            // DataSourceControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Name = "DataSourceControl";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
