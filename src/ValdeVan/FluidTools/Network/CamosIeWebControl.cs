/*
 * Hosts a WinForms WebBrowser showing a configurator page and watches for navigation to the hook
 * URL. When that happens it reads the result from a POST form in the current document and passes
 * it to CloseParentDialog. The Navigating handler cancels the hook navigation after reading the
 * forms, while the DocumentCompleted handler reads them once a page at the hook URL has finished
 * loading. HookUrl and CloseParentDialog must be set before any navigation reaches these handlers.
 */
using System;
using System.Windows.Forms;

namespace ValdeVan.FluidTools.Network
{
	internal class CamosIeWebControl : ICamosWebControl, IWebControl
	{
		private WebBrowser webBrowser;

		/// <summary>
		/// The WebControl instance.
		/// </summary>
		public Control Control {
			get { return webBrowser; }
		}

		public string HookUrl { get; set; }

		public Action<string> CloseParentDialog { get; set; }

		public event EventHandler<DocumentCompletedEventArgs> DocumentCompleted;

		public CamosIeWebControl()
		{
			// Script errors are suppressed so page scripts raise no dialogs, and dropping files
			// onto the control can't start a navigation away from the page.
			webBrowser = new WebBrowser { ScriptErrorsSuppressed = true, AllowWebBrowserDrop = false };
			webBrowser.Navigating += WebBrowser_Navigating;
			webBrowser.DocumentCompleted += WebBrowser_DocumentCompleted;
		}

		private void WebBrowser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
		{
			string actualUrl = e.Url.ToString();
			if (actualUrl.EndsWith(HookUrl) || actualUrl.EndsWith(HookUrl + "/"))
			{
				// Navigations whose URL contains "ZalleviaCSL" are allowed through.
				if (!actualUrl.Contains("ZalleviaCSL"))
				{
					// The result is read before cancelling, while the document holding the posting
					// form is still loaded.
					string camosResult = ExtractCamosResult();
					e.Cancel = true;
					// this calls close of the CAMOS configurator view.
					CloseParentDialog.Invoke(camosResult);
				}
			}
		}

		private void WebBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
			string actualUrl = e.Url.ToString();
			if (actualUrl.EndsWith(HookUrl) || actualUrl.EndsWith(HookUrl + "/"))
			{
				string camosResult = ExtractCamosResult();
				CloseParentDialog.Invoke(camosResult);
			}
		}

		/// <summary>
		/// Opens the url in the web control. If the postData parameter is not null, the method
		/// Post is chosen to open the url.
		/// </summary>
		public void Navigate(string url, byte[] postData, string contentType)
		{
			string header = "Content-Type: " + contentType;
			webBrowser.Navigate(url, null, postData, header);
		}

		private string ExtractCamosResult()
		{
			// A missing link anywhere in the document, window and frames chain yields the empty
			// string, as does a search that finds no matching form.
			if (webBrowser?.Document?.Window?.Frames == null)
			{
				// no result delivered
				return "";
			}
			// Frames are searched before the top-level document, and the first matching input in
			// document order wins.
			foreach (HtmlWindow window in webBrowser.Document.Window.Frames)
			{
				if (window?.Document?.Forms != null)
				{
					if (window.Document.Forms.Count > 0)
					{
						foreach (HtmlElement el in window.Document.Forms)
						{
							// In a form named "cfp" posting to exactly HookUrl, the result is
							// carried by its "xmlParam" input.
							if (string.Equals(el.Name, "cfp", StringComparison.OrdinalIgnoreCase) &&
								string.Equals(el.GetAttribute("method"), "POST", StringComparison.OrdinalIgnoreCase) &&
								string.Equals(el.GetAttribute("action"), HookUrl, StringComparison.OrdinalIgnoreCase))
							{
								HtmlElementCollection elements = el.GetElementsByTagName("input");
								foreach (HtmlElement element in elements)
								{
									if (element.GetAttribute("name") == "xmlParam")
									{
										// Values are URL-decoded, so "%3C" in the field comes back
										// as "<".
										return Uri.UnescapeDataString(element.GetAttribute("value"));
									}
								}
							}

							if (string.Equals(el.GetAttribute("method"), "POST", StringComparison.OrdinalIgnoreCase) &&
								(string.Equals(el.GetAttribute("action"), "http://" + HookUrl, StringComparison.OrdinalIgnoreCase) ||
								string.Equals(el.GetAttribute("action"), "http://" + HookUrl + "/", StringComparison.OrdinalIgnoreCase)))
							{
								HtmlElementCollection elements = el.GetElementsByTagName("input");
								foreach (HtmlElement element in elements)
								{
									if (element.GetAttribute("name") == "contentxml")
									{
										return Uri.UnescapeDataString(element.GetAttribute("value"));
									}
								}
							}
						} // foreach
					}
				}
			}
			// Here only forms of the top-level document named "callForm" are tried.
			if (webBrowser?.Document?.Forms != null)
			{
				// Fallback
				foreach (HtmlElement el in webBrowser.Document.Forms)
				{
					if (string.Equals(el.Name, "callForm", StringComparison.OrdinalIgnoreCase) &&
						string.Equals(el.GetAttribute("method"), "POST", StringComparison.OrdinalIgnoreCase) &&
						string.Equals(el.GetAttribute("action"), HookUrl, StringComparison.OrdinalIgnoreCase))
					{
						HtmlElementCollection elements = el.GetElementsByTagName("input");
						foreach (HtmlElement element in elements)
						{
							if (element.GetAttribute("name") == "xmlParam")
							{
								return Uri.UnescapeDataString(element.GetAttribute("value"));
							}
						}
					}
				} // foreach
			}
			// no result delivered
			return "";
		}
	} // CamosIeWebControl
} // ValdeVan.FluidTools.Network
