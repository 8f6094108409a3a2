/*
 * A user control for choosing mixed or upper casing, kept as a one-letter code in Value. The
 * caller sets ResourceManager and Value, calls LoadSchema to localize the texts and LoadData to
 * check the matching radio button, then calls SaveChanges to write the selection back to Value.
 * Changing the mixed button's state marks the control dirty and raises ContentChanged.
 */
using System.Resources;
using System;
using System.ComponentModel;
using Elvizo.IXNEDEX.Controls;
using System.Drawing;
using System.Windows.Forms;

namespace Elvizo.IXNEDEX.PlugIn.ProductGUI
{
	public class CasingControl : Elvizo.IXNEDEX.Controls.UserControl
	{
		private const string MIXED = "M";
		private const string UPPER = "U";
		private string value;
		private bool dirty = false;
		private Elvizo.IXNEDEX.Controls.RadioButton upperRadioButton;
		private Elvizo.IXNEDEX.Controls.RadioButton mixedRadioButton;
		private System.Resources.ResourceManager locRM;

		public event System.EventHandler ContentChanged;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private Elvizo.IXNEDEX.Controls.Label casingLabel;

		public CasingControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.upperRadioButton = new Elvizo.IXNEDEX.Controls.RadioButton();
			this.mixedRadioButton = new Elvizo.IXNEDEX.Controls.RadioButton();
			this.casingLabel = new Elvizo.IXNEDEX.Controls.Label();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// upperRadioButton
			// 
			this.upperRadioButton.Location = new System.Drawing.Point(30, 40);
			this.upperRadioButton.Name = "upperRadioButton";
			this.upperRadioButton.Size = new System.Drawing.Size(250, 16);
			this.upperRadioButton.TabIndex = 3;
			this.upperRadioButton.Text = "&Upper";
			// 
			// mixedRadioButton
			// 
			this.mixedRadioButton.Location = new System.Drawing.Point(30, 20);
			this.mixedRadioButton.Name = "mixedRadioButton";
			this.mixedRadioButton.Size = new System.Drawing.Size(250, 16);
			this.mixedRadioButton.TabIndex = 2;
			this.mixedRadioButton.Text = "Mi&xed";
			this.mixedRadioButton.CheckedChanged += new System.EventHandler(this.ControlChanged);
			// 
			// casingLabel
			// 
			this.casingLabel.Location = new System.Drawing.Point(10, 0);
			this.casingLabel.Name = "casingLabel";
			this.casingLabel.Size = new System.Drawing.Size(270, 16);
			this.casingLabel.TabIndex = 1;
			this.casingLabel.Text = "Casing:";
			this.casingLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// CasingControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.upperRadioButton);
			this.Controls.Add(this.mixedRadioButton);
			this.Controls.Add(this.casingLabel);
			this.Name = "CasingControl";
			this.Size = new System.Drawing.Size(345, 75);
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		public string Value
		{
			get {return value;}
			set {this.value = value;}
		}

		public ResourceManager ResourceManager
		{
			set {locRM = value;}
		}

		public void LoadData()
		{
			// Any value other than MIXED, including null, selects upper.
			if (value == MIXED)
			{
				mixedRadioButton.Checked = true;
			}
			else
			{
				upperRadioButton.Checked = true;
			}
			// Setting Checked above can fire ControlChanged and raise ContentChanged; resetting
			// the flag here makes freshly loaded data count as unchanged.
			IsDirty = false;
		}

		public void LoadSchema()
		{
			SetupDefaultLabels();
		}

		public void SaveChanges()
		{
			if (mixedRadioButton.Checked)
			{
				value = MIXED;
				
			}
			else
			{
				value = UPPER;
			}
		}

		/// <summary>
		/// Setting true raises ContentChanged on every assignment; setting false raises nothing.
		/// </summary>
		private bool IsDirty
		{
			get {return dirty;}
			set
			{	
				dirty = value;
				if (dirty)
				{
					this.OnContentChanged();
				}
			}
		}

		private void ControlChanged(object sender, System.EventArgs e)
		{
			IsDirty = true;
		}
		
		
		/// <summary>
		/// ResourceManager must be set before LoadSchema, because locRM is used without a null
		/// check.
		/// </summary>
		private void SetupDefaultLabels()
		{
			casingLabel.Text = locRM.GetString("CasingLabel");
			upperRadioButton.Text = locRM.GetString("UpperRadioButton");
			mixedRadioButton.Text = locRM.GetString("MixedRadioButton");
		}
		
		public void OnContentChanged()
		{
			if (ContentChanged != null)
				ContentChanged(this, System.EventArgs.Empty);
		}
	}
}
