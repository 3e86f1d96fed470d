using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace ValdeVan.FluidTools.Network
{
	/// <summary>
	/// Sends a request that was answered with 417 Expectation Failed once more without
	/// "Expect: 100-continue".
	/// </summary>
	public class ExpectationFailedMessageHandler : DelegatingHandler
	{
		protected override async Task<HttpResponseMessage> SendAsync(
			HttpRequestMessage request, CancellationToken cancellationToken)
		{
			HttpResponseMessage response
				= await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
			if (response.StatusCode == HttpStatusCode.ExpectationFailed)
			{
				response.Dispose();
				request.Headers.ExpectContinue = false;
				response = await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
			}
			return response;
		}
	} // ExpectationFailedMessageHandler
} // ValdeVan.FluidTools.Network
