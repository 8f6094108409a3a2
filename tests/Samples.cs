using System.IO;
using Common.Applications.DatabaseResource.Databases;
using PlugInHost;

namespace Tests
{
    /// <summary>The host's context over the sample databases file shipped with PlugInHost.</summary>
    internal static class Samples
    {
        public const string Full = "GeoTAX Full";
        public const string Base = "GeoTAX Base";

        public static HostContext Context()
        {
            return new HostContext(DatabaseResourceStore.Load(Path.Combine(Path.GetDirectoryName(typeof(Samples).Assembly.Location), "databases.txt")));
        }
    }
}
