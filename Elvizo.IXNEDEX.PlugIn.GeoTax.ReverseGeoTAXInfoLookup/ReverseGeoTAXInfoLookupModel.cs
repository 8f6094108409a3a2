/*
 * Holds the stage's options and configuration string and answers requests for input and output
 * field metadata. Configuration keeps only non-empty values. OnInitialize then gets the logger
 * from the context and builds a MetadataProvider from the configuration only if one was set. So
 * Configuration must be assigned before initialization. GetInputMetadata and GetOutputMetadata
 * pass "Input" or "Output" with the current options to that provider, ignoring portIndex. If the
 * provider was never built, they log an error and return null.
 */
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;
using System.Collections.Specialized;
using System.Collections;

namespace Elvizo.IXNEDEX.PlugIn.GeoTax.ReverseGeoTAXInfoLookup
{
    /// <summary>
    /// This class contains the ReverseGeoTAXInfoLookup Model.
    /// </summary>
    public class ReverseGeoTAXInfoLookupModel : BaseModel, IStageOptions, IDynamicMetadata, IConfigurable
    {
        private NameValueCollection myOptions;
        private MetadataProvider metadataProvider;
        private IPlugInLog logger;
        /// <summary>
        /// Clone method to make a copy of this Model.
        /// </summary>
        /// <returns>A copy of themodel.</returns>
        public override object Clone()
        {
            // MemberwiseClone is shallow, so the copy shares the same options collection, metadata
            // provider and logger.
            return MemberwiseClone();
        }
        public NameValueCollection Options
        {
            get { return myOptions; }
            set { myOptions = value; }
        }

        #region IDynamicMetadata Members

        protected override void OnInitialize()
        {
            // The logger is fetched before the configuration check, so the metadata methods can
            // log even when no provider gets built.
            logger = (IPlugInLog)Context.GetInterface(typeof(IPlugInLog));
            if (myConfiguration == string.Empty)
            {
                logger.Debug("Configuration information not set!");
                return;
            }
            metadataProvider = new MetadataProvider(myConfiguration, logger);
        }

        public System.Collections.IList GetInputMetadata(int portIndex)
        {
            logger.Debug("Generating InputMetadata");
            if (metadataProvider == null)
            {
                logger.Error("Metadata provider not instantiated. Possibly caused by invalid Configuration!");
                return null;
            }

            return metadataProvider.GetFields("Input", myOptions);
        }

        public System.Collections.IList GetOutputMetadata(int portIndex)
        {
            logger.Debug("Generating OutputMetadata");
            if (metadataProvider == null)
            {
                logger.Error("Metadata provider not instantiated. Possibly  caused by invalid Configuration!");
                return null;
            }

            return metadataProvider.GetFields("Output", myOptions);
        }

        public string Configuration
        {
            set
            {
                // Null or empty values are ignored and the previously stored configuration stays.
                if (value != null && value != string.Empty)
                {
                    myConfiguration = value;
                }
            }
        }
        /// <summary>
        /// Starts empty, which OnInitialize treats as no configuration.
        /// </summary>
        private string myConfiguration = string.Empty;
        #endregion
    }
}
