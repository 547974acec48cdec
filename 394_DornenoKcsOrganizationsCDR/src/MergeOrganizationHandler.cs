/*
 * Merges one or more source organizations into a target organization when a
 * MergeOrganizationRequest arrives on the Rebus bus. Handle checks merge rights, runs
 * MergeOrganization and sends a MergeOrganizationResponse with the result to the organization hub
 * queue. If an exception escapes, it is logged and sent back to the request's return address as an
 * exception message. For each source, MergeOrganization first repoints every record that refers to
 * the source id (UpdateRelatedEntities, UpdateContactPerson). It then fills the target's empty
 * fields from the source, moves or merges addresses and flags the source as merged. The two Update
 * helpers open their own persistence managers and commit their own transactions, separate from the
 * sessions that MergeOrganization holds open around the loop.
 */
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Organizations.Entities;
using Dorneno.Kcs.Organizations.Messages;
using Dorneno.Kcs.Users.Authorization;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.ContactHistory.Entities;
using Dorneno.Kcs.Email.Entities;
using Dorneno.Kcs.SocialMedia.Entities;
using Dorneno.Kcs.Phone.Entities;
using Dorneno.Kcs.Tickets.Entities;
using Dorneno.Kcs.SystemComponents.Entities;
using Dorneno.Kcs.Notes.Entities;

namespace Dorneno.Kcs.Organizations.Cdr
{
    /// <summary>
    /// Rebus calls Handle once per incoming MergeOrganizationRequest; the only fields are the bus
    /// and the logger, so no state from one request carries over to the next.
    /// </summary>
    public class MergeOrganizationHandler : IHandleMessages<MergeOrganizationRequest>
    {
        /// <summary>
        /// Bus used for both the normal response and the exception message; Handle checks it for
        /// null before sending the exception message.
        /// </summary>
        private readonly IBus _bus;
        private ILog _logger;
        public IBus Bus { get { return _bus; } }

