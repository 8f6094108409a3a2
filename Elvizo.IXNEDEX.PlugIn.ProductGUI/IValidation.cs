namespace Elvizo.IXNEDEX.PlugIn.ProductGUI
{
	/// <summary>
	/// Summary description for IValidation.
	/// </summary>
	public interface IValidation
	{
		// True indicates the control has been validated, else no
		bool IsValidated{get;}

		// Return error string
		string GetError{get;}
	}
}
