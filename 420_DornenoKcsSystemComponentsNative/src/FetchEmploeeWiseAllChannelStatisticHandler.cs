/*
 * Answers a bus request with today's statistics for each employee across the contact channels.
 * Handle finds the employees from the request's filter, loads today's contact moments, keeps only
 * those the employees created, and passes both to GetStatistics. GetStatistics walks the
 * pipe-separated channel list in Condition. For each channel it first calls that channel's Set
 * method, which queries open or created items. It then adds handled counts and handling times from
 * the contact moments. All these methods share one list of EmployeeWiseEntityStatisticsDto keyed
 * by UserId, which they look up or extend in place; the filled list goes back in a response that
 * carries the incoming correlation id.
 */
namespace Dorneno.Kcs.SystemComponents.Native
{
    using Dorneno.Kcs.ContactHistory.Dtos;
    using Dorneno.Kcs.ContactHistory.Entities;
    using Dorneno.Kcs.Core.Global;
    using Dorneno.Kcs.Core.Interfaces.Repository;
    using Dorneno.Kcs.Core.Repository;
    using Dorneno.Kcs.SocialMedia.Dtos;
    using Dorneno.Kcs.SocialMedia.Entities;
    using Dorneno.Kcs.SystemComponents.Dtos;
    using Dorneno.Kcs.SystemComponents.Messages;
    using Dorneno.Kcs.Users.Authorization;
    using log4net;
    using log4net.Config;
    using NHibernate;
    using Rebus.Bus;
    using Rebus.Handlers;
    using Rebus.Pipeline;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    /// <summary>
    ///  Handles Request for Fetch Employee Wise All Channel Statistic.
    /// </summary>
    [Schema(ClassType.Native)]
    public class FetchEmploeeWiseAllChannelStatisticHandler : IHandleMessages<FetchEmploeeWiseEntityStatisticRequest>
    {
        /// <summary>
        /// Log4net logger for this handler type, assigned once in the constructor and then used for
        /// the debug traces and for the errors caught in Handle.
        /// </summary>
        private ILog _logger;

        /// <summary>
        /// Bus injected through the constructor; SendStatisticResponseMessage reads it through the
        /// Bus property when it sends the response.
        /// </summary>
        private readonly IBus _bus;

        /// <summary>
        /// Gets the bus.
        /// </summary>
        public IBus Bus
        {
            get
            {
                return _bus;
            }
        }

        /// <summary>
        /// Rebus builds the handler with its bus. The logger is resolved here, so every later
        /// method can log without creating one.
        /// </summary>
        public FetchEmploeeWiseAllChannelStatisticHandler(IBus bus)
        {
            this._bus = bus;
            _logger = LogManager.GetLogger(typeof(FetchEmploeeWiseAllChannelStatisticHandler));
        }


        /// <summary>
        /// Handles Request for Fetch Employee Wise All Channel Statistic.
        /// </summary>
        /// <param name="request">The request.</param>
        public async Task Handle(FetchEmploeeWiseEntityStatisticRequest request)
        {
            try
            {
                // Loads every contact moment that ended at or after midnight today, before any
                // employee filtering, so this query is the same whatever filter the request
                // carries.
                IList<ContactMoment> contactHistoryList = GetContactHistoriesOfToday();
                // An empty list comes back when FilterBy or FilterOption is empty, or when
                // FilterBy is not 2, 3 or 4. The filters below then keep no contact moments and
                // every Set method loops over no users, so the response carries an empty
                // statistics list.
                var employeeIdList = GetEmployeeIdList(request);
                // Code 4 selects employees by role. A contact moment must then belong to a listed
                // employee and also have been created under the requested role. The ?. operator
                // sends a null FilterBy to the plain branch instead of throwing.
                if (request.FilterBy?.ToLowerInvariant() == "4")
                {
                    contactHistoryList = contactHistoryList.Where(x => employeeIdList.Contains(x.CreatedById) && x.RoleId == request.FilterOption).ToList();
                }
                else
                {
                    // For every other filter code, the creator id alone decides whether a contact
                    // moment is kept.
                    contactHistoryList = contactHistoryList.Where(x => employeeIdList.Contains(x.CreatedById)).ToList();
                }

                // Condition names the channels to report, separated by '|'. The whole request is
                // passed along so the created-callback-note count can repeat the role filter.
                var employeeWiseStatistics = GetStatistics(employeeIdList, contactHistoryList, request.Condition, request);
                // Runs only after every statistic is built, so an exception anywhere above means
                // no response is sent for this message.
                await SendStatisticResponseMessage(request, employeeWiseStatistics);
            }
            catch (Exception ex)
            {
                // Any failure is logged and rethrown, so the bus can retry the message or move it
                // to its error queue.
                _logger.Error(ex); 
                throw;
            }
        }

