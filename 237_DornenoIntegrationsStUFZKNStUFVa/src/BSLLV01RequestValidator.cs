/*
 * Validates a BSLLV01 request by first checking the sender and receiver in stuurgegevens and then
 * requiring a search criterion in gelijk that carries an identificatie value. The first failed
 * check throws a StUFZKNBusinessException, which ends validation.
 */
using Dorneno.Integrations.StUF;
using Dorneno.Integrations.StUFZKN.Common.BusinessExceptions;
using Dorneno.Integrations.StUFZKN.Messages;
using log4net;
using System;

namespace Dorneno.Integrations.StUFZKN.StUFValidator
{
    public class BSLLV01RequestValidator : RequestValidator<BSLLV01Request>
    {
        private readonly BSLLV01Request Request;
        private static readonly ILog logger = LogManager.GetLogger(typeof(BSLLV01RequestValidator));

        public BSLLV01RequestValidator(BSLLV01Request bslLv01Request) : base(bslLv01Request)
        {
            Request = bslLv01Request;
        }

        public override void ValidateRequest()
        {
            StufValidator.ValidateSenderReceiver(Request.stuurgegevens, ConfigurationSettingManager);
            ValidateRequestData();
        }
        private void ValidateRequestData()
        {
            logger.Debug("ValidateRequestData: Starts");
            ValidateSearchCriteria();
            logger.Debug("ValidateRequestData: Ends");
        }

        /// <summary>
        /// All three failure cases give the same code, BE220502: no gelijk, no identificatie, or a
        /// null or empty Value. A Value made only of spaces passes, because only null and empty
        /// strings are rejected.
        /// </summary>
        private void ValidateSearchCriteria()
        {
            logger.Debug("ValidateSearchCriteria: Start");
            if (Request.gelijk == null)
            {
                throw new StUFZKNBusinessException("BE220502");
            }
            if (Request.gelijk.identificatie == null)
            {
                throw new StUFZKNBusinessException("BE220502");
            }
            if (String.IsNullOrEmpty(Request.gelijk.identificatie.Value))
            {
                throw new StUFZKNBusinessException("BE220502");
            }
            logger.Debug("ValidateSearchCriteria: End");
        }
    }
}
