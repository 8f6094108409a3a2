using System;
using Elvizo.IXNEDEX.PlugIn.GeoTAX.ReverseGeoTAXInfoLookup;
using Elvizo.IXNEDEX.PlugIn.ProductGUI;



namespace Elvizo.IXNEDEX.PlugIn.GeoTax.ReverseGeoTAXInfoLookup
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
			// Enum.Parse is case-sensitive and throws for an unknown name. A numeric string such
			// as "1" also parses, but an undefined number like "5" matches no case, so null is
			// returned.
			PlugInType	plugInType = (PlugInType)Enum.Parse(typeof(PlugInType), type);
			switch(plugInType)
			{
				case PlugInType.Geocoding:
					control = new AddressSearchingControl();
					break;
				case PlugInType.Output:
					control = new OutputDataControl();
					break;
			}
			
			return control;
		}
	}
}
