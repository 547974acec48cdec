/*
 * Enforces view, edit, add and delete rights on a single item and reports failures as exceptions.
 * The public overloads either take a loaded item or load one by its upper-cased key, and throw
 * `NotFoundException` when it is missing. They then dispatch on the `ValidationType`. Connect
 * requests that are not impersonated are checked against the `EntityDefinition` found by the
 * mapping service; all other requests use the item's own `Rights`. An add can be allowed without
 * `MayAdd` when the `ALLOWINSERTINTOEDI` header is set and an EDI subscription exists, with
 * subscription lookups cached per entity definition.
 */
using VelviVia.Mapping;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using SydaFen.RestApi.Filters;
using Ninject;
using System;
using System.Net.Http;
using System.Web.Http.Routing;
using static SydaFen.RestApi.Filters.BusinessException;

namespace SydaFen.RestApi.Services.Item
{
    public class ItemRightsService : BaseApiService, IItemRightsService
    {
        /// <summary>
        /// Resolves the item's entity definition for connect requests; the overridden setters keep
        /// its context equal to this service's.
        /// </summary>
        private IConnectMappingService m_connectMappingService;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="connectMappingService"></param>
        public ItemRightsService(IConnectMappingService connectMappingService)
        {
            m_connectMappingService = connectMappingService;
        }

        /// <summary>
        /// App
        /// </summary>
        public override Dorneno.DornenoApp.App App { get => base.App; set { 
                // The mapping service gets the same App so its entity-definition lookups run in
                // this request's context.
                base.App = value;
                m_connectMappingService.App = value;
            }
        }
        /// <summary>
        /// ConnectSystemKey
        /// </summary>
        public override string ConnectSystemKey { 
            get => base.ConnectSystemKey; 
            set {
                m_connectMappingService.ConnectSystemKey = value;
                base.ConnectSystemKey = value;
            } 
        }

        /// <summary>
        /// Validate item rights based on validationType
        /// </summary>
        /// <param name="di"></param>
        /// <param name="validationType"></param>
        public void ValidateItem(ValidationType validationType, IGaltaNia di)
        {
            // Both a null item and one that does not exist produce a 404.
            if (di == null || !di.Exists) throw new NotFoundException(); // 404
            ValidateItem(di, validationType);
        }

        /// <summary>
        /// Validate item rights based on itemKey and validationType
        /// </summary>
        /// <param name="sItemKey"></param>
        /// <param name="validationType"></param>
        /// <param name="di"></param>
        public void ValidateItem(string sItemKey, ValidationType validationType, out IGaltaNia di)
        {
            // An empty key is rejected as a business error before any lookup.
            if (String.IsNullOrEmpty(sItemKey))
                throw new BusinessException(BusinessExceptionType.EmptyRequestReceived, App.User.Language, "Item key should not be null or empty");

            // The key is upper-cased before loading the item.
            di = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey.ToUpper(), App);

            if (di == null || !di.Exists) throw new NotFoundException(); // 404

            ValidateItem(di, validationType);

        }

        private void ValidateItem(IGaltaNia di, ValidationType validationType)
        {
            // Validation types not listed here pass without any check.
            switch (validationType)
            {
                case ValidationType.View:
                    ValidateItemMayView(di);
                    break;
                case ValidationType.Edit:
                    ValidateItemMayEdit(di);
                    break;
                case ValidationType.Add:
                    ValidateItemMayAdd(di);
                    break;
                case ValidationType.Delete:
                    ValidateItemMayDelete(di);
                    break;
            }
        }

