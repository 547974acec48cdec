/*
 * Builds a downloadable ticket-list report in answer to a bus request and replies with where the
 * file can be fetched. Handle sets the UI culture first, loads the requested tickets the user may
 * view, flattens them into a localized ten-column DataTable, converts it to PDF or Excel with a
 * title tuple, and sends a response carrying the download ticket. If any step throws, the error is
 * logged and a response without file details is still sent, so the requester gets a reply unless
 * that send fails too.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.Email.Dtos;
using Dorneno.Kcs.Email.Messages;
using Dorneno.Kcs.SupportClasses.Aspose;
using Dorneno.Kcs.Tickets.Dtos;
using Dorneno.Kcs.Tickets.Entities;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;

namespace Dorneno.Kcs.Tickets.Cdr
{
    public class CreateReportHandler : IHandleMessages<CreateReportRequest>
    {
        private ILog _logger;
        private readonly IBus _bus;
        public CreateReportHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(CreateReportHandler));
        }

        public async System.Threading.Tasks.Task Handle(CreateReportRequest message)
        {
            try
            {
                // Set before anything else because the ticket-type lookup in GetTicketList, the
                // column headers, the priority texts and the report title all read the current
                // resource culture.
                Resources.CultureLanguageId = message.UICulture;
                var ticketList = GetTicketList(message.EntityIdList, message.SessionId, message.UserId);
                // Starts as a fresh ticket, so a format other than Pdf, Xls or Xlsx skips
                // conversion and the response is filled from this unconverted ticket rather than
                // from null.
                var ticket = new Kcs.Core.Global.DownloadTicket();
                // Any exception in loading, conversion or sending is logged, and the requester then
                // gets a response without a download reference.
                var tableData = GetDataTable(message, ticketList, message.DocumentFormat);
                var convertInfo = new ConvertDocumentInfo
                {
                    SessionId = message.SessionId,
                    TableData = tableData,
                    InputString = "",
                    InputFormat = DocumentFormat.Html,
                    OutputFormat = message.DocumentFormat,
                    ChangePageSize = false,
                    NewPageSize = "A4"
                };

                switch (message.DocumentFormat)
                {
                    case DocumentFormat.Pdf:
                        // Title values: the localized report name, the requester's log-on name,
                        // the current local time formatted in the request's UI culture, and the
                        // search query. A culture name the CultureInfo constructor rejects makes
                        // it throw, which ends in the catch below.
                        var reportName = new Tuple<string, string, string, string>(
                            Resources.ToString("TICKETLIST"), message.LogOnName,
                            DateTime.Now.ToString("dd MMM yyyy HH:mm",
                                new CultureInfo(message.UICulture)), message.SearchQuery);
                        ticket = new ConvertDocument().ConvertToDownloadTicket(convertInfo, reportName);
                        break;
                    case DocumentFormat.Xls:
                    case DocumentFormat.Xlsx:
                        // Excel gets the same four values plus the fixed strings "A2" and "M4",
                        // passed unchanged to the Excel converter.
                        var xlsReportName =
                            new Tuple<string, string, string, string, string, string>(
                                Resources.ToString("TICKETLIST"), message.LogOnName,
                                DateTime.Now.ToString("dd MMM yyyy HH:mm",
                                    new CultureInfo(message.UICulture)), message.SearchQuery, "A2", "M4");
                        ticket = new ConvertDocumentToExcel().ConvertToDownloadTicket(convertInfo, xlsReportName);
                        break;
                }

                await CreateReportResponse(ticket, message);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                try
                {
                    // Replies with a null ticket so the requester is not left waiting; a failure
                    // of this send is logged on its own instead of leaving the handler.
                    await CreateReportResponse(null, message);
                }
                catch (Exception sendEx)
                {
                    _logger.Error(sendEx);
                }
            }
        }

        /// <summary>
        /// Returns an empty list when no ids are given or the user may view no ticket type, so such
        /// a request still yields a report with headers only.
        /// </summary>
        private List<TicketDto> GetTicketList(List<string> ticketIdList, string sessionId, string userId)
        {
            var ticketDtoList = new List<TicketDto>();
            using (var perManager = new PersistenceManager())
            {
                using (var iPerManager = perManager.CdrPersistenceManager())
                {
                    if (ticketIdList == null || ticketIdList.Count == 0)
                    {
                        return ticketDtoList;
                    }
                    var ticketTypeIdList = Common.GetTicketTypeIdListWithViewRight(HandlerSettings.TicketsConfigurationDto, userId, Resources.CultureLanguageId);
                    if (ticketTypeIdList == null || ticketTypeIdList.Count == 0)
                    {
                        return ticketDtoList;
                    }
                    // Requested ids whose type is outside the viewable set are dropped without
                    // notice, and rows come back in query order, not in request order.
                    var query = iPerManager.Session.CreateQuery("select t from Dorneno.Kcs.Tickets.Entities.Ticket t where t.Id in (:TicketIds) and t.TicketTypeId in (:TicketTypIdList)");
                    query.SetTimeout(-1);
                    query.SetParameterList("TicketIds", ticketIdList);
                    query.SetParameterList("TicketTypIdList", ticketTypeIdList);
                    foreach (var ticket in query.List<Ticket>())
                    {
                        var ticketDto = Ticket.ToDto(ticket);
                        ticketDto.TicketTypeText = Common.GetTicketTypeText(ticket.TicketTypeId);
                        ticketDto.CurrentHandlerTextList = SendEmailHelper.GetCurrentHandlerListText(ticketDto.HandlerList);
                        ticketDto.CreatedByText= SendEmailHelper.GetEmployeeNameById(ticketDto.CreatedBy);
                        ticketDtoList.Add(ticketDto);
                    }
                }
            }

            return ticketDtoList;
        }
        /// <summary>
        /// One row per DTO under ten string columns; every header except Type is a resource text in
        /// the current culture.
        /// </summary>
        private DataTable GetDataTable(CreateReportRequest message, List<TicketDto> ticketDtos, DocumentFormat documentFormat)
        {
            
            var holidayList = ApplicationSettings.GetHolidayList();

            var dtTicketList = new DataTable("Tickets");
            dtTicketList.Columns.Add("Type", typeof(string));
            dtTicketList.Columns.Add(Resources.ToString("NUMBER"), typeof(string));
            dtTicketList.Columns.Add(Resources.ToString("Handler"), typeof(string));
            dtTicketList.Columns.Add(Resources.ToString("DESCRIPTION"), typeof(string));
            dtTicketList.Columns.Add(Resources.ToString("CUSTOMER"), typeof(string));
            dtTicketList.Columns.Add(Resources.ToString("STARTDATE"), typeof(string));
            dtTicketList.Columns.Add(Resources.ToString("DUEDATE"), typeof(string));
            dtTicketList.Columns.Add(Resources.ToString("Priority"), typeof(string));
            dtTicketList.Columns.Add(Resources.ToString("STATUS"), typeof(string));
            dtTicketList.Columns.Add(Resources.ToString("CREATEDBY"), typeof(string));
            var i = 0;
            foreach (var ticketDto in ticketDtos)
            {
                i = 0;
                var values = new object[dtTicketList.Columns.Count];
                values[i++] = ticketDto.TicketTypeText;
                values[i++] = ticketDto.Number;
                // A null handler text skips its slot and leaves it null, so later values stay in
                // their columns; without the skip, Description would land at index 2 under the
                // handler header. Trim removes only leading and trailing commas, so "A,B," becomes
                // "A,B".
                if (ticketDto.CurrentHandlerTextList != null)
                {
                    values[i++] = ticketDto.CurrentHandlerTextList.Trim(',');
                }
                else
                {
                    i++;
                }
                values[i++] = ticketDto.Description;
                values[i++] = ticketDto.CustomerName;
                values[i++] = ticketDto.CreatedDate;
                values[i++] = ticketDto.DueDate;
                // A null priority leaves its cell empty; otherwise the priority is shown through
                // its resource text.
                if (ticketDto.Priority != null)
                {
                    values[i++] = Resources.ToString(ticketDto.Priority);
                }
                else
                {
                    i++;
                }

                values[i++] = ticketDto.State;
                
                // This is the last column, so no skip is needed; a null creator just leaves the
                // final slot empty.
                if (ticketDto.CreatedByText != null)
                {
                    values[i++] = ticketDto.CreatedByText.Trim(',');
                }

                dtTicketList.Rows.Add(values);
            }

            return dtTicketList;
        }
        /// <summary>
        /// The correlation id is read from the current Rebus message context, so this only works
        /// while a message is being handled. With a null ticket the file name and download id stay
        /// unset, so the reply carries no download reference.
        /// </summary>
        private async System.Threading.Tasks.Task CreateReportResponse(Kcs.Core.Global.DownloadTicket ticket, CreateReportRequest message)
        {
            var response = new CreateReportResponse
            {
                Handler = GetType().FullName,
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                SessionId = message.SessionId,
                UniqueId = message.UniqueId,
            }.InstantiateFrom(message);
            if (ticket != null)
            {
                response.FileNameOnServer = ticket.LocalFileName;
                response.DownloadTicketId = ticket.TicketId;
            }
            await AldevikBus.Send(_bus, HubQueueName.TICKET, response);
        }
    }
}
