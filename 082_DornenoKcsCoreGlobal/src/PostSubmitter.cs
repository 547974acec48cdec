using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace Dorneno.Kcs.Core.Global
{
    /// <summary>
    /// Submits a form to a web page and returns the page's answer: with <see cref="PostType.Post"/>
    /// the items are sent form-encoded in the body, with <see cref="PostType.Get"/> in the query.
    /// Cookies are kept in <see cref="CookieContainer"/> from one request to the next.
    /// </summary>
    public class PostSubmitter
    {
        public Uri Url { get; set; }
        public PostType PostType { get; set; }
        public NameValueCollection PostItems { get; } = new NameValueCollection();
        public NameValueCollection Headers { get; } = new NameValueCollection();
        public string Referrer { get; set; }
        public string HostName { get; set; }
        public CookieContainer CookieContainer { get; set; }

        public string Post()
        {
            return Post(Url);
        }

        public string Post(Uri url)
        {
            string items = string.Join("&", PostItems.AllKeys.SelectMany(key => PostItems.GetValues(key).Select(value =>
                Uri.EscapeDataString(key) + "=" + Uri.EscapeDataString(value ?? string.Empty))));
            if (PostType == PostType.Get && items.Length > 0)
            {
                url = new Uri(url + (url.Query.Length > 0 ? "&" : "?") + items);
            }
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.CookieContainer = CookieContainer;
            request.Referer = Referrer;
            if (!string.IsNullOrEmpty(HostName))
            {
                request.Host = HostName;
            }
            foreach (string key in Headers.AllKeys)
            {
                request.Headers[key] = Headers[key];
            }
            if (PostType == PostType.Post)
            {
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                byte[] body = Encoding.UTF8.GetBytes(items);
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(body, 0, body.Length);
                }
            }
            using (var response = request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
