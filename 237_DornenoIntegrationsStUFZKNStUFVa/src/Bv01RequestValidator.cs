/*
 * Validates a Bv01 request by optionally checking the sender and receiver of the wrapped
 * Bv01Bericht, then requiring that bericht and at least one melding in it. Each failure throws a
 * StUFZKNBusinessException with its own code.
 */
using Dorneno.Integrations.StUF;
using Dorneno.Integrations.StUFZKN.Common.BusinessExceptions;
using Dorneno.Integrations.StUFZKN.Messages;
using log4net;
using System;
using System.Linq;
namespace Dorneno.Integrations.StUFZKN.StUFValidator
{
    public class Bv01RequestValidator : RequestValidator<Bv01Request>
    {
        /// <summary>
        /// Public switch; setting it to false makes ValidateRequest skip the sender/receiver check
        /// and run only the data checks.
        /// </summary>
        public bool SenderReceiverValidation = true;
        private readonly Bv01Request Request;
        private static readonly ILog logger = LogManager.GetLogger(typeof(EDCLK01RequestValidator));
        public Bv01RequestValidator(Bv01Request bv01Request) : base(bv01Request)
        {
            Request = bv01Request;
        }

        public override void ValidateRequest()
        {
            // Sender/receiver check is skipped when Bv01Bericht is missing, so that case
            // reaches the BE120409 check in ValidateRequestData.
            if (SenderReceiverValidation && Request.Bv01Bericht != null)
            {
                StufValidator.ValidateSenderReceiver(Request.Bv01Bericht.stuurgegevens, ConfigurationSettingManager);
            }
            ValidateRequestData();
        }
        private void ValidateRequestData()
        {
            if (Request.Bv01Bericht == null)
            {
                throw new StUFZKNBusinessException("BE120409");
            }
            // BE120410 is raised when melding is null or has no elements; an empty array gives
            // Count() of 0 and fails.
            if (Request.Bv01Bericht.melding == null || Request.Bv01Bericht.melding.Count() <= 0)
            {
                throw new StUFZKNBusinessException("BE120410");
            }
        }
    }
}
