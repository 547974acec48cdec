using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.EvdaBex.Ztc;
using SydaFen.RestApi.Filters;
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace SydaFen.RestApi.Services.CaseType
{
    public class CaseTypesService : BaseApiService, ICaseTypesService
    {
        public override App App { 
            get
            {
                return base.App;
            }  set
            {
                base.App = value;
            } 
        }

        // <snippet_GetProfile>
        /// <summary>
        /// Returns a mapping of casetype property / profile field pairs.
        /// Example: "&lt;propertyVersionId&gt; = &lt;field in profile&gt;"
        /// </summary>
        /// <param name="sVersionID">Version id of the casetype</param>
        public Dictionary<string, string> GetCaseTypeFieldMapping(string sVersionID)
        {
            // This call sits outside the try, so an unknown version id throws NotFound instead of
            // returning null.
            Dorneno.EvdaBex.Ztc.CaseType caseType = GetCaseTypeFromVersionId(sVersionID);

            try
            {
                // A case type with no properties yields null, not an empty dictionary.
                if (caseType.CaseTypeProperties == null 
                    || caseType.CaseTypeProperties.Properties == null
                    || caseType.CaseTypeProperties.Properties.Length == 0)
                {
                    Trace.WriteLine("No properties to map for casetype " + sVersionID);
                    return null;
                }

                Dictionary<string, string> mapping = new Dictionary<string, string>();

                // A repeated VersionId overwrites its earlier entry instead of throwing.
                foreach (var property in caseType.CaseTypeProperties.Properties)
                {
                    // First has the ztcProperty as key, the second the profile field name.
                    mapping[property.VersionId] = App.Item.GetFieldFromZtcPropertyVersionId(caseType.VersionId, property.VersionId);
                }

                return mapping;
            }
            catch (Exception ex)
            {
                // Any failure while mapping is traced and turned into null, the same result as
                // having no properties.
                Trace.WriteLine(ex);
                return null;
            }
        }
        // </snippet_GetProfile>

        // <snippet_GetZTCsubCaseType>
        /// <summary>
        /// Tries to get the ztc casetype from versionid and check if it's not null
        /// </summary>
        /// <param name="sVersionID">Version id of the casetype</param>
        public Dorneno.EvdaBex.Ztc.CaseType GetCaseTypeFromVersionId(string sVersionID)
        {
            // A null case type becomes NotFoundException, so callers never receive null from here.
            Dorneno.EvdaBex.Ztc.CaseType caseType = ZtcCommon.GetZtcCaseTypeInfoFromVersionId(sVersionID, App, null);

            if (caseType == null)
            {
                throw new NotFoundException();
            }

            return caseType;
        }
        // </snippet_GetZTCsubCaseType>
    }
}
