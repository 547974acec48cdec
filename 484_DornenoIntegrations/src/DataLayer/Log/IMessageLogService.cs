/*
 * Stores message sessions as a MessageLog row found by its SessionId, plus at most one
 * MessageLogDetail per log keyed by that log's Id, and updates status by session.
 */
using Dorneno.Integrations.Models;

namespace Dorneno.Integrations.DataLayer.Log
{
    public interface IMessageLogService
    {
        MessageLog GetMessageLogBySessionId(string sessionId);

        MessageLogDetail GetMessageLogDetail(int msgLogId);

        MessageLog Log(MessageLog messageLog);

        MessageLogDetail LogDetails(MessageLogDetail msgLogDetail);

        void Update(MessageLog messageLog);

        void UpdateDetails(MessageLogDetail msgLogDetail);

        void UpdateMessageDetails(string sessionId, string uniqueId1, string uniqueId2);

        void UpdateStatus(string sessionId, MessageStatus status, bool setResponseTimeStamp = false);
    }
}
