/*
 * Handles a Rebus MergePersonRequest by folding one or more source person records into a target
 * person and replying with a MergePersonResponse. Handle checks the caller's merge right first.
 * MergePerson then loads the sources and the target and, for each source, calls
 * UpdateRelatedEntities. That call moves tickets, tasks, contacts, notes, links, caller ids and
 * keywords from the source id to the target id. MergePerson then copies source values into the
 * target's empty fields, moves or fills in addresses, and flags the source as merged.
 * UpdateRelatedEntities opens its own persistence manager and commits its own transactions, apart
 * from the two sessions MergePerson holds open. Both the normal and the exception path in Handle
 * end in SendMergePersonResponse, which reads the Rebus message context and so has to run while a
 * message is being handled.
 */
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Persons.Entities;
using Dorneno.Kcs.Persons.Messages;
using Dorneno.Kcs.Users.Authorization;

namespace Dorneno.Kcs.Persons.Cdr
{
    /// <summary>
    /// Rebus calls Handle once for each incoming MergePersonRequest. Apart from the bus and the
    /// logger, the handler keeps no state between messages; every session it uses is opened and
    /// disposed within one call.
    /// </summary>
    public class MergePersonHandler : IHandleMessages<MergePersonRequest>
    {
        /// <summary>
        /// Set once by the constructor and read only through the Bus property when the reply is
        /// sent.
        /// </summary>
        private readonly IBus _bus;
        private ILog _logger;
        /// <summary>
        /// Exposes the injected bus; SendMergePersonResponse passes it on as the transport for the
        /// reply.
        /// </summary>
        public IBus Bus
        {
            get
            {
                return _bus;
            }
        }
        public MergePersonHandler(IBus bus)
        {
            _bus = bus;
            // The logger is keyed to this handler type, so all debug traces of a merge appear
            // under that one logger name.
            _logger = LogManager.GetLogger(typeof(MergePersonHandler));
        }
        /// <summary>
        /// The authorization check runs before any data is read. An unauthorized caller gets
        /// ActionResult.Denied and nothing is touched.
        /// </summary>
        public async Task Handle(MergePersonRequest requestMessage)
        {
            try
            {
                ActionResult result = ActionResult.Failed;
                // The right asked for is the MergeData operation on the Person entity for the
                // requesting user, scoped by this handler's namespace.
                if (AuthorizationManager.HasRights(EntityFqdn.Person, requestMessage.UserId,
                        GetType().Namespace,OperationType.MergeData))
                {
                    // MergePerson returns Success, or Failed when no source or no target was
                    // found. Anything it throws is handled by the catch below.
                    result = MergePerson(requestMessage);
                }
                else
                {
                    result = ActionResult.Denied;
                    _logger.ErrorFormat("Unauthorized operation - Logged in User with Id: {0} tried to merge person without having privilege of the operation", requestMessage.UserId);
                }
                // If this send throws, the catch below logs the error and then tries a second send
                // carrying Failed.
                await SendMergePersonResponse(result, requestMessage);
            }
            catch (Exception ex)
            {
                // Any exception turns into a Failed reply. This includes one raised midway through
                // the source loop, after UpdateRelatedEntities or earlier saves have already
                // committed. Nothing here undoes those committed changes.
                _logger.Error(ex);
                await SendMergePersonResponse(ActionResult.Failed, requestMessage);
            }
        }

