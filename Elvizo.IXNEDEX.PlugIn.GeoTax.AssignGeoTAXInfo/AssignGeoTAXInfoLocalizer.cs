using System.Drawing;
using System.Resources;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;


namespace Elvizo.IXNEDEX.PlugIn.GeoTax.AssignGeoTAXInfo
{
	/// <summary>
	/// Gives the task pane its icon, label and tooltip for this step.
	/// </summary>
	public class AssignGeoTAXInfoLocalizer : BaseLocalizer
	{
		public AssignGeoTAXInfoLocalizer()
		{}

		

		/// <summary>
		/// This property retrieved by the Task Pane so the Task Pane can display the 
		/// icon without loading this class in memory
		/// </summary>		
		public override Image Image
		{
            get 
            { 
                // Loads the PlugIn's image from the embedded 
                // resource in the assembly           
                return System.Drawing.Image.FromStream(this.GetType().Assembly.GetManifestResourceStream("Elvizo.IXNEDEX.PlugIn.GeoTax.AssignGeoTAXInfo.AssignGeoTAXInfoImage.png"));
            }
		}


		/// <summary>
		/// This property retrieved by the Task Pane so the Task Pane can 
		/// set the properties without loading this class in memory
		/// </summary>
		public override string Label
		{
			get
			{
                // A new manager is made on every read, so these properties need no instance of the
                // control.
                ResourceManager LocRM = new ResourceManager("Elvizo.IXNEDEX.PlugIn.GeoTax.AssignGeoTAXInfo.AssignGeoTAXInfoStrings", this.GetType().Assembly);                
                return LocRM.GetString("AssignGeoTAXInfoLabel");
			}
		}

		/// <summary>
		/// This property retrieved by the Task Pane so the Task Pane can 
		/// set the properties without loading this class in memory
		/// </summary>
		public override string Tooltip
		{
			get
			{
                ResourceManager LocRM = new ResourceManager("Elvizo.IXNEDEX.PlugIn.GeoTax.AssignGeoTAXInfo.AssignGeoTAXInfoStrings", this.GetType().Assembly);
                return LocRM.GetString("AssignGeoTAXInfoTooltip");
			}
		}
	}
}
