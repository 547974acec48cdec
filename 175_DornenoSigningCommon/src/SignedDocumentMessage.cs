/*
 * Carries the result of a signing transaction between queue producers and consumers, turning
 * itself into JSON for a message body and back again.
 */
using Newtonsoft.Json;
using System;
using System.Diagnostics;

namespace Dorneno.Signing.Common
{
    public class SignedDocumentMessage
    {
        public Guid TransactionId;
        public Guid DocumentId;
        public Guid? ExternalId;
        public DateTimeOffset? SignedOn;
        public int SignedBy;
        public int NotSignedBy;
        public bool TransactionCompleted;
        public string AdditionalData;

        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }

        public static SignedDocumentMessage FromString(string s)
        {
            try
            {
                // Null or empty input, and JSON that fails to parse, both return null; a parse
                // failure is also written to the trace.
                if (!string.IsNullOrEmpty(s))
                    return JsonConvert.DeserializeObject<SignedDocumentMessage>(s);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return null;
        }
    }
}
