/*
 * Exposes the case query and the document read as WCF operations. Each operation validates the
 * incoming wrapper, unwraps it and hands the parts to the inherited round trip, and the case query
 * always uses QueryScope.CaseDetails. Exceptions from validation, from a timeout or from the agent
 * all go to CommonUtility.HandleSyncException.
 */
using AutoMapper;
using Dorneno.Integrations.StUF.Extention;
using Dorneno.Integrations.StUF.ZDS.v0120;
using Dorneno.Integrations.StUF.ZKN.v0310;
using Dorneno.Integrations.StUF.ZKN.v0310.BeantwoordVraag;
using Dorneno.Integrations.StUFZKN.Common;
using Dorneno.Integrations.StUFZKN.Common.BusinessExceptions;
using Dorneno.Integrations.StUFZKN.Messages;
using log4net;
using System;
using System.ServiceModel;
using System.ServiceModel.Activation;

namespace Dorneno.Integrations.StUFZKN.QuestionHandlingService
{
    [Apm.ElasticApmWcfParameterInspector]
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class BeantwoordVraag : BaseBeantwoordVraag, IBeantwoordVraag
    {
        #region Private Members
        private static readonly ILog Logger = LogManager.GetLogger(typeof(BeantwoordVraag));
        #endregion

        public ZAKLA01ResponseWrapper zakLv01(ZAKLv01RequestWrapper zakLv01Request)
        {
            Logger.Debug("zakLv01 : Starts");

            ZAKLA01ResponseWrapper response = null;

            // Set only after validation, so the catch reads stuurgegevens only when zakLv01Request
            // and its inner message are known to be non-null. Before that point the catch passes
            // null instead of dereferencing them.
            bool bRequestStarted = false;

            try
            {
                if (zakLv01Request == null || zakLv01Request.zakLv01 == null)
                {
                    throw new StUFZKNBusinessException("BE120008");
                }
                if (zakLv01Request.zakLv01.scope == null)
                {
                    throw new StUFZKNBusinessException("BE120102");
                }
                bRequestStarted = true;

                // Only scope.@object is forwarded from the scope, and this operation always asks
                // with QueryScope.CaseDetails.
                response = zakLv01(zakLv01Request.zakLv01.gelijk, zakLv01Request.zakLv01.parameters, zakLv01Request.zakLv01.scope.@object, zakLv01Request.zakLv01.stuurgegevens, QueryScope.CaseDetails);
            }
            catch (Exception e)
            {
                CommonUtility.HandleSyncException(e, bRequestStarted ? zakLv01Request.zakLv01.stuurgegevens : null);
            }

            Logger.Debug("zakLv01 : End");
            // response is still null here if the catch ran and HandleSyncException returned
            // normally.
            return response;
        }

        public EDCLA01ResponseWrapper edcLv01(EDCLV01RequestWrapper edcLv01Request)
        {
            EDCLA01ResponseWrapper response = null;

            Logger.Debug("edcLv01 : Starts");

            // Same guard as in zakLv01: it keeps the catch from dereferencing a null
            // edcLv01Request or a null inner message.
            bool bRequestStarted = false;

            try
            {
                if(edcLv01Request == null || edcLv01Request.edcLv01 == null)
                {
                    throw new StUFZKNBusinessException("BE120008");
                }
                if (edcLv01Request.edcLv01.scope == null)
                {
                    throw new StUFZKNBusinessException("BE120102");
                }
                bRequestStarted = true;

                // As in zakLv01, a missing scope gives BE120102 before this point.
                response = edcLv01(edcLv01Request.edcLv01.gelijk, edcLv01Request.edcLv01.parameters, edcLv01Request.edcLv01.scope.@object, edcLv01Request.edcLv01.stuurgegevens);

            }
            catch (Exception e)
            {
                CommonUtility.HandleSyncException(e, bRequestStarted ? edcLv01Request.edcLv01.stuurgegevens : null);
            }

            Logger.Debug("edcLv01 : End");

            return response;
        }
    }
}
