#region Using Directives


using Infragistics.Win.UltraWinExplorerBar;
#endregion

namespace Elvizo.IXNEDEX.PlugIn.GeoTax.AssignGeoTAXInfo
{
    /// <summary>
    /// Interface to denote a user control that updates an explorer bar item
    /// </summary>
    internal interface IUpdatesExplorerBarItem
    {
        /// <summary>
        /// Set-only: the screen receives the pane entry to update and exposes no way to read it
        /// back.
        /// </summary>
        UltraExplorerBarItem Item { set; }
    }
}
