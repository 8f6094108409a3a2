/*
 * Settings enums numbered from zero in declaration order, so an unset field takes the first
 * member.
 */
#region Using Directives


#endregion

namespace Elvizo.IXNEDEX.PlugIn.GeoTAX.AssignGeoTAXInfo
{
	public enum CentroidPreferenceType
		{
			None,
			Street,		// centroids based on streets
			Geographic	// like Block-Group, ...
		}
	
	public enum DistanceUnitsType
	{
			Feet,
			Km,
			Meters,
			Miles
	}
	
	public enum FirmnameMatchPreferenceType
		{
			Never,
			OnAddressLineFail,
			Always
	}
	
	public enum FileSearchOrderType
		{
			None,
			FLOnly,
			TSOnly,
			Both
	}

	public enum MatchModeType
	{
		/// <summary>
		/// Value 0, so an unset match mode means Custom.
		/// </summary>
		Custom,
		Exact,
		Close,
		Relax,
	}
}
