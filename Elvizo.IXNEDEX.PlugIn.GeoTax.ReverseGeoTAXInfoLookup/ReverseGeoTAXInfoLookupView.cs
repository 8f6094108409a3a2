using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;

namespace Elvizo.IXNEDEX.PlugIn.GeoTax.ReverseGeoTAXInfoLookup
{
    // Typical places to use PlugInSDK.Interfaces are:
    // Feature.Create      (context, settings)      return Unavailable if not possible
    // Dataset.Open        (context, settings)      throw exception if not possible
    // Dataset.Refresh     (context, settings)      throw exception if not possible
    // Field.Update        (context, settings)      throw exception if not possible
    // Model.Execute       (context, settings)      throw exception if not possible
    // ResultLine.Create   (context, settings)      return Unavailable if not possible
    // View.Initialize     (context, settings)

    public class ReverseGeoTAXInfoLookupView : BaseOptionView, IValidate
    {
        private ReverseGeoTAXInfoLookupControl myControl;
        private ReverseGeoTAXInfoLookupModel model;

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
            if (myControl == null)
            {
                myControl = new ReverseGeoTAXInfoLookupControl();
                myControl.ContentChanged += OnControlChanged;

                // Enabled state depends on Context, so it is only set once a context exists;
                // otherwise the control's default applies.
                if (Context != null)
                {
                    myControl.Enabled = IsControlEnabled();
                }
            }
        }

        // copy from model to the control
        protected override void OnLoadFromModel()
        {
            // Creates the control if it does not exist yet, so loading works even when the view
            // was terminated or never initialized.
            OnInitialize();
            myControl.Context = Context;

            model = Model as ReverseGeoTAXInfoLookupModel;
            // Without a matching model or stored options, the control keeps its current values.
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
                // Commits pending edits in the control before reading Values, so the model gets
                // what is on screen.
                myControl.SaveChanges();                // save current control       
                // Relies on OnLoadFromModel having set model; storing before any load leaves it
                // null.
                model.Options = myControl.Values;       // copy control to the model
            }
        }

        // control is enabled based on our context
        protected override void OnReadOnlyChanged(object sender, System.EventArgs e)
        {
            myControl.Enabled = IsControlEnabled();
        }

        protected override void OnActiveChanged(object sender, System.EventArgs e)
        {
        }

        // cleanup
        protected override void OnTerminate()
        {
            // Only drops the reference; a later load builds a new control. Calling Validate or
            // HelpTopic after this fails on the null control.
            myControl = null;
        }

        public IValidationResult Validate()
        {
            return myControl.ValidateControl();
        }

        private void OnControlChanged(object sender, System.EventArgs e)
        {
            // Forwards the control's change event so the host sees the view as modified.
            OnContentChanged(sender, e);
        }
    }
}
