/*
 * A WinForms plug-in control that edits two settings held in a host-supplied NameValueCollection:
 * a comma-separated list of record-type codes and a free-text list of extra output fields. The
 * host sets Values and ResourceManager first. LoadSchema fills the labels and default field text
 * from the resources, LoadData then shows the stored values, and SaveChanges writes both settings
 * back into the same collection. Any check or text edit goes through ControlChanged and IsDirty,
 * which raises ContentChanged to the host.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace Elvizo.IXNEDEX.PlugIn.ProductGUI
{

    public class OutputDataBaseControl : Elvizo.IXNEDEX.Controls.UserControl, IProductPlugInControl
    {

        //
        // The name of the fields in the propertySet
        private const string OUTPUT_RECORD_TYPE = "OutputRecordType";
        private const string OUTPUT_FIELDS = "OutputFields";

        

        //
        // Supporting containers

        protected System.Windows.Forms.Label outputRecordTypeLabel;

        /// <summary>
        /// Holds the caller's collection by reference, so the keys SaveChanges writes land in the
        /// host's object.
        /// </summary>
        protected NameValueCollection propertySet;
        private bool dirty;

        // 
        // Controls
        //
        protected Elvizo.IXNEDEX.Controls.Label outputFieldsLabel;

        //
        // Resources
        //
        protected ResourceManager locRM = null;
    
        //
        // WinForm user controls
        //
        protected HandyCheckedListBox outputRecordTypeListBox;
        protected System.Windows.Forms.TextBox outputFieldsTextEditor;
        //
        // StateEditor state event
        //
        public event EventHandler ContentChanged;

        // UserControl overrides dispose to clean up the component list.
        #region Windows Form Designer generated code
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Only builds the child controls; no data or resources are read until the host calls the
        /// interface methods.
        /// </summary>
        public OutputDataBaseControl()
            : base()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The list box's ItemCheck and the text box's TextChanged both go to ControlChanged. So
        /// programmatic changes in LoadData and SetupDefaultLabels also mark the control dirty and
        /// raise ContentChanged. The list items come from the resource file, not from code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutputDataBaseControl));
            this.outputRecordTypeListBox = new HandyCheckedListBox();
            this.outputFieldsTextEditor = new System.Windows.Forms.TextBox();
            this.outputRecordTypeLabel = new System.Windows.Forms.Label();
            this.outputFieldsLabel = new Elvizo.IXNEDEX.Controls.Label();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // outputRecordTypeListBox
            // 
            this.outputRecordTypeListBox.AllowDrop = true;
            this.outputRecordTypeListBox.CheckOnClick = true;
            this.outputRecordTypeListBox.Csv = "";
            this.outputRecordTypeListBox.DataSource = ((object)(resources.GetObject("outputRecordTypeListBox.DataSource")));
            this.outputRecordTypeListBox.DisplayMember = "Label";
            this.outputRecordTypeListBox.Location = new System.Drawing.Point(25, 30);
            this.outputRecordTypeListBox.Name = "outputRecordTypeListBox";
            this.outputRecordTypeListBox.Size = new System.Drawing.Size(215, 124);
            this.outputRecordTypeListBox.TabIndex = 2;
            this.outputRecordTypeListBox.ValueMember = "CheckedState";
            this.outputRecordTypeListBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.ControlChanged);
            // 
            // outputFieldsTextEditor
            // 
            this.outputFieldsTextEditor.Location = new System.Drawing.Point(25, 193);
            this.outputFieldsTextEditor.Name = "outputFieldsTextEditor";
            this.outputFieldsTextEditor.Size = new System.Drawing.Size(410, 20);
            this.outputFieldsTextEditor.TabIndex = 4;
            this.outputFieldsTextEditor.Text = "StreetName|TrailingDirectional|StreetSuffix|City|StateProvince|PostalCode";
            this.outputFieldsTextEditor.TextChanged += new System.EventHandler(this.ControlChanged);
            // 
            // outputRecordTypeLabel
            //
            this.outputRecordTypeLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.outputRecordTypeLabel.Location = new System.Drawing.Point(5, 5);
            this.outputRecordTypeLabel.Name = "outputRecordTypeLabel";
            this.outputRecordTypeLabel.Size = new System.Drawing.Size(330, 15);
            this.outputRecordTypeLabel.TabIndex = 1;
            this.outputRecordTypeLabel.Text = "Output record type:";
            this.outputRecordTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // 
            // outputFieldsLabel
            //
            this.outputFieldsLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.outputFieldsLabel.Location = new System.Drawing.Point(15, 170);
            this.outputFieldsLabel.Name = "outputFieldsLabel";
            this.outputFieldsLabel.Size = new System.Drawing.Size(247, 20);
            this.outputFieldsLabel.TabIndex = 3;
            this.outputFieldsLabel.Text = "Extra output fields:";
            this.outputFieldsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // OutputDataBaseControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.outputFieldsLabel);
            this.Controls.Add(this.outputRecordTypeListBox);
            this.Controls.Add(this.outputFieldsTextEditor);
            this.Controls.Add(this.outputRecordTypeLabel);
            this.Name = "OutputDataBaseControl";
            this.Size = new System.Drawing.Size(705, 220);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region IProductPlugInControl Members
        /// <summary>
        /// The data object to bind to the control.
        /// </summary>
        public NameValueCollection Values
        {
            // Must be set before LoadData or SaveChanges, which both dereference propertySet.
            set { propertySet = value; }
        }

        /// <summary>
        /// Resource manager to localize control.
        /// Resources will be stored with client dll.
        /// </summary>
        public ResourceManager ResourceManager
        {
            set
            {
                // Must be set before LoadSchema, whose SetupDefaultLabels calls GetString on it.
                locRM = value;
            }
        }

        /// <summary>
        /// PlugIn execution context
        /// </summary>
        public Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.IPlugInContext Context
        {
            set
            {
            }
        }

        /// <summary>
        /// Called by layout to load currently selected object's property values. 
        /// Use the Values to access the configuration 
        /// </summary>
        public virtual void LoadData()
        {
            string temp;
            // Keys other than the two constants are ignored and left untouched.
            foreach (string key in propertySet)
            {
                switch (key)
                {
                    // Ticks each item whose first letter, the code SaveChanges stores for it, is
                    // one of the stored record types.
                    case OUTPUT_RECORD_TYPE:
                        temp = propertySet[key].ToString();
                        // An empty stored value splits into one empty code, which matches no first
                        // letter, so every box is cleared.
                        string[] codes = temp.Split(',');
                        for (int i = 0; i < this.outputRecordTypeListBox.Items.Count; i++)
                            this.outputRecordTypeListBox.SetItemChecked(i, Array.IndexOf(codes, this.outputRecordTypeListBox.Items[i].ToString().Substring(0, 1)) >= 0);
                        break;
                    case OUTPUT_FIELDS:
                        temp = propertySet[key].ToString();
                        // An empty stored string keeps whatever text the designer or LoadSchema
                        // already placed there.
                        if (temp != "")
                        {
                            this.outputFieldsTextEditor.Text = temp;
                        }
                        break;
                }
            }
        }


        /// <summary>
        /// Called by the client to load the output schema into a control.
        /// At time of call, the Client is responsible for having successfuly 
        /// connected to the processing confiugration. 
        /// </summary>
        public virtual void LoadSchema()
        {
            // Replaces the field text, so calling it after LoadData would discard the loaded
            // fields.
            SetupDefaultLabels();
        }

        /// <summary>
        /// Called after the user presses OK in the surrounding client, giving the control
        /// an opportunity to save its user-configured data to the ServiceProperty present 
        /// when the control was opened.
        /// </summary>
        public virtual void SaveChanges()
        {
            string temp = string.Empty;
            // Writes the first letter of each checked item, joined by commas; for example, checked
            // items "Alpha" and "Gamma" give "A,G", and none checked gives "".
            foreach (string Item in this.outputRecordTypeListBox.CheckedItems)
            {
                if (temp.Length > 0)
                {
                    temp += ",";
                }
                temp += Item.Substring(0, 1);
            }
            // Both keys are always written, even when empty, so a later LoadData clears the boxes
            // instead of keeping old ones.
            propertySet[OUTPUT_RECORD_TYPE] = temp;

            temp = this.outputFieldsTextEditor.Text;
            propertySet[OUTPUT_FIELDS] = temp;
        }
        #endregion

        /// <summary>
        /// Only assigning true notifies the host; assigning false just clears the flag.
        /// </summary>
        protected bool IsDirty
        {
            set
            {
                this.dirty = value;
                if (dirty)
                {
                    OnContentChanged();
                }
            }
        }

        /// <summary>
        /// Something in the control changed, so broadcast the event to the 
        /// client application.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ControlChanged(object sender, System.EventArgs e)
        {
            IsDirty = true;
        }

        /// <summary>
        /// Extra overload matching the library's check-box event signature; it marks the control
        /// dirty the same way.
        /// </summary>
        private void ControlChanged(object sender, Elvizo.IXNEDEX.Controls.CheckBoxValueChangedEventArgs e)
        {
            IsDirty = true;
        }


        private void SetupDefaultLabels()
        {
            this.outputFieldsTextEditor.Text = locRM.GetString("OutputFieldsTextEditor");
            this.outputRecordTypeLabel.Text = locRM.GetString("OutputRecordTypeLabel");
            this.outputFieldsLabel.Text = locRM.GetString("OutputFieldsLabel");
        }

        private void OnContentChanged()
        {
            if (this.ContentChanged != null)
            {
                // The event passes an empty string as the sender, not this control.
                ContentChanged(string.Empty, EventArgs.Empty);
            }
        }

    }
}
