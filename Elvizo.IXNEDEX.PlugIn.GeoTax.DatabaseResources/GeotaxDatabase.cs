/*
 * Holds the file paths of a set of reference databases for one configured database entry. Each
 * path is read from and written to a named property of the base Database. GeotaxDatabaseService
 * creates the object, calls LoadDatabasePath to fill it and SaveDatabasePath to write edits back,
 * so stored property values change only when one of those two methods runs. Most paths have a
 * read-only flag that reports whether a non-empty path is set. Clone copies the name, path and
 * every path string into a new instance.
 */
using Common.Applications.DatabaseResource.Databases;
using Common.Applications.DatabaseResource.Interfaces;

namespace Elvizo.IXNEDEX.PlugIn.GeoTax.DatabaseResources
{
    public class GeotaxDatabase : Database
    {
        public const string DPV_TYPE = "DPV";
        
        /// <summary>
        /// Property keys under which each path is stored. Each key is paired with one path property
        /// in both LoadDatabasePath and SaveDatabasePath, so a new path needs its key used in both
        /// methods and its property copied in Clone.
        /// </summary>
        private const string BDPAY_PROPERTY = "BDPAY_DB_PATH";
        private const string BDIPD_PROPERTY = "BDIPD_DB_PATH";
        private const string BDPTD_PROPERTY = "BDPTD_DB_PATH";
        private const string BDSPD_PROPERTY = "BDSPD_DB_PATH";
        private const string BDUSR_PROPERTY = "BDUSR_DB_PATH";
        private const string GTPTC_PROPERTY = "GTPTC_DB_PATH";
        private const string GTAUX_PROPERTY = "GTAUX_DB_PATH";
        private const string GTAX2_PROPERTY = "GTAX2_DB_PATH";
        private const string GTLM_PROPERTY = "GTLM_DB_PATH";
        private const string GTTR_PROPERTY = "GTTR_DB_PATH";
        private const string TAXW_PROPERTY = "TAXW_DB_PATH";
        private const string VERTX_PROPERTY = "VERTX_DB_PATH";
        private const string PBS_VERTX_PROPERTY = "PBVERTX_DB_PATH";
        private const string GTFLORIDA_PROPERTY = "GTFLORIDA_DB_PATH";
        private const string GTTS158_PROPERTY = "GTTS158_DB_PATH";

        public string BDPayPath { get; set; }
        /// <summary>
        /// Flags are computed from the path on each read, so they follow any later set. A null or
        /// empty path gives false, but a path of only spaces, such as " ", gives true because
        /// string.IsNullOrEmpty does not trim.
        /// </summary>
        public bool BDPAY => !string.IsNullOrEmpty(this.BDPayPath);

        public string BDIpdPath { get; set; }
        public bool BDIPD => !string.IsNullOrEmpty(this.BDIpdPath);

        public string BDPtdPath { get; set; }

        public string BDSpdPath { get; set; }
        public bool BDSPD => !string.IsNullOrEmpty(this.BDSpdPath);

        public string BDUsrPath { get; set; }
        public bool BDUSR => !string.IsNullOrEmpty(this.BDUsrPath);

        public string GTPtcPath { get; set; }
        public bool GTPTC => !string.IsNullOrEmpty(this.GTPtcPath);

        public string GTAuxPath { get; set; }
        public bool GTAUX => !string.IsNullOrEmpty(this.GTAuxPath);

        public string GTAx2Path { get; set; }
        public bool GTAX2 => !string.IsNullOrEmpty(this.GTAx2Path);

        public string GTLMPath { get; set; }
        public bool GTLM => !string.IsNullOrEmpty(this.GTLMPath);

        public string GTTRPath { get; set; }
        public bool GTTR => !string.IsNullOrEmpty(this.GTTRPath);

        public string TAXWPath { get; set; }
        public bool TAXW => !string.IsNullOrEmpty(this.TAXWPath);

        public string VertxPath { get; set; }
        public string PBSVertxPath { get; set; }
        public bool VERTX => !string.IsNullOrEmpty(this.VertxPath);
        public bool PBSVERTX => !string.IsNullOrEmpty(this.PBSVertxPath);

        public string GTFloridaPath { get; set; }
        public bool GTFLORIDA => !string.IsNullOrEmpty(this.GTFloridaPath);

        public string GTTS158Path { get; set; }
        public bool GTTS158 => !string.IsNullOrEmpty(this.GTTS158Path);