        /// <summary>
        /// Sets the opened callback notes.
        /// </summary>
        /// <param name="userIds">The user ids.</param>
        /// <param name="employeeWiseStatustics">The employee wise statustics.</param>
        private void SetOpenCallBackNotes(List<string> userIds, List<EmployeeWiseEntityStatisticsDto> employeeWiseStatustics)
        {
            // Opens its own persistence manager and CDR session, and both are disposed once the
            // counts are written. The statistics list is the only thing shared with the other Set
            // methods.
            using (var pm = new PersistenceManager())
            {
                using (IPersistenceManager ipm = pm.CdrPersistenceManager())
                {
                    List<Dorneno.Kcs.Tasks.Entities.Task> fetchedEntity = new List<Dorneno.Kcs.Tasks.Entities.Task>();
                    // Selects tasks with class 1 and CurrentStatus 1. Their histories and each
                    // history's handlers are fetched in the same query, so the loop below can walk
                    // those collections after the query returns.
                    IQuery query = ipm.Session.CreateQuery(@" select t from Dorneno.Kcs.Tasks.Entities.Task t left join fetch t.TaskHistoryList history left join fetch history.TaskHandlerList handler where (t.class = 1 and t.CurrentStatus = 1)");
                    query.SetTimeout(-1);
                    // A join fetch over collections returns one row per joined child, so one task
                    // can appear several times. Distinct collapses those repeats to a single entry
                    // per task before counting.
                    fetchedEntity = query.List<Dorneno.Kcs.Tasks.Entities.Task>().Distinct().ToList();

                    // Only tasks that have at least one history entry are considered.
                    if (fetchedEntity.Any(x => x.TaskHistoryList != null && x.TaskHistoryList.Any()))
                    {
                        // Drops tasks that have no history, so the Last() call in the loop below
                        // never runs on an empty history list.
                        fetchedEntity = fetchedEntity.Where(x => x.TaskHistoryList != null && x.TaskHistoryList.Any()).ToList();

                        foreach (var userId in userIds)
                        {
                            // A task counts for a user when any handler of its last history entry
                            // has that user's id; earlier entries are ignored. For example, a user
                            // named in the last history of two tasks and only in an earlier
                            // history of a third gets Opened 2. The query is deferred and runs
                            // again for Any and for Count.
                            var list = fetchedEntity.Where(x => x.TaskHistoryList.Last().TaskHandlerList.Any(y => y.HandlerId == userId));

                            if (list.Any())
                            {
                                // Looks for a row this user already has from an earlier channel in
                                // Condition, so that each user keeps a single row in the list.
                                if (employeeWiseStatustics.Any(x => x.UserId == userId))
                                {
                                    int index = employeeWiseStatustics.FindIndex(x => x.UserId == userId);

                                    if (employeeWiseStatustics[index].CallbackNoteStatisticDto == null)
                                    {
                                        employeeWiseStatustics[index].CallbackNoteStatisticDto = new EntityStatisticDto()
                                        {
                                            Opened = list.Count(),
                                        };
                                    }
                                }
                                else
                                {
                                    // This user has no row yet, so a new one is added that carries
                                    // only the opened callback-note count.
                                    employeeWiseStatustics.Add(new EmployeeWiseEntityStatisticsDto()
                                    {
                                        UserId = userId,
                                        CallbackNoteStatisticDto = new EntityStatisticDto()
                                        {
                                            Opened = list.Count(),
                                        },
                                    });
                                }
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Sets the created callback notes.
        /// </summary>
        /// <param name="userIds">The user ids.</param>
        /// <param name="employeeWiseStatustics">The employee wise statustics.</param>
        private void SetCreatedCallBackNotes(List<string> userIds, List<EmployeeWiseEntityStatisticsDto> employeeWiseStatustics, FetchEmploeeWiseEntityStatisticRequest request)
        {
            using (var pm = new PersistenceManager())
            {
                using (IPersistenceManager ipm = pm.CdrPersistenceManager())
                {
                    List<Dorneno.Kcs.Tasks.Entities.Task> fetchedEntity = new List<Dorneno.Kcs.Tasks.Entities.Task>();
                    // Loads class 1 tasks created since midnight today, whatever their status.
                    // Unlike the open query, no histories are fetched, because only the creator
                    // and the role are compared.
                    IQuery query = ipm.Session.CreateQuery(@"select t from Dorneno.Kcs.Tasks.Entities.Task t where t.class = 1 and t.CreatedDate>=:CreatedDate");
                    query.SetTimeout(-1);
                    // DateTime.Today is midnight of the local date, so "today" follows the
                    // server's clock.
                    query.SetParameter("CreatedDate", DateTime.Today);
                    fetchedEntity = query.List<Dorneno.Kcs.Tasks.Entities.Task>().Distinct().ToList();

                    if (fetchedEntity.Any())
                    {

                        foreach (var userId in userIds)
                        {
                            List<Dorneno.Kcs.Tasks.Entities.Task> list = new List<Dorneno.Kcs.Tasks.Entities.Task>();
                            // Same role rule as in Handle: with code 4, a task counts only if it
                            // was created under the requested role as well as by this user.
                            if (request.FilterBy.ToLowerInvariant() == "4")
                            {
                               list = fetchedEntity.Where(x => x.CreatedById == userId && x.RoleId == request.FilterOption).ToList();
                            }
                            else
                            {
                                list = fetchedEntity.Where(x => x.CreatedById == userId ).ToList();
                            }

                            if (list.Any())
                            {
                                // GetStatistics calls this right after SetOpenCallBackNotes, so
                                // the row and its callback dto may already exist. In that case
                                // Created is set on the same dto, next to Opened. For example, a
                                // user with two open tasks and three created today ends with
                                // Opened 2 and Created 3.
                                if (employeeWiseStatustics.Any(x => x.UserId == userId))
                                {
                                    int index = employeeWiseStatustics.FindIndex(x => x.UserId == userId);

                                    if (employeeWiseStatustics[index].CallbackNoteStatisticDto != null)
                                    {
                                        employeeWiseStatustics[index].CallbackNoteStatisticDto.Created = list.Count();

                                    }
                                    else
                                    {
                                        employeeWiseStatustics[index].CallbackNoteStatisticDto = new EntityStatisticDto()
                                        {
                                            Created = list.Count(),
                                        };
                                    }
                                }
                                else
                                {
                                    // This user had no open callback notes and no earlier row, so
                                    // the row starts with only a created count.
                                    employeeWiseStatustics.Add(new EmployeeWiseEntityStatisticsDto()
                                    {
                                        UserId = userId,
                                        CallbackNoteStatisticDto = new EntityStatisticDto()
                                        {                                          
                                            Created = list.Count(),
                                        },
                                    });
                                }
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Sets the open emails.
        /// </summary>
        /// <param name="userIds">The user ids.</param>
        /// <param name="employeeWiseStatustics">The employee wise statustics.</param>
        private void SetOpenEmails(List<string> userIds, List<EmployeeWiseEntityStatisticsDto> employeeWiseStatustics)
        {
            using (var pm = new PersistenceManager())
            {
                // Email relationships are read from the native store. This method therefore opens
                // the native session, while the other Set methods open the CDR session.
                using (IPersistenceManager ipm = pm.NativePersistenceManager())
                {
                    // Reads every user-mail relationship with no condition. Each row for a user
                    // counts as one open email, so the count is the number of rows that match the
                    // user id.
                    IQuery query = ipm.Session.CreateQuery("select u from Dorneno.Kcs.Email.Entities.UserMailRelationship u");
                    query.SetTimeout(-1);
                    List<Dorneno.Kcs.Email.Entities.UserMailRelationship> fetchedEntity = query.List<Dorneno.Kcs.Email.Entities.UserMailRelationship>().ToList();

                    if (fetchedEntity.Any())
                    {
                        foreach (var userId in userIds)
                        {
                            // For example, three relationship rows whose UserId equals this user
                            // give Opened 3. The sequence is deferred and is evaluated again for
                            // Any and for Count.
                            var list = (fetchedEntity.Where(x => x.UserId == userId));

                            if (list.Any())
                            {
                                if (employeeWiseStatustics.Any(x => x.UserId == userId))
                                {
                                    int index = employeeWiseStatustics.FindIndex(x => x.UserId == userId);
                                    // Opened is assigned, not added to. Repeating Email in
                                    // Condition therefore produces the same count again rather
                                    // than doubling it.
                                    if (employeeWiseStatustics[index].EmailStatisticDto != null)
                                    {
                                        employeeWiseStatustics[index].EmailStatisticDto.Opened = list.Count();
                                    }
                                    else
                                    {
                                        employeeWiseStatustics[index].EmailStatisticDto = new EntityStatisticDto()
                                        {
                                            Opened = list.Count(),
                                        };
                                    }
                                }
                                else
                                {
                                    employeeWiseStatustics.Add(new EmployeeWiseEntityStatisticsDto()
                                    {
                                        UserId = userId,
                                        EmailStatisticDto = new EntityStatisticDto()
                                        {
                                            Opened = list.Count(),
                                        },
                                    });
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the open facebook messages.
        /// </summary>
        /// <param name="userIds">The user ids.</param>
        /// <param name="employeeWiseStatustics">The employee wise statustics.</param>
        private void SetOpenFacebookMessages(List<string> userIds, List<EmployeeWiseEntityStatisticsDto> employeeWiseStatustics)
        {
            using (var pm = new PersistenceManager())
            {
                using (IPersistenceManager ipm = pm.CdrPersistenceManager())
                {
                    string socialMediaContactIds = string.Empty;

                    string sqlQuery = string.Empty;
                    sqlQuery = "select sm from Dorneno.Kcs.SocialMedia.Entities.SocialMediaContact sm where sm.CurrentStatus =:CurrentStatus and sm.Type=:Type";
                    var query = ipm.Session.CreateQuery(sqlQuery + socialMediaContactIds);
                    query.SetTimeout(-1);

                    // Only unhandled Facebook contacts are loaded. Status and type are bound as
                    // query parameters rather than written into the HQL text.
                    query.SetParameter("CurrentStatus", SocialMediaStatus.Unhandled);
                    query.SetParameter("Type", SocialMediaType.Facebook);

                    IList<SocialMediaContact> contactWiseSocialMedia = query.List<SocialMediaContact>();
                    // A null or empty result leaves the statistics list untouched, so users with
                    // no unhandled Facebook contacts get no row from this step.
                    if (contactWiseSocialMedia != null && contactWiseSocialMedia.Count > 0)
                    {
                        foreach (var userId in userIds)
                        {
                            // A contact counts for the user whose id is in its HandlerId; contacts
                            // handled by anyone outside userIds are never counted.
                            var result = contactWiseSocialMedia.Where(x => x.HandlerId == userId);
                            if (result.Any())
                            {
                                if (employeeWiseStatustics.Any(x => x.UserId == userId))
                                {
                                    int index = employeeWiseStatustics.FindIndex(x => x.UserId == userId);
                                    if (employeeWiseStatustics[index].FacebookStatisticDto != null)
                                    {
                                        // Opened becomes this user's number of unhandled contacts.
                                        // GetStatistics later sets Handled on the same dto from
                                        // today's contact moments, so both values end up side by
                                        // side.
                                        employeeWiseStatustics[index].FacebookStatisticDto.Opened = result.Count();
                                    }
                                    else
                                    {
                                        employeeWiseStatustics[index].FacebookStatisticDto = new EntityStatisticDto()
                                        {
                                            Opened = result.Count(),
                                        };
                                    }
                                }
                                else
                                {
                                    employeeWiseStatustics.Add(new EmployeeWiseEntityStatisticsDto()
                                    {
                                        UserId = userId,
                                        FacebookStatisticDto = new EntityStatisticDto()
                                        {
                                            Opened = result.Count(),
                                        },
                                    });
                                }
                            }
                        }
                    }
                                       
                }
            }
        }

        /// <summary>
        /// Sets the open twitter messages.
        /// </summary>
        /// <param name="userIds">The user ids.</param>
        /// <param name="employeeWiseStatustics">The employee wise statustics.</param>
        private void SetOpenTwitterMessages(List<string> userIds, List<EmployeeWiseEntityStatisticsDto> employeeWiseStatustics)
        {
            using (var pm = new PersistenceManager())
            {
                using (IPersistenceManager ipm = pm.CdrPersistenceManager())
                {
                    string socialMediaContactIds = string.Empty;

                    string sqlQuery = string.Empty;
                    // Same query as in the Facebook method; only the Type parameter bound below
                    // differs, so the three social-media methods behave alike.
                    sqlQuery = "select sm from Dorneno.Kcs.SocialMedia.Entities.SocialMediaContact sm where sm.CurrentStatus =:CurrentStatus and sm.Type=:Type";
                    var query = ipm.Session.CreateQuery(sqlQuery + socialMediaContactIds);
                    query.SetTimeout(-1);
                    query.SetParameter("CurrentStatus", SocialMediaStatus.Unhandled);
                    // Restricts the unhandled contacts to the Twitter type, so counts from the
                    // other social-media channels never mix in here.
                    query.SetParameter("Type", SocialMediaType.Twitter);

                    IList<SocialMediaContact> contactWiseSocialMedia = query.List<SocialMediaContact>();
                    if (contactWiseSocialMedia != null && contactWiseSocialMedia.Count > 0)
                    {
                        foreach (var userId in userIds)
                        {
                            // Matches on HandlerId just as the Facebook method does; each
                            // unhandled Twitter contact counts for at most one user.
                            var result = contactWiseSocialMedia.Where(x => x.HandlerId == userId);
                            if (result.Any())
                            {
                                if (employeeWiseStatustics.Any(x => x.UserId == userId))
                                {
                                    int index = employeeWiseStatustics.FindIndex(x => x.UserId == userId);
                                    if (employeeWiseStatustics[index].TwitterStatisticDto != null)
                                    {
                                        // Replaces any earlier opened value with the current
                                        // number of unhandled Twitter contacts for this user.
                                        employeeWiseStatustics[index].TwitterStatisticDto.Opened = result.Count();
                                    }
                                    else
                                    {
                                        employeeWiseStatustics[index].TwitterStatisticDto = new EntityStatisticDto()
                                        {
                                            Opened = result.Count(),
                                        };
                                    }
                                }
                                else
                                {
                                    employeeWiseStatustics.Add(new EmployeeWiseEntityStatisticsDto()
                                    {
                                        UserId = userId,
                                        TwitterStatisticDto = new EntityStatisticDto()
                                        {
                                            Opened = result.Count(),
                                        },
                                    });
                                }
                            }
                        }
                    }
                            
                }
            }
        }

        /// <summary>
        /// Sets the open whats application messages.
        /// </summary>
        /// <param name="userIds">The user ids.</param>
        /// <param name="employeeWiseStatustics">The employee wise statustics.</param>
        private void SetOpenWhatsAppMessages(List<string> userIds, List<EmployeeWiseEntityStatisticsDto> employeeWiseStatustics)
        {
            using (var pm = new PersistenceManager())
            {
                using (IPersistenceManager ipm = pm.CdrPersistenceManager())
                {
                    string socialMediaContactIds = string.Empty;

                    string sqlQuery = string.Empty;
                    sqlQuery = "select sm from Dorneno.Kcs.SocialMedia.Entities.SocialMediaContact sm where sm.CurrentStatus =:CurrentStatus and sm.Type=:Type";
                    var query = ipm.Session.CreateQuery(sqlQuery + socialMediaContactIds);
                    query.SetTimeout(-1);
                    query.SetParameter("CurrentStatus", SocialMediaStatus.Unhandled);
                    // Restricts the unhandled contacts to the WhatsApp type; the rest of the
                    // method follows the same find-or-add pattern as the other social-media
                    // methods.
                    query.SetParameter("Type", SocialMediaType.WhatsApp);

                    IList<SocialMediaContact> contactWiseSocialMedia = query.List<SocialMediaContact>();
                    if (contactWiseSocialMedia != null && contactWiseSocialMedia.Count > 0)
                    {
                        foreach (var userId in userIds)
                        {
                            var result = contactWiseSocialMedia.Where(x => x.HandlerId == userId);
                            if (result.Any())
                            {
                                if (employeeWiseStatustics.Any(x => x.UserId == userId))
                                {
                                    int index = employeeWiseStatustics.FindIndex(x => x.UserId == userId);
                                    // An existing WhatsApp dto keeps any other values it holds and
                                    // only gets a new Opened count; otherwise a new dto is created
                                    // with just that count.
                                    if (employeeWiseStatustics[index].WhatsAppStatisticDto != null)
                                    {
                                        employeeWiseStatustics[index].WhatsAppStatisticDto.Opened = result.Count();
                                    }
                                    else
                                    {
                                        employeeWiseStatustics[index].WhatsAppStatisticDto = new EntityStatisticDto()
                                        {
                                            Opened = result.Count(),
                                        };
                                    }
                                }
                                else
                                {
                                    employeeWiseStatustics.Add(new EmployeeWiseEntityStatisticsDto()
                                    {
                                        UserId = userId,
                                        WhatsAppStatisticDto = new EntityStatisticDto()
                                        {
                                            Opened = result.Count(),
                                        },
                                    });
                                }
                            }
                        }
                    }                    
                }
            }
        }

        /// <summary>
        /// Sets the open ticket messages.
        /// </summary>
        /// <param name="userIds">The user ids.</param>
        /// <param name="employeeWiseStatustics">The employee wise statustics.</param>
        private void SetOpenTicketMessages(List<string> userIds, List<EmployeeWiseEntityStatisticsDto> employeeWiseStatustics)
        {
            using (var pm = new PersistenceManager())
            {
                using (IPersistenceManager ipm = pm.CdrPersistenceManager())
                {
                    // Loads tickets in the literal state 'afgesloten' only if they changed since
                    // midnight today, and tickets in any other state regardless of date. The left
                    // join on HandlerList keeps tickets without handlers in the result.
                    IQuery query = ipm.Session.CreateQuery("SELECT t FROM Ticket t LEFT JOIN t.HandlerList th WHERE (t.LastChangedDate >= :currentDate and t.State = 'afgesloten') or (t.State != 'afgesloten')");
                    query.SetParameter("currentDate", DateTime.Today);
                    query.SetTimeout(-1);

                    // The join produces one row per handler, so the same ticket can repeat.
                    // Distinct keeps one entry per ticket, so no ticket is counted twice for a
                    // user.
                    List<Dorneno.Kcs.Tickets.Entities.Ticket> fetchedEntity = query.List<Dorneno.Kcs.Tickets.Entities.Ticket>().Distinct().ToList();
                    if (fetchedEntity != null && fetchedEntity.Count > 0)
                    {

                        foreach (var userId in userIds)
                        {
                            // A ticket counts for every listed user who appears among its
                            // handlers, so a ticket with several handlers is counted once for each
                            // of them.
                            var list = fetchedEntity.Where(x => x.HandlerList.Any(y => y.HandlerId == userId));

                            if (list.Any())
                            {
                                if (employeeWiseStatustics.Any(x => x.UserId == userId))
                                {
                                    int index = employeeWiseStatustics.FindIndex(x => x.UserId == userId);
                                    if (employeeWiseStatustics[index].TicketStatisticDto != null)
                                    {
                                        // Opened counts this user's tickets in any state other
                                        // than 'afgesloten', and Handled counts those in that
                                        // state. For example, four tickets of which one reached
                                        // that state today give Opened 3 and Handled 1.
                                        employeeWiseStatustics[index].TicketStatisticDto.Opened = list.Where(x => x.State != "afgesloten").Count();
                                        employeeWiseStatustics[index].TicketStatisticDto.Handled = list.Where(x => x.State == "afgesloten").Count();
                                    }
                                    else
                                    {
                                        employeeWiseStatustics[index].TicketStatisticDto = new EntityStatisticDto()
                                        {
                                            Opened = list.Where(x => x.State != "afgesloten").Count(),
                                            Handled = list.Where(x => x.State == "afgesloten").Count(),
                                        };
                                    }
                                }
                                else
                                {
                                    employeeWiseStatustics.Add(new EmployeeWiseEntityStatisticsDto()
                                    {
                                        UserId = userId,
                                        TicketStatisticDto = new EntityStatisticDto()
                                        {
                                            Opened = list.Where(x => x.State != "afgesloten").Count(),
                                            Handled = list.Where(x => x.State == "afgesloten").Count(),
                                        },
                                    });
                                }
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Gets the statistics.
        /// </summary>
        /// <param name="userIds">The user ids.</param>
        /// <param name="contactMomentList">The contact moment list.</param>
        /// <param name="contatTypes">The contat types.</param>
        /// <returns></returns>        
        private List<EmployeeWiseEntityStatisticsDto> GetStatistics(List<string> userIds, IList<ContactMoment> contactMomentList, string contatTypes, FetchEmploeeWiseEntityStatisticRequest request)
        {
            // For example, 'Phone|Email' gives two passes. The order of the channels in Condition
            // decides the order in which rows are added to the result list.
            var contatTypesArray = contatTypes.Split('|');
           
            // The single result list, passed by reference to every Set method; those methods add
            // rows to it or change its rows in place.
            List <EmployeeWiseEntityStatisticsDto> employeeWiseStatustics = new List<EmployeeWiseEntityStatisticsDto>();
            foreach (string type in contatTypesArray)
            {
                ContactTypeOption contactType;
                Enum.TryParse(type, out contactType);
                
                // First stage: channels that have their own store get opened or created counts
                // from a query. Phone, Letter, Counter and Chat have no query here and fall to the
                // default case.
                switch (contactType)
                {
                 case ContactTypeOption.CallbackNote:
                        // Runs before SetCreatedCallBackNotes, which then sets Created on any
                        // callback dto this call made instead of replacing that dto.
                        SetOpenCallBackNotes(userIds, employeeWiseStatustics);
                        SetCreatedCallBackNotes(userIds, employeeWiseStatustics,request);
                        break;
                    case ContactTypeOption.Email:
                        SetOpenEmails(userIds, employeeWiseStatustics);
                        break;
                    case ContactTypeOption.Facebook:
                        SetOpenFacebookMessages(userIds, employeeWiseStatustics);
                        break;
                    case ContactTypeOption.Twitter:
                        SetOpenTwitterMessages(userIds, employeeWiseStatustics);
                        break;
                    case ContactTypeOption.WhatsApp:
                        SetOpenWhatsAppMessages(userIds, employeeWiseStatustics);
                        break;
                    case ContactTypeOption.Ticket:
                        SetOpenTicketMessages(userIds, employeeWiseStatustics);
                        break;
                    default:
                        break;
                }

                // Second stage: handled counts and times are added only when today's
                // employee-filtered contact moments include this channel. It also runs for
                // channels that the first stage skipped, such as Phone or Chat.
                if (contactMomentList.Any(x => x.ContactType == contactType))
                {
                    foreach (var userId in userIds)
                    {
                        // A moment belongs to the user named by its Handler's UserId, not by its
                        // CreatedById, which Handle filtered on. So a moment counts here only if a
                        // listed employee created it and this user handled it.
                        var list = contactMomentList.Where((Func<ContactMoment, bool>)(x => x.Handler.UserId == userId && x.ContactType == contactType));

                        if (list.Any())
                        {
                            // A user with handled moments but no first-stage row gets an empty row
                            // here, so the FindIndex call below always finds an index.
                            if (!employeeWiseStatustics.Any(x => x.UserId == userId))
                            {
                                employeeWiseStatustics.Add(new EmployeeWiseEntityStatisticsDto()
                                {
                                    UserId = userId,
                                });
                            }

                            int index = employeeWiseStatustics.FindIndex(x => x.UserId == userId);



                            // Sets this channel's Handled count. An existing dto keeps its opened
                            // or created values from the first stage. Ticket has no case here, so
                            // the ticket Handled value stays as counted from the tickets.
                            switch (contactType)
                            {
                                case ContactTypeOption.Phone:
                                    if (employeeWiseStatustics[index].PhoneStatisticDto != null)
                                    {
                                        employeeWiseStatustics[index].PhoneStatisticDto.Handled = list.Count();
                                        // Transferred counts the subset of this user's phone
                                        // moments whose source is ManualTransfer. For example,
                                        // five phone moments of which two were manual transfers
                                        // give Handled 5 and Transferred 2.
                                        employeeWiseStatustics[index].PhoneStatisticDto.Transferred = list.Where(x => x.ContactSource == ContactSourceOption.ManualTransfer).Count();
                                    }
                                    else
                                    {
                                        employeeWiseStatustics[index].PhoneStatisticDto = new EntityStatisticDto()
                                        {
                                            Handled = list.Count(),
                                            Transferred = list.Where(x => x.ContactSource == ContactSourceOption.ManualTransfer).Count(),
                                        };
                                    }

                                    break;
                                case ContactTypeOption.CallbackNote:
                                    if (employeeWiseStatustics[index].CallbackNoteStatisticDto != null)
                                    {
                                        // Handled comes from contact moments of the callback-note
                                        // type. It sits beside the Opened and Created values from
                                        // the task queries and does not replace them.
                                        employeeWiseStatustics[index].CallbackNoteStatisticDto.Handled = list.Count();
                                    }
                                    else
                                    {
                                        employeeWiseStatustics[index].CallbackNoteStatisticDto = new EntityStatisticDto()
                                        {
                                            Handled = list.Count(),
                                        };
                                    }

                                    break;

                                case ContactTypeOption.Email:
                                    if (employeeWiseStatustics[index].EmailStatisticDto != null)
                                    {
                                        employeeWiseStatustics[index].EmailStatisticDto.Handled = list.Count();
                                    }
                                    else
                                    {
                                        employeeWiseStatustics[index].EmailStatisticDto = new EntityStatisticDto()
                                        {
                                            Handled = list.Count(),
                                        };
                                    }

                                    break;
                                case ContactTypeOption.Facebook:
                                    if (employeeWiseStatustics[index].FacebookStatisticDto != null)
                                    {
                                        employeeWiseStatustics[index].FacebookStatisticDto.Handled = list.Count();
                                    }
                                    else
                                    {
                                        employeeWiseStatustics[index].FacebookStatisticDto = new EntityStatisticDto()
                                        {
                                            Handled = list.Count(),
                                        };
                                    }
                                    break;
                                case ContactTypeOption.Twitter:
                                    if (employeeWiseStatustics[index].TwitterStatisticDto != null)
                                    {
                                        employeeWiseStatustics[index].TwitterStatisticDto.Handled = list.Count();
                                    }
                                    else
                                    {
                                        employeeWiseStatustics[index].TwitterStatisticDto = new EntityStatisticDto()
                                        {
                                            Handled = list.Count(),
                                        };
                                    }
                                    break;
                                case ContactTypeOption.WhatsApp:
                                    if (employeeWiseStatustics[index].WhatsAppStatisticDto != null)
                                    {
                                        employeeWiseStatustics[index].WhatsAppStatisticDto.Handled = list.Count();
                                    }
                                    else
                                    {
                                        employeeWiseStatustics[index].WhatsAppStatisticDto = new EntityStatisticDto()
                                        {
                                            Handled = list.Count(),
                                        };
                                    }
                                    break;
                                case ContactTypeOption.Letter:
                                    if (employeeWiseStatustics[index].LettersStatisticDto != null)
                                    {
                                        employeeWiseStatustics[index].LettersStatisticDto.Handled = list.Count();
                                    }
                                    else
                                    {
                                        employeeWiseStatustics[index].LettersStatisticDto = new EntityStatisticDto()
                                        {
                                            Handled = list.Count(),
                                        };
                                    }
                                    break;
                                case ContactTypeOption.Counter:
                                    if (employeeWiseStatustics[index].CounterStatisticDto != null)
                                    {
                                        employeeWiseStatustics[index].CounterStatisticDto.Handled = list.Count();
                                    }
                                    else
                                    {
                                        employeeWiseStatustics[index].CounterStatisticDto = new EntityStatisticDto()
                                        {
                                            Handled = list.Count(),
                                        };
                                    }
                                    break;

                                case ContactTypeOption.Chat:
                                    if (employeeWiseStatustics[index].ChatStatisticDto != null)
                                    {
                                        employeeWiseStatustics[index].ChatStatisticDto.Handled = list.Count();
                                    }
                                    else
                                    {
                                        employeeWiseStatustics[index].ChatStatisticDto = new EntityStatisticDto()
                                        {
                                            Handled = list.Count(),
                                        };
                                    }
                                    break;
                                default:
                                    break;
                            }

                            // TotalHandled adds up across every channel in Condition, while the
                            // per-channel Handled values are simply assigned.
                            employeeWiseStatustics[index].TotalHandled += list.Count();

                            foreach (var entity in list)
                            {
                                // A moment's handling time is its end minus its start. The sum
                                // keeps growing for this user across all channels in the request.
                                TimeSpan timeSpan = Convert.ToDateTime(entity.EndDate) - Convert.ToDateTime(entity.StartDate);
                                employeeWiseStatustics[index].TotalHandlingTime += timeSpan;
                            }

                            // Guards the division. The average is recomputed after each channel
                            // from the running totals, so the last channel's pass leaves the
                            // overall figure. For example, phone moments of 10 and 20 minutes give
                            // 30/2 = 15; adding one 30-minute email gives 60/3 = 20 minutes, which
                            // is passed to GetDDHHMMFromMinutes.
                            if (employeeWiseStatustics[index].TotalHandled > 0)
                            {
                                employeeWiseStatustics[index].AverageHandlingTime = DateTimeFunctions.GetDDHHMMFromMinutes(employeeWiseStatustics[index].TotalHandlingTime.TotalMinutes / employeeWiseStatustics[index].TotalHandled);
                            }
                        }
                    }
                }
            }
            // Users with no statistic in any requested channel have no row at all in the returned
            // list.
            return employeeWiseStatustics;
        }

        /// <summary>
        /// Gets the employee identifier list.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <returns></returns>       
        private List<string> GetEmployeeIdList(FetchEmploeeWiseEntityStatisticRequest message)
        {
            var result = new List<string>();
            // Both FilterBy and FilterOption must be non-empty; otherwise the empty list is
            // returned without asking AuthorizationManager.
            if (message != null && !string.IsNullOrEmpty(message.FilterBy) && !string.IsNullOrEmpty(message.FilterOption))
            {
                // The codes are digits, so lower-casing does not change them. Any code other than
                // 2, 3 or 4 leaves the list empty.
                switch (message.FilterBy.ToLowerInvariant())
                {
                    case "2":
                        // FilterOption is read as a department, local group or role identifier
                        // depending on the code, and is passed unchanged to AuthorizationManager.
                        result = AuthorizationManager.GetEmployeeIdListFromDepartment(message.FilterOption);
                        _logger.DebugFormat("Total {0} employee(s) fetched for department {1}", result.Count, message.FilterOption);
                        break;
                    case "3":
                        result = AuthorizationManager.GetUserIdListByLocalGroupId(message.FilterOption);
                        _logger.DebugFormat("Total {0} employee(s) fetched for local group {1}", result.Count, message.FilterOption);
                        break;
                    case "4":
                        result = AuthorizationManager.GetUserIdListByeRole(message.FilterOption);
                        _logger.DebugFormat("Total {0} employee(s) fetched for role {1}", result.Count, message.FilterOption);
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Gets the contact histories of today.
        /// </summary>
        /// <returns></returns>
        private IList<ContactMoment> GetContactHistoriesOfToday()
        {
            using (var pm = new PersistenceManager())
            {
                using (IPersistenceManager ipm = pm.CdrPersistenceManager())
                {
                    // A moment counts for today when it ended at or after local midnight. Moments
                    // that started yesterday and ended today are included, and there is no upper
                    // bound on the end date.
                    string query = @"select c from Dorneno.Kcs.ContactHistory.Entities.ContactMoment c where c.EndDate >=:EndDate";
                    var contactMomentsQuery = ipm.Session.CreateQuery(query);
                    contactMomentsQuery.SetParameter("EndDate", DateTime.Today);
                    contactMomentsQuery.SetTimeout(-1);
                    // The list is returned from inside both using blocks, so the session and the
                    // persistence manager are disposed before Handle filters the moments.
                    return contactMomentsQuery.List<ContactMoment>();
                }
            }
        }

        /// <summary>
        /// Sends the statistic response message.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="employeeEntityStatistics">The employee entity statistics.</param>
        private async Task SendStatisticResponseMessage(FetchEmploeeWiseEntityStatisticRequest message,  List<EmployeeWiseEntityStatisticsDto> employeeEntityStatistics)
        {
            // MessageContext.Current is the Rebus context of the message being handled, so this
            // method works only while Handle runs. The 'rbs2-corr-id' header becomes MessageId so
            // the caller can match the reply. SessionId and UniqueId are copied back from the
            // request.
            var response = new FetchEmploeeWiseEntityStatisticResponse()
            {
                Handler = GetType().FullName,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                SessionId = message.SessionId,
                EmployeeWiseEntityStatisticsDtos = employeeEntityStatistics,
                UniqueId = message.UniqueId
            };
            _logger.Debug("Sending response...");
            // The response goes to the SYSTEMCOMPONENT hub queue through AldevikBus, using the bus
            // this handler was built with.
            await AldevikBus.Send(Bus, HubQueueName.SYSTEMCOMPONENT, response);      
        }        
    }
}
