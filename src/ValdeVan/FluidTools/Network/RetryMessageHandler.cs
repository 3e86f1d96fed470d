using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace ValdeVan.FluidTools.Network
{
	/// <summary>
	/// Sends again after RetryDelayInMilliseconds when sending throws an HttpRequestException or
	/// the answer is a 5xx, at most MaxRetriesOnError more times; the last answer or exception is
	/// passed on.
	/// </summary>
	public class RetryMessageHandler : DelegatingHandler
	{
		public int MaxRetriesOnError { get; set; }
		public int RetryDelayInMilliseconds { get; set; }

		protected override async Task<HttpResponseMessage> SendAsync(
			HttpRequestMessage request, CancellationToken cancellationToken)
		{
			for (int retry = 0; ; retry++)
			{
				try
				{
					HttpResponseMessage response
						= await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
					if ((int)response.StatusCode < 500 || retry >= MaxRetriesOnError)
					{
						return response;
					}
					response.Dispose();
				}
				catch (HttpRequestException) when (retry < MaxRetriesOnError)
				{
				}
				await Task.Delay(RetryDelayInMilliseconds, cancellationToken).ConfigureAwait(false);
			}
		}
	} // RetryMessageHandler
} // ValdeVan.FluidTools.Network
