/*
 * Report progress snapshot; AdditionalInfo and OutputAction are internal, so Newtonsoft's default
 * settings leave them out of JSON.
 */
using System;

namespace SydaFen.RestApi.Model
{
    public class ReportStatus
    {
        public string StatusMessage { get; set; }

        public int Progress { get; set; }

        public string Url { get; set; }

        public string Status { get; set; }

        internal string AdditionalInfo { get; set; }

        internal string OutputAction { get; set; }
    }
}
