/*
 * Supplies the stage's icon from an embedded PNG and its label and tooltip from the
 * CalculateDistanceStrings resources. Each property getter builds a new image or ResourceManager
 * on every read, and nothing is cached.
 */
using System.Resources;
using System.Drawing;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;

namespace Elvizo.IXNEDEX.PlugIn.GeoTax.CalculateDistance
{
	/// <summary>
	/// CalculateDistanceLocalizer provides images and localized strings for this micro-stage.
	/// </summary>
	public class CalculateDistanceLocalizer : BaseLocalizer
	{
		public override Image Image
		{
			get
			{
				// Returns null-stream errors from Bitmap.FromStream if the resource name does not
				// match an embedded resource.
				return Bitmap.FromStream( 
					GetType().Assembly.GetManifestResourceStream(
					"Elvizo.IXNEDEX.PlugIn.GeoTax.CalculateDistance.CalculateDistanceImage.png"));
			}
		}

		public override string Label
		{
			get
			{
				ResourceManager myResourceManager = new ResourceManager(
					"Elvizo.IXNEDEX.PlugIn.GeoTax.CalculateDistance.CalculateDistanceStrings",
					GetType().Assembly);
				return myResourceManager.GetString(
					"CalculateDistanceLabel");
			}
		}

		public override string Tooltip
		{
			get
			{
				ResourceManager myResourceManager = new ResourceManager(
					"Elvizo.IXNEDEX.PlugIn.GeoTax.CalculateDistance.CalculateDistanceStrings",
					GetType().Assembly);
				return myResourceManager.GetString(
					"CalculateDistanceTooltip");
			}
		}
	}
}
