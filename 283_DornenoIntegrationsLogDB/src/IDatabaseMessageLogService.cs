/*
 * Contract for storing MessageLog records keyed by session id and their MessageLogDetail rows,
 * implemented by DatabaseMessageLogService and injectable into DatabaseMessageLogger.
 */
using Dorneno.Integrations.Models;

namespace Dorneno.Integrations.Log.DB
{
    public interface IDatabaseMessageLogService
    {
        MessageLog? Get(string sessionId);

        void Update(MessageLog messageLog);

        void Add(MessageLog messageLog);

        void UpdateStatus(string sessionId, MessageStatus status);

        void UpdateRequestPath(string sessionId, string path);

        void UpdateResponsePath(string sessionId, string path);

        /// <summary>
        /// The implementation looks the first argument up as a session id through Get.
        /// </summary>
        void UpdateMessageDetails(string messageLogId, string uniqueId1, string uniqueId2);

        MessageLogDetail? GetMessageLogDetails(string messageLogId);
    }
}
