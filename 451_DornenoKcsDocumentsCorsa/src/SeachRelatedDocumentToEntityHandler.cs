/*
 * Handles a Rebus request for the documents linked to a person, but only when the request's object
 * source contains the persons namespace. It sends SearchStarted, runs two queries on the shared
 * Corsa client, sends a SearchRelatedResponse of DocumentDtos to the request's return address, and
 * then sends SearchCompleted. The first query finds the person's relation id by a reference field,
 * and the second lists the documents tied to that relation. On any exception it sends a
 * DocumentBusinessExceptionMessage and still closes the search, with the
 * isSearchStartedMessageSent flag making sure a completed notice follows only a started one.
 */
using Rebus.Bus;
using Rebus.Handlers;
using log4net;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Documents.Dtos;
using Dorneno.Kcs.Documents.Messages;
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Documents.Corsa.Corsa72WSSoap;
using Dorneno.Kcs.Core.Exceptions;
using Rebus.Pipeline;
namespace Dorneno.Kcs.Documents.Corsa
{
    public class SeachRelatedDocumentToEntityHandler : IHandleMessages<SearchRelatedDocumentToEntity>
    {
        public IBus Bus { get { return _bus; } }
        private readonly IBus _bus;
        /// <summary>
        /// Set just before SearchStarted is sent and cleared when SearchCompleted goes out, so each
        /// started notice gets at most one completed notice from this instance.
        /// </summary>
        private bool isSearchStartedMessageSent;
        private ILog _logger;
        public SeachRelatedDocumentToEntityHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SeachRelatedDocumentToEntityHandler));
        }

        /// <summary>
        /// The source check is a substring match, so any ObjectSource containing
        /// "Dorneno.Kcs.Persons" is handled and other requests are silently ignored.
        /// </summary>
        public async Task Handle(SearchRelatedDocumentToEntity message)
        {
            try
            {
                // Get all the documents in the repository that link to the given member

                if (message.SearchRelatedObject != null && message.SearchRelatedObject.ObjectSource.Contains("Dorneno.Kcs.Persons"))
                {
                    await SendSearchStartedNotification(message);

                    await SearchRelatedDocument(message);

                    await SendSearchCompletedNotification(message);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // Without a bus the error is only logged, and no reply or completion is sent.
                if (Bus != null)
                {
                    // Send the error message back
                    DocumentBusinessExceptionMessage errorMessage =
                        ExceptionTransmitter.GetMessageUsingException<DocumentBusinessExceptionMessage>(message, ex);

                    await AldevikBus.Send(Bus, message.ReturnAddress, errorMessage);

                    // A completion is sent here only if the started flag was set before the
                    // failure.
                    await SendSearchCompletedNotification(message);
                }
            }

        }

        private async Task SearchRelatedDocument(SearchRelatedDocumentToEntity message)
        {
            CORSA72WSSoapClient client = CorsaServiceConnection.corsaInstance.CorsaClient;
            // The response first copies fields from the request through InstantiateFrom, and the
            // assignments below then overwrite specific ones.
            SearchRelatedResponse NewMessage = MessageExtension.InstantiateFrom<SearchRelatedDocumentToEntity, SearchRelatedResponse>(new SearchRelatedResponse(), message);
            List<DocumentDto> dtoList = new List<DocumentDto>();
            string reference;
            // The first query matches the reference rubric BRSpSOFI against the person's
            // ExtendedId to find the matching P object.
            QueryItem searchItem = new QueryItem() { RubricType = QueryRubricType.qrtReference, RubricID = "BRSpSOFI", Condition = QueryCondition.qcAnd, Operator = QueryOperator.qoEqual, Value = message.SearchRelatedObject.ExtendedId };
            DataTable result = client.QueryExecute("P", new QueryItem[] { searchItem }, false, false, false, false, false, true, 2, new TypeValue[] { }, string.Empty, out reference);

            if (result != null && result.Rows.Count > 0)
            {
                // Only the first column of the first row is used as the relation id, and any
                // further matches are ignored.
                object relationid = result.Rows[0].ItemArray[0];

                // Fetching list all documents for given relationid
                searchItem = new QueryItem() { RubricType = QueryRubricType.qrtRelatedDbField, RubricID = "PersRelatie", Condition = QueryCondition.qcAnd, Operator = QueryOperator.qoEqual, Value = relationid.ToString() };
                // The second query reuses the out variable, so after it runs, reference holds this
                // query's value instead of the first one's.
                DataTable documentresult = client.QueryExecute2("S", new QueryItem[] { searchItem }, true, false, false, false, false, false, true, 0, CorsaServiceConnection.corsaInstance.getTypeValues(), string.Empty, out reference);

                // A null table leaves the list empty, and an empty response is still sent.
                if (documentresult != null)
                {
                    foreach (DataRow row in documentresult.Rows)
                    {

                        DocumentDto documentDto = ToDocumentDto(row);
                        dtoList.Add(documentDto);
                    }
                }
            }
            // The code treats a non-empty reference as error text from the last query that ran,
            // and only logs it without stopping the response.
            if (!string.IsNullOrEmpty(reference)) _logger.Error("Corsa Webservice Fetch documents for a person error : " + reference);

            NewMessage.Handler = this.GetType().FullName;
            // Reads the correlation id from the Rebus message context, so this code only works
            // while a message is being handled.
            NewMessage.MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];
            NewMessage.SessionId = message.SessionId;
            NewMessage.UniqueId = message.UniqueId;
            // Up-casts the DocumentDtos to BaseDto, the element type the response list expects.
            NewMessage.DtoList = dtoList.ToList<Core.Dtos.BaseDto>();
            NewMessage.UserId = message.UserId;
            NewMessage.UICulture = message.UICulture;
            NewMessage.ResponseEntityType = Core.Global.EntityFqdn.Documents;

            await AldevikBus.Send(Bus, message.ReturnAddress, NewMessage);
        }

        /// <summary>
        /// Maps result columns by position: column 7 becomes both Identification and Id, columns 3
        /// and 4 are joined with no separator (for example "Invoice" and "A" give "InvoiceA"),
        /// column 0 becomes ContentType, and column 9 is parsed as the received date in the current
        /// culture. If any step throws, the partly filled dto is still returned and added to the
        /// list. For example, an unparsable date leaves ReceivedDate at its default and
        /// ObjectSource unset.
        /// </summary>
        private DocumentDto ToDocumentDto(DataRow row)
        {
            DocumentDto documentDto = new DocumentDto();
            try
            {
                documentDto.Identification = row[7].ToString();
                documentDto.Description = row[3].ToString() + row[4].ToString();
                documentDto.ContentType = row[0].ToString();
                documentDto.Id = row[7].ToString();
                documentDto.ReceivedDate = DateTime.Parse(row[9].ToString());
                documentDto.ObjectSource = this.GetType().Namespace;
                
            }
            catch (Exception ex)
            {

                _logger.Error(ex);
            }
            return documentDto;

        }

        private async Task SendSearchStartedNotification(SearchRelatedDocumentToEntity requestMessage)
        {
            SearchStarted message = new SearchStarted();
            message.Handler = GetType().FullName;
            message.ContentType = Core.Global.EntityFqdn.Documents;
            message.MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];
            message.UniqueId = requestMessage.UniqueId;

            SearchStarted responseMessage = MessageExtension.InstantiateFrom(message, requestMessage);

            // The flag is set before the send, so if this send fails, the error path still
            // attempts a completion.
            isSearchStartedMessageSent = true;
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, responseMessage);
        }


        /// <summary>
        /// Does nothing unless a started notice was recorded, and clears the flag before sending so
        /// a repeat call sends nothing.
        /// </summary>
        private async Task SendSearchCompletedNotification(SearchRelatedDocumentToEntity requestMessage)
        {
            if (isSearchStartedMessageSent)
            {
                SearchCompleted message = new SearchCompleted();
                message.Handler = GetType().FullName;
                message.ContentType = Core.Global.EntityFqdn.Documents;
                message.MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];
                message.UniqueId = requestMessage.UniqueId;
                SearchCompleted responseMessage = MessageExtension.InstantiateFrom(message, requestMessage);

                isSearchStartedMessageSent = false;
                await AldevikBus.Send(Bus, requestMessage.ReturnAddress, responseMessage);
            }
        }
    }
}
