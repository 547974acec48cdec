/*
 * Lazily loads and caches the settings dictionary for the "Dorneno.Kcs.Tickets.Cdr" handler, plus
 * the tickets and ticket-sync configuration objects built from it. Reading AppSettings,
 * TicketsConfigurationDto or TicketSyncConfiguration calls FillSettings whenever that cached value
 * is null. The typed properties each read one key and return a default when it is missing or won't
 * parse. RefreshAppSettings reloads everything once the settings have been loaded and passes the
 * old and new logging levels on.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Tickets.Core;
using Dorneno.Kcs.Tickets.Dtos;
using log4net;
using System;

namespace Dorneno.Kcs.Tickets.Cdr
{
	internal static class HandlerSettings
	{
		private static IDictionary<string, string> _settings;
		private static TicketsConfigurationDto _ticketsConfigurationDto = null;
		private static TicketSyncConfigurationDto _ticketSyncConfigurationDto = null;
		private static ILog _logger;

		static HandlerSettings()
		{
			_logger = LogManager.GetLogger(typeof(HandlerSettings));
		}

		internal static IDictionary<string, string> AppSettings
		{
			get
			{
				// While the settings lookup returns null, every access tries the load again.
				if (_settings == null)
					FillSettings();

				return _settings;
			}
		}

		internal static TicketsConfigurationDto TicketsConfigurationDto
		{
			get
			{
				// If the dictionary came back empty, FillSettings leaves this null, so each access
				// reloads the dictionary.
				if (_ticketsConfigurationDto == null)
					FillSettings();

				return _ticketsConfigurationDto;
			}
		}

		internal static TicketSyncConfigurationDto TicketSyncConfiguration
		{
			get
			{
				if (_ticketSyncConfigurationDto == null)
					FillSettings();

				return _ticketSyncConfigurationDto;
			}
		}

		private static void FillSettings()
		{
			_settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Tickets.Cdr");
			if (_settings != null && _settings.Any())
			{
                // Using AppSettings here does not recurse, because _settings was just set to a
                // non-null value. FillSettings has no catch, so a missing key or unreadable
                // TICKETSCONFIGURATION text reaches the property's caller.
                _ticketsConfigurationDto = Serialization.Deserialize<TicketsConfigurationDto>(Convert.ToString(AppSettings["TICKETSCONFIGURATION"]));
				_ticketsConfigurationDto.TicketGroupTitle = Convert.ToString(AppSettings["TITLETEXT"]);
				// GetTicketSyncConfiguration catches its own errors and returns a DTO holding
				// whatever it parsed before failing.
				_ticketSyncConfigurationDto = GetTicketSyncConfiguration(AppSettings["TICKETSYNCCONFIGURATION"]);
			}
		}

		internal static int ResultPerResponse
		{
			get
			{
				// 20 stays when the key is missing or the value isn't an integer, since both
				// exceptions are swallowed.
				int resultPerResponse = 20;
				try
				{
					resultPerResponse = int.Parse(AppSettings["RESULTPERRESPONSE"]);
				}
				catch { }
				return resultPerResponse;
			}
		}

		internal static bool SendIndividualReminder
		{
			get
			{
				bool sendIndividualReminder = false;
				try
				{
					// TryParse writes false for any value it can't parse, so only text such as
					// "true" or "True" turns this on.
					bool.TryParse(AppSettings["SENDINDIVIDUALREMINDER"], out sendIndividualReminder);
				}
				catch { }
				return sendIndividualReminder;
			}
		}


		internal static int FirstReminderDays
		{
			get
			{
				// 0 is the fallback for a missing or non-numeric value.
				int firstReminderDays = 0;
				try
				{
					firstReminderDays = int.Parse(AppSettings["FIRSTREMINDERDAYS"]);
				}
				catch { }
				return firstReminderDays;
			}
		}

		internal static int MaximumReminderCount
		{
			get
			{
				int maximumReminderCount = 0;
				try
				{
					maximumReminderCount = int.Parse(AppSettings["MAXIMUMREMINDERCOUNT"]);
				}
				catch { }
				return maximumReminderCount;
			}
		}

		internal static string ReminderEmailSubject
		{
			get
			{
				string reminderEmailSubject = string.Empty;
				try
				{
                    reminderEmailSubject = Convert.ToString(AppSettings["REMINDEREMAILSUBJECT"]);
				}
				catch { }
				return reminderEmailSubject;
			}
		}

		internal static string ReminderEmailBody
		{
			get
			{
				string reminderEmailBody = string.Empty;
				try
				{
					reminderEmailBody = Convert.ToString(AppSettings["REMINDEREMAILBODY"]);
				}
				catch { }
				return reminderEmailBody;
			}
		}

		internal static bool SendRemindersAutomatically
		{
			get
			{
				bool sendRemindersAutomatically = false;
				try
				{
					bool.TryParse(AppSettings["SENDREMINDERSAUTOMATICALLY"], out sendRemindersAutomatically);
				}
				catch { }
				return sendRemindersAutomatically;
			}
		}

		internal static string TicketReminderScheduleTime
		{
			get
			{
				// The default survives only when the lookup throws; a key that is present with an
				// empty value returns that empty value.
				string ticketReminderScheduleTime = "19:00:00";
				try
				{
					ticketReminderScheduleTime = AppSettings["TICKETREMINDERSCHEDULETIME"];
				}
				catch { }
				return ticketReminderScheduleTime;
			}
		}

		internal static LoggingLevel LoggingLevel
		{
			get
			{
				LoggingLevel loggingLevel = LoggingLevel.Off;
				try
				{
					loggingLevel = (LoggingLevel)Convert.ToInt32(AppSettings["LoggingLevel"]);
				}
				catch { }
				return loggingLevel;
			}
		}

		internal static bool UpdateHandlerOnHandle
		{
			get
			{
				bool updateHandlerOnHandle = false;
				try
				{
					bool.TryParse(AppSettings["UPDATEHANDLERONHANDLE"], out updateHandlerOnHandle);
				}
				catch { }
				return updateHandlerOnHandle;
			}
		}

		internal static void RefreshAppSettings()
		{
			// The old level is read before reloading so it can be passed to ChangeLoggingLevel
			// with the new one. If settings were never loaded, nothing is reloaded, because the
			// next lazy access reads fresh values anyway.
			LoggingLevel oldLoggingLevel = LoggingLevel;
			if (_settings == null)
			{
				return;
			}

			FillSettings();
			XmlFunctions.ChangeLoggingLevel(oldLoggingLevel, LoggingLevel, "logging.config", "");
		}

		/// <summary>
		/// Expects a TicketSyncConfiguration root holding EnableSync, ConnectConfiguration and
		/// SyncCriteriaList/SyncCriteria elements. An empty setting returns a DTO with default
		/// values.
		/// </summary>
		private static TicketSyncConfigurationDto GetTicketSyncConfiguration(String ticketSyncSetting)
		{
			TicketSyncConfigurationDto ticketSyncConfigurationDto = null;
			try
			{
				ticketSyncConfigurationDto = new TicketSyncConfigurationDto();
				if (!string.IsNullOrEmpty(ticketSyncSetting))
				{
					XmlDocument doc = new XmlDocument();
					doc.LoadXml(ticketSyncSetting);
					XmlNode syncNode = doc.SelectSingleNode("TicketSyncConfiguration/EnableSync");
					if (syncNode != null && !string.IsNullOrEmpty(syncNode.InnerText))
					{
						// Convert.ToBoolean accepts only true/false text, in any case; other text
						// throws, and the catch then skips everything parsed after this point.
						ticketSyncConfigurationDto.EnableSync = Convert.ToBoolean(syncNode.InnerText);
					}

					XmlNode connectNode = doc.SelectSingleNode("TicketSyncConfiguration/ConnectConfiguration");
					if (connectNode != null)
					{
						ticketSyncConfigurationDto.ConnectUrl = connectNode.SelectSingleNode("ConnectUrl")?.InnerText;
						ticketSyncConfigurationDto.ConnectSystemCode = connectNode.SelectSingleNode("SystemCode")?.InnerText;
						ticketSyncConfigurationDto.ConnectUser = connectNode.SelectSingleNode("User")?.InnerText;
						ticketSyncConfigurationDto.ConnectPassword = connectNode.SelectSingleNode("Password")?.InnerText;
						ticketSyncConfigurationDto.ConnectCaseCollection = connectNode.SelectSingleNode("CaseCollection")?.InnerText;
						ticketSyncConfigurationDto.ConnectDocumentCollection = connectNode.SelectSingleNode("DocumentCollection")?.InnerText;
						// True only for the text TRUE in any case; a missing element gives false.
						ticketSyncConfigurationDto.EnableHttpsOffloading = string.Equals(connectNode.SelectSingleNode("EnableHttpsOffloading")?.InnerText, "TRUE", StringComparison.OrdinalIgnoreCase);
					}

					ticketSyncConfigurationDto.SyncCriteriaList = new List<TicketSyncCriteriaDto>();
					XmlNodeList criteriaNodeList = doc.SelectNodes("TicketSyncConfiguration/SyncCriteriaList/SyncCriteria");
					if (criteriaNodeList != null && criteriaNodeList.Count > 0)
					{
						foreach (XmlNode criteriaNode in criteriaNodeList)
						{
							// Criteria without a Field element are skipped, while a missing Value
							// or Condition becomes null.
							if (criteriaNode.SelectSingleNode("Field") != null)
							{
								TicketSyncCriteriaDto ticketSyncCriteriaDto = new TicketSyncCriteriaDto();
								ticketSyncCriteriaDto.FieldName = criteriaNode.SelectSingleNode("Field")?.InnerText;
								ticketSyncCriteriaDto.FieldValue = criteriaNode.SelectSingleNode("Value")?.InnerText;
								ticketSyncCriteriaDto.FieldCondition = criteriaNode.SelectSingleNode("Condition")?.InnerText;
								ticketSyncConfigurationDto.SyncCriteriaList.Add(ticketSyncCriteriaDto);
							}

						}
					}
				}
			}
			catch (Exception e)
			{
				_logger.Error(e);
			}
			return ticketSyncConfigurationDto;
		}
	}
}
