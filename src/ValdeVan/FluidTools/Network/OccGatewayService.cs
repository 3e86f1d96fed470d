using System;

namespace ValdeVan.FluidTools.Network
{
	/// <summary>
	/// Registers the client of the OCC gateway in HttpClientFactory.Instance.
	/// </summary>
	public static class OccGatewayService
	{
		private const string CLIENT_NAME = "OccGatewayService";

		/// <summary>
		/// False when the URL or the API key is missing or the client can't be registered (a
		/// client of that name is registered once only).
		/// </summary>
		public static bool Initialize(Uri gatewayUrl, string apiKey)
		{
			if (gatewayUrl == null || string.IsNullOrEmpty(apiKey))
			{
				return false;
			}
			return HttpClientFactory.Instance.AddHttpClient(CLIENT_NAME, client =>
			{
				client.BaseAddress = gatewayUrl;
				client.DefaultRequestHeaders.Add("x-api-key", apiKey);
			}) != null;
		}
	} // OccGatewayService
} // ValdeVan.FluidTools.Network
