/*
 * Validates an EDCLK02 document update request by checking sender and receiver against
 * configuration, then the parameters, then the last non-null object's document and case data. Each
 * failure throws StUFZKNBusinessException with a BE1204xx code and stops the remaining checks. A
 * null request passes without any check. ValidateDocument is public and static and takes the error
 * code as an argument, so the caller decides which code it throws.
 */
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.StUF;
using Dorneno.Integrations.StUFZKN.Common;
using Dorneno.Integrations.StUFZKN.Common.BusinessExceptions;
using Dorneno.Integrations.StUFZKN.Messages;
using log4net;
using System.Linq;

namespace Dorneno.Integrations.StUFZKN.StUFValidator
{
    public class EDCLK02RequestValidator : RequestValidator<EDCLK02Request>
    {
        #region Variables
        /// <summary>
        /// The same request handed to the base constructor, kept with its concrete type so its StUF
        /// fields can be read directly.
        /// </summary>
        private readonly EDCLK02Request Request;

        static ILog logger = LogManager.GetLogger(typeof(EDCLK02RequestValidator));
        #endregion

        #region Constructor
        public EDCLK02RequestValidator(EDCLK02Request edclk02Request)
            : base(edclk02Request)
        {
            Request = edclk02Request;
        }
        #endregion

        #region Overridden Methods
        public override void ValidateRequest()
        {
            // A null request skips every check, including sender/receiver, and returns without
            // throwing.
            if (Request != null)
            {
                StufValidator.ValidateSenderReceiver(Request.stuurgegevens, ConfigurationSettingManager);
                ValidateRequestData();
            }
        }
        #endregion
        #region Member Functions

        private void ValidateRequestData()
        {
            if (Request.parameters == null)
            {
                throw new StUFZKNBusinessException("BE120402", new string[] { string.Empty });
            }

            // Only T, V and A are accepted; any other mutatiesoort, such as N, is rejected and its
            // name is passed as the message argument.
            if (Request.parameters.mutatiesoort != StUF.ZKN.v0310.Mutatiesoort.T &&
                Request.parameters.mutatiesoort != StUF.ZKN.v0310.Mutatiesoort.V &&
                Request.parameters.mutatiesoort != StUF.ZKN.v0310.Mutatiesoort.A)
            {
                throw new StUFZKNBusinessException("BE120402", new string[] { Request.parameters.mutatiesoort.ToString() });
            }

            if (Request.@object == null || !Request.@object.Any(x => x != null))
            {
                throw new StUFZKNBusinessException("BE120403");
            }

            // Only the last non-null object is validated: [a, null] checks a, and [a, b] checks b.
            var edcBasis = Request.@object.Last(x => x != null);

            // isNew is true only for mutatiesoort T, which lets a document without an identifier
            // pass; V and A require one.
            ValidateDocument(edcBasis, "BE120404", Request.parameters.mutatiesoort == StUF.ZKN.v0310.Mutatiesoort.T);
            ValidateCase(edcBasis);

        }

        /// <summary>
        /// Throws errorCode when a document that is not new lacks a non-blank identificatie, or
        /// when it carries inhoud but FilePath is null or empty; the description is only logged.
        /// </summary>
        public static void ValidateDocument(StUF.ZKN.v0310.EDCbasis document, string errorCode, bool isNew)
        {
            logger.DebugFormat("ValidateDocument: Start");

            if (document.dctomschrijving != null)
            {
                logger.DebugFormat("DocumentType description: {0}", document.dctomschrijving.Value);
            }
            if (!isNew)
            {
                if (document.identificatie == null || string.IsNullOrWhiteSpace(document.identificatie.Value))
                {
                    logger.ErrorFormat("Document identifier is empty.");
                    throw new StUFZKNBusinessException(errorCode);
                }
            }
            if (document.inhoud != null && string.IsNullOrEmpty(document.FilePath))
            {
                throw new StUFZKNBusinessException(errorCode);
            }
            logger.DebugFormat("ValidateDocument: End");
        }

        private static void ValidateCase(StUF.ZKN.v0310.EDCbasis edcBasis)
        {
            if (edcBasis.isRelevantVoor == null || !edcBasis.isRelevantVoor.Any(x => x != null))
            {
                throw new StUFZKNBusinessException("BE120403");
            }

            // Only the last non-null isRelevantVoor entry is checked, and its related case must
            // have a non-blank identificatie.
            var case1 = edcBasis.isRelevantVoor.Last(x => x != null);

            if (case1.gerelateerde == null || case1.gerelateerde.identificatie == null || string.IsNullOrWhiteSpace(case1.gerelateerde.identificatie.Value))
            {
                throw new StUFZKNBusinessException("BE120403");
            }
        }
        #endregion
    }
}
