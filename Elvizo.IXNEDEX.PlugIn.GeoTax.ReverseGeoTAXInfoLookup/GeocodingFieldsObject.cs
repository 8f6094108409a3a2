/*
 * Defines the option value sets used by the lookup plug-in, split across two namespaces whose
 * names differ only in the case of GeoTAX, plus an internal interface for objects that accept an
 * explorer bar item.
 */
using Elvizo.IXNEDEX.PlugIn.GeoTAX.ReverseGeoTAXInfoLookup;


namespace Elvizo.IXNEDEX.PlugIn.GeoTAX.ReverseGeoTAXInfoLookup
{
	public enum CentroidPreferenceType
	{
		None = 0,
		Street = 1,
		Geographic = 2
	}

	/// <summary>
	/// OptionsControl takes these member names as combo values and resource keys, so renaming one
	/// changes saved values and lookups.
	/// </summary>
	public enum DistanceUnitsType
	{
		Feet = 0,
		Km = 1,
		Meters = 2,
		Miles = 3
	}
}

namespace Elvizo.IXNEDEX.PlugIn.GeoTax.ReverseGeoTAXInfoLookup
{
	public enum CrossRefFileType
	{
		None = 0,
		Taxware = 1,
		PBSVertex = 2
	}

	/// <summary>
	/// PlugInControlFactory parses host strings against these names with Enum.Parse.
	/// </summary>
	public enum PlugInType
	{
		Geocoding = 0,
		Output = 1
	}

	public enum RecordType
	{
		Auxiliary = 0,
		Census = 1,
		PayrollSystemTaxCodes = 2,
		TaxJurisdiction = 3,
		UserDefinedBoundary = 4
	}

	public enum TaxRateType
	{
		None = 0,
		General = 1,
		Automotive = 2,
		Construction = 3,
		Medical = 4
	}

	public enum TaxDistrict
	{
		InsurancePremiumDistrict = 0,
		PayrollTaxDistrict = 1,
		SpecialPurposeDistrict = 2
	}

    internal interface IUpdatesExplorerBarItem
    {
        Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem Item { set; }
    }
}