        /// <summary>
        /// Merges every requested source into the target and reports Success only when both sides
        /// were found and the whole loop ran without throwing. The two sessions stay open for the
        /// whole loop, so entities loaded at the start are the ones saved at each step.
        /// </summary>
        private ActionResult MergePerson(MergePersonRequest requestMessage)
        {
            ActionResult result = ActionResult.Failed;

            // The outer manager is used here only as the source of the two CDR sessions opened
            // below.
            using (PersistenceManager persistenceManager = new PersistenceManager())
            {
                // Sources and target are read through two separate sessions. Each session has its
                // own transaction, which every Save of its persistence manager commits, and
                // source-side and target-side saves go through their matching session.
                using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                {
                    using (cdrPersistenceManager.Session.BeginTransaction())
                    {
                        using (IPersistenceManager personPersistenceManager = persistenceManager.CdrPersistenceManager())
                        {
                            using (personPersistenceManager.Session.BeginTransaction())
                            {
                                // GetPersons ends in ToList and so never returns null. A source id
                                // with no matching row is simply missing from the list, so unknown
                                // source ids are skipped without notice.
                                List<Person> sourcePersons = GetPersons(cdrPersistenceManager, requestMessage.SourceIds);
                                Person targetPerson = GetPerson(personPersistenceManager, requestMessage.TargetId);
                                if (sourcePersons != null && sourcePersons.Any() && targetPerson != null)
                                {
                                    // Sources are handled in list order, and that order decides
                                    // which source wins a field. A field is filled from the first
                                    // source that has a value there; once filled, later sources
                                    // can no longer change it.
                                    foreach (var sourcePerson in sourcePersons)
                                    {
                                        // This runs before any person save and commits in its own
                                        // sessions. Tickets, tasks and links already moved for
                                        // this source therefore stay moved even if a later save in
                                        // this pass throws.
                                        UpdateRelatedEntities(sourcePerson.Id , targetPerson.Id);
                                        _logger.Debug("Saving " + sourcePerson.Id + " into " + targetPerson.Id);
                                        // A service number of 0 counts as missing, in the same way
                                        // an empty or null string counts as missing for the text
                                        // fields below.
                                        targetPerson.ServiceNumber = targetPerson.ServiceNumber == 0 ? sourcePerson.ServiceNumber : targetPerson.ServiceNumber;
                                        // Worked example: the target email is empty, the first
                                        // source has a@x and the second has b@x. The first pass
                                        // sets a@x; the second pass finds the field filled and
                                        // keeps a@x.
                                        targetPerson.EmailAddress = string.IsNullOrEmpty(targetPerson.EmailAddress) ? sourcePerson.EmailAddress : targetPerson.EmailAddress;
                                        targetPerson.PhoneNumber = string.IsNullOrEmpty(targetPerson.PhoneNumber) ? sourcePerson.PhoneNumber : targetPerson.PhoneNumber;
                                        targetPerson.MobileNumber = string.IsNullOrEmpty(targetPerson.MobileNumber) ? sourcePerson.MobileNumber : targetPerson.MobileNumber;
                                        targetPerson.PlaceOfBirth = string.IsNullOrEmpty(targetPerson.PlaceOfBirth) ? sourcePerson.PlaceOfBirth : targetPerson.PlaceOfBirth;
                                        targetPerson.FirstName = string.IsNullOrEmpty(targetPerson.FirstName) ? sourcePerson.FirstName : targetPerson.FirstName;
                                        targetPerson.Prefix = string.IsNullOrEmpty(targetPerson.Prefix) ? sourcePerson.Prefix : targetPerson.Prefix;
                                        targetPerson.Initials = string.IsNullOrEmpty(targetPerson.Initials) ? sourcePerson.Initials : targetPerson.Initials;
                                        targetPerson.Salutation = string.IsNullOrEmpty(targetPerson.Salutation) ? sourcePerson.Salutation : targetPerson.Salutation;
                                        targetPerson.Nationality = string.IsNullOrEmpty(targetPerson.Nationality) ? sourcePerson.Nationality : targetPerson.Nationality;
                                        // A date counts as missing only when it is null or
                                        // DateTime.MinValue. In that case the source's date is
                                        // taken as is, even if it is itself missing.
                                        targetPerson.DateOfBirth = targetPerson.DateOfBirth != null && targetPerson.DateOfBirth != DateTime.MinValue ? targetPerson.DateOfBirth : sourcePerson.DateOfBirth;
                                        targetPerson.DateOfExpiration = targetPerson.DateOfExpiration != null && targetPerson.DateOfExpiration != DateTime.MinValue ? targetPerson.DateOfExpiration : sourcePerson.DateOfExpiration;
                                        targetPerson.FacebookId = string.IsNullOrEmpty(targetPerson.FacebookId) ? sourcePerson.FacebookId : targetPerson.FacebookId;
                                        targetPerson.FaxNumber = string.IsNullOrEmpty(targetPerson.FaxNumber) ? sourcePerson.FaxNumber : targetPerson.FaxNumber;
                                        // Set again on every pass, so after the loop it holds the
                                        // time of the last source's merge.
                                        targetPerson.LastChangedDate = DateTime.Now;
                                        targetPerson.TwitterId = string.IsNullOrEmpty(targetPerson.TwitterId) ? sourcePerson.TwitterId : targetPerson.TwitterId;
                                        targetPerson.Website = string.IsNullOrEmpty(targetPerson.Website) ? sourcePerson.Website : targetPerson.Website;
                                        targetPerson.WhatsAppNumber = string.IsNullOrEmpty(targetPerson.WhatsAppNumber) ? sourcePerson.WhatsAppNumber : targetPerson.WhatsAppNumber;
                                        targetPerson.Function = string.IsNullOrEmpty(targetPerson.Function) ? sourcePerson.Function : targetPerson.Function;
                                        // The target's address collection is cleared before
                                        // saving, so the save does not cascade through the address
                                        // rows. The address check below uses the addresses the
                                        // target had before clearing.
                                        var targetPersonAddresses = targetPerson.PersonAddresses;
                                        targetPerson.PersonAddresses = null;
                                        personPersistenceManager.Save(targetPerson);
                                        _logger.Debug("Saved target person");
                                        _logger.Debug("Updating target address with source address");
                                        // First branch: the source has addresses and the target
                                        // had none. The source's PersonAddress rows are handed to
                                        // the target by changing their PersonId, so the rows are
                                        // moved rather than copied.
                                        if (sourcePerson.PersonAddresses != null && sourcePerson.PersonAddresses.Any() && (targetPersonAddresses == null || !targetPersonAddresses.Any()))
                                        {
                                            foreach (var address in sourcePerson.PersonAddresses)
                                            {
                                                address.PersonId = targetPerson.Id;
                                                // The Address row is saved before the PersonAddress
                                                // that refers to it. Both saves go through the cdr
                                                // session because these rows came in with the
                                                // source.
                                                cdrPersistenceManager.Save(address.Address);
                                                address.Address = address.Address;
                                                cdrPersistenceManager.Save(address);
                                            }
                                        }
                                        else if(sourcePerson.PersonAddresses != null && targetPersonAddresses != null && sourcePerson.PersonAddresses.Count == targetPersonAddresses.Count && sourcePerson.PersonAddresses.Count == 1)
                                        {
                                            PersonAddress sourcePersonAddress = sourcePerson.PersonAddresses.First();
                                            PersonAddress targetPersonAddress = targetPersonAddresses.First();
                                            targetPersonAddress.Address.City = string.IsNullOrEmpty(targetPersonAddress.Address.City) ? sourcePersonAddress.Address.City : targetPersonAddress.Address.City;
                                            // A house number of 0 counts as missing. Example:
                                            // target 0 and source 12 gives 12; target 5 and source
                                            // 12 keeps 5.
                                            targetPersonAddress.Address.HouseNumber = targetPersonAddress.Address.HouseNumber == 0 ? sourcePersonAddress.Address.HouseNumber : targetPersonAddress.Address.HouseNumber;
                                            targetPersonAddress.Address.HouseNumberAddition = string.IsNullOrEmpty(targetPersonAddress.Address.HouseNumberAddition) ? sourcePersonAddress.Address.HouseNumberAddition : targetPersonAddress.Address.HouseNumberAddition;
                                            targetPersonAddress.Address.StreetName = string.IsNullOrEmpty(targetPersonAddress.Address.StreetName) ? sourcePersonAddress.Address.StreetName : targetPersonAddress.Address.StreetName;
                                            targetPersonAddress.Address.ZipCode = string.IsNullOrEmpty(targetPersonAddress.Address.ZipCode) ? sourcePersonAddress.Address.ZipCode : targetPersonAddress.Address.ZipCode;
                                            targetPersonAddress.Address.State = string.IsNullOrEmpty(targetPersonAddress.Address.State) ? sourcePersonAddress.Address.State : targetPersonAddress.Address.State;
                                            personPersistenceManager.Save(targetPersonAddress);
                                        }
                                        _logger.Debug("Updating target address with source address");
                                        // The source row is kept but flagged IsMerged instead of
                                        // being deleted. Its address collection is cleared before
                                        // the save, in the same way as the target's.
                                        sourcePerson.IsMerged = true;
                                        sourcePerson.PersonAddresses = null;
                                        cdrPersistenceManager.Save(sourcePerson);
                                        _logger.Debug("Saved source person");

                                    }
                                    // Reached only after every source has gone through the loop
                                    // without an exception.
                                    result = ActionResult.Success;
                                }
                                else
                                {
                                    // Reached when none of the source ids matched a person or the
                                    // target id matched nothing. The result stays Failed and no
                                    // data is changed.
                                    _logger.Debug("Either target or source data is not found");
                                }
                            }
                            }
                        }
                    }
                }
            return result;
        }

