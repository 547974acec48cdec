/*
 * Defines request and response messages for sending a one-time password to an email address and
 * for verifying it. Each response reports an ActionResult and carries NoTransaction and
 * NoAuthenticationRequired, which the requests lack.
 */
using System;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Users.Messages
{
    /// <summary>
    /// OTP messages
    /// </summary>
    [Serializable]
    [SchemaAttribute(ClassType.Response)]
    public class SendOtpRequest : Message
    {
        public string EmailAddress { get; set; }
    }

    [Serializable]
    [SchemaAttribute(ClassType.Response)]
    [NoTransaction]
    [NoAuthenticationRequired]
    public class SendOtpResponse : Message
    {
        public ActionResult Result { get; set; }
    }

    [Serializable]
    [SchemaAttribute(ClassType.Response)]
    public class VerifyOtpRequest : Message
    {
        /// <summary>
        /// Carries both the code and the address, so one request checks one code for one address.
        /// </summary>
        public string Otp { get; set; }
        public string EmailAddress { get; set; }
    }

    [Serializable]
    [SchemaAttribute(ClassType.Response)]
    [NoTransaction]
    [NoAuthenticationRequired]
    public class VerifyOtpResponse : Message
    {
        public ActionResult Result { get; set; }
    }
}
