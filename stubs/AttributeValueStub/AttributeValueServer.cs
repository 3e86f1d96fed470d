// Stand-in for the maker's attribute value service: answers GET /<name> on loopback with the value
// of <name> from a file of name=value lines.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace AttributeValueStub
{
	/// <summary>
	/// Answers GET /&lt;name&gt; with the value as text/plain, an unknown name with 404 and a JSON
	/// body {"code":"404","message":"..."}. The file is read for every request.
	/// </summary>
	public class AttributeValueServer
	{
		private HttpListener _listener;
		private string _valuesFile;

		public void Start(int port, string valuesFile)
		{
			_valuesFile = valuesFile;
			_listener = new HttpListener();
			_listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			_listener.Start();
			_listener.BeginGetContext(OnContext, null);
		}

		public void Stop()
		{
			_listener.Close();
		}

		private void OnContext(IAsyncResult asyncResult)
		{
			HttpListenerContext context;
			try
			{
				context = _listener.EndGetContext(asyncResult);
				_listener.BeginGetContext(OnContext, null);
			}
			catch (Exception)
			{
				// stopped
				return;
			}
			string name = Uri.UnescapeDataString(context.Request.Url.AbsolutePath.Substring(1));
			string line = File.ReadAllLines(_valuesFile)
				.FirstOrDefault(l => l.StartsWith(name + "=", StringComparison.Ordinal));
			string body;
			if (context.Request.HttpMethod == "GET" && line != null)
			{
				context.Response.ContentType = "text/plain; charset=utf-8";
				body = line.Substring(name.Length + 1);
			}
			else
			{
				context.Response.StatusCode = 404;
				context.Response.ContentType = "application/json";
				body = "{\"code\":\"404\",\"message\":\"No attribute value named "
					+ name.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"}";
			}
			byte[] bytes = Encoding.UTF8.GetBytes(body);
			context.Response.ContentLength64 = bytes.Length;
			context.Response.OutputStream.Write(bytes, 0, bytes.Length);
			context.Response.Close();
		}
	} // AttributeValueServer
} // AttributeValueStub
