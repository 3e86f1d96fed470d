/*
 * Tests of the HTTP client pipeline against a real listener on the loopback address.
 * LoopbackServer answers requests with a handler that also gets the request index, so a test can
 * change the answer from one request to the next. Each test registers a named client in the shared
 * factory with its own handlers, sends through it and checks what the server saw or what came
 * back.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using ValdeVan.FluidTools.Network;
using Xunit;

namespace FluidTools.Tests
{
	/// <summary>
	/// Answers at most ten requests on a free loopback port and closes after 30 s at the latest.
	/// </summary>
	internal sealed class LoopbackServer : IDisposable
	{
		private readonly HttpListener _listener = new HttpListener();

		/// <summary>
		/// Port 0 makes the system choose a free port, which is released again before HttpListener
		/// binds to it.
		/// </summary>
		public string Url { get; } = "http://127.0.0.1:" + FreePort() + "/";

		public LoopbackServer(Func<HttpListenerContext, int, Task> answer)
		{
			_listener.Prefixes.Add(Url);
			_listener.Start();
			// Closes the listener after 30 s even if a test never disposes it, so no listener is
			// left open.
			Task.Delay(30000).ContinueWith(t => Dispose());
			Task.Run(async () =>
			{
				// Requests are answered one at a time, and the index i counts them from 0 for this
				// server instance.
				for (int i = 0; i < 10; i++)
				{
					HttpListenerContext context = await _listener.GetContextAsync();
					await answer(context, i);
				}
			});
		}

		public static int FreePort()
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}

		public static Task Answer(HttpListenerContext context, int status, string body)
		{
			byte[] bytes = Encoding.UTF8.GetBytes(body);
			context.Response.StatusCode = status;
			// The content length is set before writing so the client knows where the body ends.
			context.Response.ContentLength64 = bytes.Length;
			context.Response.OutputStream.Write(bytes, 0, bytes.Length);
			context.Response.Close();
			return Task.CompletedTask;
		}

		public void Dispose()
		{
			try
			{
				// Dispose can run twice, from the timer and from using, so the second close is
				// ignored.
				_listener.Close();
			}
			catch (ObjectDisposedException)
			{
			}
		}
	} // LoopbackServer

	public class NetworkTests
	{
		private sealed class CredentialManager : INetworkCredentialManager
		{
			public Uri AskedFor;

			public NetworkCredential GetCredentials(Uri proxyAddress)
			{
				// Records the address so the test can check that credentials were requested for
				// the proxy.
				AskedFor = proxyAddress;
				return new NetworkCredential("user", "secret");
			}
		} // CredentialManager

		/// <summary>
		/// WebProxy lets loopback addresses bypass it; this one doesn't.
		/// </summary>
		private sealed class LoopbackProxy : IWebProxy
		{
			public Uri Address;

			public ICredentials Credentials { get; set; }

			public Uri GetProxy(Uri destination)
			{
				return Address;
			}

			public bool IsBypassed(Uri host)
			{
				return false;
			}
		} // LoopbackProxy

		private static HttpClient Client(string name,
			Func<HttpMessageHandlerBuilder, HttpMessageHandlerBuilder> setup)
		{
			// Each test uses its own client name, so handler setups from different tests stay
			// apart.
			setup(HttpClientFactory.Instance.AddHttpClient(name));
			return HttpClientFactory.Instance.GetHttpClient(name);
		}

		[Theory]
		[InlineData(2, HttpStatusCode.OK)]
		[InlineData(1, HttpStatusCode.ServiceUnavailable)]
		public async Task RetryClientSendsAgainAfterA5xx(int retries, HttpStatusCode expected)
		{
			// The server answers 503 to the first two requests and 200 afterwards: two retries
			// make three attempts and reach 200, one retry makes two and ends with 503.
			using (LoopbackServer server = new LoopbackServer(
				(c, i) => LoopbackServer.Answer(c, i < 2 ? 503 : 200, "")))
			using (HttpClient client = Client("retry" + retries, b => b.WithRetry(retries, 10)))
			{
				Assert.Equal(expected, (await client.GetAsync(server.Url)).StatusCode);
			}
		}

		[Fact]
		public async Task TimeoutClientThrowsTimeoutExceptionOnASlowAnswer()
		{
			using (LoopbackServer server = new LoopbackServer(async (c, i) =>
			{
				await Task.Delay(3000);
				await LoopbackServer.Answer(c, 200, "");
			}))
			using (HttpClient client = Client("timeout",
				b => b.WithTimeout(TimeSpan.FromMilliseconds(300))))
			{
				// The server waits 3 s, ten times the 300 ms limit, and the client reports a
				// TimeoutException.
				await Assert.ThrowsAsync<TimeoutException>(() => client.GetAsync(server.Url));
			}
		}

		[Fact]
		public async Task EncryptionClientEncryptsTheNamedParameterAndDecryptsTheAnswer()
		{
			using (LoopbackServer server = new LoopbackServer((c, i) => LoopbackServer.Answer(c, 200,
				c.Request.QueryString["secret"] + "," + c.Request.QueryString["plain"])))
			using (HttpClient client = Client("encryption",
				b => b.WithEncryption(s => "<" + s + ">", s => "dec:" + s, new[] { "secret" })))
			{
				// The server sees secret as "<a b>" and plain as "c d", returns "<a b>,c d", and
				// the client decrypts that into "dec:<a b>,c d".
				Assert.Equal("dec:<a b>,c d",
					await client.GetStringAsync(server.Url + "x?secret=a%20b&plain=c%20d"));
			}
		}

		[Fact]
		public async Task ExpectationFailedIsSentOnceMoreWithoutExpect()
		{
			List<string> expects = new List<string>();
			using (LoopbackServer server = new LoopbackServer((c, i) =>
			{
				expects.Add(c.Request.Headers["Expect"]);
				// The first request gets 417, every later one 200.
				return LoopbackServer.Answer(c, expects.Count == 1 ? 417 : 200, "");
			}))
			using (HttpClient client = Client("expect", b => b))
			{
				HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, server.Url)
				{
					Content = new StringContent("data")
				};
				request.Headers.ExpectContinue = true;
				Assert.Equal(HttpStatusCode.OK, (await client.SendAsync(request)).StatusCode);
				// The second request carries no Expect header.
				Assert.Equal(new[] { "100-continue", null }, expects);
			}
		}

		[Fact]
		public async Task ProxyClientPassesTheProxyWithTheManagersCredentials()
		{
			// The proxy accepts only Basic authorization built from the credentials the manager
			// returns.
			string authorization = "Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes("user:secret"));
			using (LoopbackServer proxy = new LoopbackServer((c, i) =>
			{
				if (c.Request.Headers["Proxy-Authorization"] == authorization)
				{
					return LoopbackServer.Answer(c, 200, "passed");
				}
				c.Response.AddHeader("Proxy-Authenticate", "Basic realm=\"proxy\"");
				// Any other request gets 407 with a Basic challenge, which makes the client ask
				// for credentials.
				return LoopbackServer.Answer(c, 407, "");
			}))
			{
				CredentialManager manager = new CredentialManager();
				// The primary handler routes every request through the loopback proxy, so the
				// proxy server itself answers the target URL.
				HttpClientHandler primary = new HttpClientHandler
				{
					Proxy = new LoopbackProxy { Address = new Uri(proxy.Url) }
				};
				using (HttpClient client = Client("proxy",
					b => b.WithPrimaryHttpMessageHandler(primary).WithProxy(manager)))
				{
					Assert.Equal("passed", await client.GetStringAsync(proxy.Url + "target"));
					Assert.Equal(new Uri(proxy.Url), manager.AskedFor);
				}
			}
		}

		[Theory]
		[InlineData("{\"code\":\"500.1\",\"message\":\"overloaded\"}", "Apigee-Gateway-Error: 500.1 overloaded")]
		[InlineData("{\"fault\":{\"faultstring\":\"invalid key\"}}", "Apigee-Gateway-Error: invalid key")]
		public async Task CreateErrorResultReadsTheGatewayJsonError(string json, string gatewayError)
		{
			HttpResponseMessage response = new HttpResponseMessage(HttpStatusCode.ServiceUnavailable)
			{
				RequestMessage = new HttpRequestMessage(HttpMethod.Get, "http://127.0.0.1/x"),
				Content = new StringContent(json, Encoding.UTF8, "application/json")
			};
			ApiResult<string> result = await ApiResult<string>.CreateErrorResult(response);
			// The message is the status code with its reason phrase, then a gateway line taken
			// either from code and message or from the fault string.
			Assert.Equal("503 Service Unavailable\n" + gatewayError, result.ErrorMessage);
		}
	} // NetworkTests
} // FluidTools.Tests
