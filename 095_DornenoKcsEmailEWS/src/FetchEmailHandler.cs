/*
 * Loads one email in full from Exchange Web Services, turns it into an EmailDto and sends it back
 * on the email hub queue. Handle calls FetchEmail, which builds the header through GetMailDto,
 * applies handler ownership through SetHandlerId and fills the body with the addresses and phone
 * numbers found in it. Handle then resolves linked entities from those addresses and numbers
 * before SendEmailResponseMessage publishes the reply. FetchEmail stores the mailbox and email
 * source in instance fields that GetMailDto reads, so GetMailDto relies on FetchEmail having set
 * them first. An exception reaching Handle is logged and sent to the same queue as a business
 * exception message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Email.Dtos;
using Dorneno.Kcs.Email.Entities;
using Dorneno.Kcs.Email.Messages;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Dorneno.Kcs.SupportClasses.Phone;
using log4net;
using Microsoft.Exchange.WebServices.Data;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;

namespace Dorneno.Kcs.Email.EWS
{
    [Schema(ClassType.QueueHandler)]
    public class FetchEmailHandler : IHandleMessages<FetchEmailRequest>
    {
        private ILog _logger;

        private readonly IBus _bus;
        public IBus Bus { get { return _bus; } }

        /// <summary>
        /// Copied by FetchEmail from the partial header, read by GetMailDto to build the composite
        /// id, and written back onto the final header after SetHandlerId has run.
        /// </summary>
        private EmailSource _emailSource;

        /// <summary>
        /// Mailbox from the request, used to open the EWSClient and to build the id; when it is
        /// empty, the first To address becomes the DTO's Mailbox.
        /// </summary>
        private string _mailbox = string.Empty;
        public FetchEmailHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(FetchEmailHandler));
        }

        /// <summary>
        /// A null request is only logged and gets no reply. When FetchEmail finds nothing it
        /// returns null, and a response with a null DetailDto is still sent.
        /// </summary>
        public async Task Handle(FetchEmailRequest request)
        {
            try
            {
                if (request != null)
                {
                    var emailDto = FetchEmail(request);
                    if (emailDto != null)
                    {
                        emailDto.Partial = false;
                        // Must run after FetchEmail, because the lookup needs Header.From and the
                        // address and phone lists that FetchEmail extracts from the body.
                        emailDto.LinkedEntityList = GetLinkedEntityList(emailDto);
                    }
                    await this.SendEmailResponseMessage(emailDto, request.SessionId);
                }
                else
                {
                    _logger.Error("Request is empty or Handler not enabled");
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                if (ex.InnerException != null)
                {
                    _logger.Error(ex.InnerException.Message + ex.InnerException.StackTrace);
                }
                if (Bus != null)
                {
                    // The exception message is built from the request and the exception, and it is
                    // sent only when a bus was injected.
                    BusinessExceptionMessage bsMessage = ExceptionTransmitter.GetMessageUsingException<EmailBusinessExceptionMessage>(request, ex);
                    await AldevikBus.Send(Bus, HubQueueName.EMAIL, bsMessage);
                }
            }
        }

        /// <summary>
        /// Looks up the sender plus every address found in the body through LinkEmailManager, then
        /// converts phone-number matches from CallerIdHelper into LinkEmailDto entries and appends
        /// them. On an exception it is logged, and whatever list was built up to that point is
        /// returned, which may be null.
        /// </summary>
        private List<LinkEmailDto> GetLinkedEntityList(EmailDto emailDto)
        {
            List<LinkEmailDto> linkedEntityList = null;
            try
            {
                List<string> emailList = new List<string> { emailDto.Header.From };
                if (emailDto.Body.AssociatedEmails != null && emailDto.Body.AssociatedEmails.Any())
                {
                    emailList.AddRange(emailDto.Body.AssociatedEmails);
                }
                linkedEntityList = LinkEmailManager.GetEntityList(emailList);

                if (emailDto.Body.AssociatedPhoneNumbers != null && emailDto.Body.AssociatedPhoneNumbers.Any())
                {
                    List<LinkDataDto> linkedPhoneNumbers = CallerIdHelper.GetEntityList(emailDto.Body.AssociatedPhoneNumbers);
                    if (linkedPhoneNumbers != null && linkedPhoneNumbers.Any())
                    {
                        // Guards against a null result from the email lookup, so phone matches
                        // still get a list to join.
                        if (linkedEntityList == null)
                        {
                            linkedEntityList = new List<LinkEmailDto>();
                        }

                        foreach (LinkDataDto linkData in linkedPhoneNumbers)
                        {
                            linkedEntityList.Add(new LinkEmailDto()
                            {
                                Id = linkData.Id,
                                SourceId = linkData.SourceId,
                                TargetId = linkData.TargetId,
                                TargetType = linkData.TargetType,
                                TargetSource = linkData.TargetSource
                            });
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return linkedEntityList;
        }

        /// <summary>
        /// MessageId is read from the correlation id header of the ambient Rebus message context,
        /// so this must run while the incoming message is being handled.
        /// </summary>
        private async Task SendEmailResponseMessage(EmailDto emailDto, string sessionId)
        {
            var response = new FetchEmailResponse
            {
                Handler = GetType().FullName,
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                SessionId = sessionId,
                DetailDto = emailDto
            };

            _logger.Debug("Sending response...");
            await AldevikBus.Send(Bus, HubQueueName.EMAIL, response);
        }

        /// <summary>
        /// Only an EmailDto carried as PartialDto is fetched; any other payload returns null. The
        /// stored id is parsed into the Exchange id, and a failed lookup is logged and treated the
        /// same as not found, so null is returned.
        /// </summary>
        private EmailDto FetchEmail(FetchEmailRequest request)
        {
            _logger.Debug(">>FetchEmail");
            var emailDto = request.PartialDto as EmailDto;
            if (emailDto != null)
            {
                _emailSource = emailDto.Header.EmailSource;
                _mailbox = emailDto.Mailbox;
                using (EWSClient ews = new EWSClient(_mailbox))
                {
                    string id = Helper.ParseId(emailDto.Id);
                    EmailMessage emailMessage = null;
                    try
                    {
                        emailMessage = ews.GetEmailById("", id);
                    }
                    catch (Exception ex)
                    {
                        _logger.Error(ex);
                    }

                    if (emailMessage != null)
                    {
                        _logger.Debug("Email message found from EWS, converting to EmailDto,");
                        // GetMailDto builds a new DTO that replaces the partial one; only the
                        // mailbox and source kept in fields carry over from it.
                        emailDto = GetMailDto(emailMessage, request.SessionId, _mailbox);

                        SetHandlerId(emailDto, request);
                        emailDto.Mailbox = string.IsNullOrEmpty(_mailbox) ? emailDto.Header.To.FirstOrDefault() : _mailbox;
                        emailDto.Body = new EmailBodyDto();
                        emailDto.Body.Body = emailMessage.Body.Text;
                        emailDto.Body.AssociatedEmails = HtmlParser.GetEmailList(emailDto.Body.Body);
                        emailDto.Body.AssociatedPhoneNumbers = GetAssociatedPhoneNumbers(emailDto.Body.Body);
                        emailDto.Body.Body = ParseBody(emailDto.Body.Body, emailDto.Body.AssociatedEmails);
                        emailDto.Body.PlainTextBody = HtmlParser.ToPlaintext(emailDto.Body.Body);
                        emailDto.Body.IsBodyHtml = emailMessage.Body.BodyType == BodyType.HTML;
                        emailDto.Header.EmailSource = _emailSource;
                        emailDto.ObjectSource = GetType().Namespace;
                        // The attachment list is reset to empty; this handler does not load
                        // attachments.
                        emailDto.AttachmentList = new List<EmailAttachmentDto>();
                        emailDto.Partial = false;
                        emailDto.HeaderOnly = false;

                        Helper.AssignLookingOn(emailDto);
                        Helper.AssignMemo(emailDto);
                    }
                    else
                    {
                        _logger.Debug("Email message not found from EWS");
                        emailDto = null;
                    }
                }
            }
            _logger.Debug("<<FetchEmail");
            return emailDto;
        }

        /// <summary>
        /// Removes spaces, hyphens and parentheses, normalises each entry with PhoneNumberParser,
        /// then drops duplicates. For example, "(012) 345-67" and "012 34567" both become
        /// "01234567" before parsing and so end up as a single entry. Null or empty entries go to
        /// the parser unchanged, and a null list from HtmlParser is returned as null.
        /// </summary>
        private List<string> GetAssociatedPhoneNumbers(string emailBody)
        {

            List<string> result = HtmlParser.GetPhoneNumberList(emailBody);
            //Avoiding duplicates, removing spe chars etc to get right number
            if (result != null && result.Any())
            {
                for (int i = 0; i < result.Count; i++)
                {
                    result[i] = string.IsNullOrEmpty(result[i]) ? result[i] : result[i].Replace(" ", "").Replace("-", "").Replace("(", "").Replace(")", "");
                    result[i] = PhoneNumberParser.ParseNumber(result[i]);
                }
                result = result.Distinct().ToList();
            }
            return result;
        }

        /// <summary>
        /// A null message gives a DTO with only an empty header. Cc and To become address lists,
        /// which are empty when there are no recipients, and ReplyTo keeps only the first address.
        /// </summary>
        public EmailDto GetMailDto(EmailMessage emailMessage, string sessionId, string mailbox)
        {
            EmailDto emailFromExchange = new EmailDto()
            {
                Header = new EmailHeaderDto()
            };

            if (emailMessage != null)
            {
                emailFromExchange.Header.From = EWSClient.GetFromAddressInEmailMessage(emailMessage);
                emailFromExchange.Header.Sender = emailFromExchange.Header.From;
                Helper.GetBodyContent(emailMessage, sessionId);
                emailFromExchange.Header.Cc = emailMessage.CcRecipients.Any() ? emailMessage.CcRecipients.Select(recipient => recipient.Address).ToList() : new List<string>();
                emailFromExchange.Header.Date = emailMessage.DateTimeReceived;
                emailFromExchange.Header.ReplyTo = emailMessage.ReplyTo.Any() ? emailMessage.ReplyTo.First().Address : string.Empty;
                emailFromExchange.Header.Subject = emailMessage.Subject;
                emailFromExchange.Header.To = emailMessage.ToRecipients.Any() ? emailMessage.ToRecipients.Select(recipient => recipient.Address).ToList() : new List<string>();
                // The Exchange UniqueId is replaced by Helper.GenerateEmailId's id built from
                // source and mailbox whenever the source's text is non-empty, and that same value
                // goes into Header.Uid, Header.Id and Id.
                string uId = emailMessage.Id.UniqueId;
                if (!string.IsNullOrEmpty(_emailSource.ToString())) { uId = Helper.GenerateEmailId(uId, _emailSource.ToString(), mailbox); }
                emailFromExchange.Header.Uid = uId;
                emailFromExchange.Header.Id = uId;
                emailFromExchange.Id = uId;
            }

            return emailFromExchange;
        }

        /// <summary>
        /// Takes the first user-mail relationship whose id equals the DTO id exactly (only if it
        /// contains "|") or whose parsed id matches. On a match it sets the handler and the KMAIL
        /// source, marks the email when a handler is set, and disables it unless the requesting
        /// user is that handler. With no match the DTO is left as it was, and exceptions are only
        /// logged.
        /// </summary>
        private void SetHandlerId(EmailDto emailDto, FetchEmailRequest message)
        {
            _logger.Debug(">>SetHandlerId");
            try
            {
                var um = Helper.GetUserMailRelationshipList().FirstOrDefault(item =>
                    (!string.IsNullOrEmpty(item.EmailUniqueId) && item.EmailUniqueId.Contains("|") && item.EmailUniqueId == emailDto.Id) ||
                    Helper.ParseId(emailDto.Id) == Helper.ParseId(item.EmailUniqueId));

                if (um != null)
                {
                    emailDto.Header.HandlerId = um.UserId;
                    emailDto.Header.EmailSource = EmailSource.KMAIL;

                    if (!string.IsNullOrEmpty(emailDto.Header.HandlerId))
                    {
                        emailDto.IsMarked = true;
                    }

                    if (um.UserId == message.UserId)
                    {
                        emailDto.Disabled = false;
                        emailDto.Header.HandlerBySelf = true;
                    }
                    else
                    {
                        emailDto.Disabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            _logger.Debug("<<SetHandlerId");
        }

        /// <summary>
        /// Replaces each angle-bracketed address with its HTML-escaped form. On an exception it is
        /// logged, and the body is returned as far as it had been changed.
        /// </summary>
        private string ParseBody(string body, List<string> associatedEmails)
        {
            try
            {
                if (!string.IsNullOrEmpty(body) && associatedEmails != null && associatedEmails.Any())
                {
                    foreach (var email in associatedEmails)
                    {
                        body = body.Replace("<" + email + ">", "&lt;" + email + "&gt;");
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return body;
        }
    }
}
