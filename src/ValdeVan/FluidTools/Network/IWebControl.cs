using System;
using System.Windows.Forms;

namespace ValdeVan.FluidTools.Network
{
	/// <summary>
	/// A browser control that a dialog hosts: the control itself, navigation and the event raised
	/// when a page has loaded.
	/// </summary>
	public interface IWebControl
	{
		Control Control { get; }

		event EventHandler<DocumentCompletedEventArgs> DocumentCompleted;

		/// <summary>
		/// Opens the url; postData, when given, is posted with the content type.
		/// </summary>
		void Navigate(string url, byte[] postData, string contentType);
	} // IWebControl
} // ValdeVan.FluidTools.Network
