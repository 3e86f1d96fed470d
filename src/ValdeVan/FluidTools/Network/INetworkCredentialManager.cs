using System;
using System.Net;

namespace ValdeVan.FluidTools.Network
{
	/// <summary>
	/// Supplied by the library's caller; ProxyMessageHandler asks it for the credentials of a proxy
	/// that answered 407 Proxy Authentication Required.
	/// </summary>
	public interface INetworkCredentialManager
	{
		NetworkCredential GetCredentials(Uri proxyAddress);
	} // INetworkCredentialManager
} // ValdeVan.FluidTools.Network
