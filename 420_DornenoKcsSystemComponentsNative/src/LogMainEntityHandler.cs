/*
 * Records that a user viewed an item. The request carries a main-entity log and its detail log,
 * which are stored in the CDR database. A result is then replied to the sender, and after that a
 * view record goes to the reports trigger queue. Handle drives the flow: LogMainEntity does the
 * storage, IsEntityDetailExist lets it reuse a matching detail row, and LogMainEntityToReport maps
 * the viewed item to a report DTO. The report message is sent only after the reply, and exceptions
 * are logged rather than rethrown.
 */
using Rebus.Bus;
using Rebus.Handlers;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.SystemComponents.Messages;
using Dorneno.Kcs.SystemComponents.Entities;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.SystemComponents.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.SystemComponents.Native
{
    [Schema(ClassType.HANDLER)]
    public sealed class LogMainEntityHandler : IHandleMessages<LogMainEntityRequest>
    {
        /// <summary>
        /// Both catch blocks log through it; neither rethrows, so errors in this handler do not
        /// propagate back to the bus.
        /// </summary>
        private log4net.ILog _logger;
        private readonly IBus _bus;

        public LogMainEntityHandler(IBus bus)
        {
            _bus = bus;
            _logger = log4net.LogManager.GetLogger(typeof(LogMainEntityHandler));
        }

        /// <summary>
        /// A null message is ignored and gets no reply. If storing throws, the catch below logs it
        /// and neither the reply nor the report is sent. If storing only fails its checks, a reply
        /// carrying Failed is still sent and the report step still runs.
        /// </summary>
        public async Task Handle(LogMainEntityRequest message)
        {
            try
            {
                if (message != null)
                {
                    var result = LogMainEntity(message.MainEntityLog);
                    // The session, message, user, culture and log-on identifiers are copied back
                    // from the request unchanged, and Handler holds this handler's full type name.
                    var response = new LogMainEntityResponse()
                    {
                        Result = result,
                        SessionId = message.SessionId,
                        MessageId = message.MessageId,
                        UserId = message.UserId,
                        UICulture = message.UICulture,
                        Handler = this.GetType().FullName,
                        LogOnName = message.LogOnName
                    };

                    await AldevikBus.Reply(_bus, response);
                    // This runs after the reply, so nothing that goes wrong while building or
                    // sending the report message can affect the reply already sent; that method
                    // catches and logs its own errors.
                    await LogMainEntityToReport(message);
                }
            }
            catch (System.Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Returns Success only when every save below has completed. It returns Failed without
        /// touching the database when the DTO, its ObjectId, its detail log or the detail's
        /// ObjectItem is missing. Persistence exceptions are not caught here and reach Handle.
        /// </summary>
        private ActionResult LogMainEntity(MainEntityLogDto mainEntityLogDto)
        {
            var result = ActionResult.Failed;
            if (mainEntityLogDto != null && !string.IsNullOrEmpty(mainEntityLogDto.ObjectId) && mainEntityLogDto.EntityDetailLog != null && mainEntityLogDto.EntityDetailLog.ObjectItem != null)
            {
                using (var persistenceManager = new PersistenceManager())
                {
                    using (IPersistenceManager dbPersistenceManager = persistenceManager.CdrPersistenceManager())
                    {                        
                        // The lookup uses the detail DTO's ObjectId, UserId and ObjectSource; the
                        // ObjectId checked above belongs to the main DTO, not to the detail.
                        var entityDetailLog =  IsEntityDetailExist(mainEntityLogDto.EntityDetailLog, dbPersistenceManager);
                        // Both branches store a freshly serialized ObjectItem. A repeat view of
                        // the same object by the same user from the same source therefore
                        // overwrites the data in the existing row instead of adding a second
                        // detail row.
                        if (entityDetailLog == null)
                        {
                            entityDetailLog = EntityDetailLog.FromDto(mainEntityLogDto.EntityDetailLog);
                            entityDetailLog.ObjectData = Dorneno.Kcs.Core.Serialization.ObjectSerializer.SerializeToString(mainEntityLogDto.EntityDetailLog.ObjectItem);
                            dbPersistenceManager.Save(entityDetailLog);
                        }else
                        {
                            entityDetailLog.ObjectData = Dorneno.Kcs.Core.Serialization.ObjectSerializer.SerializeToString(mainEntityLogDto.EntityDetailLog.ObjectItem);
                            dbPersistenceManager.Save(entityDetailLog);
                        }
                        // A new main log is built from the DTO on every call, so each request adds
                        // a main row even when the detail row was reused; the main log is linked
                        // to the saved detail entity before it is saved itself.
                        var mainEntityLog = MainEntityLog.FromDto(mainEntityLogDto);
                        mainEntityLog.EntityDetailLog = entityDetailLog;
                        dbPersistenceManager.Save(mainEntityLog);
                        result = ActionResult.Success;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the first entity whose ObjectId, UserId and ObjectSource equal the DTO's, or
        /// null when the query finds nothing. The query has no ordering, so when several rows
        /// match, which one comes first is not fixed.
        /// </summary>
        private EntityDetailLog IsEntityDetailExist(EntityDetailLogDto entityDetailLogDto, IPersistenceManager persistenceManager)
        {
            EntityDetailLog entityDetailLog = null;
            var queryString = "select e from Dorneno.Kcs.SystemComponents.Entities.EntityDetailLog e where e.ObjectId =:ObjectId and e.UserId =:UserId and e.ObjectSource =:ObjectSource";
            var query = persistenceManager.Session.CreateQuery(queryString);
            query.SetParameter("ObjectId", entityDetailLogDto.ObjectId);
            query.SetParameter("UserId", entityDetailLogDto.UserId);
            query.SetParameter("ObjectSource", entityDetailLogDto.ObjectSource);
            query.SetTimeout(-1);

            var entityDetailLogList = query.List<EntityDetailLog>();
            if (entityDetailLogList != null && entityDetailLogList.Count > 0)
            {
                entityDetailLog = entityDetailLogList[0];
            }
            return entityDetailLog;
        }

        /// <summary>
        /// Maps the viewed item to a report DTO by its runtime type: a product gives its Name, a
        /// FAQ gives the Question of its first channel entry, and a theme gives its Title. Each
        /// report DTO carries the log's UserId and the local time of this call as ViewedDate.
        /// </summary>
        private async Task LogMainEntityToReport(LogMainEntityRequest logMainEntityRequest)
        {
            try
            {
                if (logMainEntityRequest != null && logMainEntityRequest.MainEntityLog != null && logMainEntityRequest.MainEntityLog.EntityDetailLog != null && logMainEntityRequest.MainEntityLog.EntityDetailLog.ObjectItem != null)
                {
                    Core.Dtos.BaseDto baseDto = logMainEntityRequest.MainEntityLog.EntityDetailLog.ObjectItem;
                    var productDto = baseDto as Products.Dtos.ProductDto;
                    Reports.Dtos.BaseDto reportObjectDto = null;
                    if (productDto != null) //add product to report
                    {
                        var entityDto = new Reports.Dtos.ProductDto()
                        {
                            ObjectSource = productDto.ObjectSource,
                            Detail = productDto.Name,
                            ProductId = productDto.Id,
                            UserId = logMainEntityRequest.MainEntityLog.UserId,
                            ViewedDate = System.DateTime.Now
                        };
                        reportObjectDto = entityDto;
                    }
                    else if (baseDto is Faqs.Dtos.QuestionAnswerDto) //add faq to report
                    {
                        var faqDto = baseDto as Faqs.Dtos.QuestionAnswerDto;
                        // A FAQ with no channel entries leaves reportObjectDto null.
                        if (faqDto != null && faqDto.ChannelQuestionAnswers != null && faqDto.ChannelQuestionAnswers.Any())
                        {
                            var entityDto = new Reports.Dtos.FaqDto()
                            {
                                ObjectSource = faqDto.ObjectSource,
                                Detail = faqDto.ChannelQuestionAnswers[0].Question,
                                FaqId = faqDto.Id,
                                UserId = logMainEntityRequest.MainEntityLog.UserId,
                                ViewedDate = System.DateTime.Now
                            };
                            reportObjectDto = entityDto;
                        }
                    }
                    else if (baseDto is Themes.Dtos.ThemeDto) //a themepage is a theme actually
                    {
                        var themeDto = baseDto as Themes.Dtos.ThemeDto;
                        if (themeDto != null)
                        {
                            var entityDto = new Reports.Dtos.ThemepageDto()
                            {
                                ObjectSource = themeDto.ObjectSource,
                                Detail = themeDto.Title,
                                ThemepageId = themeDto.Id,
                                UserId = logMainEntityRequest.MainEntityLog.UserId,
                                ViewedDate = System.DateTime.Now
                            };
                            reportObjectDto = entityDto;
                        }
                    }
                    // This request is sent whichever branch ran above. An ObjectItem of any other
                    // type, or a FAQ without channel entries, goes out with EntityDto null.
                    var viewHistoryResponse = new Dorneno.Kcs.Reports.Messages.LogReportDataRequest()
                    {
                        Action = Reports.Messages.LogReportAction.Insert,
                        EntityDto = reportObjectDto
                    };
                    await AldevikBus.Send(_bus, ComponentQueueName.REPORTS_TRIGGER_LISTENER, viewHistoryResponse);
                }
            }
            catch (System.Exception ex)
            {
                _logger.Error(ex);
            }
        }
    }
}