        /// <summary>
        /// Points every row that refers to sourceId at targetId instead, then removes the duplicate
        /// links this creates, then updates entity links in the native database. A fresh
        /// PersistenceManager is used here, so its three transactions commit apart from
        /// MergePerson's sessions and apart from each other. If a later transaction fails, the
        /// earlier ones stay committed.
        /// </summary>
        private void UpdateRelatedEntities(string sourceId , string targetId)
        {
            using (PersistenceManager persistenceManager = new PersistenceManager())
            {
                using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                {
                    // First transaction: each block below loads the rows whose reference column
                    // equals sourceId, sets that column to targetId and saves the row. The column
                    // differs by entity: MainEntityId, EntityId, RelatedEntityId, ObjectId or
                    // TargetId.
                    using (var transaction = cdrPersistenceManager.Session.BeginTransaction())
                    {
                        _logger.Debug("Updating ticket entity");
                        // The HQL names each entity by its full type name. Moving or renaming an
                        // entity type therefore breaks the matching query at run time, not at
                        // compile time.
                        string hqlQuery = "select c from Dorneno.Kcs.Tickets.Entities.Ticket c where c.MainEntityId=:sourceId";
                        var query = cdrPersistenceManager.Session.CreateQuery(hqlQuery);
                        query.SetParameter("sourceId", sourceId);
                        query.SetTimeout(-1);
                        // ToList never returns null, so only the Any test below matters. An empty
                        // list just logs that nothing was found.
                        var tickets = query.List<Tickets.Entities.Ticket>().ToList();
                        if (tickets != null && tickets.Any())
                        {
                            foreach (var item in tickets)
                            {
                                _logger.Debug(string.Format("Updating recored Id: {0} with EntityId {1} to EntityId {2}", item.Id, item.MainEntityId, targetId));
                                item.MainEntityId = targetId;
                                // The item was loaded by this same session, so SaveOrUpdate only
                                // keeps it tracked. Its UPDATE is written when the transaction
                                // commits at the end of this block.
                                cdrPersistenceManager.Session.SaveOrUpdate(item);
                            }
                            _logger.DebugFormat("Updated {0} records for ticket entity", tickets.Count);
                        }
                        else
                        {
                            _logger.Debug("No record found for ticket entity");
                        }
                        _logger.Debug("Updating ticket related entity");
                        // Ticket links point at the person through EntityId, while task links
                        // below use RelatedEntityId. Each query must use the property name of its
                        // own entity's mapping.
                        hqlQuery = "select c from Dorneno.Kcs.Tickets.Entities.RelatedEntity c where c.EntityId=:sourceId";
                        var query1 = cdrPersistenceManager.Session.CreateQuery(hqlQuery);
                        query1.SetParameter("sourceId", sourceId);
                        query1.SetTimeout(-1);
                        var ticketRelatedEntities = query1.List<Tickets.Entities.RelatedEntity>().ToList();
                        if (ticketRelatedEntities != null && ticketRelatedEntities.Any())
                        {
                            foreach (var item in ticketRelatedEntities)
                            {
                                _logger.Debug(string.Format("Updating recored Id: {0} with EntityId {1} to EntityId {2}", item.Id, item.EntityId, targetId));
                                item.EntityId = targetId;
                                cdrPersistenceManager.Session.SaveOrUpdate(item);
                            }
                            _logger.DebugFormat("Updated {0} records for ticket related entity", ticketRelatedEntities.Count);
                        }
                        else
                        {
                            _logger.Debug("No record found for ticket related entity");
                        }
                        _logger.Debug("Updating Task entity");
                        // Tasks refer to their main entity through MainEntityId, the same way
                        // tickets do above.
                        hqlQuery = "select c from Dorneno.Kcs.Tasks.Entities.Task c where c.MainEntityId=:sourceId";
                        var query2 = cdrPersistenceManager.Session.CreateQuery(hqlQuery);
                        query2.SetParameter("sourceId", sourceId);
                        query2.SetTimeout(-1);
                        var tasks = query2.List<Tasks.Entities.Task>().ToList();
                        if (tasks != null && tasks.Any())
                        {
                            foreach (var item in tasks)
                            {
                                _logger.Debug(string.Format("Updating recored Id: {0} with EntityId {1} to EntityId {2}", item.Id, item.MainEntityId, targetId));
                                item.MainEntityId = targetId;
                                cdrPersistenceManager.Session.SaveOrUpdate(item);
                            }
                            _logger.DebugFormat("Updated {0} records for task entity", tasks.Count);
                        }
                        else
                        {
                            _logger.Debug("No record found for task entity");
                        }
                        _logger.Debug("Updating task related entity");
                        hqlQuery = "select c from Dorneno.Kcs.Tasks.Entities.RelatedEntity c where c.RelatedEntityId=:sourceId";
                        var query3 = cdrPersistenceManager.Session.CreateQuery(hqlQuery);
                        query3.SetParameter("sourceId", sourceId);
                        query3.SetTimeout(-1);
                        var taskRelatedEntities = query3.List<Tasks.Entities.RelatedEntity>().ToList();
                        if (taskRelatedEntities != null && taskRelatedEntities.Any())
                        {
                            foreach (var item in taskRelatedEntities)
                            {
                                _logger.Debug(string.Format("Updating recored Id: {0} with EntityId {1} to EntityId {2}", item.Id, item.RelatedEntityId, targetId));
                                item.RelatedEntityId = targetId;
                                cdrPersistenceManager.Session.SaveOrUpdate(item);
                            }
                            _logger.DebugFormat("Updated {0} records for task related entity", taskRelatedEntities.Count);
                        }
                        else
                        {
                            _logger.Debug("No record found for task related entity");
                        }
                        _logger.Debug("Updating contact related entity");
                        // Contact history rows point at the person through ObjectId. The duplicate
                        // check in the second transaction groups exactly these rows once they
                        // point at the target.
                        hqlQuery = "select c from Dorneno.Kcs.ContactHistory.Entities.ContactObject c where c.ObjectId=:sourceId";
                        var query5 = cdrPersistenceManager.Session.CreateQuery(hqlQuery);
                        query5.SetParameter("sourceId", sourceId);
                        query5.SetTimeout(-1);
                        var contacts = query5.List<ContactHistory.Entities.ContactObject>().ToList();
                        if (contacts != null && contacts.Any())
                        {
                            foreach (var item in contacts)
                            {
                                _logger.Debug(string.Format("Updating recored Id: {0} with EntityId {1} to EntityId {2}", item.Id, item.ObjectId, targetId));
                                item.ObjectId = targetId;
                                cdrPersistenceManager.Session.SaveOrUpdate(item);
                            }
                            _logger.DebugFormat("Updated {0} records for contact related entity", contacts.Count);
                        }
                        else
                        {
                            _logger.Debug("No record found for contact related entity");
                        }
                        _logger.Debug("Updating note related entity");
                        // Notes are linked through NoteRelatedEntity rows, not through the notes
                        // themselves, so only the link's RelatedEntityId changes.
                        hqlQuery = "select c from Dorneno.Kcs.Notes.Entities.NoteRelatedEntity c where c.RelatedEntityId=:sourceId";
                        var query6 = cdrPersistenceManager.Session.CreateQuery(hqlQuery);
                        query6.SetParameter("sourceId", sourceId);
                        query6.SetTimeout(-1);
                        var notes = query6.List<Notes.Entities.NoteRelatedEntity>().ToList();
                        if (notes != null && notes.Any())
                        {
                            foreach (var item in notes)
                            {
                                _logger.Debug(string.Format("Updating recored Id: {0} with EntityId {1} to EntityId {2}", item.Id, item.RelatedEntityId, targetId));
                                item.RelatedEntityId = targetId;
                                cdrPersistenceManager.Session.SaveOrUpdate(item);
                            }
                            _logger.DebugFormat("Updated {0} records for note related entity", notes.Count);
                        }
                        else
                        {
                            _logger.Debug("No record found for note related entity");
                        }
                        _logger.Debug("Updating email link");
                        // Email and social media links both hold the person id in TargetId, which
                        // here means the linked person, not the merge target.
                        hqlQuery = "select c from Dorneno.Kcs.Email.Entities.LinkEmail c where c.TargetId=:sourceId";
                        var query7 = cdrPersistenceManager.Session.CreateQuery(hqlQuery);
                        query7.SetParameter("sourceId", sourceId);
                        query7.SetTimeout(-1);
                        var emails = query7.List<Email.Entities.LinkEmail>().ToList();
                        if (emails != null && emails.Any())
                        {
                            foreach (var item in emails)
                            {
                                _logger.Debug(string.Format("Updating recored Id: {0} with EntityId {1} to EntityId {2}", item.Id, item.TargetId, targetId));
                                item.TargetId = targetId;
                                cdrPersistenceManager.Session.SaveOrUpdate(item);
                            }
                            _logger.DebugFormat("Updated {0} records for email link", emails.Count);
                        }
                        else
                        {
                            _logger.Debug("No record found for email link");
                        }
                        _logger.Debug("Updating social media link");
                        hqlQuery = "select c from Dorneno.Kcs.SocialMedia.Entities.LinkSocialMedia c where c.TargetId=:sourceId";
                        var query8 = cdrPersistenceManager.Session.CreateQuery(hqlQuery);
                        query8.SetParameter("sourceId", sourceId);
                        query8.SetTimeout(-1);
                        var socialMedias = query8.List<SocialMedia.Entities.LinkSocialMedia>().ToList();
                        if (socialMedias != null && socialMedias.Any())
                        {
                            foreach (var item in socialMedias)
                            {
                                _logger.Debug(string.Format("Updating recored Id: {0} with EntityId {1} to EntityId {2}", item.Id, item.TargetId, targetId));
                                item.TargetId = targetId;
                                cdrPersistenceManager.Session.SaveOrUpdate(item);
                            }
                            _logger.DebugFormat("Updated {0} records for social media link", socialMedias.Count);
                        }
                        else
                        {
                            _logger.Debug("No record found for social media link");
                        }
                        _logger.Debug("Updating caller id link");
                        // Caller id rows tie phone numbers to the person through ObjectId, so
                        // calls from those numbers resolve to the target afterwards.
                        hqlQuery = "select c from Dorneno.Kcs.Phone.Entities.CallerId c where c.ObjectId=:sourceId";
                        var query9 = cdrPersistenceManager.Session.CreateQuery(hqlQuery);
                        query9.SetParameter("sourceId", sourceId);
                        query9.SetTimeout(-1);
                        var callersids = query9.List<Phone.Entities.CallerId>().ToList();
                        if (callersids != null && callersids.Any())
                        {
                            foreach (var item in callersids)
                            {
                                _logger.Debug(string.Format("Updating recored Id: {0} with EntityId {1} to EntityId {2}", item.Id, item.ObjectId, targetId));
                                item.ObjectId = targetId;
                                cdrPersistenceManager.Session.SaveOrUpdate(item);
                            }
                            _logger.DebugFormat("Updated {0} records for caller id link", callersids.Count);
                        }
                        else
                        {
                            _logger.Debug("No record found for caller id link");
                        }
                        _logger.Debug("Updating popular keyword");
                        // Popular keyword items refer to the person through EntityId.
                        hqlQuery = "select c from Dorneno.Kcs.SystemComponents.Entities.KeywordPopularItem c where c.EntityId=:sourceId";
                        var query10 = cdrPersistenceManager.Session.CreateQuery(hqlQuery);
                        query10.SetParameter("sourceId", sourceId);
                        query10.SetTimeout(-1);
                        var keywords = query10.List<SystemComponents.Entities.KeywordPopularItem>().ToList();
                        if (keywords != null && keywords.Any())
                        {
                            foreach (var item in keywords)
                            {
                                _logger.Debug(string.Format("Updating recored Id: {0} with EntityId {1} to EntityId {2}", item.Id, item.EntityId, targetId));
                                item.EntityId = targetId;
                                cdrPersistenceManager.Session.SaveOrUpdate(item);
                            }
                            _logger.DebugFormat("Updated {0} records for popular keyword", keywords.Count);
                        }
                        else
                        {
                            _logger.Debug("No record found for popular keyword");
                        }
                        // Committing here writes all the updated rows to the database before the
                        // native SQL query below reads ContactObject directly. The grouping
                        // therefore sees the source's former rows under targetId.
                        transaction.Commit();
                    }
                    // Second transaction: after the update, the target can be linked twice to the
                    // same contact moment, task or ticket, once through its own row and once
                    // through a former source row. One row of each such group is deleted.
                    using (var transaction = cdrPersistenceManager.Session.BeginTransaction())
                    {
                        // Native SQL returns each row as an object array: index 0 is
                        // ContactMomentId and index 1 is ContactObjectId. The left join also keeps
                        // contact objects that have no moment relationship; for those, the moment
                        // id is null.
                        var q1 = cdrPersistenceManager.Session.CreateSQLQuery("select mr.ContactMomentId, mr.ContactObjectId from ContactObject cb left join MomentObjectRelationship mr on mr.ContactObjectId = cb.ContactObjectId where cb.ObjectId =:targetId");
                        q1.SetParameter("targetId", targetId);
                        q1.SetTimeout(-1);
                         // Rows are grouped by moment id, and only groups with more than one row
                         // are kept. These are moments reached through several contact objects of
                         // the target. Example: moment M linked through objects A and B gives one
                         // group with two rows.
                         var q1Exec = q1.List<dynamic>()
                            .GroupBy(x => x[0])
                            .Where(g => g.Count() > 1)
                            .Select(t => new { Key = t.Key, Value = t.ToList() })
                            .ToList();

                        if (q1Exec.Any())
                        {
                            _logger.Debug("Delete duplicate contacts relation");
                            List<string> delelingRecord = new List<string>();
                            foreach(var item in q1Exec)
                            {
                                _logger.DebugFormat("Found duplicate contact {0} against {1} ",item.Key,targetId );
                                // Only the first row's ContactObjectId is queued from each group.
                                // A group of two therefore keeps one link, and a group of three
                                // keeps two.
                                dynamic currentRecordId =  item.Value != null && item.Value.FirstOrDefault() != null ? item.Value.FirstOrDefault()[1] : string.Empty;
                                _logger.Debug(string.Format("Removing record with Id {0}", currentRecordId));
                                delelingRecord.Add(currentRecordId);
                            }
                            // Relationship rows are deleted before the ContactObject rows they
                            // point at. Both deletes run straight against the database and bypass
                            // any entities this session has already loaded.
                            var q2Result = cdrPersistenceManager.Session.CreateSQLQuery("delete from MomentObjectRelationship where ContactObjectId in (:deletingRecordIds)");
                            q2Result.SetParameterList("deletingRecordIds", delelingRecord);
                            q2Result.SetTimeout(-1);
                            q2Result.ExecuteUpdate();
                            var q3Result = cdrPersistenceManager.Session.CreateQuery("delete from Dorneno.Kcs.ContactHistory.Entities.ContactObject where ContactObjectId in (:deletingRecordIds)");
                            q3Result.SetParameterList("deletingRecordIds", delelingRecord);
                            q3Result.SetTimeout(-1);
                            q3Result.ExecuteUpdate();
                        }
                        // The target's task links are grouped by TaskId. A TaskId that appears
                        // more than once means the task was linked to both persons.
                        var q4 = cdrPersistenceManager.Session.CreateQuery("select c from Dorneno.Kcs.Tasks.Entities.RelatedEntity c where c.RelatedEntityId=:targetId");
                        q4.SetParameter("targetId", targetId);
                        q4.SetTimeout(-1);

                        var q4Exec = q4.List<Tasks.Entities.RelatedEntity>().ToList().GroupBy(x => x.TaskId)
                                                                              .Where(x => x.Count() > 1)
                                                                              .Select(x => new { Key = x.Key, Value = x.ToList() })
                                                                              .ToList();
                        if (q4Exec != null && q4Exec.Any())
                        {
                            _logger.Debug("Delete duplicate task relation");
                            List<string> delelingRecord = new List<string>();
                            foreach (var item in q4Exec)
                            {
                                _logger.DebugFormat("Found duplicate task {0} against {1} ", item.Key, targetId);
                                // The first link in each group is removed by its Id through native
                                // SQL on TaskRelatedEntity; the other links in the group stay.
                                string currentRecordId = item.Value != null && item.Value.FirstOrDefault() != null ? item.Value.FirstOrDefault().Id : string.Empty;
                                _logger.DebugFormat("Removing record with Id {0}", currentRecordId);
                                delelingRecord.Add(currentRecordId);
                            }
                            var q5Result = cdrPersistenceManager.Session.CreateSQLQuery("delete from TaskRelatedEntity where TaskRelatedEntityId in (:deletingRecordIds)");
                            q5Result.SetParameterList("deletingRecordIds", delelingRecord);
                            q5Result.SetTimeout(-1);
                            q5Result.ExecuteUpdate();
                        }
                        // Ticket links are deduplicated the same way, grouped by TicketId.
                        var q6 = cdrPersistenceManager.Session.CreateQuery("select c from Dorneno.Kcs.Tickets.Entities.RelatedEntity c where c.EntityId=:targetId");
                        q6.SetParameter("targetId", targetId);
                        q6.SetTimeout(-1);
                        var q6Exec = q6.List<Tickets.Entities.RelatedEntity>().ToList().GroupBy(x => x.TicketId)
                                                                              .Where(x => x.Count() > 1)
                                                                              .Select(x => new { Key = x.Key, Value = x.ToList() })
                                                                              .ToList();
                        if (q6Exec != null && q6Exec.Any())
                        {
                            _logger.Debug("Delete duplicate ticket relation");
                            List<string> delelingRecord = new List<string>();
                            foreach (var item in q6Exec)
                            {
                                _logger.DebugFormat("Found duplicate task {0} against {1} ", item.Key, targetId);
                                string currentRecordId = item.Value != null && item.Value.FirstOrDefault() != null ? item.Value.FirstOrDefault().Id : string.Empty;
                                _logger.DebugFormat("Removing record with Id {0}", currentRecordId);
                                delelingRecord.Add(currentRecordId);
                            }
                            // The same rule as for tasks applies: one row per duplicate group is
                            // removed from TicketRelatedEntity.
                            var q7Result = cdrPersistenceManager.Session.CreateSQLQuery("delete from TicketRelatedEntity where TicketRelatedEntityId in (:deletingRecordIds)");
                            q7Result.SetParameterList("deletingRecordIds", delelingRecord);
                            q7Result.SetTimeout(-1);
                            q7Result.ExecuteUpdate();
                        }
                        // Committing here writes the deletes before the entity link step below
                        // opens its own session.
                        transaction.Commit();
                    }
                }
                // Entity links are reached through the native persistence manager, a separate
                // session. They are updated in a transaction of their own, after all the CDR work
                // above has committed.
                using (IPersistenceManager nativePersistenceManager = persistenceManager.NativePersistenceManager())
                {
                    using (var transaction = nativePersistenceManager.Session.BeginTransaction())
                    {
                        _logger.Debug("Updating entity link");
                        // EntityLinkDetail refers to the person through ObjectId. Only rows
                        // pointing at sourceId are changed; no duplicates are removed here.
                        string hqlQuery = "select c from Dorneno.Kcs.Core.Entities.EntityLinkDetail c where c.ObjectId=:sourceId";
                        var query = nativePersistenceManager.Session.CreateQuery(hqlQuery);
                        query.SetParameter("sourceId", sourceId);
                        query.SetTimeout(-1);
                        var entityLinks = query.List<EntityLinkDetail>().ToList();
                        if (entityLinks != null && entityLinks.Any())
                        {
                            foreach (var item in entityLinks)
                            {
                                _logger.Debug(string.Format("Updating recored Id: {0} with EntityId {1} to EntityId {2}", item.Id, item.ObjectId, targetId));
                                item.ObjectId = targetId;
                                nativePersistenceManager.Session.SaveOrUpdate(item);
                            }
                            _logger.DebugFormat("Updated {0} records for entity link", entityLinks.Count);
                        }
                        else
                        {
                            _logger.Debug("No record found for entity link");
                        }
                        transaction.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Loads every person whose Id is in sourceIds with a single IN query. The query has no
        /// ORDER BY, so the result order does not follow sourceIds, and an id listed twice still
        /// yields that person once.
        /// </summary>
        private List<Person> GetPersons(IPersistenceManager cdrPersistenceManager, List<string> sourceIds)
        {
            string hqlQuery = "select c from Dorneno.Kcs.Persons.Entities.Person c where c.Id IN (:Ids)";
            var query = cdrPersistenceManager.Session.CreateQuery(hqlQuery);
            // Every query in this handler sets the same timeout value before it runs.
            query.SetTimeout(-1);
            query.SetParameterList("Ids", sourceIds);
            return query.List<Person>().ToList();
        }

        /// <summary>
        /// Returns the first person whose Id equals targetId, or null when nothing matches.
        /// MergePerson treats null as target not found.
        /// </summary>
        private Person GetPerson(IPersistenceManager cdrPersistenceManager, string targetId)
        {
            Person person = null;
            string hqlQuery = "select c from Dorneno.Kcs.Persons.Entities.Person c where c.Id=:Id";
            var query = cdrPersistenceManager.Session.CreateQuery(hqlQuery);
            query.SetTimeout(-1);
            query.SetParameter("Id", targetId);
            // The query matches on Id, so at most one row is expected; if there were more, only
            // the first would be used.
            var persons = query.List<Person>().ToList();
            if (persons != null && persons.Any())
            {
                person = persons[0];
            }
            return person;
        }

        /// <summary>
        /// Builds the reply from the merge result and the request's session and unique ids, then
        /// sends it. Handle calls it on the normal path and again from its catch.
        /// </summary>
        private async Task SendMergePersonResponse(ActionResult result , Message message)
        {
            _logger.DebugFormat("Sending merge person response with result: {0} ", result.ToString());
            MergePersonResponse mergePersonResponse = new MergePersonResponse
            {
                Handler = GetType().FullName,
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                Result = result,
                SessionId = message.SessionId,
                UniqueId = message.UniqueId
            }.InstantiateFrom<Message, MergePersonResponse>(message);
            // The reply goes out through the injected bus to the PERSON hub queue; the call is
            // awaited, so a send failure surfaces in Handle.
            await AldevikBus.Send(Bus, HubQueueName.PERSON, mergePersonResponse);
        }
    }
}
