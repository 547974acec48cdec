/*
 * Runs a recurring contact-history privacy job driven by AutoDeleteContactHistoryRequest messages.
 * Each request checks the license and reads the privacy setting. It then either deletes old
 * ContactMoment rows in batches or, when deletion is not automatic, sends one reminder note to the
 * notes queue on the configured day. The handler then defers a fresh request to itself, so the job
 * repeats only while the license check keeps succeeding.
 */
using System;
using System.Threading.Tasks;
using log4net;
using log4net.Config;
using Rebus.Bus;
using Rebus.Handlers;
using Dorneno.Kcs.ContactHistory.Messages;
using Dorneno.Kcs.Core.Global;
using System.Linq;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration.Dtos;
using NHibernate;
using Dorneno.Kcs.Core.Repository;
using System.Diagnostics;
using Newtonsoft.Json;
using Dorneno.Kcs.Notes.Dtos;
using Dorneno.Kcs.Notes.Messages;
using Dorneno.Kcs.License.Manager;
using Dorneno.Kcs.ContactHistory.Dtos;
using Dorneno.Kcs.ContactHistory.Entities;



namespace Dorneno.Kcs.ContactHistory.Cdr
{
	[Schema(ClassType.DataObject)]
	public class AutoDeleteContactHistoryHandler : IHandleMessages<AutoDeleteContactHistoryRequest>
	{
		private ILog _logger;
		private readonly IBus _bus;
		public IBus Bus{get{return _bus;}}

		public AutoDeleteContactHistoryHandler(IBus bus)
		{
			_bus = bus;
			_logger = LogManager.GetLogger(typeof(AutoDeleteContactHistoryHandler));
		}

