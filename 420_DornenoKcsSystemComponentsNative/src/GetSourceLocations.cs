/*
 * Builds the list of source locations per module from configuration. It reads every configuration
 * variable named SOURCELOCATION (in any letter case) that has a value. It matches the variable's
 * namespace against a fixed set of module names and splits the value into pipe-separated location
 * names. Each name is added once per entity name, ignoring case. The collected list is then sent
 * as the reply, even when it is empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Configuration.Entities;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Resources;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;

namespace Dorneno.Kcs.SystemComponents.Native
{
	/// <summary>
	/// Class containing functionality to handle the request for the source locations
	/// </summary>
	public sealed class GetSourceLocations : IHandleMessages<GetSourceLocationsRequest>
	{
		private ILog _logger;
		private readonly IBus _bus;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="bus"></param>
		public GetSourceLocations(IBus bus)
		{
			_bus = bus;
			_logger = LogManager.GetLogger(typeof(GetSourceLocations));
		}

		/// <summary>
		/// Handle request for source locations
		/// </summary>
		/// <param name="requestMessage"></param>
		/// <returns></returns>
		public async Task Handle(GetSourceLocationsRequest requestMessage)
		{
			if (requestMessage == null)
			{
				return;
			}

			Resources.CultureLanguageId = requestMessage.UICulture;

			// These names are matched as substrings of each variable's lower-cased NamespaceFqdn.
			// Matches on "cases" are reported under the entity name "caseentity".
			var modules = new List<string> { "organizations", "persons", "products", "tickets", "cases" };
			var list = new List<SourceLocation>();

			using (PersistenceManager persistenceManagerFactory = new PersistenceManager())
			{
				using (IPersistenceManager persistenceManager = persistenceManagerFactory.NativePersistenceManager())
				{                    
                    // The stored name is upper-cased before comparison, so any casing of
                    // SOURCELOCATION matches. Rows with a null or empty Value are dropped just
                    // after the query.
                    var query = persistenceManager.Session.CreateQuery("SELECT c FROM Dorneno.Kcs.Configuration.Entities.ConfigurationVariable c WHERE upper(c.Name) = :name");
                    query.SetParameter("name", "SOURCELOCATION");
                    query.SetTimeout(-1);
					var configurationValueList = query.List<ConfigurationVariable>().Where(c => !string.IsNullOrEmpty(c.Value));

					foreach (var configurationVariable in configurationValueList.ToList())
					{
						//Check if the namespacefqdn match one of the modules
						foreach (string source in modules)
						{
							// A namespace that contains more than one module name adds its
							// locations under each of those modules.
							if (configurationVariable.NamespaceFqdn.ToLower().Contains(source))
							{
								// Value holds the location names separated by '|'. Each piece
								// becomes one candidate entry for the current module.
								var sourceLocationNamesAsArray = configurationVariable.Value.Split('|');
								for (var i = 0; i < sourceLocationNamesAsArray.Length; i++)
								{
									var sourceLocation = sourceLocationNamesAsArray[i];
									var item = new SourceLocation()
									{
										EntityName = source == "cases" ? "caseentity" : source,
										SourceLocationName = sourceLocation
									};

									// Entries are de-duplicated by entity name plus
									// case-insensitive location name, and the first spelling seen
									// wins. Example: Value "Web|Phone|web" under persons adds
									// persons/Web and persons/Phone, and skips "web".
									if (!list.Exists(l => l.EntityName == item.EntityName && string.Compare(l.SourceLocationName, sourceLocation, StringComparison.OrdinalIgnoreCase) == 0))
									{
										list.Add(item);
									}
								}
							}
						}
					}
				}
			}

			// No exception handling surrounds the query, so a failure leaves Handle before this
			// reply is sent.
			await SendGetSourceLocationsResponse(list, requestMessage);
		}

		/// <summary>
		/// Send response
		/// </summary>
		/// <param name="list">List with source locations</param>
		/// <param name="requestMessage">request message</param>
		/// <returns></returns>
		private async Task SendGetSourceLocationsResponse(List<SourceLocation> list, GetSourceLocationsRequest requestMessage)
		{
			var responseMessage = new GetSourceLocationResponse();
			responseMessage.SourceLocations = list;
			responseMessage.SessionId = requestMessage.SessionId;
			responseMessage.MessageId = requestMessage.MessageId;
			responseMessage.UserId = requestMessage.UserId;
			responseMessage.UICulture = requestMessage.UICulture;
			responseMessage.Handler = GetType().FullName;
			responseMessage.LogOnName = requestMessage.LogOnName;

			await AldevikBus.Reply(_bus, responseMessage);
		}
	}
}
