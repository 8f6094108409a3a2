using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Drawing;

namespace Elvizo.IXNEDEX.PlugIn.ProductGUI
{
	/// <summary>
	/// A ComboBox bound to a list of label/value pairs.
	/// </summary>
	[
	ToolboxBitmap(typeof(System.Windows.Forms.ComboBox)),
	Designer(typeof(HandyComboBoxDesigner))
	]
	public class HandyComboBox : ComboBox
	{
		ArrayList list = new ArrayList();
		
		/// <summary>
		/// Return SelectedValue
		/// </summary>
		public string Value
		{
			get
			{
				// Null when nothing is selected or the bound value is not a string.
				return this.SelectedValue as string;
			}
			set
			{
				// Setting a value not present in the list leaves the selection unchanged or empty,
				// depending on the ComboBox.
				this.SelectedValue = value;
			}
		}

		/// <summary>
		/// Returns the currently selected label
		/// </summary>
		public string CurrentLabel
		{
			get
			{
				LegalValue itm = this.SelectedItem as LegalValue;
				if (itm != null)
					return itm.Label;
				// An empty label is returned instead of null when nothing is selected.
				return "";
			}
		}
		
		public int ItemCount
		{
			get
			{
				return list.Count;
			}
		}

		/// <summary>
		/// Addes a new item to the list
		/// </summary>
		public void AddItem(LegalValue val)
		{
			// Copies the pair, so the caller can reuse or change its object afterwards.
			list.Add(new LegalValue(val.Label, val.Value));
		}
		
		/// <summary>
		/// Addes a new item to the list
		/// </summary>
		public void AddItem(string val, string label)
		{
			// Note the argument order: value first here, but the LegalValue constructor takes
			// label first.
			list.Add(new LegalValue(label,val));
		}
		
		/// <summary>
		/// Binds the control the the data being held 
		/// in the array
		/// </summary>
		public void RebindControl()
		{
			// Setting to null first forces a refresh even when the same ArrayList is assigned
			// again.
			this.DataSource = null;
			this.DataSource = list;
			// These names must match the LegalValue property names, or binding falls back to
			// ToString.
			this.ValueMember = "Value";
			this.DisplayMember = "Label";
		}
		
		/// <summary>
		/// Clears the control
		/// </summary>
		public void Clear() 
		{ 
			this.DataSource = null;
			list.Clear(); 
		}
    }
}
