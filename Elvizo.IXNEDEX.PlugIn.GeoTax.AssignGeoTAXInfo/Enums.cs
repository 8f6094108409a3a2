/*
 * Enums naming cross-reference file formats, record kinds, tax district and rate categories, and
 * plug-in roles; their integer values follow declaration order.
 */
namespace Elvizo.IXNEDEX.PlugIn.GeoTax.AssignGeoTAXInfo
{
	public enum CrossRefFileType
	{
		None = 0,
		Taxware = 1,
		PBSVertex = 2,
	}

	// record types
	public enum RecordType
	{
		Auxiliary,
		Census,
		LatLongitude,
		PayrollSystemTaxCodes,
		TaxJurisdiction,
		UserDefinedBoundary,
		ParsedElements
	}

	// tax district types
	public enum TaxDistrict
	{
		InsurancePremiumDistrict,
		PayrollTaxDistrict,
		SpecialPurposeDistrict,
	}

	// tax rate types
	public enum TaxRateType
	{
		/// <summary>
		/// Zero, so an unset rate type reads as None.
		/// </summary>
		None = 0,
		General = 1,
		Automotive = 2,
		Construction = 3,
		Medical = 4,
	}

	public enum PlugInType
	{
		Geocoding,
		Output,
		Matching
	}
}
