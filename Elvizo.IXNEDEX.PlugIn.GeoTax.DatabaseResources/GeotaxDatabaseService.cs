/*
 * Connects the GeoTax database to the shared database service: it passes a product and module name
 * to the base, creates GeotaxDatabase instances, and routes populate and save calls to their
 * LoadDatabasePath and SaveDatabasePath.
 */
using Common.Applications.DatabaseResource.Databases;
using Common.Applications.DatabaseResource.Interfaces;



namespace Elvizo.IXNEDEX.PlugIn.GeoTax.DatabaseResources
{
    public class GeotaxDatabaseService : DatabaseService
    {
        private const string Product = "Enterprise Tax Module";
        private const string Module = "gtx";

        public GeotaxDatabaseService(Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.IPlugInContext context) : base(Product,Module, context)
        {
        }

        public override IDatabase CreateDatabase()
        {
            return new GeotaxDatabase();
        }

        public override void PopulateDatabase(IDatabase database)
        {
            // Any other IDatabase is skipped without error, so populate and save do nothing for
            // it.
            if (database is GeotaxDatabase geotaxDatabase)
            {
                geotaxDatabase.LoadDatabasePath();
            }
        }

        public override void SaveDatabase(IDatabase database)
        {
            if (database is GeotaxDatabase geotaxDatabase)
            {
                geotaxDatabase.SaveDatabasePath();
            }
        }
    }
}
