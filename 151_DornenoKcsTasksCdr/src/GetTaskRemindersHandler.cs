/*
 * Returns reminder-run records from the CDR database to the requester over the TASK queue, in
 * messages of at most two records each. Handle loads the records through GetTaskReminders, which
 * runs the HQL built by CreateQuery and maps each entity to a DTO. The query keeps only the
 * requested date range when both dates are given and lists the newest run first. The list is cut
 * with GetPartialList, and each piece goes out through SendResponseMessage stamped with the
 * current Rebus correlation id.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Tasks.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using NHibernate;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Tasks.Entities;
using Dorneno.Kcs.Tasks.Dtos;

namespace Dorneno.Kcs.Tasks.Cdr
{
    public class GetTaskRemindersHandler : IHandleMessages<GetTaskRemindersRequest>
    {
        #region Fields of GetTaskRemindersHandler
        private ILog _logger;
        private readonly IBus _bus;
        #endregion

        #region Constructors of GetTaskRemindersHandler
        public GetTaskRemindersHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(GetTaskRemindersHandler));
        }
        #endregion

        #region Methods of GetTaskRemindersHandler

        /// <summary>
        /// Lists of zero or one record go out as a single message, so a request still gets a reply
        /// when nothing is found. Larger lists are sent as pairs in order: five records give chunks
        /// 0-1, 2-3 and 4, in three messages. trackIndex advances by each chunk's size, so the loop
        /// stops exactly at Count.
        /// </summary>
        public async System.Threading.Tasks.Task Handle(GetTaskRemindersRequest message)
        {
            try
            {
                List<TaskReminderRunDto> taskReminderRunDtoList = GetTaskReminders(message);
                if (taskReminderRunDtoList.Count > 1)
                {
                    int trackIndex = 0;
                    while (trackIndex != taskReminderRunDtoList.Count)
                    {
                        // The last chunk shrinks to the remaining count so GetPartialList never
                        // reads past the end.
                        List<TaskReminderRunDto> chunkRecords = ((trackIndex + 2) > taskReminderRunDtoList.Count) ? GetPartialList(trackIndex, (taskReminderRunDtoList.Count - trackIndex), taskReminderRunDtoList) : GetPartialList(trackIndex, 2, taskReminderRunDtoList);
                        trackIndex = trackIndex + chunkRecords.Count;
                        await SendResponseMessage(chunkRecords, message);
                    }
                }
                else
                {
                    await SendResponseMessage(taskReminderRunDtoList, message);
                }
            }
            catch (Exception exc)
            {
                _logger.Error(exc);
                if (this._bus != null)
                {
                    var businessExceptionMessage = Core.Exceptions.ExceptionTransmitter.GetMessageUsingException<TaskBusinessExceptionMessage>(message, exc);
                    await AldevikBus.Send(this._bus, HubQueueName.TASK, businessExceptionMessage);
                    // The empty response follows the exception message so the requester still
                    // receives a reply of the expected type.
                    await SendResponseMessage(new List<TaskReminderRunDto>(), message);
                }
            }
        }

        /// <summary>
        /// Copies count items starting at index, in order. Callers must keep index + count within
        /// the source list, or the indexer throws ArgumentOutOfRangeException.
        /// </summary>
        public static List<TaskReminderRunDto> GetPartialList(int index, int count, List<TaskReminderRunDto> sourceTaskReminderRunDtoList)
        {
            List<TaskReminderRunDto> taskReminderRunDtoList = new List<TaskReminderRunDto>();
            for (int i = index; i < index + count; i++)
            {
                taskReminderRunDtoList.Add(sourceTaskReminderRunDtoList[i]);
            }
            return taskReminderRunDtoList;
        }

        private async System.Threading.Tasks.Task SendResponseMessage(List<TaskReminderRunDto> taskReminderRunDtoList, Core.Messages.Message requestMessage)
        {
            var response = new GetTaskRemindersResponse { TaskReminderRunList = taskReminderRunDtoList };
            response.SessionId = requestMessage.SessionId;
            response.UserId = requestMessage.UserId;
            // Every chunk of one request carries the same correlation id, taken from the incoming
            // message's rbs2-corr-id header in the ambient Rebus message context.
            response.MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"];
            GetTaskRemindersResponse responseMessage;
            responseMessage = response.InstantiateFrom<Core.Messages.Message, GetTaskRemindersResponse>(requestMessage);
            try
            {
                // Send failures are only logged, so the remaining chunks are still attempted and
                // Handle's catch is not reached.
                await AldevikBus.Send(this._bus, HubQueueName.TASK, responseMessage);
            }
            catch (Exception exc)
            {
                _logger.Error(string.Format("Exception in sending chunk: {0}", exc.Message));
            }
        }

        /// <summary>
        /// A null request yields no query, and therefore an empty list.
        /// </summary>
        private List<TaskReminderRunDto> GetTaskReminders(GetTaskRemindersRequest requestMessage)
        {
            List<TaskReminderRunDto> taskReminderRunDtoList = new List<TaskReminderRunDto>();
            using (PersistenceManager pm = new PersistenceManager())
            {
                using (Core.Interfaces.Repository.IPersistenceManager ipm = pm.CdrPersistenceManager())
                {
                    IQuery query = this.CreateQuery(ipm, requestMessage);
                    if (query != null)
                    {
                        query.SetTimeout(-1);
                        IList<TaskReminderRun> taskReminderRunList = query.List<TaskReminderRun>();
                        if (taskReminderRunList != null && taskReminderRunList.Count > 0)
                        {
                            foreach (TaskReminderRun taskReminderRun in taskReminderRunList)
                            {
                                TaskReminderRunDto taskReminderRunDto = TaskReminderRun.ToDto(taskReminderRun);
                                taskReminderRunDto.ObjectSource = this.GetType().Namespace;
                                taskReminderRunDtoList.Add(taskReminderRunDto);
                            }
                        }
                    }
                }
            }
            return taskReminderRunDtoList;
        }

        private IQuery CreateQuery(Core.Interfaces.Repository.IPersistenceManager persistenceManager, GetTaskRemindersRequest requestMessage)
        {
            IQuery query = null;
            if (requestMessage != null)
            {
                string sqlQuery = string.Empty;
                // The filter needs both dates set and different from DateTime.MinValue; otherwise
                // every run is returned.
                if (requestMessage.FromReminderDate != null && requestMessage.FromReminderDate != DateTime.MinValue && requestMessage.ToReminderDate != null && requestMessage.ToReminderDate != DateTime.MinValue)
                {
                    TimeSpan startTimeSpan = new TimeSpan(0, 0, 0);
                    DateTime fromDate = Convert.ToDateTime(requestMessage.FromReminderDate, CultureInfo.InvariantCulture);
                    fromDate = fromDate.Add(startTimeSpan);

                    TimeSpan endTimeSpan = new TimeSpan(23, 59, 59);
                    DateTime toDate = Convert.ToDateTime(requestMessage.ToReminderDate, CultureInfo.InvariantCulture);
                    // Adding 23:59:59 lets the inclusive between cover the whole last day: a
                    // to-date at midnight becomes that day at 23:59:59.
                    toDate = toDate.Add(endTimeSpan);

                    // Descending RunDate order means the first chunks sent hold the most recent
                    // runs.
                    sqlQuery = "select trr from Dorneno.Kcs.Tasks.Entities.TaskReminderRun trr where trr.RunDate between :FromDate and :ToDate order by trr.RunDate desc";
                    query = persistenceManager.Session.CreateQuery(sqlQuery);
                    query.SetParameter("FromDate", fromDate);
                    query.SetParameter("ToDate", toDate);
                }
                else
                {
                    sqlQuery = "select trr from Dorneno.Kcs.Tasks.Entities.TaskReminderRun trr order by trr.RunDate desc";
                    query = persistenceManager.Session.CreateQuery(sqlQuery);
                }
            }
            return query;
        }

        #endregion
    }
}
