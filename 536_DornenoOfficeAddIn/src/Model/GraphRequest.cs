/*
 * Plain request payloads: GraphRequest holds the REST URL and token that the locate and mail
 * requests inherit, while FileSliceRequest stands alone and carries one numbered slice out of a
 * total.
 */
namespace Dorneno.Office.AddIn.Model
{
    using System;

    public class GraphRequest
    {
        public string RestUrl;

        public string Token;

    }

    public class LocateRequest : GraphRequest
    {
        public string Subject;

        public DateTime Sent;

        public DateTime Now;
    }

    public class MailRequest : GraphRequest
    {
        public string Id;

        public string Method;

        public string[] Params;

        public bool WebApp;

        public int FileSliceCount;

        public Exception GraphException;
    }

    public class FileSliceRequest
    {
        public string Id;

        public int Slice;

        public int Total;

        public string Data;
    }
}
