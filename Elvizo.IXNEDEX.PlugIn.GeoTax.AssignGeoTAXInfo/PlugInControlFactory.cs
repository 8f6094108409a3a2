using System;
using Elvizo.IXNEDEX.PlugIn.GeoTAX.AssignGeoTAXInfo;
using Elvizo.IXNEDEX.PlugIn.ProductGUI;

namespace Elvizo.IXNEDEX.PlugIn.GeoTax.AssignGeoTAXInfo
{
    /// <summary>
    /// Creates the plug-in controls by type.
    /// </summary>
    public class PlugInControlFactory
	{
		/// <summary>
		/// Creates the plug-in control for the given type.
		/// </summary>
		/// <param name="type">
		/// The 'Type' of the plugin control as the
		/// string value in the enum.
		/// </param>
		/// <returns></returns>
		public IProductPlugInControl GetPlugInControl(string type)
		{
			IProductPlugInControl control = null;
			PlugInType	plugInType = (PlugInType)Enum.Parse(typeof(PlugInType), type);
			switch(plugInType)
			{
				case PlugInType.Geocoding:
					control = new AddressSearchingControl();
					break;
				case PlugInType.Output:
					control = new OutputDataControl();
					break;
				case PlugInType.Matching:
					control = new MatchingOptionsControl();
					break;
			}
			
			return control;
		}
	}
}
