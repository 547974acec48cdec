/*
 * Removes notes whose end time has passed, along with their notification messages, and then
 * schedules itself to run again. Handle skips the cleanup when the request is marked as coming
 * from startup. Otherwise it opens one CDR persistence manager and loads every NoteEntity whose
 * EndDateTime is at or before now. If any exist, it deletes the matching NotificationMessageEntity
 * rows first and the notes after them. Whatever happens in the cleanup, the method ends by
 * deferring a new DeleteExpiredNotesRequest to its own queue, which keeps the cycle going.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using log4net;
using NHibernate;
using Rebus.Bus;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Notes.Entities;
using Dorneno.Kcs.Notes.Messages;
using Rebus.Extensions;
using Rebus.Handlers;

namespace Dorneno.Kcs.Notes.Cdr
{
    /// <summary>
    /// Represents class deletes the expired notes
    /// </summary>
    [Schema(ClassType.Handler)]
    public class DeleteExpiredNotesHandler : IHandleMessages<DeleteExpiredNotesRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;
        private readonly TimeSpan _scheduledTime = new TimeSpan(23, 55, 0);
        /// <summary>
        /// Constructor to initialize this instance
        /// </summary>
        /// <param name="bus">Represents the bus</param>
        public DeleteExpiredNotesHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(DeleteExpiredNotesHandler));
        }
        /// <summary>
        ///  Handles the delete expired notes
        /// </summary>
        /// <param name="message">Represents the Message</param>
        public async Task Handle(DeleteExpiredNotesRequest message)
        {
            try
            {
                // A startup request deletes nothing but still falls through to the defer at the
                // end, so its only effect is to arm the next scheduled run.
                if (!message.IsFromStartup)
                {
                    using (var pm = new PersistenceManager())
                    {
                        using (IPersistenceManager pm1 = pm.CdrPersistenceManager())
                        {
                            IQuery iquery = pm1.Session.CreateQuery(
                            "select n from Dorneno.Kcs.Notes.Entities.NoteEntity n where n.EndDateTime <= :EndDateTime");
                            // One cutoff is taken and reused by both queries. A note that reaches
                            // its end time between the two queries is therefore neither deleted
                            // nor stripped of its messages, rather than losing its messages while
                            // the note itself stays.
                            DateTime endDateTime = DateTime.Now;
                            iquery.SetParameter("EndDateTime", endDateTime);
                            iquery.SetTimeout(-1);
                            IList<NoteEntity> noteEntityList = iquery.List<NoteEntity>();
                            // With no expired notes, the message query is not run at all.
                            if (noteEntityList != null && noteEntityList.Count > 0)
                            {
                                IQuery deleteiquery = pm1.Session.CreateQuery(
                                    "select nm from Dorneno.Kcs.Notes.Entities.NotificationMessageEntity nm " +
                                    "where nm.NoteEntity.EndDateTime <= :EndDateTime");
                                // The same cutoff selects the messages, so no id list is built
                                // and a large backlog adds no parameters.
                                deleteiquery.SetParameter("EndDateTime", endDateTime);
                                deleteiquery.SetTimeout(-1);
                                IList<NotificationMessageEntity> notificationMessageEntityList = deleteiquery.List<NotificationMessageEntity>();
                                if (notificationMessageEntityList != null)
                                {
                                    pm1.Delete(notificationMessageEntityList);
                                    _logger.Debug("NotificationMessage related entities are deleted.");
                                }
                                // Notes are deleted after their messages, because the messages
                                // reference them through NoteEntity.
                                pm1.Delete(noteEntityList);
                                _logger.Debug("NoteEntity deletion successful");
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Errors are only logged. No response is sent, and the exception does not stop the
                // defer that follows, so the next run is still scheduled.
                _logger.Error(ex);
            }
            // defer the message to run again at the next scheduled time
            await _bus.DeferLocal(AppConfigManager.GetScheduleTime(HandlerSettings.ScheduleTime), new DeleteExpiredNotesRequest());
        }
    }
}
