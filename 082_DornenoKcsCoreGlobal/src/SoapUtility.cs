using System;
using System.IO;
using System.Net;

namespace Dorneno.Kcs.Core.Global
{
	public static class SoapUtility
	{
		public static string GetSoapWebResponse(string soapMessage, string soapSearchUrl, string userName, string password)
		{
			var searchResult = string.Empty;
			WebRequest req = null;
			if (!string.IsNullOrEmpty(soapMessage) && !string.IsNullOrEmpty(userName) && !string.IsNullOrEmpty(password) && !string.IsNullOrEmpty(soapSearchUrl))
			{
				req = WebRequest.Create(new Uri(soapSearchUrl));

				//Specify that this is an HTTP POST request.
				req.Method = "POST";

				//Set the content type.
				req.ContentType = "text/xml;charset=UTF-8";

				req.Credentials = new NetworkCredential(userName, password);

				//Open a stream to the SOAP request.
				using (var sw = new StreamWriter(req.GetRequestStream()))
				{
					sw.WriteLine(soapMessage);
				}
                    
				//Create a stream to request the service.
				if (req != null)
				{
					using (var resp = (HttpWebResponse)req.GetResponse())
					using (var sr = new StreamReader(resp.GetResponseStream()))
					{
						//Read the results of the SOAP request. 
						searchResult = sr.ReadToEnd();
					}
				}
			}

			return searchResult;
		}
	}
}
