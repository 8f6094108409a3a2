using System;
using System.Windows.Forms;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;

namespace Elvizo.IXNEDEX.PlugIn.GeoTax.CalculateDistance
{
	/// <summary>
	/// Summary description for CalculateDistanceView.
	/// </summary>
	public class CalculateDistanceView : BaseOptionView, IValidate
	{
		#region Fields
		CalculateDistanceControl myControl;
		CalculateDistanceModel model;
		#endregion

		#region BaseView Methods

		public override Control Control
		{
			get
			{
				return myControl;
			}
		}

		public override string HelpTopic
		{
			get{return "CalculateDistance_Options.html";}
		}

		/// <summary>
		/// Creates the control only once and forwards its ContentChanged to the view. The enabled
		/// state is set only when a Context exists.
		/// </summary>
		protected override void OnInitialize()
		{
			if (myControl == null)
			{
				myControl = new CalculateDistanceControl();
				myControl.ContentChanged += new EventHandler(OnControlChanged);

				if (this.Context != null)
				{
					myControl.Enabled = base.IsControlEnabled();
				}
			}
		}

		protected override void OnLoadFromModel()
		{	
			// Ensures the control exists even when loading comes before initialization.
			OnInitialize();

			// Cast to proper model type
			model = this.Model as CalculateDistanceModel;	
			if (model != null && model.Options != null)
			{
				myControl.Values = model.Options;
			}
		}

		protected override void OnStoreToModel()
		{		
			if (myControl != null)
			{
				myControl.SaveChanges();
				// Values is the collection the control was given, so this assigns the model's own
				// collection back after SaveChanges has updated it in place.
				model.Options = myControl.Values;
			}
		}

		protected override void OnReadOnlyChanged(object sender, EventArgs e)
		{
			myControl.Enabled = base.IsControlEnabled();
		}

		protected override void OnActiveChanged(object sender, EventArgs e)
		{
		}

		protected override void OnTerminate()
		{
			myControl = null;
		}

		public IValidationResult Validate()
		{
			// Always reports the options as valid.
			return new ValidationResult(null,true);
		}


		#endregion

		#region Event Listeners
		void OnControlChanged(object sender, EventArgs e)
		{
			OnContentChanged(sender, e);
		}
		#endregion

	}
	/// <summary>
	/// The names are both the stored return units strings and the combo box values; order does not
	/// matter because the combo box sorts its items.
	/// </summary>
	public enum ReturnUnitsType
	{
		ft,
		km,
		meters,
		miles
	}

}
