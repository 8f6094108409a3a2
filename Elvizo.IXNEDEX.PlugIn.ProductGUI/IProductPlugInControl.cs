using System;
using System.Collections.Specialized;
using System.Resources;
using System.Windows.Forms;

using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;

namespace Elvizo.IXNEDEX.PlugIn.ProductGUI
{
	/// <summary>
	/// Summary description for IProductPlugInControl.
	/// </summary>
	public interface IProductPlugInControl
	{
		// properties
		/// <summary>
        /// Property for setting a collection of config portion properties by Name.
		/// </summary>
		NameValueCollection Values {set;}

        /// <summary>
        /// Property for setting a ResourceManager for the control
        /// </summary>
		ResourceManager ResourceManager {set;}

		// Only include the context if this functionality is needed.
		// If it is only used in a few select controls, then maybe the context
		// could be added into those controls and not be part of the interface.
        /// <summary>
        /// Property for setting the database context to be used.
        /// </summary>
		IPlugInContext Context {set;}

		// methods

        /// <summary>
        /// Method to load the data into the plugin from storage external to 
        /// the plugin GUI and prepare the GUI for display.
        /// </summary>
        void LoadData();
        
        /// <summary>
        /// Method to create any list/control values. The plugin methods may
        /// call this method late.
        /// </summary>
		void LoadSchema();
        
        /// <summary>
        /// Method to save the current state of the plugin GUI to storage.
        /// </summary>
        void SaveChanges();

		/// <summary>
		/// Raised when the content of the control changes.
		/// </summary>
		event EventHandler ContentChanged;

	}
}
