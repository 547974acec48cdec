/*
 * Wraps the four request validators, one static method per message type. Each builds the validator
 * for its request, hands it the configuration manager, sets sender/receiver validation from the
 * CMD flag and runs ValidateRequest. The methods return nothing, so a failed validation can reach
 * the caller in BaseOntvangAsynchroon only as an exception.
 */
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.StUF;
using Dorneno.Integrations.StUFZKN.Messages;
using Dorneno.Integrations.StUFZKN.StUFValidator;
using System.Web;

namespace Dorneno.Integrations.StUFZKN.NotificationHandlingServiceAsync
{
    public static class MessageValidatorHelper
    {
        public static void ZaakValidator(ZAKLK01Request request,IConfigurationSettingManager configurationSettingManager, bool CMDRequest)
        {
            var v = new ZAKLK01RequestValidator(request);
            v.ConfigurationSettingManager = configurationSettingManager;
            // The flag is the inverse of CMDRequest. An ordinary caller gets sender/receiver
            // validation (true), while a request identified as coming from CMD skips it (false).
            v.SenderReceiverValidation = !CMDRequest;
            // Both properties are assigned before this call, so validation runs with the
            // configuration and the CMD decision in place.
            v.ValidateRequest();
        }

        public static void EDCValidator(EDCLK01Request request, IConfigurationSettingManager configurationSettingManager, bool CMDRequest)
        {
            var v = new EDCLK01RequestValidator(request);
            // The properties are set in the opposite order from ZaakValidator, which makes no
            // difference because both are set before ValidateRequest.
            v.SenderReceiverValidation = !CMDRequest;
            v.ConfigurationSettingManager = configurationSettingManager;
            v.ValidateRequest();
        }

        public static void Bv01Validator(Bv01Request request, IConfigurationSettingManager configurationSettingManager, bool CMDRequest)
        {
            var v = new Bv01RequestValidator(request);
            v.SenderReceiverValidation = !CMDRequest;
            v.ConfigurationSettingManager = configurationSettingManager;
            v.ValidateRequest();
        }

        public static void Fo01Validator(Fo01Request request, IConfigurationSettingManager configurationSettingManager, bool CMDRequest)
        {
            var v = new Fo01RequestValidator(request);
            v.SenderReceiverValidation = !CMDRequest;
            v.ConfigurationSettingManager = configurationSettingManager;
            // Same pattern as the other helpers, applied to the Fo01 request.
            v.ValidateRequest();
        }
    }
}
