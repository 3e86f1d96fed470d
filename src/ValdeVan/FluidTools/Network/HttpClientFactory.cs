/*
 * Keeps named HttpClient setups. AddHttpClient registers a name and returns a builder for its
 * handler chain, and GetHttpClient turns that builder into a client with default headers and the
 * caller's configure callback. Each builder creates its handler chain once, on the first
 * GetHttpClient for that name, and every later client for the name shares it, so builder calls
 * made after that first build change nothing. The chain places delegating handlers in list order
 * around either a primary HttpClientHandler or a proxy handler wrapping it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;

namespace ValdeVan.FluidTools.Network
{
	public class HttpClientFactory
	{
		private class ClientConfiguration
		{
			public HttpMessageHandlerBuilder HttpMessageHandlerBuilder { get; set; }
			public Action<HttpClient> ConfigureHttpClient { get; set; }
		} // ClientConfiguration

		private readonly Dictionary<string, ClientConfiguration> _clientConfigurations =
			new Dictionary<string, ClientConfiguration>();

		protected HttpClientFactory()
		{
			UserAgent = "FluidDraw Professional/6.2";
		}

		/// <summary>
		/// Single shared factory; the constructor is protected, so other instances come only from
		/// subclasses.
		/// </summary>
		public static HttpClientFactory Instance = new HttpClientFactory();

		public string UserAgent { get; set; }
		public INetworkCredentialManager ProxyCredentialManager {get;set;}

		public HttpMessageHandlerBuilder AddHttpClient(string name)
		{
			return AddHttpClient(name, null);
		}

		public HttpMessageHandlerBuilder AddHttpClient(string name,
			Action<HttpClient> configureClient)
		{
			// Null or empty names return null, and so does a duplicate name, because
			// Dictionary.Add throws and the catch swallows it.
			if (string.IsNullOrEmpty(name))
			{
				return null;
			}
			try
			{
				HttpMessageHandlerBuilder builder = new HttpMessageHandlerBuilder();
				ClientConfiguration configuration = new ClientConfiguration()
				{
					HttpMessageHandlerBuilder = builder,
					ConfigureHttpClient = configureClient
				};
				_clientConfigurations.Add(name, configuration);
				return builder;
			}
			catch (Exception)
			{
			}
			return null;
		}

		public HttpClient GetHttpClient(string name)
		{
			try
			{
				// Unknown names and build failures also return null, so callers must check the
				// result.
				if (_clientConfigurations != null
					&& !string.IsNullOrEmpty(name)
					&& _clientConfigurations.TryGetValue(name,
						out ClientConfiguration config))
				{
					HttpMessageHandler messageHandler
						= config.HttpMessageHandlerBuilder.Build();
					if (messageHandler != null)
					{
						// disposeHandler is false, so disposing a client leaves the shared cached
						// pipeline usable for the next one.
						HttpClient client
							= new HttpClient(messageHandler, false);
						if (!string.IsNullOrEmpty(UserAgent))
						{
							client.DefaultRequestHeaders.TryAddWithoutValidation(
								"User-Agent", UserAgent);
						}
						client.DefaultRequestHeaders.Accept.ParseAdd("*/*");
						client.DefaultRequestHeaders.AcceptLanguage.ParseAdd(
							"de, en");
						// The callback runs after the default headers are set, so it can add to
						// them or replace them.
						config.ConfigureHttpClient?.Invoke(client);

						return client;
					}
				}
			}
			catch (Exception)
			{
			}
			return null;
		}
	} // HttpClientFactory

	public class HttpMessageHandlerBuilder
	{
		public HttpClientHandler PrimaryHandler { get; private set; }
			= new HttpClientHandler();

		public IList<DelegatingHandler> AdditionalHandlers { get; }
			= new List<DelegatingHandler>();

		private HttpMessageHandler _messagingPipeline;
		private INetworkCredentialManager _proxyCredentialsManager;
		/// <summary>
		/// Zero means no timeout was requested.
		/// </summary>
		private TimeSpan _timeout = TimeSpan.Zero;
		private readonly object _buildLock = new object();

		internal HttpMessageHandlerBuilder()
		{
			// Only this default handler gets decompression; a replacement passed to
			// WithPrimaryHttpMessageHandler keeps its own settings.
			PrimaryHandler.AutomaticDecompression
				= System.Net.DecompressionMethods.Deflate
				| System.Net.DecompressionMethods.GZip;
			// It is added first, so it becomes the outermost handler of the chain.
			AdditionalHandlers.Add(new ExpectationFailedMessageHandler());
		}

		public HttpMessageHandlerBuilder WithPrimaryHttpMessageHandler(
			HttpClientHandler primary)
		{
			if (primary != null)
			{
				PrimaryHandler = primary;
			}
			return this;
		}

		public HttpMessageHandlerBuilder WithProxy(
			INetworkCredentialManager proxyCredentialManager)
		{
			_proxyCredentialsManager = proxyCredentialManager;
			return this;
		}

		public HttpMessageHandlerBuilder WithRetry(
			int maxRetries, int retryDelayInMilliseconds)
		{
			try
			{
				RetryMessageHandler retryHandler = new RetryMessageHandler()
				{
					MaxRetriesOnError = maxRetries,
					RetryDelayInMilliseconds = retryDelayInMilliseconds
				};
				AdditionalHandlers.Add(retryHandler);
			}
			catch (Exception)
			{
			}
			return this;
		}

		public HttpMessageHandlerBuilder WithEncryption(
			Func<string, string> encrypt, Func<string, string> decrypt,
				string[] parametersToEncrypt)
		{
			try
			{
				EncryptionMessageHandler encryptionHandler
					= new EncryptionMessageHandler(encrypt, decrypt, parametersToEncrypt);
				AdditionalHandlers.Add(encryptionHandler);
			}
			catch (Exception)
			{
			}
			return this;
		}

		public HttpMessageHandlerBuilder WithTimeout(TimeSpan timeout)
		{
			_timeout = timeout;
			return this;
		}

		internal HttpMessageHandler Build()
		{
			try
			{
				// The lock makes concurrent first calls share one pipeline. CreateHandlerPipeline
				// must run only once, because it sets each InnerHandler and a second pass would
				// throw.
				lock (_buildLock)
				{
					if (_messagingPipeline == null)
					{
						_messagingPipeline = CreateHandlerPipeline();
					}
					return _messagingPipeline;
				}
			}
			catch (Exception)
			{
			}
			return null;
		}

		protected internal HttpMessageHandler CreateHandlerPipeline()
		{
			if (PrimaryHandler == null)
			{
				throw new ArgumentNullException(nameof(PrimaryHandler));
			}
			HttpMessageHandler handler;
			if (_proxyCredentialsManager != null)
			{
				ProxyMessageHandler proxyHandler
					= new ProxyMessageHandler(PrimaryHandler)
					{ CredentialManager = _proxyCredentialsManager };
				// With a proxy, the timeout goes to the proxy handler instead of a separate
				// timeout handler.
				if (_timeout != TimeSpan.Zero)
				{
					proxyHandler.Timeout = _timeout;
				}
				handler = proxyHandler;
			}
			else
			{
				handler = PrimaryHandler;
				if (_timeout != TimeSpan.Zero)
				{
					TimeoutMessageHandler timeoutHandler
						= new TimeoutMessageHandler { Timeout = _timeout };
					AdditionalHandlers.Add(timeoutHandler);
				}
			}

			if (AdditionalHandlers != null)
			{
				// Wrapping in reverse makes the first list entry the outermost. For
				// [ExpectationFailed, Retry, Timeout], a request passes ExpectationFailed, then
				// Retry, then Timeout, then the primary or proxy handler.
				foreach (var h in AdditionalHandlers.Reverse())
				{
					if (h != null)
					{
						// Each delegating handler must be fresh; one already wrapped into another
						// chain is rejected.
						if (h.InnerHandler != null)
						{
							throw new InvalidOperationException(
								"InnerHandler of the DelegatingHandler must be null!");
						}
						h.InnerHandler = handler;
						handler = h;
					}
				}
			}
			return handler;
		}
	} // HttpMessageHandlerBuilder
} // ValdeVan.FluidTools.Network
