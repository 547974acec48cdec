/*
 * Keeps the client's uploaded file name, stripped of surrounding quotes and any directory part. It
 * falls back to the base class's generated name when that name is empty, ".", or "..".
 */
using System;
using System.IO;
using System.Net.Http;

namespace SydaFen.RestApi.Controllers
{
    internal class CustomMultipartFormDataStreamProvider : MultipartFormDataStreamProvider
    {
        public CustomMultipartFormDataStreamProvider(string path) : base(path) { }

        public override string GetLocalFileName(System.Net.Http.Headers.HttpContentHeaders headers)
        {
            if (headers != null && headers.ContentDisposition != null)
            {
                string sFileName = Path.GetFileName(headers.ContentDisposition.FileName.TrimEnd('"').TrimStart('"'));
                if (!string.IsNullOrEmpty(sFileName) && sFileName != "." && sFileName != "..")
                {
                    return sFileName;
                }
            }
            return base.GetLocalFileName(headers);
        }
    }
}
