/*
 * Validates an Fo01 request by optionally checking the sender and receiver of the wrapped
 * Fo01Bericht, then requiring that bericht and a non-blank details text in its body. Each failure
 * throws a StUFZKNBusinessException.
 */
using Dorneno.Integrations.StUF;
using Dorneno.Integrations.StUFZKN.Common.BusinessExceptions;
using Dorneno.Integrations.StUFZKN.Messages;
using log4net;
using System;
namespace Dorneno.Integrations.StUFZKN.StUFValidator
{
    public class Fo01RequestValidator : RequestValidator<Fo01Request>
    {
        /// <summary>
        /// Public switch; setting it to false makes ValidateRequest skip the sender/receiver check.
        /// </summary>
        public bool SenderReceiverValidation = true;
        private readonly Fo01Request Request;
        private static readonly ILog logger = LogManager.GetLogger(typeof(EDCLK01RequestValidator));
        public Fo01RequestValidator(Fo01Request fo01Request) : base(fo01Request)
        {
            Request = fo01Request;
        }

        public override void ValidateRequest()
        {
            // Sender/receiver check runs only when Fo01Bericht is present; a missing bericht is reported below.
            if (SenderReceiverValidation && Request.Fo01Bericht != null)
            {
                StufValidator.ValidateSenderReceiver(Request.Fo01Bericht.stuurgegevens, ConfigurationSettingManager);
            }
            ValidateRequestData();
        }
        private void ValidateRequestData()
        {
            if (Request.Fo01Bericht == null)
            {
                throw new StUFZKNBusinessException("BE120409");
            }
            // A missing body, a null details value, or details made only of whitespace all give
            // BE120410.
            if (Request.Fo01Bericht.body == null || Request.Fo01Bericht.body.details == null || String.IsNullOrWhiteSpace(Request.Fo01Bericht.body.details))
            {
                throw new StUFZKNBusinessException("BE120410");
            }
        }
    }
}
