namespace Dorneno.GaltaNias
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;
    using System.Linq;
    using Dorneno.DornenoApp;
    using Dorneno.EvdaBex;
    using Dorneno.EvdaBex.Apm;
    using Dorneno.GaltaNia;
    using System.Web;
    using Elastic.Apm.Api;
    using System.Collections;
    using Base = Dorneno.GaltaNia.GaltaNia;
    using Dorneno.EvdaBex.Orm;
    using Dorneno.KCS.Client;
    using System.ComponentModel.Design;

    public partial class OGaltaNia : IGaltaNia
    {
        public enum AuditType
        {
            Add,
            Delete,
            Modify
        }

        /// <summary>
        /// Used by the SpawnChildItemHelper, it indicates what amount of contact person records need to be copied when there is a direct match with user, non priv etc and there is an option to COPY CONTACT PERSONS.
        /// </summary>
        private enum ContactTypeToCopy
        {
            None,
            CopyDirectContacts,
            CopyIndirectContacts,
            CopyAllContacts
        }

        private List<KcsNote> GetKcsItemNotes()
        {
            List<KcsNote> kcsNotes = null;

            try
            {
                var kcsNotesSpan = Transaction.CreateSpanForCurrentTransaction("KcsItemNotes", ApiConstants.TypeExternal, ApiConstants.SubtypeHttp, ApiConstants.ActionQuery);
                try
                {

                // The type check is a substring test on one pipe-joined string, so any type that
                // appears inside it also passes; contact history is only fetched for these types
                // and when a KCS service is configured.
                if ("FOLDER|DOCUMENT|ADDRESS".Contains(ItemType.ToUpper()) && KcsService != null)
                {
                    string entityType = null;
                    // The global variable holds pipe-separated entity details for the parent; only
                    // the first part, the entity type, is used. When it is empty, entityType stays
                    // null and all entity definitions for the system are considered.
                    var entityDetail = m_App.Config.GetGlobalVar(string.Format("ENTITYDETAILS_{0}", ParentItem)).Split('|');
                    if (entityDetail.Length > 0 && !string.IsNullOrEmpty(entityDetail[0]))
                    {
                        entityType = entityDetail[0];
                    }

                    var entityDefinitionRowsKey = string.Format("KCSENTITYDEFINITIONS_{0}_{1}_{2}", ItemType, ParentItem, entityType);
                    // Cached for ten minutes of sliding expiry, keyed by item type, parent and
                    // entity type, so items sharing a parent reuse one lookup. A null result is
                    // never cached, so a missing definition is queried again on every call.
                    var entityDefinitionRows = Application.Cache.ExpiringCache.Get(entityDefinitionRowsKey) as DataRow[];
                    if (entityDefinitionRows == null)
                    {
                        entityDefinitionRows = GetEntityDefinitionRows(KcsSystemKey, entityType);
                        if (entityDefinitionRows != null)
                        {
                            Application.Cache.ExpiringCache.Insert(entityDefinitionRowsKey, entityDefinitionRows, null, global::System.Web.Caching.Cache.NoAbsoluteExpiration, new TimeSpan(0, 10, 0));
                        }
                    }

                    if (entityDefinitionRows != null)
                    {
                        foreach (var entity in entityDefinitionRows)
                        {
                            string mark = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(entity["MARK"]);
                            // The UNIQUE_FIELD column of the definition names which field of this
                            // item's own row holds the id sent to the contact centre.
                            string entityId = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(ItemDataRow[Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(entity["UNIQUE_FIELD"])]);
                            string entityTypeKey = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(entity["ENTITYTYPE_KEY"]);

                            if (!string.IsNullOrEmpty(entityId) && !string.IsNullOrEmpty(entityTypeKey))
                            {
                                kcsNotes = KcsService.GetContactHistory(entityId, mark, entityTypeKey);
                                if (kcsNotesSpan != null)
                                {
                                    kcsNotesSpan.Context.Http = new Http { Url = KcsService.Url, StatusCode = 200 };
                                }
                                // The first definition that returns notes wins; definitions with
                                // an empty id or type key are skipped, and a null result moves on
                                // to the next.
                                if (kcsNotes != null) break;
                            }
                        }
                    }
                }
                }
                finally
                {
                // The span is ended whether or not an exception is thrown; any failure is traced and
                // the method returns whatever notes were already assigned, possibly null.
                if (kcsNotesSpan != null)
                {
                    kcsNotesSpan.End();
                }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }

            return kcsNotes;
        }

        public virtual string OrganizationalUnitId { get { return string.Empty; } }
        /// <summary>
        /// With no entity type, all definitions for the system are filtered by item type: a FOLDER
        /// never takes CASEDOCUMENT, a DOCUMENT only takes CASEDOCUMENT or DOCUMENT, and any other
        /// type takes every row. With a type, at most one row is returned. The FOLDER and DOCUMENT
        /// tests both ignore case.
        /// </summary>
        private DataRow[] GetEntityDefinitionRows(string sSystemKey, string sEntityType)
        {
            DataRow[] entityDefinitionRows = null;
            if (string.IsNullOrEmpty(sEntityType))
            {
                entityDefinitionRows = Application.Item.GetEntityDefinitionRows(this, sSystemKey);
                if (entityDefinitionRows != null)
                {
                    // The EVDABEX case and the FOLDER(Casecard: Mark is CASE) entity can only be linked once, not following preset entity1, preset entity2 etc
                    List<DataRow> entities = new List<DataRow>();
                    foreach (DataRow dr in entityDefinitionRows)
                    {
                        if (dr != null)
                        {
                            string strEntityType = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(dr["ENTITYTYPE_KEY"]).ToUpper();

                            if (ItemType.ToUpper() == "FOLDER")
                            {
                                if (strEntityType != "CASEDOCUMENT") entities.Add(dr);
                            }
                            else if (ItemType.ToUpper() == "DOCUMENT")
                            {
                                if (strEntityType == "CASEDOCUMENT" || strEntityType == "DOCUMENT") entities.Add(dr);
                            }
                            else
                            {
                                entities.Add(dr);
                            }
                        }
                    }
                    entityDefinitionRows = entities.ToArray();
                }
            }
            else
            {
                DataRow entityDefinitionRow = Application.Item.GetEntityDefinitionRow(this, sSystemKey, sEntityType);
                if (entityDefinitionRow != null)
                    entityDefinitionRows = new DataRow[] { entityDefinitionRow };
            }
            return entityDefinitionRows;
        }

        /// <summary>
        /// Retrieves the sum of the POSTPONED_DAYS field of the retrieved user profiles.
        /// </summary>
        /// <param name="sMainItemKey">Particular item key</param>
        /// <returns>Returns the days to postpone the days</returns>
        private int GetSumOfCompletedPostponements(string sMainItemKey)
        {
            // initialize the days to postpone the dates at zero
            int iDaysToPostpone = 0;

            try
            {
                // execute the query
                if (sMainItemKey.Length > 0)
                {
                    // Only postponements whose DONOTUPDATEDUEDATE is null or '0' count toward the
                    // due date. For example rows of 5, 3 and 10 days where the 10 is flagged give
                    // 8. An empty key skips the query and yields 0, and a query failure is traced
                    // and also yields 0.
                    iDaysToPostpone = Application.DataConn.SqlFirstNum("SELECT SUM(POSTPONED_DAYS) FROM POSTPONEMENT WHERE ITEM_KEY = " + Application.DataConn.SqlEncode(sMainItemKey) + " AND (DONOTUPDATEDUEDATE IS NULL OR DONOTUPDATEDUEDATE='0')");
                }
            }
            catch (global::System.Exception e)
            {
                Trace.WriteLine(e);
            }

            // return the days to postpone
            return iDaysToPostpone;
        }

        /// <summary>
        /// 	<para>This method sets a Func delegate for giving progress report to iTextSharp Progress callbacks</para>
        /// 	<para>The delegate returns a boolean to let the PDF assembly know it should cancel</para>
        /// </summary>
        public void SetProgressCallback(Func<int, int, bool> callback)
        {
            m_dProgressCallback = callback;
        }

        /// <summary>
        /// The callback's cancel result is discarded here, so progress reported through this method
        /// cannot stop the caller.
        /// </summary>
        protected void WriteProgressToCallback(int iCurrent, int iTotal)
        {
            if (m_dProgressCallback != null)
                m_dProgressCallback(iCurrent, iTotal);
        }

        public bool IndexChildRecords
        {
            set { m_bIndexChildRecords = value; }
            get { return m_bIndexChildRecords; }
        }

        public bool ActiveDecisionMakingDocumentLinked
        {
            get
            {
                bool linked = false;
                try
                {
                    if (Application.Config.DecisionMakingEnabled)
                    {
                        // The key includes the item timestamp, so a change to the item produces a
                        // new key and a stale answer is not reused.
                        string cacheKey = "ActiveDecisionMakingDocumentLinked" + ItemKey + Timestamp;
                        if (Application.Cache.ExpiringCache[cacheKey] != null)
                        {
                            return DornenoGlobal.ConvertNullToBool(Application.Cache.ExpiringCache[cacheKey]);
                        }
                        // Only folders are examined and cached; for other item types the result is
                        // always false and nothing is cached.
                        if (string.Compare(ItemType, "FOLDER", true) == 0)
                        {
                            // Only unprocessed documents in the FOLDERDOC1 relation are
                            // candidates, which covers PROCESSED stored as 'N', '0' or null.
                            var docKeys = GetRelItemKeys("DOCUMENT", "FOLDERDOC1", true, "(I.PROCESSED='N' OR I.PROCESSED='0' OR I.PROCESSED IS NULL)");
                            if (docKeys != null && docKeys.Length > 0)
                            {
                                // Up to 99 documents are loaded through the expiring cache; larger
                                // sets are loaded directly by key so a big folder does not fill
                                // the cache.
                                bool useInCache = docKeys.Length < 100;
                                foreach (string docKey in docKeys)
                                {
                                    var doc = (useInCache ? Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(docKey, m_App, "DOCUMENT") : Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(docKey, m_App, "DOCUMENT")) as IGaltaNiaDocument;
                                    // A document counts only if its container is both a
                                    // hierarchical book and a decision-making document book and
                                    // the document itself is not processed.
                                    if (doc != null && doc.Container.IsHierarchicalBook && doc.Container.DecisionMakingDocumentBook && !doc.IsProcessed)
                                    {
                                        linked = true;
                                        break;
                                    }
                                }
                            }
                            Application.Cache.ExpiringCache.Insert(cacheKey, linked);
                        }
                    }
                }
                catch (Exception x)
                {
                    Trace.Write(x);
                }
                return linked;
            }
        }

        /// <summary>
        /// Parent as IGaltaNia containing image items.
        /// Cannot use expiring cache since for containers IsPublic is used.
        /// Method is re-implemented in ODecosEntity.
        /// </summary>
        public IGaltaNia ImgParentItem
        {
            get
            {
                try
                {
                    // A decision chapter takes its images from its parent, a root item type from
                    // itself, and anything else from the signed-in user's item. Without an
                    // authenticated HTTP user, the result is null.
                    if (this is IGaltaNiaDecisionChapter)
                    {
                        return Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(ParentItem, this.Application, null);
                    }
                    else if (Application.Item.RootItemTypes.IndexOf("|" + ItemType + "|") >= 0)
                    {
                        return this;
                    }
                    else if (HttpContext.Current != null && HttpContext.Current.User.Identity.IsAuthenticated)
                    {
                        return Application.User.UserItem;
                    }
                }
                catch (Exception ex)
                {
                    Trace.Write(ex);
                }
                return null;
            }
        }

        /// <summary>
        /// Item keys of all image items.
        /// </summary>
        public string[] ImgItemKeys
        {
            get
            {
                try
                {
                    var parent = ImgParentItem;
                    if (parent != null)
                    {
                        // The image relation name is built from the item type, for example
                        // "IMGFOLDER" for a folder.
                        return parent.GetRelItemKeys("BLOB", "IMG" + ItemType, true);
                    }
                }
                catch (Exception ex)
                {
                    Trace.Write(ex);
                }
                return null;
            }
        }

        private void DeleteImgBlobChildren(string sSqlEncodedDateTime)
        {
            try
            {
                var imgKeys = ImgItemKeys;
                if (imgKeys != null && imgKeys.Length > 0)
                {
                    // A single blob object is reused for every key; setting ItemKey repoints it
                    // before each file and data delete.
                    var blob = Dorneno.GaltaNia.GaltaNia.GetItemFromType("BLOB") as IGaltaNiaBlob;
                    blob.Application = Application;
                    foreach (var imgKey in imgKeys)
                    {
                        // The file is removed before the item data. An exception on any key is
                        // traced and ends the loop, so later images are left in place.
                        blob.ItemKey = imgKey;
                        // remove the temporary file
                        global::System.IO.DornenoFso.DeleteFile(blob.FileName);
                        // remove the data only, not the blob item itself
                        blob.DeleteItem(sSqlEncodedDateTime);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        /// <summary>
        /// Used by the DecosFolder document list
        /// </summary>
        private class DornenoSortByBooknameSequence : IComparer
        {
            int IComparer.Compare(Object x, Object y)
            {
                var xRelDoc = (Base.RelatedDocument)x;
                var yRelDoc = (Base.RelatedDocument)y;
                int iCompare = 0;
                try
                {
                    // Ordering is by book name first, then sequence, with both compared as
                    // strings, so a sequence of "10" sorts before "9". If the comparison throws,
                    // the items are treated as equal.
                    iCompare = String.Compare(xRelDoc.BookName, yRelDoc.BookName);
                    if (iCompare == 0)
                    {
                        iCompare = String.Compare(xRelDoc.Sequence, yRelDoc.Sequence);
                    }
                }
                catch { }
                return iCompare;
            }
        }
    }
}
