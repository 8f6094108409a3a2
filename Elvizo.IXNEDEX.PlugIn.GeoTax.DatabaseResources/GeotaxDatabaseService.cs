using Common.Applications.DatabaseResource.Databases;
using Common.Applications.DatabaseResource.Interfaces;



namespace Elvizo.IXNEDEX.PlugIn.GeoTax.DatabaseResources
{
    /// <summary>
    /// Connects the data-set paths of this module to the plug-in host's database storage.
    /// </summary>
    public class GeotaxDatabaseService : DatabaseService
    {
        private const string Product = "Enterprise Tax Module";
        private const string Module = "gtx";

        /// <summary>
        /// The product and module names are passed to the base service along with the host context.
        /// </summary>
        public GeotaxDatabaseService(Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.IPlugInContext context) : base(Product,Module, context)
        {
        }

        public override IDatabase CreateDatabase()
        {
            return new GeotaxDatabase();
        }

        public override void PopulateDatabase(IDatabase database1)
        {
            // Input of any other database type, or null, is ignored without error.
            if (database1 as GeotaxDatabase is GeotaxDatabase database)
            {
                database.LoadDatabasePath();
            }
        }

        public override void SaveDatabase(IDatabase database1)
        {
            // As in PopulateDatabase, only a GeotaxDatabase is saved, and anything else is skipped
            // silently.
            if (database1 as GeotaxDatabase is GeotaxDatabase database)
            {
                database.SaveDatabasePath();
            }
        }
    }
}
