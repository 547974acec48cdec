/*
 * Stores and looks up CallerId rows, each linking one phone number to a target object that is
 * keyed by id, type and source. Every method opens its own persistence manager through
 * PersistenceManager.CdrPersistenceManager. Numbers are normalised with
 * PhoneNumberParser.ParseNumber before AddCallerId stores them and before GetEntity looks them up,
 * so both see the same E.164 form whenever parsing succeeds. DeleteAndAddCallerId replaces an
 * object's rows by deleting every match and then adding one row per non-empty number. AddCallerId,
 * DeleteCallerId, GetEntityList and SaveLinkPhoneNumber log every exception instead of throwing
 * it, while GetEntity and GetEntityByTargetId let exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Phone.Dtos;
using Dorneno.Kcs.Phone.Entities;
using log4net;

namespace Dorneno.Kcs.SupportClasses.Phone
{
    public static class CallerIdHelper
    {
        private static ILog _logger;
        
        static CallerIdHelper()
        {
            _logger = LogManager.GetLogger(typeof(CallerIdHelper));
        }

        /// <summary>
        /// Deletion runs first so that the rows just added are not removed again. Each step opens
        /// its own persistence manager and logs its own errors, so the caller is not told if either
        /// step fails.
        /// </summary>
        public static void DeleteAndAddCallerId(string objectId, string objectType, string objectSource, string phoneNumber, string mobileNumber)
        {
            DeleteCallerId(objectId, objectType, objectSource);
            AddCallerId(objectId, objectType, objectSource, phoneNumber, mobileNumber);
        }
        /// <summary>
        /// Saves up to two rows with the same object key, one for the phone number and one for the
        /// mobile number, and skips any number that is null or empty. If any of the three key
        /// values is null or empty, nothing is saved. If both numbers normalise to the same string,
        /// two rows with that number are still written.
        /// </summary>
        public static void AddCallerId(string objectId, string objectType, string objectSource, string phoneNumber, string mobileNumber)
        {
            try
            {
                if (!string.IsNullOrEmpty(objectId) && !string.IsNullOrEmpty(objectType) && !string.IsNullOrEmpty(objectSource))
                {
                    using (PersistenceManager pm = new PersistenceManager())
                    {
                        using (IPersistenceManager dm = pm.CdrPersistenceManager())
                        {
                            if (!string.IsNullOrEmpty(phoneNumber))
                            {
                                CallerId call = new CallerId();
                                call.ObjectType = objectType;
                                call.ObjectId = objectId;
                                call.ObjectSource = objectSource;                                
                                // ParseNumber returns the E.164 form only for a valid number;
                                // otherwise the input is stored exactly as passed, without
                                // trimming.
                                call.PhoneNumber = PhoneNumberParser.ParseNumber(phoneNumber);
                                dm.Save(call);
                            }
                            if (!string.IsNullOrEmpty(mobileNumber))
                            {
                                CallerId mcall = new CallerId();
                                mcall.ObjectType = objectType;
                                mcall.ObjectId = objectId;
                                mcall.ObjectSource = objectSource;
                                mcall.PhoneNumber = PhoneNumberParser.ParseNumber(mobileNumber);
                                dm.Save(mcall);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                _logger.Error(e);
            }
        }

        /// <summary>
        /// Removes every row whose id, type and source all match without regard to case. Nothing
        /// happens if any of the three values is null or empty.
        /// </summary>
        public static void DeleteCallerId(string objectId, string objectType, string objectSource)
        {
            try
            {
                if (!string.IsNullOrEmpty(objectId) && !string.IsNullOrEmpty(objectType) && !string.IsNullOrEmpty(objectSource))
                {
                    using (PersistenceManager pm = new PersistenceManager())
                    {
                        using (IPersistenceManager dm = pm.CdrPersistenceManager())
                        {
                            // Both sides of each comparison are upper-cased, with upper() on the
                            // columns here and ToUpperInvariant on the parameters below, so a key
                            // of "abc" matches a stored "ABC".
                            var query = dm.Session.CreateQuery("select c from Dorneno.Kcs.Phone.Entities.CallerId c where upper(c.ObjectId)=:ObjectId and upper(c.ObjectType)=:ObjectType and upper(c.ObjectSource)=:ObjectSource");
                            query.SetTimeout(-1);
                            query.SetParameter("ObjectId", objectId.ToUpperInvariant());
                            query.SetParameter("ObjectType", objectType.ToUpperInvariant());
                            query.SetParameter("ObjectSource", objectSource.ToUpperInvariant());

                            IList<CallerId> callers = query.List<CallerId>();
                            if (callers != null && callers.Count > 0)
                            {
                                foreach (CallerId caller in callers)
                                {
                                    dm.Delete(caller);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                _logger.Error(e);
            }
        }

        /// <summary>
        /// Returns the first matching row, or null when the normalised number is null or empty or
        /// when no row matches. When several rows share one number, the row returned depends on the
        /// order in which the query yields them.
        /// </summary>
        public static CallerId GetEntity(string phoneNumber)
        {
            CallerId result = null;
            using (var pm = new PersistenceManager())
            {
                using (IPersistenceManager dm = pm.CdrPersistenceManager())
                {
                    // Normalising here lets callers pass any format that ParseNumber can resolve
                    // and still match rows that AddCallerId stored in E.164 form.
                    phoneNumber = PhoneNumberParser.ParseNumber(phoneNumber);
                    if (!string.IsNullOrEmpty(phoneNumber))
                    {
                        var query = dm.Session.CreateQuery("select cid from Dorneno.Kcs.Phone.Entities.CallerId cid where upper(cid.PhoneNumber)=:PhoneNumber");
                        query.SetTimeout(-1);
                        query.SetParameter("PhoneNumber", phoneNumber);

                        IList<CallerId> callers = query.List<CallerId>();
                        if (callers != null && callers.Any())
                        {
                            result = callers[0];
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Maps each CallerId whose PhoneNumber equals one of the ids into a LinkDataDto, with the
        /// number as SourceId and the object key in the Target fields. The ids are compared exactly
        /// as given, without ParseNumber, so they must already be in the stored form. Returns null,
        /// not an empty list, when ids is null or empty, when nothing matches, or when the query
        /// throws.
        /// </summary>
        public static List<LinkDataDto> GetEntityList(List<string> ids)
        {
            List<LinkDataDto> result = null;
            if (ids != null && ids.Any())
            {
                try
                {
                    using (var pm = new PersistenceManager())
                    {
                        using (IPersistenceManager dm = pm.CdrPersistenceManager())
                        {
                            var query = dm.Session.CreateQuery("select e from  Dorneno.Kcs.Phone.Entities.CallerId e where e.PhoneNumber in (:SourceIds)");
                            query.SetTimeout(-1);
                            query.SetParameterList("SourceIds", ids);

                            var callerIds = query.List<CallerId>().ToList();
                            if (callerIds != null && callerIds.Any()) 
                            {
                                result = new List<LinkDataDto>();
                                foreach (var entity in callerIds) 
                                {
                                    LinkDataDto linkData = new LinkDataDto();
                                    linkData.Id = entity.Id;
                                    linkData.SourceId = entity.PhoneNumber;
                                    linkData.TargetId = entity.ObjectId;
                                    linkData.TargetType = entity.ObjectType;
                                    linkData.TargetSource = entity.ObjectSource;
                                    result.Add(linkData);
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    _logger.Error(e);
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the first row whose ObjectId matches without regard to case, ignoring type and
        /// source. Returns null for a null or empty id or when no row matches.
        /// </summary>
        public static CallerId GetEntityByTargetId(string targetId)
        {
            CallerId result = null;
            if (!string.IsNullOrEmpty(targetId))
            {
                using (var pm = new PersistenceManager())
                {
                    using (IPersistenceManager dm = pm.CdrPersistenceManager())
                    {
                        var query = dm.Session.CreateQuery("select cid from Dorneno.Kcs.Phone.Entities.CallerId cid where upper(cid.ObjectId)=:ObjectId");
                        query.SetTimeout(-1);
                        // As in DeleteCallerId, the parameter is upper-cased to match the
                        // upper-cased column.
                        query.SetParameter("ObjectId", targetId.ToUpperInvariant());

                        IList<CallerId> callers = query.List<CallerId>();
                        if (callers != null && callers.Any())
                        {
                            result = callers[0];
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Looks for the row to reuse first by normalised phone number, then by target id, and
        /// creates a new CallerId when neither lookup finds one; the DTO's values then overwrite
        /// all four fields. New and Edit save the row and Delete deletes it; for any other mode
        /// nothing is written, but true is still returned. Returns false for a null DTO or on any
        /// exception.
        /// </summary>
        public static bool SaveLinkPhoneNumber(LinkPhoneNumberDto linkEmailDto, RecordOperationMode recordOperationMode)
        {
            bool saved = false;

            try
            {
                using (var pm = new PersistenceManager())
                {
                    using (IPersistenceManager dm = pm.CdrPersistenceManager())
                    {
                        if (linkEmailDto != null)
                        {
                            // GetEntity and GetEntityByTargetId each open their own persistence
                            // manager, separate from dm.
                            var callerIdEntity = GetEntity(linkEmailDto.SourceId);

                            if (callerIdEntity == null)
                            {
                                // Because of this fallback, an object that already has a row gets
                                // that row pointed at the new number instead of gaining a second
                                // row.
                                callerIdEntity = GetEntityByTargetId(linkEmailDto.TargetId);
                            }

                            if (callerIdEntity == null)
                            {
                                callerIdEntity = new CallerId();
                            }

                            // SourceId is stored as given, without ParseNumber, so later GetEntity
                            // lookups match this row only if the value is already in normalised
                            // form.
                            callerIdEntity.PhoneNumber = linkEmailDto.SourceId;
                            callerIdEntity.ObjectId = linkEmailDto.TargetId;
                            callerIdEntity.ObjectType = linkEmailDto.TargetType;
                            callerIdEntity.ObjectSource = linkEmailDto.TargetSource;

                            if (recordOperationMode == RecordOperationMode.New || recordOperationMode == RecordOperationMode.Edit)
                            {
                                dm.Save(callerIdEntity);
                            }
                            else if (recordOperationMode == RecordOperationMode.Delete)
                            {
                                dm.Delete(callerIdEntity);
                            }
                            saved = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                saved = false;
            }

            return saved;
        }
    }
}
