/*
 * Receives a batch of message-processing results over WCF and turns each one into a feedback
 * update on the service bus. The batch is first checked and then logged in serialized form. Each
 * message in it becomes an UpdateFeedbackRequest carrying a normalized document identifier and the
 * processing code. Sends run one after another, each blocking until it completes. ServiceBus must
 * already be initialised, which Global does at application start.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.ServiceModel.Activation;
using System.Runtime.Serialization;
using Dorneno.BB.GEBMessageBatch.Response;
using Dorneno.BB.Messages;
using log4net;
using Dorneno.BB.Common;
using static Dorneno.BB.Utility.Helper;

namespace MessageProcessingResponse
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [KnownType(typeof(BerichtVerwerkResponse))]
    public class BerichtVerwerkService : IBerichtVerwerkService
    {

        private static readonly ILog Logger = log4net.LogManager.GetLogger(typeof(BerichtVerwerkService));
        /// <summary>
        /// Every failure is logged and rethrown, so the caller sees the fault; feedback
        /// already sent for earlier messages stays sent.
        /// </summary>
        public void BerichtVerwerkResponse(BerichtVerwerkResponseWrapper response)
        {
            try
            {
                Logger.Debug("BerichtVerwerkService.MessageProcessingResponse Start");

                // Berichten itself is not checked here, so a null list surfaces as a
                // NullReferenceException and is logged and rethrown.
                if (response == null || response.BerichtVerwerkResponse == null || response.BerichtVerwerkResponse.BatchInformatie == null)
                {
                    throw new ArgumentNullException("response");
                }

                // An empty batch is rejected, so no feedback is sent at all.
                if (response.BerichtVerwerkResponse.Berichten.Length == 0)
                {
                    throw new ArgumentException("No response messages returned");
                }

                Logger.DebugFormat("Incoming Message:{0}", XmlSerialize(response));

                var berichten = response.BerichtVerwerkResponse.Berichten.ToList();

                foreach (var b in berichten)
                {
                    UpdateFeedbackRequest request = new UpdateFeedbackRequest();
                    // A fresh correlation id per request keeps each message's feedback separately
                    // traceable, even within one batch.
                    request.CorelationId = Guid.NewGuid().ToString();
                    // Dashes are removed and letters upper-cased, so "ab12-cd34" becomes
                    // "AB12CD34". A null BerichtID throws here and stops the loop.
                    string docID = b.BerichtID.Replace("-", string.Empty).ToUpper();
                    Logger.DebugFormat("BerichtID (Document GUID): {0}, Document Identifier : {1}", b.BerichtID, docID);
                    request.DocumentIdentifier = docID;
                    request.ResponseMessage = b.VerwerkingsCode.ToString();

                    // The async send is awaited synchronously. If one send fails, the exception
                    // leaves the loop, so later messages in the batch get no feedback.
                    ServiceBus.Send(request).GetAwaiter().GetResult();
                }

                return;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                // A bare throw keeps the original stack trace for the WCF caller.
                throw;
            }
        }

    }

}
