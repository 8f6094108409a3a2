/*
 * Tests for GeotaxDatabaseService and GeotaxDatabase against the Samples context. They cover which
 * databases are listed and how each capability flag follows whether its path is set. They also
 * cover that saved paths read back through a fresh service and that Clone copies every path.
 */
using System.Linq;
using Elvizo.IXNEDEX.PlugIn.GeoTax.DatabaseResources;
using Xunit;

namespace Tests
{
    public class DatabaseResourcesTests
    {
        /// <summary>
        /// Single fails the test if the name is missing or listed more than once.
        /// </summary>
        private static GeotaxDatabase Get(GeotaxDatabaseService service, string name)
        {
            return service.GetDatabases().Cast<GeotaxDatabase>().Single(d => d.Name == name);
        }

        [Fact]
        public void ServiceListsOnlyItsModulesDatabasesWithEachFlagFollowingItsPath()
        {
            GeotaxDatabaseService service = new GeotaxDatabaseService(Samples.Context());
            // The service is expected to return Samples.Full first, then Samples.Base.
            Assert.Equal(new[] { Samples.Full, Samples.Base }, service.GetDatabases().Cast<GeotaxDatabase>().Select(d => d.Name));

            GeotaxDatabase full = Get(service, Samples.Full);
            Assert.Equal("/data/gtx/full/pbvertx", full.PBSVertxPath);
            Assert.True(full.BDPAY && full.BDIPD && full.BDSPD && full.BDUSR && full.GTPTC && full.GTAUX && full.GTAX2
                && full.GTLM && full.GTTR && full.TAXW && full.VERTX && full.PBSVERTX && full.GTFLORIDA && full.GTTS158);

            GeotaxDatabase empty = Get(service, Samples.Base);
            Assert.False(empty.BDPAY || empty.BDIPD || empty.BDSPD || empty.BDUSR || empty.GTPTC || empty.GTAUX || empty.GTAX2
                || empty.GTLM || empty.GTTR || empty.TAXW || empty.VERTX || empty.PBSVERTX || empty.GTFLORIDA || empty.GTTS158);

            // Emptying a path turns its flag off at once; the flag is not stored on its own.
            full.TAXWPath = "";
            Assert.False(full.TAXW);
        }

        [Fact]
        public void SavedDatabaseReadsBackTheSamePaths()
        {
            var context = Samples.Context();
            GeotaxDatabaseService service = new GeotaxDatabaseService(context);
            GeotaxDatabase db = Get(service, Samples.Base);
            db.GTAuxPath = "/data/aux";
            db.BDPtdPath = "/data/ptd";
            db.PBSVertxPath = "/data/pbs";
            db.GTTS158Path = "/data/ts158";
            service.SaveDatabase(db);

            // A new service on the same context reads the database back, so SaveDatabase writes
            // through the context.
            GeotaxDatabase again = Get(new GeotaxDatabaseService(context), Samples.Base);
            Assert.Equal("/data/aux", again.GTAuxPath);
            Assert.Equal("/data/ptd", again.BDPtdPath);
            Assert.Equal("/data/pbs", again.PBSVertxPath);
            Assert.Equal("/data/ts158", again.GTTS158Path);
            Assert.True(again.GTAUX && again.PBSVERTX && again.GTTS158);
            // VERTX stays false because only the PBS path was set, and the two flags are separate.
            Assert.False(again.VERTX);
        }

        [Fact]
        public void CloneIsAnIndependentCopyOfEveryPath()
        {
            GeotaxDatabase full = Get(new GeotaxDatabaseService(Samples.Context()), Samples.Full);
            full.BDPtdPath = "/data/ptd";
            GeotaxDatabase copy = (GeotaxDatabase)full.Clone();
            Assert.Equal(full.Name, copy.Name);
            Assert.Equal(full.Path, copy.Path);
            Assert.Equal("/data/ptd", copy.BDPtdPath);
            Assert.Equal(full.GTTS158Path, copy.GTTS158Path);

            // Changing the copy's path leaves the original's flag untouched.
            copy.TAXWPath = null;
            Assert.True(full.TAXW);
            Assert.False(copy.TAXW);
        }
    }
}
