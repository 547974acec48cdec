/*
 * Wraps a JSON HTTP API at HandlerSettings.ApiUrl for adding and removing event subscriptions for
 * an IM address. SubscribeEvent POSTs the callback URL and the address to /api/subscribe and
 * returns the Id field of the reply, and UnsubscribeEvent sends DELETE to /api/subscribe/{id}.
 * Both build their request through CreateWebRequest. Neither method throws: failures are logged
 * and come back as an empty id or false.
 */
using System;
using System.Net;
using System.IO;
using System.Web;


using log4net;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Phone.Anywhere365
{
	internal static class AnywhereApiClient
	{
		private static readonly ILog _logger = LogManager.GetLogger(typeof(AnywhereApiClient));


		internal static string SubscribeEvent(string imAddress)
		{
			// Stays empty when the reply is empty, has no Id field, or any step throws, so callers
			// can test for an empty string.
			string id = string.Empty;

			try
			{
				_logger.DebugFormat("SubscribeEvent: imAddress:{0}", imAddress);

				HttpWebRequest request = CreateWebRequest("/api/subscribe", "POST");

				// The request body has to be written and the stream closed before GetResponse is
				// called.
				using (var streamWriter = new StreamWriter(request.GetRequestStream()))
				{
					string json = "{" + string.Format("\"CallbackUrl\":\"{0}\",\"ImAddress\":\"{1}\"", HandlerSettings.CallbackUrl, imAddress) + "}";

					streamWriter.Write(json);
				}

				using (var streamReader = new StreamReader(((HttpWebResponse)request.GetResponse()).GetResponseStream()))
				{
					string responseBody = streamReader.ReadToEnd();

					if (string.IsNullOrEmpty(responseBody))
					{
						_logger.DebugFormat("Subscribe empty response");
					}
					else
					{
						_logger.DebugFormat("Subscribe response:{0}", responseBody);

						JObject jsonResponse = JsonConvert.DeserializeObject<JObject>(responseBody);

						if (jsonResponse != null && jsonResponse["Id"] != null)
							id = jsonResponse["Id"].ToString();

					}
				}

				_logger.DebugFormat("Subscribe id:{0}", id);


			}
			catch (Exception ex)
			{
				_logger.Error(ex);
			}

			return id;
		}


		internal static bool UnsubscribeEvent(string subscribeId)
		{
			Boolean returnValue = false;

			try
			{
				_logger.DebugFormat("UnsubscribeEvent: Id:{0}", subscribeId);

				HttpWebRequest request = CreateWebRequest("/api/subscribe/" +  subscribeId, "DELETE");

				using (var streamReader = new StreamReader(((HttpWebResponse)request.GetResponse()).GetResponseStream()))
				{
					string responseBody = streamReader.ReadToEnd();
					_logger.DebugFormat("Unsubscribe response:{0}", responseBody);
				}

				// Reached only if GetResponse did not throw, and HttpWebRequest throws a
				// WebException for error status codes, so those end as false.
				returnValue = true;

			}
			catch (Exception ex)
			{
				_logger.Error(ex);
			}

			return returnValue;
		}


		private static HttpWebRequest CreateWebRequest(string apiPath, string method)
		{
			string url = HandlerSettings.ApiUrl + apiPath;

			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
			request.ContentType = "application/json";
			request.Method = method;


			// Credentials are attached only when both user name and password are set; otherwise
			// the request goes without them.
			if (!string.IsNullOrEmpty(HandlerSettings.UserName) && !string.IsNullOrEmpty(HandlerSettings.Password))
			{
				request.Credentials = new NetworkCredential(HandlerSettings.UserName, HandlerSettings.Password);
			}

			return request;
		}
	}
}