        private void ValidateItemMayView(IGaltaNia di)
        {
            // Non-impersonated connect requests use the rights on the mapped entity definition;
            // otherwise the item's own rights decide.
            if (IsConnect && !IsConnectImpersonated)
            {
                EntityDefinition ed = m_connectMappingService.GetEntityDefintionFromItem(di);
                // No entity definition for the item is treated as not found, not as forbidden.
                if (ed == null) throw new NotFoundException(); // 404
                if (!ed.MayView)  throw new ForbiddenException(); // 403
            }
            else
            {
                if (!di.Rights.MayView) throw new ForbiddenException(); // 403
            }
        }
        private void ValidateItemMayEdit(IGaltaNia di)
        {
            if (IsConnect && !IsConnectImpersonated)
            {
                EntityDefinition ed = m_connectMappingService.GetEntityDefintionFromItem(di);
                if (ed == null) throw new NotFoundException(); // 404
                if (!ed.MayEdit) throw new ForbiddenException(); // 403
            }
            else
            {
                if (!di.Rights.MayEdit) throw new ForbiddenException(); // 403
            }
        }
        /// <summary>
        /// EDI
        /// </summary>
        /// <param name="di"></param>
        /// <exception cref="NotFoundException"></exception>
        /// <exception cref="ForbiddenException"></exception>
        private void ValidateItemMayAdd(IGaltaNia di)
        {
            if (IsConnect && !IsConnectImpersonated)
            {
                // When the EDI header is allowed and a subscription exists, the method returns
                // before `MayAdd` is checked, so the add is permitted even without that right.
                EntityDefinition ed = m_connectMappingService.GetEntityDefintionFromItem(di);
                if (ed == null) throw new NotFoundException(); // 404

                // Check header parameters to determine if EDI document should be generated instead of inserted into database
                if (IsAllowEDIHeader && EDISubscriptionExists(ed.EntityDefinitionKey)) return;


                if (!ed.MayAdd) throw new ForbiddenException(); // 403
            }
            else
            {
                if (!di.Rights.MayAdd) throw new ForbiddenException(); // 403
            }
        }
        private void ValidateItemMayDelete(IGaltaNia di)
        {
            if (IsConnect && !IsConnectImpersonated)
            {
                EntityDefinition ed = m_connectMappingService.GetEntityDefintionFromItem(di);
                if (ed == null) throw new NotFoundException(); // 404
                if (!ed.MayDelete) throw new ForbiddenException(); // 403
            }
            else
            {
                if (!di.Rights.MayDelete) throw new ForbiddenException(); // 403
            }
        }

        /// <summary>
        /// Check generated  headers to determine if edi and EdiSubscription should be respected
        /// </summary>
        /// <returns></returns>
        private bool IsAllowEDIHeader
        {
            get
            {
                bool bResult = false;
                if (this.RequestParameters != null && this.RequestParameters.Headers != null)
                {
                    // The flag comes from the `ALLOWINSERTINTOEDI` request header; missing request
                    // parameters or headers give false.
                    bResult =  this.RequestParameters.Headers["ALLOWINSERTINTOEDI"].ConvertNullToBool();
                }

                return bResult;
            }
        }

        private bool EDISubscriptionExists(string sEntityDefinitionKey)
        {
            try
            {
                // Check also, if we have an subsription active for the entitydefinition.
                // If so, than force EDI so that the document is generated and not inserted.
                if (sEntityDefinitionKey.Length > 0)
                {
                    // Results are cached in memory per entity definition key; an empty key returns
                    // false without a query.
                    string sCacheKey = "EDISUBSCRIPTIONKEY_IsEDI_" + sEntityDefinitionKey;
                    string sEDIExists = App.Cache.InMemoryCache[sCacheKey] as string;

                    // Only a missing or empty cache entry triggers the database lookup.
                    if (string.IsNullOrEmpty(sEDIExists))
                    {
                        string sSqlStatement = "SELECT ES.EDISUBSCRIPTION_KEY FROM EDISUBSCRIPTION ES";
                        sSqlStatement += " WHERE ES.ENTITYDEFINITION_KEY = " + App.DataConn.SqlEncode(sEntityDefinitionKey);

                        var sKey = App.DataConn.SqlFirstString(sSqlStatement);

                        // The flag is cached as "1" when a subscription row exists and "0" when
                        // none does, so negative results are cached too.
                        App.Cache.InMemoryCache[sCacheKey] = string.IsNullOrEmpty(sKey) ? "0" : "1";

                        return DornenoGlobal.ConvertNullToBool(App.Cache.InMemoryCache[sCacheKey]);
                    }
                    else
                    {
                        // Later calls convert the cached "1" or "0" without querying.
                        return DornenoGlobal.ConvertNullToBool(sEDIExists);
                    }

                }

            }
            catch (Exception ex)
            {
                // Any failure, such as a null key or a query error, is traced and the method
                // returns false.
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return false;
        }

    }
}
