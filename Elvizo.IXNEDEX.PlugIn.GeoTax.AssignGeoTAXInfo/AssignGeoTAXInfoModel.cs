using System.Collections;
using System.Collections.Specialized;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;
using Elvizo.IXNEDEX.PlugIn.GeoTax.ReverseGeoTAXInfoLookup;


namespace Elvizo.IXNEDEX.PlugIn.GeoTax.AssignGeoTAXInfo
{	
	public class AssignGeoTAXInfoModel : BaseModel, IStageOptions, IDynamicMetadata, IConfigurable 
	{
        #region Fields and Properties
        private NameValueCollection myOptions;
        private MetadataProvider metadataProvider;
        private IPlugInLog logger;
        private string myConfiguration = string.Empty;
        #endregion
        #region MonikerBase Property and Member Overrides

        /// <summary>
        /// A shallow copy, so the clone shares the options collection, the logger and the metadata
        /// provider.
        /// </summary>
        public override object Clone()
        {
            return this.MemberwiseClone();
        }  

        #endregion
        #region IStageOptions Implementations

        /// <summary>
		/// Member Variable set by the framework after reading the option information
		/// read from MonikerAttributeBase
		/// </summary>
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
        #region Initialize
        protected override void OnInitialize()
		{
            // The logger must be fetched first because the empty-configuration branch below logs
            // with it.
            logger = (IPlugInLog)Context.GetInterface(typeof(IPlugInLog));

			// With no configuration the provider stays null, and both metadata methods then log an
			// error and return null.
			if(myConfiguration == string.Empty)
			{
                logger.Debug("Configuration information not set!");
				return;
			}

			metadataProvider = new MetadataProvider(myConfiguration, logger);
		}
		#endregion
		#region IDynamicMetadaat Implementations	
        
        /// <summary>
		/// Retrieves the Stage metadata for the Flow Designer
		/// </summary>
		/// <param name="portIndex"></param>
		/// <returns></returns>
		public IList GetInputMetadata(int portIndex)
		{
            // Calling this before OnInitialize throws, because logger is still null.
            logger.Debug("Generating InputMetadata");
            if (metadataProvider == null)
            {
                logger.Error("Metadata provider not instantiated. Possibly caused by invalid Configuration!");
                return null;
            }

            // The field list depends on the current options, so it can change when the options
            // change.
            return metadataProvider.GetFields("Input", myOptions);
		}	
		#endregion
		#region IPlugInInputOutputMetadata Implementations

		/// <summary>
		/// Retrieves the Output metadata for the Flow Designer
		/// </summary>
		/// <param name="portIndex"></param>
		/// <returns></returns>
		public IList GetOutputMetadata(int portIndex)
		{
            logger.Debug("Generating OutputMetadata");
            if (metadataProvider == null)
            {
                logger.Error("Metadata provider not instantiated. Possibly  caused by invalid Configuration!");
                return null;
            }

            return metadataProvider.GetFields("Output", myOptions);
		}
        #endregion
        #region IConfigurable Implementations

        /// <summary>
		/// Member Variable set by the framework after reading the option information
		/// read from MonikerAttributeBase
		/// </summary>
		public string Configuration
		{
			set
			{
				// Null or empty values are ignored, so the last non-empty configuration is kept.
				if(value != null && value != string.Empty)
				{
					myConfiguration = value;					
				}
				
			}		
		}
		#endregion
	}
}
