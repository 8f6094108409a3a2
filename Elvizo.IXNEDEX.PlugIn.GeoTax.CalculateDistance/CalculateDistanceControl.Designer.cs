using System;
using System.Windows.Forms;
using Elvizo.IXNEDEX.PlugIn.ProductGUI;
using Elvizo.IXNEDEX.Controls;
using System.Drawing;

namespace Elvizo.IXNEDEX.PlugIn.GeoTax.CalculateDistance
{
	public partial class CalculateDistanceControl : Elvizo.IXNEDEX.Controls.UserControl
	{
		private System.Windows.Forms.Label latLonFormatLabel;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.RadioButton latlongPreZeroDecimalRadioBtn;
		private System.Windows.Forms.RadioButton latlongPreZeroRadioBtn;
		private System.Windows.Forms.CheckBox latlongDecimalAssumedCheckBox;
		private System.Windows.Forms.RadioButton latlongDecimalRadioBtn;
		private System.Windows.Forms.RadioButton latlongDMSRadioBtn;
		private System.Windows.Forms.Label label1;
		private HandyComboBox comboBox1;
		private System.Windows.Forms.Panel preZeroDecimalPanel;
		private GroupLabel groupLabel2;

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
			this.groupLabel2 = new Elvizo.IXNEDEX.Controls.GroupLabel();
			this.comboBox1 = new Elvizo.IXNEDEX.PlugIn.ProductGUI.HandyComboBox();
			this.panel1.SuspendLayout();
			this.preZeroDecimalPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// latLonFormatLabel
			// 
			this.latLonFormatLabel.Location = new System.Drawing.Point(0, 0);
			this.latLonFormatLabel.Name = "latLonFormatLabel";
			this.latLonFormatLabel.Size = new System.Drawing.Size(160, 15);
			this.latLonFormatLabel.TabIndex = 8;
			this.latLonFormatLabel.Text = @"Latitude and Longitude Format:";
			this.latLonFormatLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(0, 4);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(225, 17);
			this.label2.TabIndex = 3;
			this.label2.Text = @"Input latitude/longitude format:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.latlongDMSRadioBtn);
			this.panel1.Controls.Add(this.latlongDecimalRadioBtn);
			this.panel1.Location = new System.Drawing.Point(15, 46);
			this.panel1.Name = "panel1";
			this.panel1.Padding = new System.Windows.Forms.Padding(2);
			this.panel1.Size = new System.Drawing.Size(250, 64);
			this.panel1.TabIndex = 1;
			// 
			// latlongDMSRadioBtn
			// 
			this.latlongDMSRadioBtn.Location = new System.Drawing.Point(3, 24);
			this.latlongDMSRadioBtn.Name = "latlongDMSRadioBtn";
			this.latlongDMSRadioBtn.Size = new System.Drawing.Size(195, 17);
			this.latlongDMSRadioBtn.TabIndex = 1;
			this.latlongDMSRadioBtn.Text = "Degrees, &minutes, second";
			this.latlongDMSRadioBtn.CheckedChanged += new System.EventHandler(this.CheckedChanged);
			// 
			// latlongDecimalRadioBtn
			// 
			this.latlongDecimalRadioBtn.Checked = true;
			this.latlongDecimalRadioBtn.Location = new System.Drawing.Point(3, 44);
			this.latlongDecimalRadioBtn.Name = "latlongDecimalRadioBtn";
			this.latlongDecimalRadioBtn.Size = new System.Drawing.Size(195, 17);
			this.latlongDecimalRadioBtn.TabIndex = 2;
			this.latlongDecimalRadioBtn.TabStop = true;
			this.latlongDecimalRadioBtn.Text = "&Decimal degrees";
			this.latlongDecimalRadioBtn.CheckedChanged += new System.EventHandler(this.CheckedChanged);
			// 
			// preZeroDecimalPanel
			// 
			this.preZeroDecimalPanel.Controls.Add(this.latlongPreZeroRadioBtn);
			this.preZeroDecimalPanel.Controls.Add(this.latlongPreZeroDecimalRadioBtn);
			this.preZeroDecimalPanel.Controls.Add(this.latlongDecimalAssumedCheckBox);
			this.preZeroDecimalPanel.Location = new System.Drawing.Point(35, 114);
			this.preZeroDecimalPanel.Name = "preZeroDecimalPanel";
			this.preZeroDecimalPanel.Padding = new System.Windows.Forms.Padding(2);
			this.preZeroDecimalPanel.Size = new System.Drawing.Size(250, 61);
			this.preZeroDecimalPanel.TabIndex = 2;
			// 
			// latlongPreZeroRadioBtn
			// 
			this.latlongPreZeroRadioBtn.Checked = true;
			this.latlongPreZeroRadioBtn.Location = new System.Drawing.Point(0, 20);
			this.latlongPreZeroRadioBtn.Name = "latlongPreZeroRadioBtn";
			this.latlongPreZeroRadioBtn.Size = new System.Drawing.Size(200, 17);
			this.latlongPreZeroRadioBtn.TabIndex = 3;
			this.latlongPreZeroRadioBtn.TabStop = true;
			this.latlongPreZeroRadioBtn.Text = "Use directional &indicator (N,S,E,W)";
			this.latlongPreZeroRadioBtn.CheckedChanged += new System.EventHandler(this.ControlChanged);
			// 
			// latlongPreZeroDecimalRadioBtn
			// 
			this.latlongPreZeroDecimalRadioBtn.Location = new System.Drawing.Point(0, 40);
			this.latlongPreZeroDecimalRadioBtn.Name = "latlongPreZeroDecimalRadioBtn";
			this.latlongPreZeroDecimalRadioBtn.Size = new System.Drawing.Size(200, 17);
			this.latlongPreZeroDecimalRadioBtn.TabIndex = 4;
			this.latlongPreZeroDecimalRadioBtn.Text = "Use &signed latitude/longitude";
			this.latlongPreZeroDecimalRadioBtn.CheckedChanged += new System.EventHandler(this.ControlChanged);
			// 
			// latlongDecimalAssumedCheckBox
			// 
			this.latlongDecimalAssumedCheckBox.Location = new System.Drawing.Point(0, 0);
			this.latlongDecimalAssumedCheckBox.Name = "latlongDecimalAssumedCheckBox";
			this.latlongDecimalAssumedCheckBox.Size = new System.Drawing.Size(200, 17);
			this.latlongDecimalAssumedCheckBox.TabIndex = 2;
			this.latlongDecimalAssumedCheckBox.Text = "Include decimal &point";
			this.latlongDecimalAssumedCheckBox.CheckedChanged += new System.EventHandler(this.ControlChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(15, 190);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(195, 20);
			this.label1.TabIndex = 1;
			this.label1.Text = @"&Return distance in:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupLabel2
			// 
			this.groupLabel2.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right;
			this.groupLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold);
			this.groupLabel2.Location = new System.Drawing.Point(15, 13);
			this.groupLabel2.Name = "groupLabel2";
			this.groupLabel2.Size = new System.Drawing.Size(364, 25);
			this.groupLabel2.TabIndex = 40;
			this.groupLabel2.Text = "Calculate Distance";
			// 
			// comboBox1
			// 
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.Location = new System.Drawing.Point(18, 213);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(95, 21);
			this.comboBox1.Sorted = true;
			this.comboBox1.TabIndex = 5;
			this.comboBox1.Value = null;
			this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.ControlChanged);
			// 
			// CalculateDistanceControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.preZeroDecimalPanel);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.comboBox1);
			this.Controls.Add(this.groupLabel2);
			this.MinimumSize = new System.Drawing.Size(395, 257);
			this.Name = @"CalculateDistanceControl";
			this.Padding = new System.Windows.Forms.Padding(5, 10, 10, 10);
			this.Size = new System.Drawing.Size(395, 257);
			this.panel1.ResumeLayout(false);
			this.preZeroDecimalPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
