using System;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Drawing;
using System.Text;

namespace Elvizo.IXNEDEX.PlugIn.ProductGUI
{
	/// <summary>
	/// A CheckedListBox that can be bound to a data column
	/// and allows for the selection of mutiple options, returning
	/// them as a comma seperated list.
	/// </summary>
	[
	ToolboxBitmap( typeof( System.Windows.Forms.CheckedListBox ) ),
	Designer( typeof( Elvizo.IXNEDEX.PlugIn.ProductGUI.HandyCheckedListBoxDesigner ) )
	]
	public class HandyCheckedListBox : CheckedListBox
	{
		ArrayList list = new ArrayList();

        public HandyCheckedListBox()
        {
        }

        /// <summary>
		/// Gets/Sets the comma seperated list of 
		/// checkboxes that are checked.
		/// </summary>
		public string Csv
		{
			// Builds codes in CheckedItems order with no spaces, e.g. ticked items "A" and "C"
			// give "A,C"; nothing ticked gives an empty string.
			get
			{
				StringBuilder sb = new StringBuilder();
				foreach(object checkedItem in this.CheckedItems)
				{
					// Every bound item is expected to be a CheckedListItem; any other type would
					// make itm null and fail on the next access.
					CheckedListItem itm = checkedItem as CheckedListItem;
					if (sb.Length > 0)
						sb.Append(',');
					sb.Append(itm.InternalValue);
				}
				return sb.ToString();
			}
			set
			{
				// A null value throws here. An empty string yields one empty code, which ticks
				// only items whose InternalValue is empty.
				string[] codes = value.Split(',');
				// All boxes are cleared first so the result matches the given list exactly rather
				// than adding to the current ticks.
				for (int i=0;i<Items.Count;i++)
					SetItemChecked(i,false);
				ClearSelected();
				// Codes are matched exactly and case-sensitively; surrounding spaces prevent a
				// match, unknown codes are ignored, and a duplicate code only ticks the same item
				// again.
				foreach(string code in codes)
				{
					for (int i=0;i<Items.Count;i++)
					{
						CheckedListItem itm = Items[i] as CheckedListItem;
                        if (itm != null && itm.InternalValue == code)
							SetItemChecked(i,true);
					}
				}
			}
		}

		/// <summary>
		/// Counts the staged items, which can differ from Items until RebindControl is called.
		/// </summary>
		public int ItemCount
		{
			get
			{
				return this.list.Count;
			}
		}

		/// <summary>
		/// Addes a new item to the list
		/// </summary>
		public void AddItem(CheckedListItem item)
		{
			// Stores a copy, so later changes to the caller's item do not reach the list.
			this.list.Add(new CheckedListItem(item.Label, item.InternalValue, item.CheckedState));
		}

		/// <summary>
		/// Addes a new item to the list
		/// </summary>
		public void AddItem(LegalValue legalValue)
		{
			this.list.Add(new CheckedListItem(legalValue.Label, legalValue.Value));
		}

		/// <summary>
		/// Addes a new item to the list
		/// </summary>		
		public void AddItem(string val, string label)
		{
			this.list.Add(new CheckedListItem(label,val));
		}
		
		/// <summary>
		/// Binds the control the the data being held 
		/// in the array
		/// </summary>
		public void RebindControl()
		{
			// Reset to null first so the control picks up items added to the same ArrayList
			// instance since the last bind.
			this.DataSource = null;
			this.DataSource = this.list;
			// Binding CheckedState as the value member does not tick the boxes; ticks are driven
			// through Csv.
			this.ValueMember = "CheckedState";
			this.DisplayMember = "Label";
		}
		
		/// <summary>
		/// Clears the control
		/// </summary>
		public void Clear() 
		{ 
			// Unbinds before clearing so the control never shows a list that is being emptied.
			this.DataSource = null;
			this.list.Clear(); 
		}

    }
}
