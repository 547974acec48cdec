// The request's conditions that the services read (BaseControllerBase.CacheParamsFromRequest), declared nowhere in the
// first commit: the accepted media types (lower case), If-Modified-Since (UTC) and the request's headers.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace SydaFen.RestApi
{
	public class CacheParameters
	{
		public List<string> AcceptHeader { get; set; } = new List<string>();

		public DateTime IfModifiedSince { get; set; } = DateTime.MinValue;

		public NameValueCollection Headers { get; set; }
	}
}
