/*
 * Holds one option for a checked list: a display label, an internal value and a checked flag, all
 * settable through properties. The shorter constructors chain into the three-argument one, which
 * stores its arguments unchanged.
 */
using Infragistics.Win.UltraWinEditors;
namespace Elvizo.IXNEDEX.PlugIn.ProductGUI
{
	/// <summary>
	/// A label/value pair with a checked state
	/// </summary>
	public class CheckedListItem 
	{

		private string label;
		private string internalValue;
		private bool checkedState;

		public CheckedListItem(string label, string internalValue, bool checkedItem)
		{
			this.label = label;
			this.internalValue = internalValue;
			this.checkedState = checkedItem;
		}
		/// <summary>
		/// Items built this way start unchecked.
		/// </summary>
		public CheckedListItem(string label, string internalValue)
			: this(label, internalValue, false)
		{
		}		
		/// <summary>
		/// Gives an empty label, an empty value and an unchecked state.
		/// </summary>
		public CheckedListItem()
			: this("","",false)
		{
		}

		public bool CheckedState
		{
			get
			{
				return this.checkedState;
			}
			set
			{
				checkedState = value;
			}}

		public string InternalValue
		{
			get
			{
				return this.internalValue;
			}
			set
			{
				internalValue = value;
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
				label = value;
			}
		}
	}
}
