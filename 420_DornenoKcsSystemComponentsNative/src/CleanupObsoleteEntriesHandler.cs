/*
 * Runs a recurring cleanup that removes entity link records whose linked note, file or link object
 * no longer exists. For each of the three object kinds, link details are read from the native
 * store through one session, and each referenced object is checked by id through a separate CDR
 * session. For every missing object, the EntityLink rows pointing at that detail are deleted
 * before the detail itself. The three passes run in a fixed order, and each catches and logs its
 * own exceptions, so a failure in one does not stop the others. Handle skips the work for startup
 * requests and always defers a new request for the next run.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.SystemComponents.Messages;
using log4net;
using NHibernate;
using Rebus.Bus;
using Rebus.Handlers;

namespace Dorneno.Kcs.SystemComponents.Native
{
    [Schema(ClassType.Handler)]
    public class CleanupObsoleteEntriesHandler : IHandleMessages<CleanupObsoleteEntriesRequest>
    {
        private ILog _logger;
        private readonly IBus _bus;
        private TimeSpan _scheduledTime = new TimeSpan(23, 59, 00);

        public CleanupObsoleteEntriesHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(CleanupObsoleteEntriesHandler));
        }

        public async Task Handle(CleanupObsoleteEntriesRequest message)
        {
            try
            {
                // Startup requests only fall through to the deferral, which starts the recurring
                // schedule.
                if (!message.IsFromStartup)
                {
                    _logger.Debug("Remove expired/deleted Notes for EntityLink");
                    DeleteObsoleteNoteEntries();
                    
                    _logger.Debug("Remove deleted File for EntityLink");
                    DeleteObsoleteFileEntries();

                    _logger.Debug("Remove deleted Link for EntityLink");
                    DeleteObsoleteLinkEntries();
                }
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
            }

            // Runs after the catch, so the next cleanup is scheduled even when this one failed;
            // the delay comes from the general ScheduleTime setting through
            // AppConfigManager.GetScheduleTime.
            await _bus.DeferLocal(AppConfigManager.GetScheduleTime(HandlerSettings.ScheduleTime), new CleanupObsoleteEntriesRequest());
        }

        /// <summary>
        /// Finds EntityLinkDetail rows for notes, meaning ObjectSource Dorneno.Kcs.Notes.Cdr and
        /// content type NoteEntity, and removes those whose ObjectId matches no NoteEntity in the
        /// CDR store. Obsolete details are collected first; the deletes run after the CDR session
        /// is disposed, through the native session that loaded the details.
        /// </summary>
        private void DeleteObsoleteNoteEntries()
        {
            try
            {
                using (PersistenceManager pm = new PersistenceManager())
                {
                    // Native store session: it holds EntityLinkDetail and EntityLink and serves
                    // both the initial query and the later deletes.
                    using (Core.Interfaces.Repository.IPersistenceManager noteMan = pm.NativePersistenceManager())
                    {
                        var query = "select eld from Dorneno.Kcs.Core.Entities.EntityLinkDetail eld where eld.ObjectSource =:ObjectSource and eld.ObjectContentType =:ObjectContentType";
                        IQuery q = noteMan.Session.CreateQuery(query);
                        q.SetTimeout(-1);
                        q.SetParameter("ObjectSource", "Dorneno.Kcs.Notes.Cdr");
                        q.SetParameter("ObjectContentType", "Dorneno.Kcs.Notes.Entities.NoteEntity");

                        // Loads every matching detail at once; with no rows the method ends
                        // without opening the CDR session.
                        var notesLinkDetails = q.List<EntityLinkDetail>();

                        if (notesLinkDetails != null && notesLinkDetails.Count > 0)
                        {
                            var obsoleteLinkDetails = new System.Collections.Generic.List<EntityLinkDetail>();
                            using (Core.Interfaces.Repository.IPersistenceManager cdrMan = pm.CdrPersistenceManager())
                            {
                                foreach (var linkDetail in notesLinkDetails)
                                {
                                    // Existence probe: the query yields 1 when a note with this id
                                    // exists and no row otherwise, and the null from UniqueResult
                                    // becomes 0 through ??. Example: an ObjectId of a removed note
                                    // gives null, then 0, so the detail is marked obsolete.
                                    int resultQuery = cdrMan.Session.CreateQuery("select 1 from Dorneno.Kcs.Notes.Entities.NoteEntity n where n.Id= :NoteId")
                                                             .SetParameter("NoteId", linkDetail.ObjectId)
                                                              .SetTimeout(-1)
                                                              .UniqueResult<int?>() ?? 0;
                                    if (resultQuery != 1)
                                    {
                                        obsoleteLinkDetails.Add(linkDetail);
                                    }
                                }
                            }
                            if (obsoleteLinkDetails.Any())
                            {
                                foreach (var linkDetail in obsoleteLinkDetails)
                                {
                                    //EntityLink
                                    var query1 = "delete from Dorneno.Kcs.Core.Entities.EntityLink el where el.SourceId= :ObsoleteId or el.TargetId= :ObsoleteId";
                                    // Links are deleted first, matching the detail's Id as either
                                    // SourceId or TargetId, so that no link is left referring to
                                    // the detail removed by the next statement.
                                    IQuery q1 = noteMan.Session.CreateQuery(query1);
                                    q1.SetParameter("ObsoleteId", linkDetail.Id);
                                    q1.SetTimeout(-1);
                                    q1.ExecuteUpdate();

                                    //EntityLinkDetail
                                    var query2 = "delete from Dorneno.Kcs.Core.Entities.EntityLinkDetail eld where eld.Id =:ObsoleteId";
                                    IQuery q2 = noteMan.Session.CreateQuery(query2);
                                    q2.SetParameter("ObsoleteId", linkDetail.Id);
                                    q2.SetTimeout(-1);
                                    q2.ExecuteUpdate();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Any exception in this pass is logged and swallowed, so Handle continues with the
                // file pass.
                _logger.Error(exception);
            }
        }

        /// <summary>
        /// Same steps as the note pass, for details with ObjectSource Dorneno.Kcs.Files.Cdr and
        /// content type FileEntity, checked against FileEntity ids in the CDR store.
        /// </summary>
        private void DeleteObsoleteFileEntries()
        {
            try
            {
                using (PersistenceManager pm = new PersistenceManager())
                {
                    using (Core.Interfaces.Repository.IPersistenceManager noteMan = pm.NativePersistenceManager())
                    {
                        var query = "select eld from Dorneno.Kcs.Core.Entities.EntityLinkDetail eld where eld.ObjectSource =:ObjectSource and eld.ObjectContentType =:ObjectContentType";
                        IQuery q = noteMan.Session.CreateQuery(query);
                        q.SetTimeout(-1);
                        q.SetParameter("ObjectSource", "Dorneno.Kcs.Files.Cdr");
                        q.SetParameter("ObjectContentType", "Dorneno.Kcs.Files.Entities.FileEntity");

                        var filesLinkDetails = q.List<EntityLinkDetail>();

                        if (filesLinkDetails != null && filesLinkDetails.Count > 0)
                        {
                            var obsoleteLinkDetails = new System.Collections.Generic.List<EntityLinkDetail>();
                            using (Core.Interfaces.Repository.IPersistenceManager cdrMan = pm.CdrPersistenceManager())
                            {
                                foreach (var linkDetail in filesLinkDetails)
                                {
                                    // Yields 1 for an existing file; a missing file gives null,
                                    // turned into 0, which marks the detail obsolete.
                                    int resultQuery = cdrMan.Session.CreateQuery("select 1 from Dorneno.Kcs.Files.Entities.FileEntity n where n.Id= :FileId")
                                                             .SetParameter("FileId", linkDetail.ObjectId)
                                                              .SetTimeout(-1)
                                                              .UniqueResult<int?>() ?? 0;
                                    if (resultQuery != 1)
                                    {
                                        obsoleteLinkDetails.Add(linkDetail);
                                    }
                                }
                            }

                            if (obsoleteLinkDetails.Any())
                            {
                                foreach (var linkDetail in obsoleteLinkDetails)
                                {
                                    // Removes every link that uses this detail as source or target
                                    // before the detail itself is deleted below.
                                    var query1 = "delete from Dorneno.Kcs.Core.Entities.EntityLink el where el.SourceId= :ObsoleteId or el.TargetId= :ObsoleteId";
                                    IQuery q1 = noteMan.Session.CreateQuery(query1);
                                    q1.SetParameter("ObsoleteId", linkDetail.Id);
                                    q1.SetTimeout(-1);
                                    q1.ExecuteUpdate();

                                    var query2 = "delete from Dorneno.Kcs.Core.Entities.EntityLinkDetail eld where eld.Id =:ObsoleteId";
                                    IQuery q2 = noteMan.Session.CreateQuery(query2);
                                    q2.SetParameter("ObsoleteId", linkDetail.Id);
                                    q2.SetTimeout(-1);
                                    q2.ExecuteUpdate();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Logged and swallowed so the link pass still runs.
                _logger.Error(exception);
            }
        }

        /// <summary>
        /// Same steps again, for details with ObjectSource Dorneno.Kcs.Links.Cdr and content type
        /// Link, checked against Link ids in the CDR store; the native session here is still the
        /// one named noteMan.
        /// </summary>
        private void DeleteObsoleteLinkEntries()
        {
            try
            {
                using (PersistenceManager pm = new PersistenceManager())
                {
                    using (Core.Interfaces.Repository.IPersistenceManager noteMan = pm.NativePersistenceManager())
                    {
                        var query = "select eld from Dorneno.Kcs.Core.Entities.EntityLinkDetail eld where eld.ObjectSource =:ObjectSource and eld.ObjectContentType =:ObjectContentType";
                        IQuery q = noteMan.Session.CreateQuery(query);
                        q.SetTimeout(-1);
                        q.SetParameter("ObjectSource", "Dorneno.Kcs.Links.Cdr");
                        q.SetParameter("ObjectContentType", "Dorneno.Kcs.Links.Entities.Link");

                        var linkDetails = q.List<EntityLinkDetail>();

                        if (linkDetails != null && linkDetails.Count > 0)
                        {
                            var obsoleteLinkDetails = new System.Collections.Generic.List<EntityLinkDetail>();
                            using (Core.Interfaces.Repository.IPersistenceManager cdrMan = pm.CdrPersistenceManager())
                            {
                                foreach (var linkDetail in linkDetails)
                                {
                                    // A result other than 1, including the 0 that replaces a null
                                    // result, marks the detail as pointing at a link that no
                                    // longer exists.
                                    int resultQuery = cdrMan.Session.CreateQuery("select 1 from Dorneno.Kcs.Links.Entities.Link n where n.Id= :LinkId")
                                                             .SetParameter("LinkId", linkDetail.ObjectId)
                                                              .SetTimeout(-1)
                                                              .UniqueResult<int?>() ?? 0;
                                    if (resultQuery != 1)
                                    {
                                        obsoleteLinkDetails.Add(linkDetail);
                                    }
                                }
                            }

                            if (obsoleteLinkDetails.Any())
                            {
                                foreach (var linkDetail in obsoleteLinkDetails)
                                {
                                    // Same two-step delete as the other passes: links referencing
                                    // the detail first, then the detail row.
                                    var query1 = "delete from Dorneno.Kcs.Core.Entities.EntityLink el where el.SourceId= :ObsoleteId or el.TargetId= :ObsoleteId";
                                    IQuery q1 = noteMan.Session.CreateQuery(query1);
                                    q1.SetParameter("ObsoleteId", linkDetail.Id);
                                    q1.SetTimeout(-1);
                                    q1.ExecuteUpdate();

                                    var query2 = "delete from Dorneno.Kcs.Core.Entities.EntityLinkDetail eld where eld.Id =:ObsoleteId";
                                    IQuery q2 = noteMan.Session.CreateQuery(query2);
                                    q2.SetParameter("ObsoleteId", linkDetail.Id);
                                    q2.SetTimeout(-1);
                                    q2.ExecuteUpdate();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Last pass; an exception here is logged and Handle still defers the next run.
                _logger.Error(exception);
            }
        }

    }
}
