/*
 * Holds the stage's options as a NameValueCollection that the view hands to the control and gets
 * back from it. Clone copies the object member by member, so a clone shares the same option
 * collection instance.
 */
using System.Collections.Specialized;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;

namespace Elvizo.IXNEDEX.PlugIn.GeoTax.CalculateDistance
{
	/// <summary>
	/// Summary description for CalculateDistanceModel.
	/// </summary>
	public class CalculateDistanceModel : BaseModel, IStageOptions
	{
		#region Fields
		private NameValueCollection myOptions;
		#endregion

		#region BaseModel Methods

		public override object Clone()
		{
			return this.MemberwiseClone();
		}

		#endregion

		#region Properties
		public NameValueCollection Options
		{
			get
			{
				return myOptions;
			}
			set
			{
				myOptions = value;
			}
		}
		#endregion
	
	}
}
