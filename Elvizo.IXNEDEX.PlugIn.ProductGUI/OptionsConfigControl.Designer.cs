namespace Elvizo.IXNEDEX.PlugIn.ProductGUI
{
    partial class OptionsConfigControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.latLonFormatLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.latlongDMSRadioBtn = new System.Windows.Forms.RadioButton();
            this.latlongDecimalRadioBtn = new System.Windows.Forms.RadioButton();
            this.preZeroDecimalPanel = new System.Windows.Forms.Panel();
            this.latlongPreZeroRadioBtn = new System.Windows.Forms.RadioButton();
            this.latlongPreZeroDecimalRadioBtn = new System.Windows.Forms.RadioButton();
            this.latlongDecimalAssumedCheckBox = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBox1 = new Elvizo.IXNEDEX.PlugIn.ProductGUI.HandyComboBox();
            this.panel1.SuspendLayout();
            this.preZeroDecimalPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // latLonFormatLabel
            // 
            this.latLonFormatLabel.Location = new System.Drawing.Point(0, 0);
            this.latLonFormatLabel.Name = "latLonFormatLabel";
            this.latLonFormatLabel.Size = new System.Drawing.Size(160, 15);
            this.latLonFormatLabel.TabIndex = 8;
            this.latLonFormatLabel.Text = "Latitude and Longitude Format:";
            this.latLonFormatLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(0, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(225, 17);
            this.label2.TabIndex = 3;
            this.label2.Text = "Latitude/Longitude format:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.latlongDMSRadioBtn);
            this.panel1.Controls.Add(this.latlongDecimalRadioBtn);
            this.panel1.Location = new System.Drawing.Point(0, 79);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.panel1.Size = new System.Drawing.Size(250, 64);
            this.panel1.TabIndex = 35;
            // 
            // latlongDMSRadioBtn
            // 
            this.latlongDMSRadioBtn.Checked = true;
            this.latlongDMSRadioBtn.Location = new System.Drawing.Point(20, 25);
            this.latlongDMSRadioBtn.Name = "latlongDMSRadioBtn";
            this.latlongDMSRadioBtn.Size = new System.Drawing.Size(195, 17);
            this.latlongDMSRadioBtn.TabIndex = 4;
            this.latlongDMSRadioBtn.TabStop = true;
            this.latlongDMSRadioBtn.Text = "Degrees, &minutes, second";
            this.latlongDMSRadioBtn.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // latlongDecimalRadioBtn
            // 
            this.latlongDecimalRadioBtn.Location = new System.Drawing.Point(20, 45);
            this.latlongDecimalRadioBtn.Name = "latlongDecimalRadioBtn";
            this.latlongDecimalRadioBtn.Size = new System.Drawing.Size(195, 17);
            this.latlongDecimalRadioBtn.TabIndex = 5;
            this.latlongDecimalRadioBtn.Text = "&Decimal degrees";
            this.latlongDecimalRadioBtn.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // preZeroDecimalPanel
            // 
            this.preZeroDecimalPanel.Controls.Add(this.latlongPreZeroRadioBtn);
            this.preZeroDecimalPanel.Controls.Add(this.latlongPreZeroDecimalRadioBtn);
            this.preZeroDecimalPanel.Controls.Add(this.latlongDecimalAssumedCheckBox);
            this.preZeroDecimalPanel.Location = new System.Drawing.Point(40, 147);
            this.preZeroDecimalPanel.Name = "preZeroDecimalPanel";
            this.preZeroDecimalPanel.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.preZeroDecimalPanel.Size = new System.Drawing.Size(250, 61);
            this.preZeroDecimalPanel.TabIndex = 36;
            // 
            // latlongPreZeroRadioBtn
            // 
            this.latlongPreZeroRadioBtn.Location = new System.Drawing.Point(0, 20);
            this.latlongPreZeroRadioBtn.Name = "latlongPreZeroRadioBtn";
            this.latlongPreZeroRadioBtn.Size = new System.Drawing.Size(200, 17);
            this.latlongPreZeroRadioBtn.TabIndex = 7;
            this.latlongPreZeroRadioBtn.Text = "Use directional &indicator (N,S,E,W)";
            this.latlongPreZeroRadioBtn.CheckedChanged += new System.EventHandler(this.ControlChanged);
            // 
            // latlongPreZeroDecimalRadioBtn
            // 
            this.latlongPreZeroDecimalRadioBtn.Location = new System.Drawing.Point(0, 40);
            this.latlongPreZeroDecimalRadioBtn.Name = "latlongPreZeroDecimalRadioBtn";
            this.latlongPreZeroDecimalRadioBtn.Size = new System.Drawing.Size(200, 17);
            this.latlongPreZeroDecimalRadioBtn.TabIndex = 8;
            this.latlongPreZeroDecimalRadioBtn.Text = "Use &signed latitude/longitude";
            this.latlongPreZeroDecimalRadioBtn.CheckedChanged += new System.EventHandler(this.ControlChanged);
            // 
            // latlongDecimalAssumedCheckBox
            // 
            this.latlongDecimalAssumedCheckBox.Location = new System.Drawing.Point(0, 0);
            this.latlongDecimalAssumedCheckBox.Name = "latlongDecimalAssumedCheckBox";
            this.latlongDecimalAssumedCheckBox.Size = new System.Drawing.Size(200, 17);
            this.latlongDecimalAssumedCheckBox.TabIndex = 6;
            this.latlongDecimalAssumedCheckBox.Text = "Include decimal &point";
            this.latlongDecimalAssumedCheckBox.CheckedChanged += new System.EventHandler(this.ControlChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(20, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(195, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "O&ffset (Feet from street center line):";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(225, 20);
            this.label3.TabIndex = 37;
            this.label3.Text = "Latitude/Longitude placement:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox1
            // 
            this.comboBox1.Location = new System.Drawing.Point(40, 43);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(95, 21);
            this.comboBox1.TabIndex = 2;
            this.comboBox1.Value = null;
            // 
            // OptionsConfigControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.preZeroDecimalPanel);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBox1);
            this.Name = "OptionsConfigControl";
            this.Size = new System.Drawing.Size(630, 261);
            this.panel1.ResumeLayout(false);
            this.preZeroDecimalPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
