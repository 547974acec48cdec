using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Web;
using System.Web.Http;

using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.Zgw.Base.Models;




using Newtonsoft.Json;

namespace Dorneno.Zgw.Common
{
    /// <summary>
    /// This class is serves as a mapper between AuditTrail and the object retreived from non-ZGW model.
    /// </summary>
    public static class ZgwAuditMapper
    {

        #region constant

        public const string AuditId = "AUDIT_ID";
        public const string Source = "SOURCE";
        public const string ApplicationId = "APPLICATION_ID";
        public const string UserId = "USER_ID";
        public const string Action = "ACTION";
        public const string HttpResult = "HTTP_RESULT";
        public const string Uuid = "UUID";
        public const string ResourceObjectType = "RESOURCE_OBJECTTYPE";
        public const string AuditDate = "AUDIT_DATE";
        public const string Memo = "MEMO";
        public const string Identificatie = "identificatie";

        #endregion

        #region  Map Audit Object 

        /// <summary>
        /// This method will get a data row correspondign to Audit and map it to Audit trail object.
        /// </summary>
        /// <param name="dataRow">dataRow value is of AUDIT table</param>
        /// <param name="app">Dorneno object value required to process Audit trail data  and to know user name and its weargave details </param>
        /// <param name="uriDict">Dictioanry value. key correspond to Comopnet and it's root url. This will be used for construct  resouceUrl anf hoofdObject url. 
        /// <returns></returns>
        public static AuditTrail MapAuditObject(DataRow dataRow, App app, Dictionary<string, string> uriDict)
        {
            // The row must contain every column named by the constants above; a missing column
            // throws.
            Trace.TraceInformation("Function name : GetAuditObject() -> ZgwAuditMapper.cs . Set AuditTrail obbject from dataRow value");
            var auditTrail = new AuditTrail();

            // AUDIT_ID must hold a valid GUID string; an empty or malformed value throws
            // FormatException.
            auditTrail.Uuid = new Guid(DornenoGlobal.ConvertNullAndTrim(dataRow[AuditId]));
            auditTrail.ApplicatieId = DornenoGlobal.ConvertNullAndTrim(dataRow[ApplicationId]);
            auditTrail.GebruikersId = DornenoGlobal.ConvertNullAndTrim(dataRow[UserId]);
            var user = new DornenoUser(app, auditTrail.GebruikersId);
            auditTrail.GebruikersWeergave = DornenoGlobal.ConvertNullAndTrim(user.FullName);
            auditTrail.Actie = DornenoGlobal.ConvertNullAndTrim(dataRow[Action]);
            auditTrail.Resultaat = Convert.ToInt32(dataRow[HttpResult]);
            auditTrail.Resource = DornenoGlobal.ConvertNullAndTrim(dataRow[ResourceObjectType]);
            auditTrail.Aanmaakdatum = Convert.ToDateTime(dataRow[AuditDate]);

            string memo = DornenoGlobal.ConvertNullAndTrim(dataRow[Memo]);
            if(!string.IsNullOrWhiteSpace(memo))
            {
                // MEMO holds the changes as JSON; invalid JSON throws here.
                auditTrail.Wijzigingen = JsonConvert.DeserializeObject<Wijzigingen>(memo);
            }
            string strSource = DornenoGlobal.ConvertNullAndTrim(dataRow[Source]);
            // SOURCE is parsed ignoring case; a value outside AuditTrailBron throws
            // ArgumentException.
            auditTrail.Bron = (AuditTrailBron)Enum.Parse(typeof(AuditTrailBron), strSource, true);
            // Bron must be set before the display labels and URLs, since all three depend on it.
            SetActieWeergave(auditTrail);
            SetApplicatieWeergave(auditTrail);
            string uuid = DornenoGlobal.ConvertNullAndTrim(dataRow[Uuid]);
            if (!string.IsNullOrWhiteSpace(uuid))
            {
                SetObjectUrl(auditTrail, new Guid(uuid), uriDict);
                var item = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(uuid, app, null);
                auditTrail.ResourceWeergave = DornenoGlobal.ConvertNullAndTrim(MappersCommon.GetStringDornenoFieldValueFromFieldMap(item, Identificatie, false));
                if (string.IsNullOrWhiteSpace(auditTrail.ResourceWeergave))
                {
                    // Falls back to the raw UUID when the item has no "identificatie" value.
                    auditTrail.ResourceWeergave = uuid;
                }
            }

            return auditTrail;
        }

        #endregion

        #region  Convert DataTable Row to Audit Trail List

