/*
 * Designer for the combo box; the empty PostFilterProperties override skips the base property
 * post-filtering.
 */
using System.Windows.Forms;
using System.Collections;
using System.Windows.Forms.Design;

namespace Elvizo.IXNEDEX.PlugIn.ProductGUI
{
	/// <summary>
	/// Designer for the HandyComboBox.
	/// </summary>
	public class HandyComboBoxDesigner : ControlDesigner
	{
		protected override void PostFilterProperties(IDictionary properties) 
		{
		}
	}
}
