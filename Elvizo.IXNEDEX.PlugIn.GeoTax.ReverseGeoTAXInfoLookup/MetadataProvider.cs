/*
 * Builds port field definitions from an XML configuration of named field groups. The constructor
 * parses each field_group into a comma-joined list of its child nodes' text, keyed by the group's
 * name attribute. GetFields then returns the Input group for the "Input" port. For any other port
 * it returns fixed output groups, then groups picked by single-letter record-type codes in the
 * options, then user fields. Every field is created as a string, and a name already in the list is
 * skipped.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Xml;

using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;

namespace Elvizo.IXNEDEX.PlugIn.GeoTax.ReverseGeoTAXInfoLookup
{
	/// <summary>
	/// The metadata provider for the Reverse GeoTAX Info Lookup plug-in.
	/// </summary>
	public class MetadataProvider
	{
		private IPlugInLog logger;
		/// <summary>
		/// Group name to comma-joined field names; NameValueCollection.Add on an existing name
		/// appends with a comma, so repeated group names merge into one list.
		/// </summary>
		NameValueCollection fieldGroups = new NameValueCollection();

		/// <summary>
		/// Initializes a new instance of the MetadataProvider class.
		/// </summary>
		public MetadataProvider(string configuration, IPlugInLog logger)
		{
			this.logger = logger;
			LoadFields(configuration);
		}

		private void LoadFields(string configuration)
		{
			try
			{
				XmlDocument config= new XmlDocument();
				config.LoadXml(configuration);

				// Without a root element nothing is loaded, and every later lookup returns null,
				// which AddFields skips.
				if (config.DocumentElement == null || config.DocumentElement.SelectNodes("/field_groups/field_group").Equals(null))
				{
					logger.Error("Error loading configuration!");
					return;
				}

				XmlNodeList fieldGroupNodes = config.DocumentElement.SelectNodes("/field_groups/field_group");

				foreach(XmlNode fieldGroup in fieldGroupNodes)
				{
					// For a group with children A and B this builds "A,B"; a child whose text
					// contains a comma later splits into several fields.
					string fields = "";
					foreach(XmlNode fieldNode in fieldGroup.ChildNodes)
					{
						if (fields != string.Empty)
						{
							fields += ",";
						}
						fields += fieldNode.InnerText;
					}
					// A group without a name attribute throws here, ending the loop; groups added
					// before it stay loaded.
					fieldGroups.Add(fieldGroup.Attributes["name"].Value, fields);
					logger.DebugFormat("Loaded {0} Field Group!", fieldGroup.Attributes["name"].Value);
				}
			}
			catch(Exception e)
			{
				// Parse errors are logged and not rethrown, so the provider still exists with
				// whatever groups were loaded.
				logger.Error("Exception loading configuration! " + e.Message);
			}
		}
		/// <summary>
		/// Gets the fields to be defined by the specified port.
		/// </summary>
		/// <param name="portName">Name of the port.</param>
		/// <param name="options">Plug-in options.</param>
		/// <returns>The list of fields to be created.</returns>
		public IList GetFields(string portName, NameValueCollection options)
		{
			// Create the field list.
			if (portName == "Input")
			{
				return GetInputFields();
			}
			else
			{
				// Any port name other than "Input" is treated as an output port.
				return GetOutputFields(options);
			}
		}

		private IList GetInputFields()
		{
			IList inputFields = new ArrayList();

			this.AddFields(inputFields, fieldGroups["Input"], ',');

			return inputFields;
		}

		private IList GetOutputFields(NameValueCollection options)
		{
			IList outputFields = new ArrayList();

			// Output order is the order of first appearance: fixed groups first, then selected
			// record types, then user fields.
			this.AddFields(outputFields, fieldGroups["Default"], ',');
			this.AddFields(outputFields, fieldGroups["CensusStatic"], ',');
			this.AddFields(outputFields, fieldGroups["StandardAddress"], ',');
			this.AddFields(outputFields, fieldGroups["TaxJurisdictionStatic"], ',');
			this.AddFields(outputFields, fieldGroups["GeoTAX"], ',');

			// For "C,T" this adds Census and then TaxJurisdiction fields; codes match exactly, so
			// " T" or "c" fall to the default case and add nothing.
			string[] recordTypes = options["GeoTAXOutputRecordType"].Split(',');
			// Add output fields for each selected record type.
			foreach(string recordType in recordTypes)
			{
				switch (recordType)
				{
					case "C":
						this.AddFields(outputFields, fieldGroups["Census"], ',');					
						break;
					case "L":
						this.AddFields(outputFields, fieldGroups["LatitudeLongitude"], ',');
						break;
					case "T":
						this.AddFields(outputFields, fieldGroups["TaxJurisdiction"], ',');
						break;
					case "X":
						this.AddFields(outputFields, fieldGroups["Auxiliary"], ',');
						break;
					case "S":
						this.AddFields(outputFields, fieldGroups["SpecialPurposeTaxDistricts"], ',');
						break;
					case "I":
						this.AddFields(outputFields, fieldGroups["InsurancePremiumTaxDistricts"], ',');
						break;
					case "P":
						this.AddFields(outputFields, fieldGroups["PropertyTaxDistricts"], ',');
						break;
					case "R":
						this.AddFields(outputFields, fieldGroups["PayrollTaxDistricts"], ',');
						break;
					case "U":
						this.AddFields(outputFields, fieldGroups["UserBoundaries"], ',');
						break;
					case "W":
						this.AddFields(outputFields, fieldGroups["PayrollSystemTaxCodes"], ',');
						break;
					case "B":
					{
						this.AddFields(outputFields, fieldGroups["SalesTaxRates"], ',');
						break;
					}
					default:
						break;
				}
			}

			// Add User Data output fields.
			this.AddFields(outputFields, options["OutputFields"], '|');

			return outputFields;
		}

		private void AddFields(IList fieldsList, string fields, char delimiter)
		{
			// Also covers groups absent from the configuration, since the collection's indexer
			// returns null for unknown names.
			if (fields == null || fields == string.Empty)
			{
				logger.Debug("Field Group empty!");
				return;
			}
			string[] fieldArray = fields.Split(delimiter);
			foreach(string f in fieldArray)
			{
				// Exact, case-sensitive name match by linear scan, so adding n fields costs O(n²).
				if (!FieldListContaines(fieldsList, f))
				{
					fieldsList.Add(new Field(f, "string"));
				}
			}
		}

		private bool FieldListContaines(IList fieldsList, string fieldName)
		{
			// Assumes every list entry is a Field, which holds because AddFields only adds Field
			// objects.
			foreach(Field f in fieldsList)
			{
				if (f.Name == fieldName)
				{
					// Need this in case options have duplicate entries.
					return true;
				}
			}
			return false;
		}

	}
}