        /// <summary>
        /// This method will get a data table correspond to Audit and map it to list of Audit trail object.
        /// </summary>
        /// <param name="dtAuditRecord">dataTable value is of AUDIT table</param>
        /// <param name="app">Dorneno object value required to process Audit trail data  and to know user name and its weargave details </param>
        /// <param name="uriDict">Dictioanry value. key correspond to Comopnet and it's root url. This will be used for construct  resouceUrl anf hoofdObject url.
        /// <returns></returns>
        public static List<AuditTrail> ToListAudit(DataTable dtAuditRecord, App app, Dictionary<string, string> uriDict)
        {
            var auditTrails = new List<AuditTrail>();
            // This instance is replaced on every pass through the loop.
            var auditTrail = new AuditTrail();

            foreach (DataRow dr in dtAuditRecord.Rows)
            {
                auditTrail = MapAuditObject(dr, app, uriDict);
                auditTrails.Add(auditTrail);
            }
            return auditTrails;
        }

        #endregion

        #region Support method

        /// <summary>
        /// This method will set HoofdObject and/or ResourceUrl in audit trail model.
        /// </summary>
        /// <param name="auditTrail">AuditTrail value</param>
        /// <param name="uuid">Guid value </param>
        /// <param name="uriDict">Dictioanry value. key correspond to Comopnet and it's root url. This will be used for construct  resouceUrl anf hoofdObject url.        
        private static void SetObjectUrl(AuditTrail auditTrail, Guid uuid, Dictionary<string, string> uriDict)
        {
            try
            {
                Trace.TraceInformation("Function name : SetObjectUrl() -> ZgwAuditMapper.cs . Set HoofdObject and ResourceUrl from uuid");

                //default value if set by audit object recevied from DB itself.              
                if (auditTrail.HoofdObject == null && auditTrail.ResourceUrl == null)
                {

                    switch (auditTrail.Bron)
                    {

                        case AuditTrailBron.Zrc:
                            // Matching is by substring, so the order of these checks matters: a
                            // Resource containing "zaakobject" is kept out of the first
                            // branch.
                            if (auditTrail.Resource.IndexOf(ZrcResourceType.zaak.ToString(), 0, StringComparison.InvariantCultureIgnoreCase) != -1
                                && auditTrail.Resource.IndexOf(ZrcResourceType.zaakobject.ToString(), 0, StringComparison.InvariantCultureIgnoreCase) == -1)
                            {
                                // Both links use the same UUID, so the sub-resource URL is built
                                // from the audit UUID and not from a separate parent id.
                                auditTrail.HoofdObject = auditTrail.ResourceUrl = Utility.BuildEntityUrl(uriDict[Constants.ZrcRootUri], uuid, Constants.Zaken);
                            }
                            else if (auditTrail.Resource.IndexOf(ZrcResourceType.zaakobject.ToString(), 0, StringComparison.InvariantCultureIgnoreCase) != -1)
                            {
                                auditTrail.HoofdObject = Utility.BuildEntityUrl(uriDict[Constants.ZrcRootUri], uuid, Constants.Zaken);
                                auditTrail.ResourceUrl = Utility.BuildEntityUrl(uriDict[Constants.ZrcRootUri], uuid, Constants.Zaakinformatieobjecten);
                            }
                            else if (auditTrail.Resource.IndexOf(ZrcResourceType.status.ToString(), 0, StringComparison.InvariantCultureIgnoreCase) != -1)
                            {
                                auditTrail.HoofdObject = Utility.BuildEntityUrl(uriDict[Constants.ZrcRootUri], uuid, Constants.Zaken);
                                auditTrail.ResourceUrl = Utility.BuildEntityUrl(uriDict[Constants.ZrcRootUri], uuid, Constants.Statussen);
                            }
                            else if (auditTrail.Resource.IndexOf(ZrcResourceType.result.ToString(), 0, StringComparison.InvariantCultureIgnoreCase) != -1)
                            {
                                auditTrail.HoofdObject = Utility.BuildEntityUrl(uriDict[Constants.ZrcRootUri], uuid, Constants.Zaken);
                                auditTrail.ResourceUrl = Utility.BuildEntityUrl(uriDict[Constants.ZrcRootUri], uuid, Constants.Resultaten);
                            }
                            break;

                        case AuditTrailBron.Drc:
                            if (auditTrail.Resource.IndexOf(DrcResourceType.Document.ToString(), 0, StringComparison.InvariantCultureIgnoreCase) != -1
                                && auditTrail.Resource.IndexOf(DrcResourceType.Objectdocument.ToString(), 0, StringComparison.InvariantCultureIgnoreCase) == -1)
                            {
                                auditTrail.HoofdObject = auditTrail.ResourceUrl = Utility.BuildEntityUrl(uriDict[Constants.DrcRootUri], uuid, Constants.Enkelvoudiginformatieobjecten);
                            }
                            else if (auditTrail.Resource.IndexOf(DrcResourceType.Objectdocument.ToString(), 0, StringComparison.InvariantCultureIgnoreCase) != -1)
                            {
                                auditTrail.HoofdObject = Utility.BuildEntityUrl(uriDict[Constants.DrcRootUri], uuid, Constants.Enkelvoudiginformatieobjecten);
                                auditTrail.ResourceUrl = Utility.BuildEntityUrl(uriDict[Constants.DrcRootUri], uuid, Constants.Objectinformatieobjecten);
                            }
                            break;

                        case AuditTrailBron.Brc:
                            if (auditTrail.Resource.IndexOf(BrcResourceType.Besluit.ToString(), 0, StringComparison.InvariantCultureIgnoreCase) != -1
                                && auditTrail.Resource.IndexOf(BrcResourceType.Besluitinformatieobject.ToString(), 0, StringComparison.InvariantCultureIgnoreCase) == -1)
                            {
                                auditTrail.HoofdObject = auditTrail.ResourceUrl = Utility.BuildEntityUrl(uriDict[Constants.BrcRootUri], uuid, Constants.Besluiten);
                            }
                            else if (auditTrail.Resource.IndexOf(BrcResourceType.Besluitinformatieobject.ToString(), 0, StringComparison.InvariantCultureIgnoreCase) != -1)
                            {
                                auditTrail.HoofdObject = Utility.BuildEntityUrl(uriDict[Constants.BrcRootUri], uuid, Constants.Besluiten);
                                auditTrail.ResourceUrl = Utility.BuildEntityUrl(uriDict[Constants.BrcRootUri], uuid, Constants.Besluitinformatieobjecten);
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // A missing uriDict key throws KeyNotFoundException here; it is traced and the
                // URLs stay null instead of failing the whole mapping.
                Trace.TraceError("Unable to set HoofdObject and ResourceUrl." + ex.Message);
            }
        }

        /// <summary>
        /// This method will set ApplicatieWeergave in audit trail model.
        /// </summary>
        /// <param name="auditTrail">Audittrai value</param>
        private static void SetApplicatieWeergave(AuditTrail auditTrail)
        {
            Trace.TraceInformation("Function name : SetApplicatieWeergave() -> ZgwAuditMapper.cs . Set ApplicatieWeergave field in AuditTrail object from auditTrail.Actie.");
            // A source outside these three leaves ApplicatieWeergave unset.
            switch (auditTrail.Bron)
            {
                case AuditTrailBron.Zrc:
                    auditTrail.ApplicatieWeergave = ApplicationDescription.ZRC.ToString();
                    break;

                case AuditTrailBron.Drc:
                    auditTrail.ApplicatieWeergave = ApplicationDescription.DRC.ToString();
                    break;

                case AuditTrailBron.Brc:
                    auditTrail.ApplicatieWeergave = ApplicationDescription.BRC.ToString();
                    break;
            }
        }

        /// <summary>
        /// This method will set ActieWeergave in audit trail model.
        /// </summary>
        /// <param name="auditTrail">Audittrai value</param>
        private static void SetActieWeergave(AuditTrail auditTrail)
        {
            Trace.TraceInformation("Function name : SetActieWeergave() -> ZgwAuditMapper.cs . Set ActieWeergave field in AuditTrail object from auditTrail.Actie.");
            // Case-insensitive comparison; an action outside this list leaves ActieWeergave unset.
            if (string.Compare(auditTrail.Actie, Dorneno.Zgw.Base.Models.Action.add.ToString(), true) == 0)
            {
                auditTrail.ActieWeergave = ActionDescription.toevoegen.ToString();
            }
            else if (string.Compare(auditTrail.Actie, Dorneno.Zgw.Base.Models.Action.modify.ToString(), true) == 0)
            {
                auditTrail.ActieWeergave = ActionDescription.wijzigen.ToString();
            }
            else if (string.Compare(auditTrail.Actie, Dorneno.Zgw.Base.Models.Action.remove.ToString(), true) == 0)
            {
                auditTrail.ActieWeergave = ActionDescription.verwijderen.ToString();
            }
            else if (string.Compare(auditTrail.Actie, Dorneno.Zgw.Base.Models.Action.download.ToString(), true) == 0)
            {
                auditTrail.ActieWeergave = ActionDescription.downloaden.ToString();
            }
            else if (string.Compare(auditTrail.Actie, Dorneno.Zgw.Base.Models.Action.List.ToString(), true) == 0)
            {
                // "list" is shown as inzien and "view" as raadplegen.
                auditTrail.ActieWeergave = ActionDescription.inzien.ToString();
            }
            else if (string.Compare(auditTrail.Actie, Dorneno.Zgw.Base.Models.Action.view.ToString(), true) == 0)
            {
                auditTrail.ActieWeergave = ActionDescription.raadplegen.ToString();
            }
        }

        #endregion

    }

}
