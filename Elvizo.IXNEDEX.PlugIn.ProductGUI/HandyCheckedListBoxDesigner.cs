/*
 * Designer for the checked list box; PostFilterProperties has an empty body, so base property
 * post-filtering never runs.
 */
using System.Windows.Forms;
using System.Collections;
using System.Windows.Forms.Design;

namespace Elvizo.IXNEDEX.PlugIn.ProductGUI
{
	/// <summary>
	/// Designer for the HandyCheckedListBox.
	/// </summary>
	public class HandyCheckedListBoxDesigner : ControlDesigner
    {
		protected override void PostFilterProperties(IDictionary properties) 
		{
		}
    }
    
}
