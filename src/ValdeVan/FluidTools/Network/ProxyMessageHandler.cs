using System;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace ValdeVan.FluidTools.Network
{
	/// <summary>
	/// The innermost handler when a proxy credential manager is given: sends through the primary
	/// handler and its proxy (the system proxy where it names none) and, on 407 Proxy
	/// Authentication Required, sets the manager's credentials on the proxy and sends once more.
	/// Timeout works as in TimeoutMessageHandler.
	/// </summary>
	public class ProxyMessageHandler : TimeoutMessageHandler
	{
		/// <summary>
		/// Set on a proxy without credentials before the first request, since some handlers read
		/// the proxy's credentials only once; it hands out what the manager gave after a 407.
		/// </summary>
		private class ProxyCredentials : ICredentials
		{
			public NetworkCredential Credential { get; set; }

			public NetworkCredential GetCredential(Uri uri, string authType)
			{
				return Credential;
			}
		} // ProxyCredentials

		private readonly IWebProxy _proxy;
		private readonly ProxyCredentials _credentials = new ProxyCredentials();

		public INetworkCredentialManager CredentialManager { get; set; }

		public ProxyMessageHandler(HttpClientHandler primary)
		{
			if (primary.Proxy == null)
			{
				primary.Proxy = WebRequest.GetSystemWebProxy();
			}
			_proxy = primary.Proxy;
			if (_proxy.Credentials == null)
			{
				_proxy.Credentials = _credentials;
			}
			InnerHandler = primary;
		}

		protected override async Task<HttpResponseMessage> SendAsync(
			HttpRequestMessage request, CancellationToken cancellationToken)
		{
			HttpResponseMessage response
				= await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
			if (response.StatusCode == HttpStatusCode.ProxyAuthenticationRequired
				&& CredentialManager != null)
			{
				_credentials.Credential
					= CredentialManager.GetCredentials(_proxy.GetProxy(request.RequestUri));
				_proxy.Credentials = _credentials;
				response.Dispose();
				response = await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
			}
			return response;
		}
	} // ProxyMessageHandler
} // ValdeVan.FluidTools.Network
