/*
 * Supplies the plug-in's icon, label and tooltip from resources embedded in the assembly. Every
 * getter loads anew on each call. Image decodes the embedded PNG stream. Label and Tooltip each
 * build a ResourceManager over the same strings table the options control uses and look up one key
 * for the current UI culture.
 */
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;
using System.Reflection;
using System.Drawing;
using System.Resources;

namespace Elvizo.IXNEDEX.PlugIn.GeoTax.ReverseGeoTAXInfoLookup
{
	/// <summary>
	/// Class that provides localization features for the ReverseGeoTAXInfoLookup Model.
	/// </summary>
	public class ReverseGeoTAXInfoLookupLocalizer : BaseLocalizer
	{
		public override Image Image
		{
			get
			{
				return Image.FromStream(GetType().Assembly.GetManifestResourceStream("Elvizo.IXNEDEX.PlugIn.GeoTax.ReverseGeoTAXInfoLookup.ReverseGeoTAXInfoLookupImage.png"));
			}
		}

		public override string Label
		{
			get
			{
				ResourceManager LocRM = new ResourceManager("Elvizo.IXNEDEX.PlugIn.GeoTax.ReverseGeoTAXInfoLookup.ReverseGeoTAXInfoLookupStrings", GetType().Assembly);
				return LocRM.GetString("ReverseGeoTAXInfoLookupLabel");
			}
		}

		public override string Tooltip
		{
			get
			{
				ResourceManager LocRM = new ResourceManager("Elvizo.IXNEDEX.PlugIn.GeoTax.ReverseGeoTAXInfoLookup.ReverseGeoTAXInfoLookupStrings", GetType().Assembly);
				return LocRM.GetString("ReverseGeoTAXInfoLookupTooltip");
			}
		}
	} // class ReverseGeoTAXInfoLookupLocalizer
} // namespace Elvizo.IXNEDEX.PlugIn.GeoTax.ReverseGeoTAXInfoLookup
