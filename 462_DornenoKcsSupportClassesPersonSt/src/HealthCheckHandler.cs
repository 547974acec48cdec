/*
 * Answers a health-check request by running one fixed person search through EdpHelper and logging
 * the outcome, without sending anything on the bus. Handle rebuilds HandlerSettings from the
 * per-call settings dictionary. It runs the probe only when the health check is enabled in those
 * settings or the process runs in a container. All the work runs inside Task.Run, so the blocking
 * search stays off the calling thread. Any exception is logged and swallowed, so the returned task
 * completes normally even when the search fails.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Persons.Messages;
using log4net;
using Rebus.Bus;

namespace Dorneno.Kcs.SupportClasses.PersonStUF
{
	[Schema(ClassType.Messages)]
	public sealed class HealthCheckHandler
	{
		#region Fields

		private readonly IBus _bus;
		private ILog _logger;
		private string _objectSource;
		private HandlerSettings _handlerSettings;


		#endregion
		public HealthCheckHandler(IBus bus, string objectSource)
		{
			_bus = bus;
			this._objectSource = objectSource;
			this._logger = LogManager.GetLogger(typeof(HealthCheckHandler));
		}

		/// <summary>
		/// Handles the HealthCheckRequest message.
		/// </summary>
		/// <param name="message">The message.</param>
		/// <param name="settings">Specifies the settings</param> 
		public async Task Handle(HealthCheckRequest message, IDictionary<string, string> settings)
		{

			await Task.Run(() =>
			{
				try
				{
					this._logger.Debug("Handling health check");

					_handlerSettings = new HandlerSettings(settings);
					// Either condition is enough. In a container the probe runs even when
					// EnabledHealthCheck is false.
					if (_handlerSettings.EnabledHealthCheck || EnvironmentVariablesManager.IsContainerEnvironment == true)
					{
						_logger.Debug("Health check is enabled");

						var searchDto = new SearchDto
						{
							DateCriteriaList = new List<DateCriteriaDto>
							{
								new DateCriteriaDto { 
									Name= "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.DETAILS.DATEOFBIRTH", 
									CompareType= DateCompareType.EqualsTo, 
									Value= Convert.ToDateTime("01-01-1960") }
							}
						};

						EdpHelper edpHelper = new EdpHelper(_handlerSettings, _objectSource);
						var list = edpHelper.SearchPerson(searchDto, "");

						if (list == null)
						{
							this._logger.Debug("Search result received, persons list is null");
						}
						else
						{
							this._logger.Debug("Search result received, Count: " + list.Count);
						}
					}
					else
					{
						_logger.Debug("Health check is not enabled");
					}

				}
				catch (Exception ex)
				{
					this._logger.Error(ex);
				}

				return;

			});
		}
	}
}
