/*
 * Handles a print request for a basket by turning each basket item into a download ticket, then
 * answering on the BASKET queue with the collected ticket ids. Handle walks the items in order and
 * picks a path by entity type: notes already carry a ticket id in their JSON, domains are rendered
 * to HTML and converted to PDF, and all other types are merged into a template as PDF. The three
 * item methods append to the ticketIdList field, which Handle resets for each message, so the
 * response lists ids in item order and skips items that produced none. Any exception stops the
 * loop and sends a BasketBusinessExceptionMessage instead of the response.
 */
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Dorneno.Kcs.Baskets.Dtos;
using Dorneno.Kcs.Baskets.Messages;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Domains.Dtos;
using Dorneno.Kcs.Email.Dtos;
using Dorneno.Kcs.SupportClasses.Aspose;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Baskets.Native
{
    public class PrintBasketHandler : IHandleMessages<PrintBasketRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;
        /// <summary>
        /// Holds the ids gathered for the message being handled. Handle replaces it with a new list
        /// at the start of each call.
        /// </summary>
        private List<string> ticketIdList;

        public IBus Bus
        {
            get { return _bus; }
        }

        public PrintBasketHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(PrintBasketHandler));
        }

        public async Task Handle(PrintBasketRequest requestMessage)
        {
            try
            {
                _logger.Debug("[START]");

                ticketIdList = new List<string>();
                List<BasketItemDto> basketItemList = requestMessage.BasketDto.BasketItemList;

                // A null or empty item list skips straight to the response, which then carries an
                // empty id list.
                if(basketItemList != null && basketItemList.Count > 0)
                {
                    foreach(BasketItemDto item in basketItemList)
                    {
                        if(item.Type == EntityFqdn.Note)
                        {
                            ProcessFileItem(item);
                        }
                        else if(item.Type == EntityFqdn.Domain)
                        {
                            ProcessDomain(item, requestMessage);
                        }
                        else
                        {
                            MergeDocumentProcess(item, requestMessage);
                        }
                    }

                    
                }

                // Reached only after every item has been processed. An exception in any item jumps
                // to the catch, so no partial response is sent.
                await PrintBasketResponseMessage(requestMessage);

                _logger.Debug("[END]");
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // Without a bus the failure is only logged, and the requester gets no reply.
                if (Bus != null)
                {
                    var errorMsg = ExceptionTransmitter.GetMessageUsingException<BasketBusinessExceptionMessage>(requestMessage, ex);
                    await AldevikBus.Send(Bus, errorMsg);
                }
            }
        }

        private void ProcessFileItem(BasketItemDto basketItemDto)
        {
            JObject jsonObject = JsonConvert.DeserializeObject<JObject>(basketItemDto.JsonItem);
            // Items whose JSON lacks a TicketId property add nothing to the list. When the
            // property is present, its value is stored in string form.
            if(jsonObject != null && jsonObject.Property("TicketId") != null)
            {
                ticketIdList.Add(jsonObject["TicketId"].ToString());
            }
        }

        private async Task PrintBasketResponseMessage(PrintBasketRequest requestMessage)
        {
            PrintBasketResponse responseMsg = new PrintBasketResponse()
            {
                Handler = this.GetType().FullName,
                UserId = requestMessage.UserId,
                MessageId = requestMessage.MessageId,
                TicketIdList = ticketIdList
            };
            await AldevikBus.Send(Bus, HubQueueName.BASKET, responseMsg);
        }

        private void MergeDocumentProcess(BasketItemDto basketItemDto, PrintBasketRequest requestMessage)
        {
            if (basketItemDto != null)
            {
                //get the template path for the basket item
                var templatePath = HandlerSettings.GetEntityTemplatePath(basketItemDto);

                //Modify where to look for template(s)
                string entityTemplatePath;
                using (ApplicationSettings configuration = new ApplicationSettings())
                {
                    entityTemplatePath = Path.Combine(StringFunctions.GetApplicationInstallFolderPath(), "Resources", "EntityTemplate");
                }

                if (!string.IsNullOrEmpty(entityTemplatePath))
                {
                    //the paths are hardcoded in the ini
                    //to test with files at some other location this would append the filename of the path specified in the ini
                    var templatePaths = templatePath.Split('\\');
                    // Only the file name of the configured path is kept, and it is looked up in
                    // the fixed install-relative folder. For example, C:\T\NoteList.docx becomes
                    // <install>\Resources\EntityTemplate\NoteList.docx.
                    templatePath = Path.Combine(entityTemplatePath, templatePaths[templatePaths.Length - 1]);
                }

                // An empty session id is only logged, and the merge still runs with it.
                if (string.IsNullOrEmpty(requestMessage.SessionId))
                {
                    //Should always will be a session id for signed in user
                    //If anything diswrong it may create problem while merging document content
                    _logger.Error("Session id under request message is empty, may create problem while merging document content");
                }

                // Always requests PDF output here, regardless of the TemplateFormat setting. The
                // ticket id is kept only when it is non-empty.
                DownloadTicket ticket = new MergeDocumentHelper().MergeDocument(basketItemDto, templatePath, DocumentFormat.Pdf, requestMessage.SessionId, requestMessage.UICulture);
                if (!string.IsNullOrEmpty(ticket.TicketId))
                {
                    ticketIdList.Add(ticket.TicketId);
                }
            }
        }

        private void ProcessDomain(BasketItemDto basketItemDto, Message message)
        {
            if (basketItemDto != null)
            {
                // The item's JSON is read as a DomainDto. If it deserializes to null, the item
                // adds no ticket.
                DomainDto domainDto = JsonConvert.DeserializeObject<DomainDto>(basketItemDto.JsonItem);
                if (domainDto != null)
                {
                    string content = TemplateHelper.RenderDomain(domainDto);

                    // Converts the rendered HTML to PDF under the request's session id.
                    ConvertDocumentInfo convertDocumentInfo = new ConvertDocumentInfo
                    {
                        SessionId = message.SessionId,
                        InputString = content,
                        InputFormat = DocumentFormat.Html,
                        OutputFormat = DocumentFormat.Pdf,
                        ChangePageSize = false,
                        NewPageSize = "A4"
                    };
                    DownloadTicket ticket = new ConvertDocument().ConvertToDownloadTicket(convertDocumentInfo);

                    // A null ticket or an empty id adds nothing to the list.
                    if (ticket != null && !string.IsNullOrEmpty(ticket.TicketId))
                    {
                        ticketIdList.Add(ticket.TicketId);
                    }
                }
            }
        }
    }
}
