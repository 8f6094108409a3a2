namespace Elvizo.IXNEDEX.PlugIn.GeoTAX.ReverseGeoTAXInfoLookup
{
    partial class OptionsControl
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
            this.components = new System.ComponentModel.Container();
            this.headingLabel = new Elvizo.IXNEDEX.Controls.GroupLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.defaultWidthGroupLabel = new Elvizo.IXNEDEX.Controls.BevelLabel();
            this.defaultBufferWidthTextBox = new System.Windows.Forms.NumericUpDown();
            this.userDefaultBufferWidthTextBox = new System.Windows.Forms.NumericUpDown();
            this.userDefaultBufferWidthLabel = new System.Windows.Forms.Label();
            this.defaultBufferWidthLabel = new System.Windows.Forms.Label();
            this.distanceUnitsLabel = new System.Windows.Forms.Label();
            this.distanceUnitsComboBox = new Elvizo.IXNEDEX.PlugIn.ProductGUI.HandyComboBox();
            this.boundaryMatchingGroup = new Elvizo.IXNEDEX.Controls.BevelLabel();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.defaultBufferWidthTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userDefaultBufferWidthTextBox)).BeginInit();
            this.SuspendLayout();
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
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // defaultWidthGroupLabel
            // 
            this.defaultWidthGroupLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.defaultWidthGroupLabel.Location = new System.Drawing.Point(40, 106);
            this.defaultWidthGroupLabel.Name = "defaultWidthGroupLabel";
            this.defaultWidthGroupLabel.Size = new System.Drawing.Size(241, 19);
            this.defaultWidthGroupLabel.TabIndex = 75;
            this.defaultWidthGroupLabel.TabStop = false;
            this.defaultWidthGroupLabel.Text = "Default widths";
            // 
            // defaultBufferWidthTextBox
            // 
            this.defaultBufferWidthTextBox.Location = new System.Drawing.Point(58, 144);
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
            this.userDefaultBufferWidthTextBox.Location = new System.Drawing.Point(58, 183);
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
            this.userDefaultBufferWidthLabel.Location = new System.Drawing.Point(55, 167);
            this.userDefaultBufferWidthLabel.Name = "userDefaultBufferWidthLabel";
            this.userDefaultBufferWidthLabel.Size = new System.Drawing.Size(186, 13);
            this.userDefaultBufferWidthLabel.TabIndex = 74;
            this.userDefaultBufferWidthLabel.Text = "User-de&fined boundary file buffer ({0}):";
            // 
            // defaultBufferWidthLabel
            // 
            this.defaultBufferWidthLabel.AutoSize = true;
            this.defaultBufferWidthLabel.Location = new System.Drawing.Point(55, 128);
            this.defaultBufferWidthLabel.Name = "defaultBufferWidthLabel";
            this.defaultBufferWidthLabel.Size = new System.Drawing.Size(114, 13);
            this.defaultBufferWidthLabel.TabIndex = 73;
            this.defaultBufferWidthLabel.Text = "&Tax district buffer ({0}):";
            // 
            // distanceUnitsLabel
            // 
            this.distanceUnitsLabel.Location = new System.Drawing.Point(38, 54);
            this.distanceUnitsLabel.Name = "distanceUnitsLabel";
            this.distanceUnitsLabel.Size = new System.Drawing.Size(195, 22);
            this.distanceUnitsLabel.TabIndex = 72;
            this.distanceUnitsLabel.Text = "Dist&ance units:";
            this.distanceUnitsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // distanceUnitsComboBox
            // 
            this.distanceUnitsComboBox.Location = new System.Drawing.Point(41, 79);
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
            this.boundaryMatchingGroup.Location = new System.Drawing.Point(18, 36);
            this.boundaryMatchingGroup.Name = "boundaryMatchingGroup";
            this.boundaryMatchingGroup.Size = new System.Drawing.Size(263, 19);
            this.boundaryMatchingGroup.TabIndex = 71;
            this.boundaryMatchingGroup.TabStop = false;
            this.boundaryMatchingGroup.Text = "Buffer settings";
            // 
            // OptionsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.defaultWidthGroupLabel);
            this.Controls.Add(this.defaultBufferWidthTextBox);
            this.Controls.Add(this.userDefaultBufferWidthTextBox);
            this.Controls.Add(this.userDefaultBufferWidthLabel);
            this.Controls.Add(this.defaultBufferWidthLabel);
            this.Controls.Add(this.distanceUnitsLabel);
            this.Controls.Add(this.distanceUnitsComboBox);
            this.Controls.Add(this.boundaryMatchingGroup);
            this.Controls.Add(this.headingLabel);
            this.Name = "OptionsControl";
            this.Size = new System.Drawing.Size(603, 443);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.defaultBufferWidthTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userDefaultBufferWidthTextBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Elvizo.IXNEDEX.Controls.GroupLabel headingLabel;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private Elvizo.IXNEDEX.Controls.BevelLabel defaultWidthGroupLabel;
        private System.Windows.Forms.NumericUpDown defaultBufferWidthTextBox;
        private System.Windows.Forms.NumericUpDown userDefaultBufferWidthTextBox;
        private System.Windows.Forms.Label userDefaultBufferWidthLabel;
        private System.Windows.Forms.Label defaultBufferWidthLabel;
        protected System.Windows.Forms.Label distanceUnitsLabel;
        protected Elvizo.IXNEDEX.PlugIn.ProductGUI.HandyComboBox distanceUnitsComboBox;
        private Elvizo.IXNEDEX.Controls.BevelLabel boundaryMatchingGroup;
    }
}
