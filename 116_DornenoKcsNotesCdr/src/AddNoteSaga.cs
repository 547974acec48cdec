/*
 * Saga state for AddNoteHandler: the correlation Id, the notification result, and the original
 * request kept for the later reply.
 */
using System;
using Dorneno.Kcs.Notes.Messages;
using Rebus.Sagas;

namespace Dorneno.Kcs.Notes.Cdr
{
    public class AddNoteSaga : ISagaData
    {
        #region ISagaData

        public Guid Id { get; set; }
        #endregion

        public Core.Messages.ActionResult NotificationMessageStatus { get; set; }

        public AddNoteRequest AddNoteRequest { get; set; }

        public int Revision { get; set; }
    }
}
