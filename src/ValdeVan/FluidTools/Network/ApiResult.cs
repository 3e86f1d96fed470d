using System;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Script.Serialization;

namespace ValdeVan.FluidTools.Network
{
	/// <summary>
	/// This class wraps the result of a service call, either the typed data or the error information.
	/// </summary>
	public class ApiResult<T>
	{
		/// <summary>
		/// This class reflects the error response of an Gateway of Apigee.
		/// </summary>
		public class ApigeeErrorResponse
		{
			/// <summary>
			/// Reflects the error value of a 5xx Response from Apigee.
			/// </summary>
			public string Code { get; set; }

			/// <summary>
			/// Reflects the error message of a 5xx Response from Apigee.
			/// </summary>
			public string Message { get; set; }

			/// <summary>
			/// This class reflects the fault error response of an Gateway of Apigee.
			/// </summary>
			public class FaultData
			{
				/// <summary>
				/// Gets or sets the faultstring.
				/// </summary>
				/// <value>The Faultstring.</value>
				public string Faultstring { get; set; }

				/// <summary>
				/// This class reflects the fault detail error response of an Gateway of Apigee.
				/// </summary>
				public class FaultDetail
				{
					/// <summary>
					/// Gets or sets the error code.
					/// </summary>
					/// <value>The ErrorCode.</value>
					public string ErrorCode { get; set; }
				}

				/// <summary>
				/// Gets the Detail error message of the fault error response.
				/// </summary>
				public FaultDetail Detail { get; set; }
			}

			/// <summary>
			/// Gets the Fault error message of the fault error response.
			/// </summary>
			public FaultData Fault { get; set; }
		}


		/// <summary>
		/// Gets an indicator whether the service call to backend has been successful.
		/// </summary>
		/// <value>
		/// 	<c>true</c> if this instance is success; otherwise, <c>false</c>.
		/// </value>
		public bool IsSuccess { get; set; }

		/// <summary>
		/// Gets the typed data if any.
		/// </summary>
		/// <value>The data.</value>
		public T Data { get; set; }

		/// <summary>
		/// Gets the url of the requested service in case of an error.
		/// </summary>
		/// <value>The url.</value>
		public string Url { get; set; }

		/// <summary>
		/// Gets the error message in case of an error.
		/// </summary>
		/// <value>The errormessage.</value>
		public string ErrorMessage { get; set; }

		/// <summary>
		/// Private so that every instance comes from one of the factory methods, which keep
		/// IsSuccess consistent with Data or ErrorMessage.
		/// </summary>
		private ApiResult()
		{
		}

		public static ApiResult<T> CreateSuccessResult(T response)
		{
			return new ApiResult<T>
			{
				IsSuccess = true,
				Data = response
			};
		}

		/// <summary>
		/// Builds the message as "&lt;status code&gt; &lt;reason phrase&gt;", plus the gateway text
		/// on a new line when the body is JSON; e.g. "503 Service
		/// Unavailable\nApigee-Gateway-Error: ...".
		/// </summary>
		public static async Task<ApiResult<T>> CreateErrorResult(HttpResponseMessage serverResponse)
		{
			string url = string.Empty;
			string errorMessage = string.Empty;

			// Any failure here (no request message, no content type) is swallowed, so the result
			// keeps whatever url and message were built before the failure, possibly both empty.
			try
			{
				url = serverResponse.RequestMessage.RequestUri.ToString();
				errorMessage = ((int)serverResponse.StatusCode).ToString();
				if (!string.IsNullOrWhiteSpace(serverResponse.ReasonPhrase))
				{
					errorMessage += " " + serverResponse.ReasonPhrase;
				}
				// A response without a Content-Type header throws here and ends up in the catch,
				// so the body is only read for JSON replies.
				if (string.Equals(serverResponse.Content.Headers.ContentType.MediaType, "application/json", StringComparison.OrdinalIgnoreCase))
				{
					string content = await serverResponse.Content.ReadAsStringAsync().ConfigureAwait(false);
					errorMessage += "\n" + ExtractErrorMessageFrom(content);
				}
			}
			catch (Exception)
			{
			}
			return new ApiResult<T>
			{
				IsSuccess = false,
				Url = url,
				ErrorMessage = errorMessage
			};
		}

		/// <summary>
		/// Url may be null; the one-argument overload passes null.
		/// </summary>
		public static ApiResult<T> CreateErrorResult(string message, string url)
		{
			return new ApiResult<T>
			{
				IsSuccess = false,
				Url = url,
				ErrorMessage = message
			};
		}

		public static ApiResult<T> CreateErrorResult(string message)
		{
			return CreateErrorResult(message, null);
		}

		/// <summary>
		/// An alternative more readable response to the server error from this Json response:
		/// {"code":"500.900593","message":"FHS: The app is overloaded, please try again later."}
		/// </summary>
		/// <param name="jsonContent"></param>
		/// <returns></returns>
		private static string ExtractErrorMessageFrom(string jsonContent)
		{
			try
			{
				JavaScriptSerializer deserializer = new JavaScriptSerializer();
				ApigeeErrorResponse response = deserializer.Deserialize<ApigeeErrorResponse>(jsonContent);
				// A body with a "fault" object wins over top-level code and message.
				if (response != null && response.Fault != null)
				{
					return "Apigee-Gateway-Error: " + response.Fault.Faultstring;
				}
				else
				{
					// If deserialization yields null, this dereference throws and the catch falls
					// back to the raw JSON text.
					return "Apigee-Gateway-Error: " + response.Code + " " + response.Message;
				}
			}
			catch (Exception)
			{
				// return original response
			}
			return jsonContent;
		}
	}
} // ValdeVan.FluidTools.Network
