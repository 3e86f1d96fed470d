using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace ValdeVan.FluidTools.Network
{
	/// <summary>
	/// Reads named configuration values from the attribute value service with GET Url/name.
	/// </summary>
	public static class AttributeValueService
	{
		private const string CLIENT_NAME = "AttributeValueService";

		/// <summary>
		/// The service's address, set by the host program; the value's name is appended as the
		/// last path segment.
		/// </summary>
		public static string Url { get; set; }

		static AttributeValueService()
		{
			HttpClientFactory.Instance.AddHttpClient(CLIENT_NAME);
		}

		/// <summary>
		/// A 2xx answer gives its body as the value; any other answer, or an exception, gives an
		/// error result.
		/// </summary>
		public static async Task<ApiResult<string>> GetAttributeValue(string name,
			CancellationToken cancellationToken)
		{
			string url = Url.TrimEnd('/') + "/" + Uri.EscapeDataString(name);
			try
			{
				using (HttpClient client = HttpClientFactory.Instance.GetHttpClient(CLIENT_NAME))
				using (HttpResponseMessage response
					= await client.GetAsync(url, cancellationToken).ConfigureAwait(false))
				{
					if (response.IsSuccessStatusCode)
					{
						string value = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
						return ApiResult<string>.CreateSuccessResult(value);
					}
					return await ApiResult<string>.CreateErrorResult(response).ConfigureAwait(false);
				}
			}
			catch (Exception ex)
			{
				return ApiResult<string>.CreateErrorResult(ex.Message, url);
			}
		}
	} // AttributeValueService
} // ValdeVan.FluidTools.Network
