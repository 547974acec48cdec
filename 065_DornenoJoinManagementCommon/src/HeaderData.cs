/*
 * Reads custom request headers: each method returns the first value of its header, falling back to
 * an empty customer id or the language NL when the request is null or lacks the header.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;

namespace Dorneno.Join.Management.Common
{
    public class HeaderData
    {
        public static string CustomerId(HttpRequestMessage request)
        {
            IEnumerable<string> headerValues;
            if (request != null && request.Headers.TryGetValues("customer_id", out headerValues))
            {
                // A repeated header yields only its first value.
                return headerValues.FirstOrDefault();
            }
            else
                return string.Empty;
        }

        public static string Language(HttpRequestMessage request)
        {
            IEnumerable<string> headerValues;
            if (request != null && request.Headers.TryGetValues("user_language", out headerValues))
            {
                return headerValues.FirstOrDefault();
            }
            else
                return "NL"; // Default language value if not provided in request        
        }
    }
}
