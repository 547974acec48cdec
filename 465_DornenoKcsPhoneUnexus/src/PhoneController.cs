/*
 * Receives call-status callbacks over HTTP, parses the JSON body into a UxEventCallback and passes
 * each extension status to CallManager.UxDialer.OnEventReceived, grouped by user. Every path
 * answers 200 OK, including an empty body or a payload with no statuses.
 */
using Dorneno.Kcs.Core.Global;
using log4net;
using Newtonsoft.Json;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;

namespace Dorneno.Kcs.Phone.Unexus
{
	public class PhoneController : ApiController
	{
		private static readonly ILog _logger = LogManager.GetLogger(typeof(PhoneController));

		[HttpPost]
		public HttpResponseMessage Webhook()
		{
			_logger.Debug("Received CallbackEvent");

			var bodyAllText = Request.Content.ReadAsStringAsync().Result;

			if (!string.IsNullOrEmpty(bodyAllText))
			{
				var data = JsonConvert.DeserializeObject<UxEventCallback>(bodyAllText);
				if (data == null || data.ExtensionCallStatuses == null || !data.ExtensionCallStatuses.Any())
				{
					return Request.CreateResponse(HttpStatusCode.OK);
				}

				_logger.DebugFormat("message Data: {0}", bodyAllText);

				if (data.ExtensionCallStatuses != null && data.ExtensionCallStatuses.Any())
				{
					var groupedStatuses = data.ExtensionCallStatuses.GroupBy(x => x.User).Select(x => new { user = x.Key, ExtensionCallStatuses = x.ToList() });

					foreach (var groupedStatus in groupedStatuses)
					{
						// Only the first two statuses in a user's group are compared. When both
						// Status1 and Status2 match, just the first entry is forwarded, and no
						// other entry in that group is, even a third that differs.
						if (groupedStatus.ExtensionCallStatuses.Count > 1 && groupedStatus.ExtensionCallStatuses[0].Status1 == groupedStatus.ExtensionCallStatuses[1].Status1 && groupedStatus.ExtensionCallStatuses[0].Status2 == groupedStatus.ExtensionCallStatuses[1].Status2)
						{
							_logger.Debug("Duplicate event found");
							CallManager.UxDialer.OnEventReceived(groupedStatus.ExtensionCallStatuses[0]);
						}
						else
						{
							foreach (var extensionCallStatus in groupedStatus.ExtensionCallStatuses)
							{
								CallManager.UxDialer.OnEventReceived(extensionCallStatus);
							}
						}
					}
				}
			}

			return Request.CreateResponse(HttpStatusCode.OK);
		}
	}
}
