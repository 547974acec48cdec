/*
 * Handles two bus messages for a one-time-code login step: a send request creates a short-lived
 * numeric code, stores it and emails it, and a verify request checks a submitted code against the
 * stored one. Both handlers share the static dictionary of pending codes, keyed by user id and
 * email address, so a verify request only succeeds after a send request for the same pair. A
 * successful verification writes the email address onto the matching session token in persistence.
 * Every request gets a reply on the user hub queue, with Error when an exception is thrown.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Dorneno.Kcs.Users.Messages;
using Rebus.Handlers;
using log4net;
using Rebus.Bus;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Interfaces.Repository;
using NHibernate;
using Dorneno.Kcs.Core.ITOps;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Email.Messages;
using Dorneno.Kcs.Email.Dtos;

using SessionToken = Dorneno.Kcs.Core.Entities.SessionToken;

namespace Dorneno.Kcs.Users.Authentication.Coordinator
{
    [Schema(ClassType.Handler)]
    public sealed class TwoFactorAuthenticationHandler :
        IHandleMessages<SendOtpRequest>,
        IHandleMessages<VerifyOtpRequest>
    {
        private readonly IBus _bus;

        private ILog _logger;

        /// <summary>
        /// Static, so codes survive across handler instances; one entry per "UserId|EmailAddress"
        /// key, and a repeated send overwrites the earlier code for that key.
        /// </summary>
        private static IDictionary<string, OtpInfo> _sessions = new ConcurrentDictionary<string, OtpInfo>();
  

        public TwoFactorAuthenticationHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(TwoFactorAuthenticationHandler));
        }

        /// <summary>
        /// Replies on the user hub queue in both paths; any exception from generating, storing or
        /// emailing the code is logged and reported as Error.
        /// </summary>
        public async Task Handle(SendOtpRequest message)
        {
            var response = message.InstantiateFrom<SendOtpRequest, SendOtpResponse>();
            try
            {              
                response.Result = await SendOtp(message);
                await AldevikBus.Send(_bus, HubQueueName.USER, response);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                response.Result = ActionResult.Error;
                await AldevikBus.Send(_bus, HubQueueName.USER, response);
            }
        }

        /// <summary>
        /// Returns Error without storing or emailing when the message is null or the address check
        /// fails. The code is stored before the email is requested, so if sending throws, the entry
        /// stays although the reply says Error. Example: UserId 42 and address "a@b" give key
        /// "42|a@b".
        /// </summary>
        private async Task<ActionResult> SendOtp(SendOtpRequest requestMessage)
        {
            var result = ActionResult.Error;
            if (requestMessage != null && 
                IsValidEmailAddress(requestMessage.EmailAddress))
            {
                string otpKey = requestMessage.UserId + "|" + 
                                requestMessage.EmailAddress.ToString();

                var otp = new OtpInfo()
                {
                    Otp = NextSecureNumber(1000, 9999).ToString(),
                    ExpiredOn = DateTime.Now.AddMinutes(5) 
                };

                _sessions[otpKey] = otp;

                await SendEmailRequest(requestMessage, otp);
                result = ActionResult.Success;
            }

            return result;
        }

        /// <summary>
        /// Fills four bytes from the cryptographic generator, reads them as an unsigned integer,
        /// takes the remainder by (maxValue - minValue) and adds minValue. Example with 1000 and
        /// 9999: range 8999, raw 9000 gives 9000 % 8999 = 1, so the result is 1001.
        /// </summary>
        private static int NextSecureNumber(int minValue, int maxValue)
        {
            var bytes = new byte[4];
            using (var rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(bytes);
            }

            uint range = (uint)(maxValue - minValue);
            return (int)(BitConverter.ToUInt32(bytes, 0) % range) + minValue;
        }

        /// <summary>
        /// Each semicolon-separated address is trimmed and lower-cased, and all of them must end
        /// with one of the two fixed domain suffixes; null or empty input is rejected.
        /// </summary>
        private bool IsValidEmailAddress(string emailAddress)
        {
            return !string.IsNullOrEmpty(emailAddress) && 
                   emailAddress.Split(';').All(a => a.Trim().ToLowerInvariant().EndsWith("@dorneno.com") || a.Trim().ToLowerInvariant().EndsWith("@fendalin.nl"));
        }


        /// <summary>
        /// Requests the email with no response expected; the recipient list comes from splitting
        /// the same semicolon-separated address, and the code appears in both the subject and the
        /// HTML body.
        /// </summary>
        private async Task SendEmailRequest(SendOtpRequest requestMessage, OtpInfo otp)
        {
            var message = requestMessage.InstantiateFrom<SendOtpRequest, SendEmailRequest>();
            message.SendEmailRequestFrom = SendEmailRequestFrom.ENGINE;
            message.SendViaSystemEmail = true;
            message.FromHandler = "Dorneno.Kcs.Users.Authentication.Coordinator";
            message.ResponseNotRequired = true;

            message.EmailDetail = new EmailDto
            {
                Header = new EmailHeaderDto
                {
                    To = requestMessage.EmailAddress.Split(';').ToList(),
                    Subject = "Validatie code " + otp.Otp + " om in te loggen in ALDEVIK"
                },
                Body = new EmailBodyDto
                {
                    IsBodyHtml = true,
                    Body = "Beste administrator, <br/> " +
                           "<br/>Vul onderstaande validatie code in om in te loggen in ALDEVIK:" +
                           "<br/><br/><b>" + otp.Otp + "</b>" +
                           "<br/><br/>Met vriendelijke groet,</br> Klantcontact centrum"
                }
            };

            await AldevikBus.Send(_bus, ComponentQueueName.EMAIL_COORDINATOR, message);
        }

        /// <summary>
        /// Expired codes are purged first so VerifyOtp only sees live ones, and the session token
        /// is updated only on Success. If that update throws, the reply is Error even though the
        /// code has already been consumed.
        /// </summary>
        public async Task Handle(VerifyOtpRequest message)
        {
            var response = message.InstantiateFrom<VerifyOtpRequest, VerifyOtpResponse>();
            try
            {
                ClearExpiredOtp();
                var result = VerifyOtp(message);

                response.Result = result;               

                if (result== ActionResult.Success)
                {
                    UpdateSessionToken(message);
                }

                await AldevikBus.Send(_bus, HubQueueName.USER, response);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);

                response.Result = ActionResult.Error;
                await AldevikBus.Send(_bus, HubQueueName.USER, response);
            }
        }

        /// <summary>
        /// Gives Error when the message is null, the code is empty or no entry exists for the key;
        /// Success on an exact string match; otherwise Failure. The entry is removed after any
        /// comparison, so each code allows a single attempt.
        /// </summary>
        private ActionResult VerifyOtp(VerifyOtpRequest requestMessage)
        {
            ActionResult result = ActionResult.Error;
            if (requestMessage != null  && !string.IsNullOrEmpty(requestMessage.Otp))
            {
                string otpKey = requestMessage.UserId + "|" + requestMessage.EmailAddress.ToString();
                if (_sessions.ContainsKey(otpKey))
                {                    
                    if (requestMessage.Otp == _sessions[otpKey].Otp)
                    {
                        result = ActionResult.Success;
                    }
                    else
                    {
                        result = ActionResult.Failure;
                    }

                    _sessions.Remove(otpKey);
                }
            }

            return result;
        }

        /// <summary>
        /// Loads the session token whose Id equals SessionId, sets its email address on the first
        /// match and saves it; no match leaves nothing changed. Errors are logged and rethrown so
        /// the verify handler replies with Error.
        /// </summary>
        private void UpdateSessionToken(VerifyOtpRequest message)
        {
            try
            {
                using (PersistenceManager pm = new PersistenceManager())
                {
                    using (IPersistenceManager cpm = pm.CachePersistenceManager())
                    {
                        IQuery query = cpm.Session.CreateQuery("select s from Dorneno.Kcs.Core.Entities.SessionToken s where s.Id =:SessionId");
                        query.SetTimeout(-1);
                        query.SetParameter("SessionId", message.SessionId);                        

                        var sessiontokens = query.List<SessionToken>();
                        if(sessiontokens!=null && sessiontokens.Any())
                        {
                            sessiontokens[0].EmailAddress = message.EmailAddress;
                            cpm.Save(sessiontokens[0]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                throw;
            }
        }

        /// <summary>
        /// Iterates over a snapshot copy so removing entries does not disturb the enumeration; an
        /// entry whose expiry equals the current time counts as expired. Errors are logged and
        /// swallowed so verification still proceeds.
        /// </summary>
        private void ClearExpiredOtp()
        {
            try
            {
                if (_sessions != null && _sessions.Any())
                {
                    foreach (KeyValuePair<string, OtpInfo> pair in _sessions.ToList())
                    {
                        if (DateTime.Now >= pair.Value.ExpiredOn)
                        {
                            _sessions.Remove(pair.Key);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }
    }

    /// <summary>
    /// Holds a pending code as a string, compared by exact equality, together with its expiry time.
    /// </summary>
    internal class OtpInfo
    {
        internal string Otp { get; set; }

        internal DateTime ExpiredOn { get; set; }

    }
    
}
