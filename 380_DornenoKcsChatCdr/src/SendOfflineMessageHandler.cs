/*
 * Turns an offline chat message into an email. It builds an HTML body from the visitor's name,
 * optional email address, optional phone number and message, with each value HTML-encoded and the
 * fields separated by line breaks. It then sends a SendEmailRequest under the system session to
 * the email coordinator queue. The email goes only to the single configured offline-message
 * account, with the message text as its subject.
 */
using Dorneno.Kcs.Chat.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using Resources = Dorneno.Kcs.Core.Resources.Resources;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Email.Messages;
using Dorneno.Kcs.Email.Dtos;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Chat.Cdr
{
    public class SendOfflineMessageHandler : IHandleMessages<SendOfflineMessageRequest>
    {
        #region Class Variables

        private readonly IBus _bus;
        private ILog _logger;

        #endregion

        #region Properties

        public IBus Bus => _bus;

        #endregion

        #region Constructors

        public SendOfflineMessageHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SendOfflineMessageHandler));
        }

        #endregion

        public async Task Handle(SendOfflineMessageRequest message)
        {
            try
            {
                // Nothing is sent when the message is null or no offline-message account is
                // configured, and the handler then returns without error.
                if (message != null && !string.IsNullOrEmpty(HandlerSettings.EmailAccountForOfflineMessage))
                {
                    // Labels come from the resources. The name and message lines are always added,
                    // even when empty, while the email and phone lines appear only when a value is
                    // given. For example, a visitor who gives no phone number yields three lines:
                    // name, email address and message.
                    string body = Resources.ToString("NAME") + ": " + WebUtility.HtmlEncode(message.UserName);
                    if (!string.IsNullOrEmpty(message.UserEmailAddress))
                    {
                        body += " <br>" + Resources.ToString("EMAIL_ADDRESS") + ": " + WebUtility.HtmlEncode(message.UserEmailAddress);
                    }
                    if (!string.IsNullOrEmpty(message.UserPhoneNumber))
                    {
                        body += " <br>" + Resources.ToString("PHONE_NUMBER") + ": " + WebUtility.HtmlEncode(message.UserPhoneNumber);
                    }

                    body += " <br>" + Resources.ToString("MESSAGE") + ": " + WebUtility.HtmlEncode(message.UserMessage);

                    var msg = new SendEmailRequest
                    {
                        EmailDetail = new EmailDto()
                        {
                            Header = new EmailHeaderDto()
                            {
                                To = new List<string>()
                                {
                                    HandlerSettings.EmailAccountForOfflineMessage
                                },
                                Subject = message.UserMessage
                            },
                            Body = new EmailBodyDto()
                            {
                                Body = body
                            }
                        },
                        SessionId = SessionTokenManager.StaticSystemSessionId
                    };

                    await AldevikBus.Send(Bus, ComponentQueueName.EMAIL_COORDINATOR, msg);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and rethrown so the bus can retry or fail the message.
                _logger.Error(ex);
                throw;
            }
        }
    }
}
