namespace Elvizo.IXNEDEX.PlugIn.GeoTAX.AssignGeoTAXInfo
{
    partial class AddressSearchingControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.dataSourceControl = new Elvizo.IXNEDEX.PlugIn.ProductGUI.DataSourceControl();
            this.optionsControl = new OptionsControl();
            this.SuspendLayout();
            // 
            // dataSourceControl
            // 
            this.dataSourceControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataSourceControl.AutoSize = true;
            this.dataSourceControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dataSourceControl.DatabaseLabel = "Database:";
            this.dataSourceControl.DatabaseService = null;
            this.dataSourceControl.Location = new System.Drawing.Point(4, 14);
            this.dataSourceControl.Margin = new System.Windows.Forms.Padding(0);
            this.dataSourceControl.Name = "dataSourceControl";
            this.dataSourceControl.Size = new System.Drawing.Size(332, 27);
            this.dataSourceControl.TabIndex = 1;
            // 
            // optionsControl
            // 
            this.optionsControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.optionsControl.BackColor = System.Drawing.SystemColors.Control;
            this.optionsControl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.optionsControl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.optionsControl.Location = new System.Drawing.Point(0, 43);
            this.optionsControl.Name = "optionsControl";
            this.optionsControl.Size = new System.Drawing.Size(550, 499);
            this.optionsControl.TabIndex = 21;
            // 
            // AddressSearchingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.dataSourceControl);
            this.Controls.Add(this.optionsControl);
            this.MinimumSize = new System.Drawing.Size(550, 545);
            this.Name = "AddressSearchingControl";
            this.Size = new System.Drawing.Size(550, 545);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private OptionsControl optionsControl;
        private Elvizo.IXNEDEX.PlugIn.ProductGUI.DataSourceControl dataSourceControl;
    }
}
