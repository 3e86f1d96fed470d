using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace ValdeVan.FluidTools.Network
{
	/// <summary>
	/// Cancels a request that takes longer than Timeout and throws a TimeoutException then; a
	/// cancellation by the caller stays an OperationCanceledException.
	/// </summary>
	public class TimeoutMessageHandler : DelegatingHandler
	{
		public TimeSpan Timeout { get; set; } = System.Threading.Timeout.InfiniteTimeSpan;

		protected override async Task<HttpResponseMessage> SendAsync(
			HttpRequestMessage request, CancellationToken cancellationToken)
		{
			using (CancellationTokenSource timeout
				= CancellationTokenSource.CreateLinkedTokenSource(cancellationToken))
			{
				timeout.CancelAfter(Timeout);
				try
				{
					return await base.SendAsync(request, timeout.Token).ConfigureAwait(false);
				}
				catch (OperationCanceledException) when (!cancellationToken.IsCancellationRequested)
				{
					throw new TimeoutException(
						"The request to " + request.RequestUri + " timed out after " + Timeout + ".");
				}
			}
		}
	} // TimeoutMessageHandler
} // ValdeVan.FluidTools.Network
