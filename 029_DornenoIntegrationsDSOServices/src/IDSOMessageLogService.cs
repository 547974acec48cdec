using Dorneno.Integrations.DSO.Entities;
using Dorneno.Integrations.DSO.Messages;
using Dorneno.Integrations.Models;
using System.Collections.Generic;

namespace Dorneno.Integrations.DSO.Services
{
    /// <summary>
    /// Contains operation for message logging
    /// </summary>
    public interface IDSOMessageLogService
    {
        /// <summary>
        /// Logs dso client request
        /// </summary>
        /// <param name="dsoRequest">The request object.</param>
        /// <param name="status">The message status.</param>
        /// <returns>true if log successfully.</returns>
        bool Log(DSORequest dsoRequest, MessageStatus status);

        /// <summary>
        /// Logs dso client requests
        /// </summary>
        /// <param name="dsoRequests">List of request objects.</param>
        /// <param name="status">The message status.</param>
        /// <returns>true if log successfully.</returns>
        bool Log(IList<DSORequest> dsoRequests, MessageStatus status);

        /// <summary>
        /// Add additional dso client request details
        /// </summary>
        /// <param name="dsoRequests">List of request objects.</param>
        void AddMessageLogDetails(IList<DSORequest> dsoRequests);

        /// <summary>
        /// Update request status
        /// </summary>
        /// <param name="sessionId">The request sessionid.</param>
        /// <param name="status">The request status.</param>
        /// <returns>true if log successfully.</returns>
        bool UpdateStatus(string sessionId, MessageStatus status);

        /// <summary>
        /// Update sender details
        /// </summary>
        /// <param name="sessionId">The request sessionid.</param>
        /// <param name="stuurgegevens">The sender details.</param>
        /// <returns>true if log successfully.</returns>
        bool UpdateSenderDetails(string sessionId, Stuurgegevens stuurgegevens);

        /// <summary>
        /// Update casenumber
        /// </summary>
        /// <param name="sessionId">The request sessionid.</param>
        /// <param name="uniqueId1">The UniqueId1 is casenumber.</param>
        /// <returns>true if log successfully.</returns>
        bool UpdateCaseNumber(string sessionId, string uniqueId1);
    }
}
