namespace Elvizo.IXNEDEX.PlugIn.ProductGUI
{
	/// <summary>
	/// IDatabasesLoad interface to be inheirted by a WIT that wants to load the
	/// databases.
	/// </summary>
    public interface IDatabasesLoad
    {
        /// <summary>
        /// Implemented by a control that loads its databases.
        /// </summary>
        void LoadDatabases();
    }
}