        /// <summary>
        /// Overwrites every path property with the value stored under its key, which discards any
        /// value set in memory since the last load. The assignments run in a different order from
        /// the key list, but each one is independent, so the order has no effect.
        /// </summary>
        public void LoadDatabasePath()
        {
            this.BDPayPath = this.GetPropertyValue(BDPAY_PROPERTY);
            this.BDIpdPath = this.GetPropertyValue(BDIPD_PROPERTY);
            this.BDPtdPath = this.GetPropertyValue(BDPTD_PROPERTY);
            this.BDSpdPath = this.GetPropertyValue(BDSPD_PROPERTY);
            this.BDUsrPath = this.GetPropertyValue(BDUSR_PROPERTY);
            this.GTPtcPath = this.GetPropertyValue(GTPTC_PROPERTY);
            this.GTAuxPath = this.GetPropertyValue(GTAUX_PROPERTY);
            this.GTAx2Path = this.GetPropertyValue(GTAX2_PROPERTY);
            this.GTLMPath = this.GetPropertyValue(GTLM_PROPERTY);
            this.TAXWPath = this.GetPropertyValue(TAXW_PROPERTY);
            this.VertxPath = this.GetPropertyValue(VERTX_PROPERTY);
            this.PBSVertxPath = this.GetPropertyValue(PBS_VERTX_PROPERTY);
            this.GTTRPath = this.GetPropertyValue(GTTR_PROPERTY);
            this.GTFloridaPath = this.GetPropertyValue(GTFLORIDA_PROPERTY);
            this.GTTS158Path = this.GetPropertyValue(GTTS158_PROPERTY);
        }

        /// <summary>
        /// Writes each path back under its key, mirroring LoadDatabasePath. A null or empty path is
        /// passed through as is, so SetPropertyValue decides what gets stored for it.
        /// </summary>
        public void SaveDatabasePath()
        {
            this.SetPropertyValue(BDPAY_PROPERTY, this.BDPayPath);
            this.SetPropertyValue(BDIPD_PROPERTY, this.BDIpdPath);
            this.SetPropertyValue(BDPTD_PROPERTY, this.BDPtdPath);
            this.SetPropertyValue(BDSPD_PROPERTY, this.BDSpdPath);
            this.SetPropertyValue(BDUSR_PROPERTY, this.BDUsrPath);
            this.SetPropertyValue(GTPTC_PROPERTY, this.GTPtcPath);
            this.SetPropertyValue(GTAUX_PROPERTY, this.GTAuxPath);
            this.SetPropertyValue(GTAX2_PROPERTY, this.GTAx2Path);
            this.SetPropertyValue(GTLM_PROPERTY, this.GTLMPath);
            this.SetPropertyValue(TAXW_PROPERTY, this.TAXWPath);
            this.SetPropertyValue(VERTX_PROPERTY, this.VertxPath);
            this.SetPropertyValue(PBS_VERTX_PROPERTY, this.PBSVertxPath);
            this.SetPropertyValue(GTTR_PROPERTY, this.GTTRPath);
            this.SetPropertyValue(GTFLORIDA_PROPERTY, this.GTFloridaPath);
            this.SetPropertyValue(GTTS158_PROPERTY, this.GTTS158Path);
        }

        /// <summary>
        /// Returns a new instance with Name, Path and all fifteen path strings copied. Strings are
        /// immutable, so the copy and the source cannot affect each other through these paths. The
        /// flags need no copying because they are recomputed from the paths.
        /// </summary>
        public override object Clone()
        {
            return new GeotaxDatabase()
            {
                Name = this.Name,
                Path = this.Path,
                BDPayPath = this.BDPayPath,
                BDIpdPath = this.BDIpdPath,
                BDSpdPath = this.BDSpdPath,
                BDPtdPath = this.BDPtdPath,
                BDUsrPath = this.BDUsrPath,
                GTAuxPath = this.GTAuxPath,
                GTAx2Path = this.GTAx2Path,
                GTLMPath = this.GTLMPath,
                GTPtcPath = this.GTPtcPath,
                TAXWPath = this.TAXWPath,
                VertxPath = this.VertxPath,
                PBSVertxPath = this.PBSVertxPath,
                GTTRPath = this.GTTRPath,
                GTFloridaPath = this.GTFloridaPath,
                GTTS158Path = this.GTTS158Path,
            };
        }
    }
}
