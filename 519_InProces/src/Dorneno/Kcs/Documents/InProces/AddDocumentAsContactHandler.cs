/*
 * Files a contact moment as a PDF document on a case. Handle first checks the add-operation switch
 * in HandlerSettings. It then loads the contact moment with its linked objects and sets its string
 * representation to the requesting employee's name. Next it renders the moment to HTML, converts
 * that to PDF, and uploads the local file to the first case in the request, using the request's
 * logon name. The database read and the conversion each run on a thread-pool task. Any exception
 * is caught and logged, and when a bus is present it is sent on as a business exception message to
 * the document hub queue, so it never reaches Rebus's retry handling.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using log4net;
using NHibernate;
using Rebus.Bus;
using Rebus.Handlers;
using NHibernate.Transform;
using System.Collections.Generic;

using Docs = Dorneno.Kcs.Documents;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Interfaces;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.SupportClasses.Aspose;
using Dorneno.Kcs.ContactHistory.Dtos;
using Cmhe = Dorneno.Kcs.ContactHistory.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Core = Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Documents.Messages;


namespace Dorneno.Kcs.Documents.InProces
{
    /// <summary>
    /// Rebus handler for AddDocumentAsContactHistoryRequest; the bus is only used to report
    /// failures.
    /// </summary>
    public sealed class AddDocumentAsContactHandler : IHandleMessages<AddDocumentAsContactHistoryRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;

        public IBus Bus
        {
            get { return _bus; }
        }

        public AddDocumentAsContactHandler(IBus bus)
        {
            _bus = bus;
            _logger = log4net.LogManager.GetLogger(typeof(AddDocumentAsContactHandler));
        }

        public async Task Handle(AddDocumentAsContactHistoryRequest message)
        {
            try
            {
                // HandlerSettings is reloaded by ConfigurationUpdateReceiver when a
                // ConfigurationUpdated message arrives; while this flag is false the message is
                // consumed and nothing is done.
                if (HandlerSettings.CanPerformAddOperation)
                {
                    ContactMomentDto contactMomentDto = await GetContact(message.ContactHistoryId);
                    // A contact moment that isn't found, or a null or empty case list, ends
                    // handling with no document and no error message.
                    if (contactMomentDto != null && message.CaseIdList != null && message.CaseIdList.Any())
                    {
                        // Set before rendering, so the employee name appears in the generated HTML
                        // and is also passed as the last AddDocument argument.
                        contactMomentDto.StringRepresentation = TemplateHelper.GetEmployeeNameById(message.UserId);
                        DownloadTicket downloadTicket = await GetDownloadTicket(contactMomentDto, message);
                        // A new client is created per message under the request's logon name and
                        // disposed right after the upload.
                        using (InProcesClient client = new InProcesClient(message.LogOnName))
                        {
                            // Only the first case id is used; any further ids in the list get no
                            // document.
                            var caseId = message.CaseIdList.First();
                            // For example, contact type text "Phone" gives "CSN Phone " followed
                            // by the end date's default text form.
                            string title = "CSN " + contactMomentDto.ContactTypeText + " " + contactMomentDto.EndDate.ToString();
                            client.AddDocument(downloadTicket.LocalFileName, caseId, title, contactMomentDto.StringRepresentation);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                _logger.Error(e);
                if (Bus != null)
                {
                    // The response is built from the failed request and the exception.
                    var response = ExceptionTransmitter.GetMessageUsingException<DocumentBusinessExceptionMessage>(message, e);
                    await AldevikBus.Send(Bus, HubQueueName.DOCUMENT, response);
                }
            }
        }

        /// <summary>
        /// Returns null when no contact moment has the given id; the whole query and DTO conversion
        /// run on a thread-pool task.
        /// </summary>
        private async Task<ContactMomentDto> GetContact(string id)
        {
            ContactMomentDto contactMomentDto = null;
            await Task.Run(() => 
            {
                using (PersistenceManager pm = new PersistenceManager())
                {
                    using (IPersistenceManager persistenceManager = pm.CdrPersistenceManager())
                    {
                        // LEFT JOIN FETCH loads Objects in the same query, which returns one row
                        // per linked object; the distinct-root transformer and Distinct() reduce
                        // those rows back to one entity.
                        string sqlString = @"SELECT cm FROM Dorneno.Kcs.ContactHistory.Entities.ContactMoment cm LEFT JOIN FETCH cm.Objects WHERE cm.Id=:Id";
                        IQuery query = persistenceManager.Session.CreateQuery(sqlString).SetResultTransformer(new DistinctRootEntityResultTransformer());
                        query.SetParameter<string>("Id", id);
                        query.SetTimeout(-1);
                        List<Cmhe.ContactMoment> List = query.List<Cmhe.ContactMoment>().Distinct().ToList();
                        if (List.Any())
                        {
                            // Converted while the session is still open, so Objects is already
                            // loaded when ToDto reads it.
                            contactMomentDto = Cmhe.ContactMoment.ToDto(List[0]);
                        }
                    }
                }
            });
            return contactMomentDto;
        }

        /// <summary>
        /// Renders the DTO to HTML and converts it to PDF on a thread-pool task, passing the
        /// request's session id to the converter.
        /// </summary>
        private async Task<DownloadTicket> GetDownloadTicket(ContactMomentDto contactMomentDto, Message message)
        {
            DownloadTicket downloadTicket = null;
            await Task.Run(() =>
            {
                string html = TemplateHelper.RenderContact(contactMomentDto);
                ConvertDocumentInfo info = new ConvertDocumentInfo()
                {
                    SessionId = message.SessionId,
                    InputString = html,
                    InputFormat = DocumentFormat.Html,
                    OutputFormat = DocumentFormat.Pdf,
                    ChangePageSize = false,
                    NewPageSize = "A4"
                };
                ConvertDocument cd = new ConvertDocument();
                downloadTicket = cd.ConvertToDownloadTicket(info);
            });
            return downloadTicket;
        }
    }
}
