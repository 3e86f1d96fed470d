/*
 * Message handler that encrypts chosen query parameters before a request is sent and decrypts the
 * body of a successful answer. It is placed in a handler chain, so base.SendAsync passes the
 * rewritten request to the next handler. The encrypt and decrypt functions come from the caller.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace ValdeVan.FluidTools.Network
{
	/// <summary>
	/// Encrypts the values of the named query parameters of a request and decrypts the content of
	/// a successful answer; other parameters and failed answers pass unchanged.
	/// </summary>
	public class EncryptionMessageHandler : DelegatingHandler
	{
		private readonly Func<string, string> _encrypt;
		private readonly Func<string, string> _decrypt;
		private readonly string[] _parametersToEncrypt;

		public EncryptionMessageHandler(Func<string, string> encrypt,
			Func<string, string> decrypt, string[] parametersToEncrypt)
		{
			_encrypt = encrypt;
			_decrypt = decrypt;
			_parametersToEncrypt = parametersToEncrypt;
		}

		protected override async Task<HttpResponseMessage> SendAsync(
			HttpRequestMessage request, CancellationToken cancellationToken)
		{
			string query = request.RequestUri.Query;
			// Query is empty or just "?" when there are no parameters, so the rewrite is skipped
			// in that case.
			if (query.Length > 1)
			{
				string[] pairs = query.Substring(1).Split('&');
				for (int i = 0; i < pairs.Length; i++)
				{
					int equals = pairs[i].IndexOf('=');
					// The name is the text before the first '='; pairs without '=' or with an
					// empty name are left alone.
					if (equals > 0 && _parametersToEncrypt.Contains(pairs[i].Substring(0, equals)))
					{
						// The value is unescaped before encryption and escaped again afterwards,
						// so "secret=a%20b" with encrypt s => "<"+s+">" sends "<a b>" escaped.
						string value = Uri.UnescapeDataString(pairs[i].Substring(equals + 1));
						pairs[i] = pairs[i].Substring(0, equals + 1)
							+ Uri.EscapeDataString(_encrypt(value));
					}
				}
				// The URI is rebuilt from its path part, so the query is the only part that
				// changes.
				request.RequestUri = new Uri(request.RequestUri.GetLeftPart(UriPartial.Path)
					+ "?" + string.Join("&", pairs));
			}

			HttpResponseMessage response
				= await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
			if (response.IsSuccessStatusCode && response.Content != null)
			{
				string content = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
				string mediaType = response.Content.Headers.ContentType?.MediaType ?? "text/plain";
				// The decrypted text replaces the content as UTF-8, keeping the media type or
				// falling back to text/plain.
				response.Content = new StringContent(_decrypt(content), Encoding.UTF8, mediaType);
			}
			return response;
		}
	} // EncryptionMessageHandler
} // ValdeVan.FluidTools.Network
