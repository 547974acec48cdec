using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Issues.Dtos;
using Dorneno.Kcs.Issues.Messages;
using log4net;
using Newtonsoft.Json.Linq;
using Rebus.Bus;
using Rebus.Handlers;

namespace Dorneno.Kcs.Issues.Fixi
{
    /// <summary>
    /// Answers the issues hub's search with the Fixi issues whose text holds the query (the first
    /// string criterion), read from APIURL/issues?search=...
    /// </summary>
    public class SearchIssueHandler : IHandleMessages<SearchIssueRequest>
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(SearchIssueHandler));
        private readonly IBus _bus;

        public SearchIssueHandler(IBus bus)
        {
            _bus = bus;
        }

        public async Task Handle(SearchIssueRequest message)
        {
            var issues = new List<IssueDto>();
            try
            {
                string query = message.SearchDto != null ? message.SearchDto.GetQuery() : string.Empty;
                using (var client = new WebClient())
                {
                    client.Encoding = System.Text.Encoding.UTF8;
                    var answer = client.DownloadString(HandlerSettings.ApiUrl.TrimEnd('/') + "/issues?search=" + Uri.EscapeDataString(query ?? string.Empty));
                    issues = JArray.Parse(answer).Select(issue => new IssueDto
                    {
                        Id = (string)issue["id"],
                        StringRepresentation = (string)issue["title"],
                        ObjectSource = GetType().Namespace,
                    }).ToList();
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            var response = new SearchIssueResponse(issues)
            {
                Handler = GetType().FullName,
                MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"],
                SessionId = message.SessionId,
                UserId = message.UserId,
                UniqueId = message.UniqueId,
            };
            await _bus.Advanced.Routing.Send(HubQueueName.ISSUE, response);
        }
    }
}
