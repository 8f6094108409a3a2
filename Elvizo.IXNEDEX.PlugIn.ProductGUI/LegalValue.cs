/*
 * Serializable label/value pair. The two-argument constructor and SetLegalValue set the same two
 * fields, while the parameterless constructor leaves both null until they are assigned.
 */
using System;

namespace Elvizo.IXNEDEX.PlugIn.ProductGUI	
{
	[Serializable]
	public class LegalValue
	{
		public LegalValue()
		{
		}
		public LegalValue(string label, string value) 
		{ 
			this.value = value;
			this.label = label;		
		} 
		
		public void SetLegalValue(string label, string value) 
		{ 
			this.value = value;
			this.label = label;		
		} 
		
		public string Value
		{
			get
			{
				return this.value;
			}
			set
			{
				this.value = value;
			}
		}
		public string Label
		{
			get
			{
				return this.label;
			}
			set
			{
				this.label = value;
			}
		}
		
		
		private string label;
		private string value;
	}
	
}
