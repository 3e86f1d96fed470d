using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace ValdeVan.FluidTools.Network
{
	public class DocumentCompletedEventArgs : EventArgs
	{
		public string Url { get; }

		public DocumentCompletedEventArgs(string url)
		{
			Url = url;
		}
	} // DocumentCompletedEventArgs

	internal class IeWebControl : IWebControl
	{
		private WebBrowser webBrowser;
		private string explicitUrl;

		/// <summary>
		/// The WebControl instance.
		/// </summary>
		public Control Control {
			get { return webBrowser; }
		}

		public event EventHandler<DocumentCompletedEventArgs> DocumentCompleted;

		public IeWebControl()
		{
			webBrowser = new WebBrowser { ScriptErrorsSuppressed = true, AllowWebBrowserDrop = false };
			webBrowser.Navigating += WebBrowser_Navigating;
			webBrowser.DocumentCompleted += WebBrowser_DocumentCompleted;
		}

		private void WebBrowser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
		{
			// Only the URL passed to Navigate may load inside the control; every other navigation
			// is cancelled.
			if (e.Url.AbsoluteUri != explicitUrl)
			{
				e.Cancel = true;
				// Cancelled http and https links are opened in the system default browser instead;
				// other schemes are dropped.
				if (e.Url.AbsoluteUri.StartsWith("http"))
				{
					Process.Start(e.Url.AbsoluteUri);
				}
			}
		}

		private void WebBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
			DocumentCompleted?.Invoke(sender, new DocumentCompletedEventArgs(e.Url.AbsoluteUri));
		}

		/// <summary>
		/// Opens the url in the web control. If the postData parameter is not null, the method
		/// Post is chosen to open the url.
		/// </summary>
		public void Navigate(string url, byte[] postData, string contentType)
		{
			// Stored before navigating, in the same normalized form as e.Url.AbsoluteUri, so the
			// Navigating handler can recognise this URL as the permitted one.
			explicitUrl = Uri.TryCreate(url, UriKind.Absolute, out Uri uri) ? uri.AbsoluteUri : url;
			if (postData == null)
			{
				webBrowser.Navigate(url);
			}
			else
			{
				string header = "Content-Type: " + contentType;
				webBrowser.Navigate(url, null, postData, header);
			}
		}
	} // IeWebControl
} // ValdeVan.FluidTools.Network
