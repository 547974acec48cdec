/*
 * Keeps the links between an email address, held as the source id, and an organization or person
 * record, held as the target, stored as LinkEmail entities. Each static method opens its own
 * PersistenceManager and CDR persistence session, runs an HQL query, and turns the first or all
 * matching rows into DTOs. Most methods catch read and write failures, log them, and return null
 * or false. The methods at the end build a link DTO from an organization or person, then either
 * remove its link when the email address is empty or save it through SaveLinkEmail. SaveLinkEmail
 * first looks for an existing link by source id and then by target id. Apart from the static
 * logger, no state is shared between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Email.Dtos;
using Dorneno.Kcs.Persons.Dtos;
using log4net;
using NHibernate;
using Dorneno.Kcs.Email.Entities;
using Dorneno.Kcs.Organizations.Dtos;

namespace Dorneno.Kcs.SupportClasses.AllHandlers
{
    public class LinkEmailManager : IDisposable
    {

        #region Private member(s)
        /// <summary>
        /// The only shared member, used by every method that catches an exception to record it
        /// before returning its default result.
        /// </summary>
        private static readonly ILog _logger = LogManager.GetLogger(typeof(LinkEmailManager));
        #endregion Private member(s)

        #region Constructor(s)
        public LinkEmailManager() { }
        #endregion Constructor(s)

        #region Public Method(s)

        /// <summary>
        /// Looks up a link by source id and returns null when the id is empty, nothing matches, or
        /// the query throws.
        /// </summary>
        public static LinkEmailDto GetEntity(string id)
        {
            LinkEmailDto result = null;
            if (!string.IsNullOrEmpty(id))
            {
                try
                {
                    using (PersistenceManager manager = new PersistenceManager())
                    {
                        using (var persistenceManager = manager.CdrPersistenceManager())
                        {
                            IQuery query = persistenceManager.Session.CreateQuery("select e from " + typeof(LinkEmail).FullName + " e where e.SourceId=:SourceId");
                            query.SetTimeout(-1);
                            // The id is lower-cased before matching, so a lookup with "A@x" only
                            // finds rows whose stored SourceId is exactly "a@x".
                            query.SetParameter("SourceId", id.ToLowerInvariant());
                            var rows = query.List<LinkEmail>();
                            if (rows != null && rows.Count > 0)
                            {
                                // When several rows share the source id, only the first row the
                                // query returns is converted.
                                result = LinkEmail.ToDto(rows[0]);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    _logger.Error(ex);
                }
            }
            return result;
        }

        /// <summary>
        /// Works like the single-argument lookup but also matches TargetType, lower-cased in the
        /// same way. A null type makes ToLowerInvariant throw, and the catch below turns that into
        /// a null result.
        /// </summary>
        public static LinkEmailDto GetEntity(string id, string type)
        {
            LinkEmailDto result = null;
            if (!string.IsNullOrEmpty(id))
            {
                try
                {
                    using (PersistenceManager manager = new PersistenceManager())
                    {
                        using (var persistenceManager = manager.CdrPersistenceManager())
                        {
                            IQuery query = persistenceManager.Session.CreateQuery("select e from " + typeof(LinkEmail).FullName + " e where e.SourceId=:SourceId and e.TargetType=:TargetType");
                            query.SetTimeout(-1);
                            query.SetParameter("SourceId", id.ToLowerInvariant());
                            query.SetParameter("TargetType", type.ToLowerInvariant());
                            var rows = query.List<LinkEmail>();
                            if (rows != null && rows.Count > 0)
                            {
                                result = LinkEmail.ToDto(rows[0]);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    _logger.Error(ex);
                }
            }
            return result;
        }

        /// <summary>
        /// Returns null rather than an empty list when the input is null or empty, when no row
        /// matches, or on error. The ids are passed unchanged, without the lower-casing the single
        /// lookups apply.
        /// </summary>
        public static List<LinkEmailDto> GetEntityList(List<string> ids)
        {
            List<LinkEmailDto> result = null;
            if (ids != null && ids.Any())
            {
                try
                {
                    using (PersistenceManager manager = new PersistenceManager())
                    {
                        using (var persistenceManager = manager.CdrPersistenceManager())
                        {
                            IQuery query = persistenceManager.Session.CreateQuery("select e from " + typeof(LinkEmail).FullName + " e where e.SourceId in (:SourceIds)");
                            query.SetTimeout(-1);
                            query.SetParameterList("SourceIds", ids);
                            var rows = query.List<LinkEmail>();
                            if (rows != null && rows.Any())
                            {
                                result = LinkEmail.ToDto(rows);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    _logger.Error(ex);
                }
            }
            return result;
        }

        /// <summary>
        /// True only when GetEntityByTargetId finds a row. Because that method swallows errors, a
        /// failed query also reads as not linked.
        /// </summary>
        public static bool IsEmailEntityLinked(string id)
        {
            LinkEmailDto emailLinkUnlinkDto = GetEntityByTargetId(id);
            return emailLinkUnlinkDto != null;
        }

        /// <summary>
        /// Matches TargetId exactly as given, with no case change, and converts only the first
        /// matching row.
        /// </summary>
        public static LinkEmailDto GetEntityByTargetId(string id)
        {
            LinkEmailDto result = null;
            if (!string.IsNullOrEmpty(id))
            {
                try
                {
                    using (PersistenceManager manager = new PersistenceManager())
                    {
                        using (var persistenceManager = manager.CdrPersistenceManager())
                        {
                            IQuery query = persistenceManager.Session.CreateQuery("select e from " + typeof(LinkEmail).FullName + " e where e.TargetId=:TargetId");
                            query.SetTimeout(-1);
                            query.SetParameter("TargetId", id);
                            var rows = query.List<LinkEmail>();
                            if (rows != null && rows.Count > 0)
                            {
                                result = LinkEmail.ToDto(rows[0]);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    _logger.Error(ex);
                }
            }
            return result;
        }

        /// <summary>
        /// Removes the first link whose TargetId matches and reports true. There is no try/catch
        /// here, so query or delete errors reach the caller instead of being logged.
        /// </summary>
        public static bool DeleteEmailEntityLinked(string id)
        {
            bool result = false;
            if (!string.IsNullOrEmpty(id))
            {
                using (PersistenceManager manager = new PersistenceManager())
                {
                    using (var persistenceManager = manager.CdrPersistenceManager())
                    {
                        IQuery query = persistenceManager.Session.CreateQuery("select e from " + typeof(LinkEmail).FullName + " e where e.TargetId=:TargetId");
                        query.SetTimeout(-1);
                        query.SetParameter("TargetId", id);
                        var rows = query.List<LinkEmail>();
                        if (rows != null && rows.Count > 0)
                        {
                            persistenceManager.Delete(rows[0]);
                            result = true;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns false for a null DTO or when an exception is logged. Otherwise it returns true,
        /// even for a mode that is neither New, Edit nor Delete, in which case nothing is written.
        /// </summary>
        public static bool SaveLinkEmail(LinkEmailDto linkEmailDto, RecordOperationMode recordOperationMode)
        {
            bool isSaved = false;

            try
            {
                using (PersistenceManager manager = new PersistenceManager())
                {
                    using (var persistenceManager = manager.CdrPersistenceManager())
                    {
                        if (linkEmailDto != null)
                        {
                            // The existing link is found by source id first, then by target id.
                            // Both lookups open their own persistence sessions, separate from the
                            // one opened above.
                            LinkEmailDto existDto = GetEntity(linkEmailDto.SourceId);
                            if (existDto == null)
                            {
                                existDto = GetEntityByTargetId(linkEmailDto.TargetId);
                            }
                            if (existDto != null)
                            {
                                // Copying the new values onto the found DTO keeps whatever else
                                // that DTO carries from the stored row. Saving then acts on the
                                // existing link instead of adding a second one.
                                existDto.SourceId = linkEmailDto.SourceId;
                                existDto.TargetId = linkEmailDto.TargetId;
                                existDto.TargetType = linkEmailDto.TargetType;
                                existDto.TargetSource = linkEmailDto.TargetSource;
                                existDto.TargetDetail = linkEmailDto.TargetDetail;
                            }
                            else
                            {
                                existDto = linkEmailDto;

                            }

                            LinkEmail linkEmail = LinkEmail.FromDto(existDto);

                            if (recordOperationMode == RecordOperationMode.New || recordOperationMode == RecordOperationMode.Edit)
                            {
                                // Both New and Edit go through Save and overwrite CreatedOn with
                                // the current local time, so an edited link shows when it was last
                                // saved.
                                linkEmail.CreatedOn = DateTime.Now;
                                persistenceManager.Save(linkEmail);
                            }
                            else if (recordOperationMode == RecordOperationMode.Delete)
                            {
                                persistenceManager.Delete(linkEmail);
                            }

                            isSaved = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                isSaved = false;
            }
            return isSaved;
        }
        #endregion Public Method(s)

        #region Public Block Method(s)

        /// <summary>
        /// Links the organization's email address to the organization. An empty address removes any
        /// link whose target is this organization.
        /// </summary>
        public static void UpdateEmailLinkUnlinkForOrganization(OrganizationDto organizationDto)
        {
            LinkEmailDto linkEmailDto = new LinkEmailDto();
            linkEmailDto.TargetId = organizationDto.Id;
            linkEmailDto.TargetDetail = organizationDto.Name;
            // TargetType is set to the organization entity's full type name, in the same form the
            // queries build with typeof(...).FullName.
            linkEmailDto.TargetType = "Dorneno.Kcs.Organizations.Entities.Organization";
            linkEmailDto.TargetSource = organizationDto.ObjectSource;
            UpdateLinkEmailLinkUnlink(linkEmailDto, organizationDto.Id, organizationDto.EmailAddress);
        }

        public static void UpdateEmailLinkUnlinkForPerson(PersonDto personDto)
        {
            LinkEmailDto linkEmailDto = new LinkEmailDto();
            linkEmailDto.TargetId = personDto.Id;
            // Falls back to "Surname, Initials" when StringRepresentation is empty, so surname
            // Smith with initials J. gives "Smith, J.". Details, FormalName and AddressName are
            // read without null checks in that branch.
            linkEmailDto.TargetDetail = string.IsNullOrEmpty(personDto.StringRepresentation) ? personDto.Details.FormalName.Surname + ", " + personDto.Details.AddressName.Initials : personDto.StringRepresentation;
            linkEmailDto.TargetType = "Dorneno.Kcs.Persons.Entities.Person";
            linkEmailDto.TargetSource = personDto.ObjectSource;
            UpdateLinkEmailLinkUnlink(linkEmailDto, personDto.Id, personDto.EmailAddress);
        }

        /// <summary>
        /// Chooses between unlinking and saving by whether an email address is present. In both
        /// cases the errors handled lower down are not reported back to the caller.
        /// </summary>
        private static void UpdateLinkEmailLinkUnlink(LinkEmailDto linkEmailDto, string targetId, string emailAddress)
        {
            if (string.IsNullOrEmpty(emailAddress))
            {
                DeleteEmailEntityLinked(targetId);
            }
            else
            {
                linkEmailDto.SourceId = emailAddress;
                // Edit mode makes SaveLinkEmail insert a new link or update an existing one,
                // depending on what its lookups find.
                SaveLinkEmail(linkEmailDto, RecordOperationMode.Edit);
            }
        }

        #endregion Public Block Method(s)

        #region Implements IDisposable
        /// <summary>
        /// Empty because all methods are static and each one disposes its own persistence objects,
        /// so an instance holds nothing to release.
        /// </summary>
        public void Dispose() { }
        #endregion Implements IDisposable
    }
}
