/*
 * Declares one send operation for each create, change or delete request on cases and on documents;
 * each takes a typed StUF-ZKN 0310 request and returns a bool.
 */
using Dorneno.Integrations.StUFZKN.Messages.StUFZKN0310;

namespace Dorneno.Integrations.StUFZKN.StUF0310
{
    /// <summary>
    /// Implements a service interface for sending notifications (Kennisgeving).
    /// </summary>
    public interface ISendNotificationService
    {
        /// <summary>
        /// Callers choose the method that matches their message type, because no shared overload
        /// accepts any request.
        /// </summary>
        bool SendNewCaseNotification(NewCaseRequest0310 message);
        bool SendUpdateCaseNotification(ChangedCaseRequest0310 message);
        bool SendDeleteCaseNotification(DeleteCaseRequest0310 message);
        bool SendNewDocumentNotification(NewDocumentRequest0310 message);
        bool SendUpdateDocumentNotification(ChangedDocumentRequest0310 message);
        bool SendDeleteDocumentNotification(DeleteDocumentRequest0310 message);
    }
}