        /// <summary>
        /// A request flagged CalledFromStartup skips the work but still schedules the next run. An
        /// unlicensed system neither does the work nor reschedules, which ends the cycle.
        /// </summary>
        public async Task Handle(AutoDeleteContactHistoryRequest requestMessage)
        {
            using(var licenseManager = new KcsLicenseManager())
            {
				if (licenseManager.IsLicensed("Dorneno.Kcs.SystemComponents.Avg") == LicenseAuthenticationResult.Success)
				{
					if (requestMessage.CalledFromStartup == false)
					{
						var settings = PrivacySettings.GetContactHistoryPrivacySetting();
						if (settings.FeatureEnabled)
						{
							try
							{
								if (string.Compare(settings.DeleteType, "Automatic", StringComparison.OrdinalIgnoreCase) == 0)
								{
									DeleteContactHistory(settings);
								}
								else
								{
									// Reached only when DeleteType is not "Automatic", compared
									// case-insensitively. Any frequency outside the four cases
									// sends nothing.
									switch (settings.NotificationFrequency)
									{
										case NotificationFrequency.Daily:
											await CreateNotification(settings);
											break;
										case NotificationFrequency.Weekly:
											if (DateTime.Today.DayOfWeek == DayOfWeek.Monday)
											{
												await CreateNotification(settings);
											}
											break;
										case NotificationFrequency.Monthly:
											if (DateTime.Today.Day == 1)
											{
												await CreateNotification(settings);
											}
											break;
										case NotificationFrequency.Quarterly:
											// Months 1, 4, 7 and 10 give (Month - 1) % 3 == 0. For
											// April, (4 - 1) % 3 = 0, so a note goes out on 1
											// April, while May gives 1 and is skipped.
											if ((DateTime.Today.Month - 1) % 3 == 0)
											{
												if (DateTime.Today.Day == 1)
												{
													await CreateNotification(settings);
												}
											}
											break;
										default:
											break;
									}

								}


							}
							catch (Exception ex)
							{
								// Failures in the delete or notify branch are logged here rather
								// than thrown, so control still reaches the reschedule below.
								_logger.Error(ex);
							}
						}
					}
					// Runs for every licensed request, including startup requests and runs whose
					// work failed, and queues the next job after the delay that
					// PrivacySettings.GetScheduleTime returns.
					await Bus.DeferLocal(PrivacySettings.GetScheduleTime(), new AutoDeleteContactHistoryRequest());
				}
            }
        }
		/// <summary>
		/// If any note with NoteType 3 already exists, this returns without sending. That keeps
		/// reminders from piling up while an earlier one remains.
		/// </summary>
		private async Task CreateNotification(PrivacySettings privacySettings)
		{
            using (var manager = new PersistenceManager())
            using (var session = manager.CdrPersistenceManager())
            {
                var noteCountCheckQuery = session.Session.CreateQuery("SELECT count(*) FROM Dorneno.Kcs.Notes.Entities.NoteEntity ne WHERE ne.NoteType = 3");
                noteCountCheckQuery.SetTimeout(-1); 
                if (Convert.ToInt32(noteCountCheckQuery.UniqueResult()) > 0)
                {
                    return;
                }
            }
			// The notification message becomes both the note's title and its description. The note
			// is wrapped again in a NotificationMessageDto, and both go out in one AddNoteRequest
			// to the NOTES_CDR queue.
			var note = new NoteEntityDto
			{
				Description = privacySettings.NotificationMessage,
                NoteType = NoteType.ContactHistoryPrivacy,
                Title = privacySettings.NotificationMessage,
                CreatedById = "ac47b52f48d749168362245833f47307",
                Status = NoteStatus.Active,
                OnDateTime = DateTime.Now,
                
			};

			var notificationMessage = new NotificationMessageDto
			{
				Publish = PublishTo.QueueSpecificUser,
                HandlerType = HandlerType.Recreate,
				NoteEntity = note
			};

            var noteEntityMessage = new AddNoteRequest
                {
                    NoteEntityDto = note,
                    NotificationMessageDto = notificationMessage,
                    FromHandler = "Dorneno.Kcs.ContactHistory.Cdr",
                    SessionId = SessionTokenManager.StaticSystemSessionId,
                    UserId = "ac47b52f48d749168362245833f47307"
                };
            await AldevikBus.Send(_bus, ComponentQueueName.NOTES_CDR, noteEntityMessage);
		}
		private void DeleteContactHistory(PrivacySettings privacySettings)
		{
			_logger.Debug(">> DeleteContactHistory");
			using (var manager = new PersistenceManager())
			using (var session = manager.CdrPersistenceManager())
			{
				// The cut-off is today at midnight minus DeleteAfterNumberOfDays. With 30 days, a
				// run on 31 March removes rows whose EndDate is before 1 March 00:00 and whose
				// NeverDelete is 0.
				DateTime fromDate = DateTime.Today.AddDays(privacySettings.DeleteAfterNumberOfDays * -1);
				_logger.DebugFormat("Deleting contact history before days: {0}",privacySettings.DeleteAfterNumberOfDays);
				var contactMomentQuery = session.Session.CreateQuery("select cm from Dorneno.Kcs.ContactHistory.Entities.ContactMoment cm WHERE cm.EndDate < :EndDate and cm.NeverDelete = 0");
				contactMomentQuery.SetTimeout(-1);
				contactMomentQuery.SetParameter("EndDate",fromDate);
				int totalCount = 0;
				// The same query, capped at 100 rows, runs again on each pass. The loop stops on
				// the first empty result, or on the first exception, which is logged and not
				// rethrown.
				while (true)
				{
					try
					{
						contactMomentQuery.SetMaxResults(100);
						IList<ContactMoment> foundList = contactMomentQuery.List<ContactMoment>();
						if (foundList != null && foundList.Any())
						{
							session.Delete(foundList);

							totalCount = totalCount + 100;
							_logger.DebugFormat("Deleted records: {0}",totalCount);
						}
						else
						{
							break;
						}
					}
					catch (Exception ex)
					{
						_logger.Error(ex);
						break;
					}
				}
			}
			_logger.Debug("<< DeleteContactHistory");
		}
	}
}
