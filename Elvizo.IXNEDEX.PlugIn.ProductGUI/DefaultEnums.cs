namespace Elvizo.IXNEDEX.PlugIn.ProductGUI
{
    //some enums sed throughout the configuration
    public enum PlugInType { Options, Geocoding, AddressSearching, OutputData, OutputFormat };    
    /// <summary>
    /// Data sources a plug-in configuration can name.
    /// </summary>
    public enum DataProviderType { None, DMTI, USPS, TIGER, GDT, NAVTEQ, TeleAtlas, TeleAtlasPointData};
}
