/*
 * Links the host's option model to an AssignGeoTAXInfoControl. OnInitialize creates the control
 * once and passes its ContentChanged on to the host. OnLoadFromModel copies the model's Options
 * into the control, and OnStoreToModel has the control save and copies its values back.
 * OnTerminate drops the control, so the next initialization builds a new one.
 */
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;

namespace Elvizo.IXNEDEX.PlugIn.GeoTax.AssignGeoTAXInfo
{
    /// <summary>
    /// The options screen the host reaches the stage through; it creates AssignGeoTAXInfoControl.
    /// </summary>
    public class AssignGeoTAXInfoView : BaseOptionView, IValidate
    {
        /// <summary>
        /// Created lazily in OnInitialize and cleared in OnTerminate, so members that read it need
        /// OnInitialize to have run first.
        /// </summary>
        private AssignGeoTAXInfoControl myControl;
        /// <summary>
        /// Set only in OnLoadFromModel; OnStoreToModel writes back into this same model.
        /// </summary>
        private AssignGeoTAXInfoModel model;

        //---------------------------------------------------------------------
        // view
        //
        public override System.Windows.Forms.Control Control
        {
            get { return myControl; }
        }

        public override string HelpTopic
        {
            get { return myControl.HelpTopic; }
        }

        // open safety
        protected override void OnInitialize()
        {
            // The null check makes repeated initialization harmless, so OnLoadFromModel can call
            // it on every load without adding a second handler.
            if (myControl == null)
            {
                myControl = new AssignGeoTAXInfoControl();
                myControl.ContentChanged += OnControlChanged;
                if (Context != null)
                {
                    // Without a context the control keeps its default enabled state.
                    myControl.Enabled = IsControlEnabled();
                }
            }
        }

        // copy from model to the control
        protected override void OnLoadFromModel()
        {
            // Makes sure the control exists before it is given the context and values.
            OnInitialize();
            myControl.Context = Context;

            model = Model as AssignGeoTAXInfoModel;
            // A missing model or missing Options leaves the control's previous values in place.
            if ((model != null) && (model.Options != null))
            {
                myControl.Values = model.Options;
            }
        }

        // save from control to model
        protected override void OnStoreToModel()
        {
            if (myControl != null)
            {
                // The control has to write its editors into its values before those values are
                // copied to the model.
                myControl.SaveChanges();                // save current control
                model.Options = myControl.Values;       // copy control to the model
            }
        }

        // control is enabled based on our context
        protected override void OnReadOnlyChanged(object sender, System.EventArgs e)
        {
            // Re-evaluated on every read-only change so the control follows the host's current
            // state.
            myControl.Enabled = IsControlEnabled();
        }

        protected override void OnActiveChanged(object sender, System.EventArgs e)
        {
        }

        // cleanup
        protected override void OnTerminate()
        {
            // Only the reference is dropped; the next OnInitialize builds a fresh control and
            // hooks its event again.
            myControl = null;
        }

        public IValidationResult Validate()
        {
            return myControl.ValidateControl();
        }

        private void OnControlChanged(object sender, System.EventArgs e)
        {
            // Edits in the control reach the host as the view's own content change.
            OnContentChanged(sender, e);
        }
    }
}