        /// <summary>
        /// The logger is created once per handler instance and typed to this class, so its entries
        /// are grouped under this handler's name.
        /// </summary>
        public MergeOrganizationHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(MergeOrganizationHandler));
        }

        /// <summary>
        /// Produces exactly one reply per request on the normal path: Success or Failure from
        /// MergeOrganization, or Denied when rights are missing. An exception thrown anywhere,
        /// including while sending that reply, switches to the exception path below.
        /// </summary>
        public async Task Handle(MergeOrganizationRequest requestMessage)
        {
            try
            {
                // This starting value is always replaced in one of the two branches; it only sets
                // the type and a default.
                ActionResult actionResult = ActionResult.Failure;
                // Rights are checked for a merge on organizations before any database work. A
                // refusal is logged and still answered with Denied.
                if (AuthorizationManager.HasRights(EntityFqdn.Organization, requestMessage.UserId, GetType().Namespace, OperationType.MergeData))
                {
                    actionResult = MergeOrganization(requestMessage);
                }
                else
                {
                    actionResult = ActionResult.Denied;
                    _logger.ErrorFormat("Unauthorized operation - Logged in User with Id: {0} tried to merge person without having privilege of the operation", requestMessage.UserId);
                }

                // Denied results are answered through the same response path as Success and
                // Failure, so the caller always receives a MergeOrganizationResponse unless an
                // exception occurs.
                await SendMergeOrganizationResponse(actionResult, requestMessage);
            }
            catch (Exception ex)
            {
                // Any exception is logged first, so it is recorded even when no exception message
                // can be sent.
                _logger.Error(ex);
                // Without a bus the exception is only logged and the request ends with no reply at
                // all.
                if (Bus != null)
                {
                    // The exception message is built from the original request and is sent to the
                    // request's ReturnAddress, not to the organization hub queue used for normal
                    // responses.
                    var exceptionMessage = ExceptionTransmitter.GetMessageUsingException<OrganizationBusinessExceptionMessage>(requestMessage, ex);
                    await AldevikBus.Send(Bus, requestMessage.ReturnAddress, exceptionMessage);
                }
            }
        }

        /// <summary>
        /// Returns Success only when at least one source and the target are found and every source
        /// passes through the loop without throwing. Returns Failure when either lookup comes back
        /// empty. Exceptions are not caught here and propagate to Handle.
        /// </summary>
        private ActionResult MergeOrganization(MergeOrganizationRequest requestMessage)
        {
            ActionResult response = ActionResult.Failure;
            // The outer PersistenceManager is the factory for both session managers below;
            // disposing it last closes everything opened inside.
            using (PersistenceManager persistenceManager = new PersistenceManager())
            {
                using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                {
                    using (cdrPersistenceManager.Session.BeginTransaction())
                    {
                        // A second manager, with its own session and transaction, loads the source
                        // organizations. Sources and their address links are saved through it,
                        // while the target and its address data go through the first manager.
                        using (IPersistenceManager infocusPersistenceManager = persistenceManager.CdrPersistenceManager())
                        {
                            using (infocusPersistenceManager.Session.BeginTransaction())
                            {
                                // Ids in SourceIds that match no organization are simply absent
                                // from the list. The list order follows the query result, not the
                                // order of SourceIds.
                                List<Organization> organizations = GetOrganizations(infocusPersistenceManager, requestMessage.SourceIds);

                                Organization targetOrganization = GetOrganization(cdrPersistenceManager, requestMessage.TargetId);
                                // If no source was found or the target id is unknown, nothing is
                                // written and the result stays Failure.
                                if (organizations != null && organizations.Any() && targetOrganization != null)
                                {
                                    // For each source, the steps run in a fixed order: related
                                    // records are repointed first, then the target's fields are
                                    // filled, then addresses are handled, and finally the source
                                    // is flagged.
                                    foreach (var sourceOrganization in organizations)
                                    {
                                        // Both helpers commit in their own sessions. Records
                                        // repointed for earlier sources therefore stay repointed
                                        // even if a later step or a later source throws.
                                        UpdateRelatedEntities(sourceOrganization.Id, targetOrganization.Id);
                                        UpdateContactPerson(sourceOrganization.Id, targetOrganization.Id);

                                        _logger.Debug("Saving " + sourceOrganization.Id + " into " + targetOrganization.Id);
                                        // Fill-empty rule: the target keeps any value that is not
                                        // null or empty and takes the source value otherwise. With
                                        // several sources, the first source that has a value wins.
                                        // For example, with target "", source A "a" and source B
                                        // "b", the result is "a" after A, and B leaves it as "a".
                                        targetOrganization.EmailAddress = string.IsNullOrEmpty(targetOrganization.EmailAddress) ? sourceOrganization.EmailAddress : targetOrganization.EmailAddress;
                                        targetOrganization.PhoneNumber = string.IsNullOrEmpty(targetOrganization.PhoneNumber) ? sourceOrganization.PhoneNumber : targetOrganization.PhoneNumber;
                                        targetOrganization.FacebookId = string.IsNullOrEmpty(targetOrganization.FacebookId) ? sourceOrganization.FacebookId : targetOrganization.FacebookId;
                                        targetOrganization.FaxNumber = string.IsNullOrEmpty(targetOrganization.FaxNumber) ? sourceOrganization.FaxNumber : targetOrganization.FaxNumber;
                                        // Set on every iteration from local time, so after the
                                        // loop it holds the time the last source was processed.
                                        targetOrganization.LastChangedDate = DateTime.Now;
                                        targetOrganization.TwitterId = string.IsNullOrEmpty(targetOrganization.TwitterId) ? sourceOrganization.TwitterId : targetOrganization.TwitterId;
                                        targetOrganization.Website = string.IsNullOrEmpty(targetOrganization.Website) ? sourceOrganization.Website : targetOrganization.Website;
                                        targetOrganization.WhatsAppNumber = string.IsNullOrEmpty(targetOrganization.WhatsAppNumber) ? sourceOrganization.WhatsAppNumber : targetOrganization.WhatsAppNumber;
                                        // The target is saved once per source, after that source's
                                        // fields are applied, so each save includes the values
                                        // filled from all earlier sources too.
                                        cdrPersistenceManager.Save(targetOrganization);

                                        _logger.Debug("Saved target organization");

                                        _logger.Debug("Updating target address with source address");
                                        // Address case one: the source has addresses and the
                                        // target has none. Each source address link is reassigned
                                        // to the target instead of being copied.
                                        if (sourceOrganization.OrganizationAddresses != null && sourceOrganization.OrganizationAddresses.Any()
                                            && (targetOrganization.OrganizationAddresses == null || !targetOrganization.OrganizationAddresses.Any()))
                                        {
                                            foreach (var organizationAddress in sourceOrganization.OrganizationAddresses)
                                            {
                                                // Only the owning id on the link changes; the link
                                                // keeps its identity and its address.
                                                organizationAddress.OrganizationId = targetOrganization.Id;
                                                // The address itself is saved through the target's
                                                // manager, and then the link row is saved through
                                                // the source manager.
                                                cdrPersistenceManager.Save(organizationAddress.Address);
                                                organizationAddress.Address = organizationAddress.Address;
                                                infocusPersistenceManager.Save(organizationAddress);
                                            }
                                        }
                                        else if (sourceOrganization.OrganizationAddresses.Count == targetOrganization.OrganizationAddresses.Count && sourceOrganization.OrganizationAddresses.Count == 1)
                                        {
                                            var sourceOrgAddress = sourceOrganization.OrganizationAddresses.First();
                                            var targetOrgAddress = targetOrganization.OrganizationAddresses.First();
                                            // The fill-empty rule applies field by field to the
                                            // single target address, so the result can mix target
                                            // and source parts. Text fields count as empty when
                                            // null or empty.
                                            targetOrgAddress.Address.City = string.IsNullOrEmpty(targetOrgAddress.Address.City) ? sourceOrgAddress.Address.City : targetOrgAddress.Address.City;
                                            // HouseNumber counts 0 as empty. With a target of 0
                                            // and a source of 12 the result is 12; with a target
                                            // of 5 it stays 5 whatever the source has.
                                            targetOrgAddress.Address.HouseNumber = targetOrgAddress.Address.HouseNumber == 0 ? sourceOrgAddress.Address.HouseNumber : targetOrgAddress.Address.HouseNumber;
                                            targetOrgAddress.Address.HouseNumberAddition = string.IsNullOrEmpty(targetOrgAddress.Address.HouseNumberAddition) ? sourceOrgAddress.Address.HouseNumberAddition : targetOrgAddress.Address.HouseNumberAddition;
                                            targetOrgAddress.Address.StreetName = string.IsNullOrEmpty(targetOrgAddress.Address.StreetName) ? sourceOrgAddress.Address.StreetName : targetOrgAddress.Address.StreetName;
                                            targetOrgAddress.Address.ZipCode = string.IsNullOrEmpty(targetOrgAddress.Address.ZipCode) ? sourceOrgAddress.Address.ZipCode : targetOrgAddress.Address.ZipCode;
                                            targetOrgAddress.Address.State = string.IsNullOrEmpty(targetOrgAddress.Address.State) ? sourceOrgAddress.Address.State : targetOrgAddress.Address.State;
                                            // The target address link is saved through the first
                                            // manager, the same one used for the target
                                            // organization.
                                            cdrPersistenceManager.Save(targetOrgAddress);
                                        }

                                        _logger.Debug("Updating target address with source address");
                                        // The source organization is kept and flagged rather than
                                        // deleted, so it remains in the store after the merge.
                                        sourceOrganization.IsMerged = true;
                                        // The address collection is cleared on the in-memory
                                        // source before it is saved.
                                        sourceOrganization.OrganizationAddresses = null;
                                        infocusPersistenceManager.Save(sourceOrganization);

                                        _logger.Debug("Saved from organization");
                                    }

                                    // Reached only after every source has been processed; a
                                    // failure partway through leaves the method by exception
                                    // instead.
                                    response = ActionResult.Success;
                                }
                                else
                                {
                                    // The result stays Failure here, and the caller learns of it
                                    // only through the response's Result.
                                    _logger.Debug("Either target or source data is not found");
                                }
                            }
                        }
                    }
                }
            }

            // The value reflects only whether loading succeeded and the loop finished. It does not
            // count how many records were repointed.
            return response;
        }

        /// <summary>
        /// Moves every reference to sourceId over to targetId in three separately committed phases.
        /// The first phase repoints ten record types in the cdr store. The second removes duplicate
        /// links that the repointing created for the target. The third repoints entity links in the
        /// native store. A failure in a later phase leaves the earlier phases committed.
        /// </summary>
        private void UpdateRelatedEntities(string sourceId, string targetId)
        {
            using (var persistenceManager = new PersistenceManager())
            {
                using (var cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                {
                    //cdr data base
                    using (var tx = cdrPersistenceManager.Session.BeginTransaction())
                    {
                        _logger.Debug("Updating ticket entity");
                        // Each block below repeats the same pattern for one type: select by the
                        // source id, overwrite the referring field with the target id and
                        // SaveOrUpdate each row. The field differs by type: MainEntityId,
                        // EntityId, RelatedEntityId, ObjectId or TargetId.
                        var queryString = "select c from Dorneno.Kcs.Tickets.Entities.Ticket c where c.MainEntityId=:sourceId";
                        var queryStringQuery = cdrPersistenceManager.Session.CreateQuery(queryString);
                        queryStringQuery.SetParameter("sourceId", sourceId);
                        queryStringQuery.SetTimeout(-1);
                        var result = queryStringQuery.List<Dorneno.Kcs.Tickets.Entities.Ticket>().ToList();
                        // ToList never returns null, so in practice the check is whether any rows
                        // exist. With no rows the block only logs and changes nothing.
                        if (result != null && result.Any())
                        {
                            foreach (var record in result)
                            {
                                _logger.Debug($"Updating recored Id: {record.Id} with EntityId {record.MainEntityId} to EntityId {targetId}");
                                record.MainEntityId = targetId;
                                cdrPersistenceManager.Session.SaveOrUpdate(record);
                            }

                            _logger.DebugFormat("Updated {0} records for ticket entity", result.Count);
                        }
                        else
                        {
                            _logger.Debug("No record found for ticket entity");
                        }

                        _logger.Debug("Updating ticket related entity");
                        // Ticket RelatedEntity rows repointed here can leave two rows for the same
                        // ticket if it was linked to both organizations. Those pairs are removed
                        // in the second phase.
                        queryString = "select c from Dorneno.Kcs.Tickets.Entities.RelatedEntity c where c.EntityId=:sourceId";
                        queryStringQuery = cdrPersistenceManager.Session.CreateQuery(queryString);
                        queryStringQuery.SetParameter("sourceId", sourceId);
                        queryStringQuery.SetTimeout(-1);
                        var ticketRelatedEntityResult = queryStringQuery.List<Dorneno.Kcs.Tickets.Entities.RelatedEntity>().ToList();
                        if (ticketRelatedEntityResult != null && ticketRelatedEntityResult.Any())
                        {
                            foreach (var record in ticketRelatedEntityResult)
                            {
                                _logger.Debug($"Updating recored Id: {record.Id} with EntityId {record.EntityId} to EntityId {targetId}");
                                record.EntityId = targetId;
                                cdrPersistenceManager.Session.SaveOrUpdate(record);
                            }

                            _logger.DebugFormat("Updated {0} records for ticket related entity", ticketRelatedEntityResult.Count);
                        }
                        else
                        {
                            _logger.Debug("No record found for ticket related entity");
                        }

                        _logger.Debug("Updating Task entity");
                        // Tasks are matched on MainEntityId, the same field used for tickets
                        // above.
                        queryString = "select c from Dorneno.Kcs.Tasks.Entities.Task c where c.MainEntityId=:sourceId";
                        queryStringQuery = cdrPersistenceManager.Session.CreateQuery(queryString);
                        queryStringQuery.SetParameter("sourceId", sourceId);
                        queryStringQuery.SetTimeout(-1);
                        var taskResult = queryStringQuery.List<Dorneno.Kcs.Tasks.Entities.Task>().ToList();
                        if (taskResult != null && taskResult.Any())
                        {
                            foreach (var record in taskResult)
                            {
                                _logger.Debug($"Updating recored Id: {record.Id} with EntityId {record.MainEntityId} to EntityId {targetId}");
                                record.MainEntityId = targetId;
                                cdrPersistenceManager.Session.SaveOrUpdate(record);
                            }

                            _logger.DebugFormat("Updated {0} records for task entity", taskResult.Count);
                        }
                        else
                        {
                            _logger.Debug("No record found for task entity");
                        }

                        _logger.Debug("Updating task related entity");
                        // Task links use RelatedEntityId as their reference field, and their
                        // duplicates are also removed in the second phase.
                        queryString = "select c from Dorneno.Kcs.Tasks.Entities.RelatedEntity c where c.RelatedEntityId=:sourceId";
                        queryStringQuery = cdrPersistenceManager.Session.CreateQuery(queryString);
                        queryStringQuery.SetParameter("sourceId", sourceId);
                        queryStringQuery.SetTimeout(-1);
                        var taskRelatedEntityResult = queryStringQuery.List<Dorneno.Kcs.Tasks.Entities.RelatedEntity>().ToList();
                        if (taskRelatedEntityResult != null && taskRelatedEntityResult.Any())
                        {
                            foreach (var record in taskRelatedEntityResult)
                            {
                                _logger.Debug($"Updating recored Id: {record.Id} with EntityId {record.RelatedEntityId} to EntityId {targetId}");
                                record.RelatedEntityId = targetId;
                                cdrPersistenceManager.Session.SaveOrUpdate(record);
                            }

                            _logger.DebugFormat("Updated {0} records for task related entity", taskRelatedEntityResult.Count);
                        }
                        else
                        {
                            _logger.Debug("No record found for task related entity");
                        }

                        _logger.Debug("Updating contact related entity");
                        // ContactObject rows repointed here feed the duplicate contact clean-up
                        // below, which looks them up by the target id.
                        queryString = "select c from Dorneno.Kcs.ContactHistory.Entities.ContactObject c where c.ObjectId=:sourceId";
                        queryStringQuery = cdrPersistenceManager.Session.CreateQuery(queryString);
                        queryStringQuery.SetParameter("sourceId", sourceId);
                        queryStringQuery.SetTimeout(-1);
                        var contactObjectResult = queryStringQuery.List<Dorneno.Kcs.ContactHistory.Entities.ContactObject>().ToList();
                        if (contactObjectResult != null && contactObjectResult.Any())
                        {
                            foreach (var record in contactObjectResult)
                            {
                                _logger.Debug($"Updating recored Id: {record.Id} with EntityId {record.ObjectId} to EntityId {targetId}");
                                record.ObjectId = targetId;
                                cdrPersistenceManager.Session.SaveOrUpdate(record);
                            }

                            _logger.DebugFormat("Updated {0} records for contact related entity", contactObjectResult.Count);
                        }
                        else
                        {
                            _logger.Debug("No record found for contact related entity");
                        }

                        _logger.Debug("Updating note related entity");
                        queryString = "select c from Dorneno.Kcs.Notes.Entities.NoteRelatedEntity c where c.RelatedEntityId=:sourceId";
                        queryStringQuery = cdrPersistenceManager.Session.CreateQuery(queryString);
                        queryStringQuery.SetParameter("sourceId", sourceId);
                        queryStringQuery.SetTimeout(-1);
                        var noteRelatedEntityResult = queryStringQuery.List<Dorneno.Kcs.Notes.Entities.NoteRelatedEntity>().ToList();
                        if (noteRelatedEntityResult != null && noteRelatedEntityResult.Any())
                        {
                            foreach (var record in noteRelatedEntityResult)
                            {
                                _logger.Debug($"Updating recored Id: {record.Id} with EntityId {record.RelatedEntityId} to EntityId {targetId}");
                                record.RelatedEntityId = targetId;
                                cdrPersistenceManager.Session.SaveOrUpdate(record);
                            }

                            _logger.DebugFormat("Updated {0} records for note related entity", noteRelatedEntityResult.Count);
                        }
                        else
                        {
                            _logger.Debug("No record found for note related entity");
                        }

                        _logger.Debug("Updating email link");
                        // Email links and the social media links below refer to the organization
                        // through TargetId.
                        queryString = "select c from Dorneno.Kcs.Email.Entities.LinkEmail c where c.TargetId=:sourceId";
                        queryStringQuery = cdrPersistenceManager.Session.CreateQuery(queryString);
                        queryStringQuery.SetParameter("sourceId", sourceId);
                        queryStringQuery.SetTimeout(-1);
                        var linkEmailResult = queryStringQuery.List<Dorneno.Kcs.Email.Entities.LinkEmail>().ToList();
                        if (linkEmailResult != null && linkEmailResult.Any())
                        {
                            foreach (var record in linkEmailResult)
                            {
                                _logger.Debug($"Updating recored Id: {record.Id} with EntityId {record.TargetId} to EntityId {targetId}");
                                record.TargetId = targetId;
                                cdrPersistenceManager.Session.SaveOrUpdate(record);
                            }

                            _logger.DebugFormat("Updated {0} records for email link", linkEmailResult.Count);
                        }
                        else
                        {
                            _logger.Debug("No record found for email link");
                        }

                        _logger.Debug("Updating social media link");
                        queryString = "select c from Dorneno.Kcs.SocialMedia.Entities.LinkSocialMedia c where c.TargetId=:sourceId";
                        queryStringQuery = cdrPersistenceManager.Session.CreateQuery(queryString);
                        queryStringQuery.SetParameter("sourceId", sourceId);
                        queryStringQuery.SetTimeout(-1);
                        var linkSocialMediaResult = queryStringQuery.List<Dorneno.Kcs.SocialMedia.Entities.LinkSocialMedia>().ToList();
                        if (linkSocialMediaResult != null && linkSocialMediaResult.Any())
                        {
                            foreach (var record in linkSocialMediaResult)
                            {
                                _logger.Debug($"Updating recored Id: {record.Id} with EntityId {record.TargetId} to EntityId {targetId}");
                                record.TargetId = targetId;
                                cdrPersistenceManager.Session.SaveOrUpdate(record);
                            }

                            _logger.DebugFormat("Updated {0} records for social media link", linkSocialMediaResult.Count);
                        }
                        else
                        {
                            _logger.Debug("No record found for social media link");
                        }

                        _logger.Debug("Updating caller id link");
                        // CallerId rows refer to the organization through ObjectId, as
                        // ContactObject does.
                        queryString = "select c from Dorneno.Kcs.Phone.Entities.CallerId c where c.ObjectId=:sourceId";
                        queryStringQuery = cdrPersistenceManager.Session.CreateQuery(queryString);
                        queryStringQuery.SetParameter("sourceId", sourceId);
                        queryStringQuery.SetTimeout(-1);
                        var callerIdResult = queryStringQuery.List<Dorneno.Kcs.Phone.Entities.CallerId>().ToList();
                        if (callerIdResult != null && callerIdResult.Any())
                        {
                            foreach (var record in callerIdResult)
                            {
                                _logger.Debug($"Updating recored Id: {record.Id} with EntityId {record.ObjectId} to EntityId {targetId}");
                                record.ObjectId = targetId;
                                cdrPersistenceManager.Session.SaveOrUpdate(record);
                            }

                            _logger.DebugFormat("Updated {0} records for caller id link", callerIdResult.Count);
                        }
                        else
                        {
                            _logger.Debug("No record found for caller id link");
                        }

                        _logger.Debug("Updating popular keyword");
                        // Popular keyword entries refer to the organization through EntityId.
                        queryString = "select c from Dorneno.Kcs.SystemComponents.Entities.KeywordPopularItem c where c.EntityId=:sourceId";
                        queryStringQuery = cdrPersistenceManager.Session.CreateQuery(queryString);
                        queryStringQuery.SetParameter("sourceId", sourceId);
                        queryStringQuery.SetTimeout(-1);
                        var keywordPopularItemResult = queryStringQuery.List<Dorneno.Kcs.SystemComponents.Entities.KeywordPopularItem>().ToList();
                        if (keywordPopularItemResult != null && keywordPopularItemResult.Any())
                        {
                            foreach (var record in keywordPopularItemResult)
                            {
                                _logger.Debug($"Updating recored Id: {record.Id} with EntityId {record.EntityId} to EntityId {targetId}");
                                record.EntityId = targetId;
                                cdrPersistenceManager.Session.SaveOrUpdate(record);
                            }

                            _logger.DebugFormat("Updated {0} records for popular keyword", keywordPopularItemResult.Count);
                        }
                        else
                        {
                            _logger.Debug("No record found for popular keyword");
                        }

                        // Committing here writes all repointed rows before the second phase. Its
                        // native SQL query reads the tables directly and would not see changes
                        // still pending in the session.
                        tx.Commit();
                    }

                    //duplicate contact clean up
                    using (var tx = cdrPersistenceManager.Session.BeginTransaction())
                    {
                        // For every ContactObject now pointing at the target, this fetches its
                        // moment relationship rows as pairs of ContactMomentId and
                        // ContactObjectId. The left join also returns objects with no
                        // relationship, with a null moment id.
                        var queryObj = cdrPersistenceManager.Session.CreateSQLQuery(
                                    "select mr.ContactMomentId, mr.ContactObjectId from ContactObject cb"
                                    + " left join MomentObjectRelationship mr on mr.ContactObjectId = cb.ContactObjectId"
                                    + " where cb.ObjectId =:targetId");

                        queryObj.SetParameter("targetId", targetId);
                        queryObj.SetTimeout(-1);

                        // Groups by ContactMomentId, column 0, and keeps the groups with more than
                        // one row. For example, moment M had one ContactObject for the source and
                        // one for the target; after repointing, both have ObjectId equal to the
                        // target, so group M has two rows. Rows with a null moment id share one
                        // group as well.
                        var contacts = queryObj.List<dynamic>().GroupBy(x => x[0]).Where(g => g.Count() > 1).Select(t => new { Key = t.Key, Value = t.ToList() }).ToList();
                        if (contacts.Any())
                        {
                            _logger.Debug("Delete duplicate contacts relation");
                            List<string> deletingRecords = new List<string>();
                            foreach (var contact in contacts)
                            {
                                _logger.DebugFormat("Found duplicate contact {0} against {1} ", contact.Key, targetId);
                                // Only the ContactObjectId, column 1, of the first row in each
                                // group is marked for deletion, so a group of three rows keeps
                                // two. The query has no ordering, so which row comes first is not
                                // fixed.
                                var deletingId = contact.Value != null && contact.Value.FirstOrDefault() != null ? contact.Value.FirstOrDefault()[1] : string.Empty;
                                _logger.Debug(string.Format("Removing record with Id {0}", deletingId));
                                deletingRecords.Add(deletingId);
                            }

                            // Relationship rows are deleted before the contact objects, so no
                            // relationship row is left referring to a deleted contact object.
                            var query = cdrPersistenceManager.Session.CreateSQLQuery("delete from MomentObjectRelationship where ContactObjectId in (:deletingRecordIds)");
                            query.SetParameterList("deletingRecordIds", deletingRecords);
                            query.SetTimeout(-1);
                            query.ExecuteUpdate();

                            // This second delete is an entity-level bulk delete over the same id
                            // list, removing the contact objects themselves.
                            var qStringQuery = cdrPersistenceManager.Session.CreateQuery("delete from Dorneno.Kcs.ContactHistory.Entities.ContactObject where ContactObjectId in (:deletingRecordIds)");
                            qStringQuery.SetParameterList("deletingRecordIds", deletingRecords);
                            qStringQuery.SetTimeout(-1);
                            qStringQuery.ExecuteUpdate(); 
                        }

                        // Task links now pointing at the target are grouped by TaskId. A group
                        // with more than one row means the same task is linked to the target
                        // twice, and one row of each such group is removed.
                        var queryString = "select c from Dorneno.Kcs.Tasks.Entities.RelatedEntity c where c.RelatedEntityId=:targetId";
                        var queryStringQuery = cdrPersistenceManager.Session.CreateQuery(queryString);
                        queryStringQuery.SetParameter("targetId", targetId);
                        queryStringQuery.SetTimeout(-1);
                        var taskRelations = queryStringQuery.List<Dorneno.Kcs.Tasks.Entities.RelatedEntity>().GroupBy(x => x.TaskId).Where(x => x.Count() > 1).Select(x => new { Key = x.Key, Value = x.ToList() }).ToList();
                        if (taskRelations != null && taskRelations.Any())
                        {
                            _logger.Debug("Delete duplicate task relation");
                            var deletingrecords1 = new List<string>();
                            foreach (var record in taskRelations)
                            {
                                _logger.DebugFormat("Found duplicate task {0} against {1} ", record.Key, targetId);
                                string deletingId = record.Value != null && record.Value.FirstOrDefault() != null ? record.Value.FirstOrDefault().Id : string.Empty;
                                _logger.DebugFormat("Removing record with Id {0}", deletingId);
                                deletingrecords1.Add(deletingId);
                            }
                            // Rows are deleted by their own ids through native SQL, so the session
                            // never loads the removed rows as entities.
                            var query1 = cdrPersistenceManager.Session.CreateSQLQuery("delete from TaskRelatedEntity where TaskRelatedEntityId in (:deletingRecordIds)");
                            query1.SetParameterList("deletingRecordIds", deletingrecords1);
                            query1.SetTimeout(-1);
                            query1.ExecuteUpdate();
                        }

                        // Ticket links are deduplicated the same way, grouped by TicketId, and the
                        // first row of each duplicate group is deleted.
                        queryString = "select c from Dorneno.Kcs.Tickets.Entities.RelatedEntity c where c.EntityId=:targetId";
                        queryStringQuery = cdrPersistenceManager.Session.CreateQuery(queryString);
                        queryStringQuery.SetParameter("targetId", targetId);
                        queryStringQuery.SetTimeout(-1);
                        var ticketRelations = queryStringQuery.List<Dorneno.Kcs.Tickets.Entities.RelatedEntity>().GroupBy(x => x.TicketId).Where(x => x.Count() > 1).Select(x => new { Key = x.Key, Value = x.ToList() }).ToList();
                        if (ticketRelations != null && ticketRelations.Any())
                        {
                            _logger.Debug("Delete duplicate ticket relation");
                            var deletingrecords1 = new List<string>();
                            foreach (var record in ticketRelations)
                            {
                                _logger.DebugFormat("Found duplicate task {0} against {1} ", record.Key, targetId);
                                string deletingId = record.Value != null && record.Value.FirstOrDefault() != null ? record.Value.FirstOrDefault().Id : string.Empty;
                                _logger.DebugFormat("Removing record with Id {0}", deletingId);
                                deletingrecords1.Add(deletingId);
                            }
                            var query1 = cdrPersistenceManager.Session.CreateSQLQuery("delete from TicketRelatedEntity where TicketRelatedEntityId in (:deletingRecordIds)");
                            query1.SetParameterList("deletingRecordIds", deletingrecords1);
                            query1.SetTimeout(-1);
                            query1.ExecuteUpdate();
                        }

                        // All three clean-ups commit together. If any of them fails, none of the
                        // deletions in this phase are applied, but the first phase's repointing
                        // remains.
                        tx.Commit();
                    }
                }

                // The native persistence manager is a separate session with its own transaction.
                // Entity links stored there are repointed, and no duplicate clean-up runs for
                // them.
                using (var cdrPersistenceManager = persistenceManager.NativePersistenceManager())
                {
                    using (var tx = cdrPersistenceManager.Session.BeginTransaction())
                    {
                        _logger.Debug("Updating entity link");
                        var queryString = "select c from Dorneno.Kcs.Core.Entities.EntityLinkDetail c where c.ObjectId=:sourceId";
                        var queryStringQuery = cdrPersistenceManager.Session.CreateQuery(queryString);
                        queryStringQuery.SetParameter("sourceId", sourceId);
                        queryStringQuery.SetTimeout(-1);
                        var result = queryStringQuery.List<Dorneno.Kcs.Core.Entities.EntityLinkDetail>().ToList();
                        if (result != null && result.Any())
                        {
                            foreach (var record in result)
                            {
                                _logger.Debug($"Updating recored Id: {record.Id} with EntityId {record.ObjectId} to EntityId {targetId}");
                                record.ObjectId = targetId;
                                cdrPersistenceManager.Session.SaveOrUpdate(record);
                            }

                            _logger.DebugFormat("Updated {0} records for entity link", result.Count);
                        }
                        else
                        {
                            _logger.Debug("No record found for entity link");
                        }

                        tx.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Moves all persons attached to the source organization to the target with a single bulk
        /// update. No Person entities are loaded, and a source with no persons updates zero rows
        /// without error.
        /// </summary>
        private void UpdateContactPerson(string sourceId, string targetId)
        {
            _logger.Debug("Updating contact person");
            using (var persistenceManager = new PersistenceManager())
            {
                using (var cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                {
                    //cdr data base
                    using (var tx = cdrPersistenceManager.Session.BeginTransaction())
                    {
                        // Only rows whose OrganizationId equals the source id change; persons of
                        // any other organization are untouched.
                        var queryString = "update Dorneno.Kcs.Persons.Entities.Person set OrganizationId =:targetId where OrganizationId =:sourceId";
                        var queryStringQuery = cdrPersistenceManager.Session.CreateQuery(queryString);
                        queryStringQuery.SetParameter("targetId", targetId);
                        queryStringQuery.SetParameter("sourceId", sourceId);
                        queryStringQuery.SetTimeout(-1);
                        queryStringQuery.ExecuteUpdate();
                        // This commits the transaction begun just above, reached through the
                        // session rather than the local variable.
                        cdrPersistenceManager.Session.Transaction.Commit();
                    }
                }
            }
            _logger.Debug("Updated contact person");
        }

        /// <summary>
        /// Loads all requested organizations in one IN query through the given manager. Ids that do
        /// not exist yield no row, and a duplicated id still yields the organization only once.
        /// </summary>
        private List<Organization> GetOrganizations(IPersistenceManager cdrPersistenceManager, List<string> sourceIds)
        {
            string queryString = "select c from Dorneno.Kcs.Organizations.Entities.Organization c where c.Id IN (:Ids)";
            var queryStringQuery = cdrPersistenceManager.Session.CreateQuery(queryString);
            queryStringQuery.SetTimeout(-1);
            queryStringQuery.SetParameterList("Ids", sourceIds);
            var organization = (queryStringQuery.List<Organization>()).ToList();
            return organization;
        }

        /// <summary>
        /// Returns the first matching organization, or null when the id is unknown. The caller
        /// treats null as a reason to make no changes.
        /// </summary>
        private Organization GetOrganization(IPersistenceManager cdrPersistenceManager, string targetId)
        {
            Organization organization = null;
            string queryString = "select c from Dorneno.Kcs.Organizations.Entities.Organization c where c.Id=:Id";
            var queryStringQuery = cdrPersistenceManager.Session.CreateQuery(queryString);
            queryStringQuery.SetTimeout(-1);
            queryStringQuery.SetParameter("Id", targetId);
            var result = (queryStringQuery.List<Organization>()).ToList();
            if (result != null && result.Any())
            {
                organization = result[0];
            }

            return organization;
        }

        /// <summary>
        /// Builds and sends the normal reply. MessageId is taken from the correlation id header of
        /// the Rebus message currently being handled, so this method works only while Handle is
        /// processing a message. SessionId and UniqueId are copied from the request so the reply
        /// can be matched to it.
        /// </summary>
        private async Task SendMergeOrganizationResponse(ActionResult result, Message message)
        {
            _logger.DebugFormat("Sending merge organization response with result: {0} ", result.ToString());
            var mergeOrganizationResponse = new MergeOrganizationResponse
            {
                Handler = GetType().FullName,
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                Result = result,
                SessionId = message.SessionId,
                UniqueId = message.UniqueId,
            }
            .InstantiateFrom(message);

            // Normal replies go to the organization hub queue rather than to the request's
            // ReturnAddress, which only the exception path uses.
            await AldevikBus.Send(Bus, HubQueueName.ORGANIZATION, mergeOrganizationResponse);
        }
    }
}
