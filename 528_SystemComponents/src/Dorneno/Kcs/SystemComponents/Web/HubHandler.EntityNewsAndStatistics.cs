/*
 * Forwards response messages from the message bus to hub clients. Rebus calls each Handle method
 * when a message of its type arrives. The method gets a dynamic client object from HubHelper for
 * KcsHub and calls a method on it named after the response. It passes either the whole message or
 * selected properties of it. The handlers share no state and need no call order, so each can be
 * changed on its own.
 */
using System;
using System.Threading.Tasks;
using Rebus.Handlers;
using Dorneno.Kcs.SystemComponents.Messages;
using System.Web.SessionState;
using Dorneno.Kcs.Core.Web;
using Dorneno.Kcs.Core.Captcha;
using System.Runtime.CompilerServices;
using Dorneno.Kcs.Core.Attachment;
using System.Web;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.News.Messages;
using Dorneno.Kcs.News.Dtos;
using Dorneno.Kcs.Email.Dtos;
using Dorneno.Kcs.Email.Messages;
using System.Net.Http.Headers;
using log4net;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Dtos;
using Newtonsoft.Json;
using Dorneno.Kcs.Reports.Messages;
using System.IO.Compression;
using Dorneno.Kcs.Configuration.Messages;
using Dorneno.Kcs.License.Messages;
using Dorneno.Kcs.SystemComponents.Dtos;

namespace Dorneno.Kcs.SystemComponents.Web
{
    public partial class HubHandler : IHandleMessages<LogMainEntityResponse>
    {
        public async Task Handle(LogMainEntityResponse message)
        {
            // Because client is dynamic, mainEntityLoggedResponse is bound by name at run time, so
            // the compiler checks neither the name nor the arguments, and any renaming must be
            // matched on the receiving side.
            dynamic client = HubHelper.GetClient<KcsHub>();
            await client.mainEntityLoggedResponse(message.EntityLogDto);
        }
    }

    public partial class HubHandler : IHandleMessages<FetchNewsDetailResponse>
    {
        public async Task Handle(FetchNewsDetailResponse message)
        {
            dynamic client = HubHelper.GetClient<KcsHub>();
            await client.newsDetailResponse(message.DetailDto);
        }
    }

    public partial class HubHandler : IHandleMessages<UpdateApplicationSettingResponse>
    {
        public async Task Handle(UpdateApplicationSettingResponse message)
        {
            dynamic client = HubHelper.GetClient<KcsHub>();
            // The whole message object is handed over here, unlike the handlers that pass a single
            // DTO property, so the receiver gets every property of
            // UpdateApplicationSettingResponse.
            await client.updateApplicationSettingResponse(message);
        }
    }

    public partial class HubHandler : IHandleMessages<LockEntityResponse>
    {
        public async Task Handle(LockEntityResponse message)
        {
            dynamic client = HubHelper.GetClient<KcsHub>();
            await client.lockEntityResponse(message);
        }
    }

    public partial class HubHandler : IHandleMessages<GetLicenseSpecificFeatureResponse>
    {
        public async Task Handle(GetLicenseSpecificFeatureResponse message)
        {
            dynamic client = HubHelper.GetClient<KcsHub>();
            await client.getLicenseSpecificFeatureResponse(message);
        }
    }

    public partial class HubHandler : IHandleMessages<ActionResponse>
    {
        public async Task Handle(ActionResponse message)
        {
            dynamic client = HubHelper.GetClient<KcsHub>();
            // Two arguments go out by position, the search result first and the action result
            // second, so the receiving method's parameters must follow that order.
            await client.actionResponse(message.SearchResult, message.ActionResultDto);
        }
    }

    public partial class HubHandler : IHandleMessages<SearchMostSelectedResponse>
    {
        public async Task Handle(SearchMostSelectedResponse message)
        {
            dynamic client = HubHelper.GetClient<KcsHub>();
            await client.mostSelectedSearchResponse(message.SearchResultDto);
        }
    }

    public partial class HubHandler : IHandleMessages<SearchFavouriteResponse>
    {
        public async Task Handle(SearchFavouriteResponse message)
        {
            dynamic client = HubHelper.GetClient<KcsHub>();
            await client.favouriteSearchResponse(message.SearchResultDto);
        }
    }

    public partial class HubHandler : IHandleMessages<FetchEmploeeWiseEntityStatisticResponse>
    {
        public async Task Handle(FetchEmploeeWiseEntityStatisticResponse message)
        {
            dynamic client = HubHelper.GetClient<KcsHub>();
            // MaxDate is passed before MinDate, and because the arguments are positional, swapping
            // them here would swap the range the receiver sees.
            await client.emploeeWiseEntityStatisticResponse(message.UserWiseandEntityWiseStatisticDto, message.MaxDate, message.MinDate);
        }
    }

    public partial class HubHandler : IHandleMessages<FetchEntityStatisticResponse>
    {
        public async Task Handle(FetchEntityStatisticResponse message)
        {
            dynamic client = HubHelper.GetClient<KcsHub>();
            // The argument order is the same as in the employee-wise statistic handler: the result
            // DTO, then MaxDate, then MinDate.
            await client.entityStatisticResponse(message.GetEntityStatisticResultDto, message.MaxDate, message.MinDate);
        }
    }

    public partial class HubHandler : IHandleMessages<SummarizeDocumentResponse>
    {
        public async Task Handle(SummarizeDocumentResponse message)
        {
            dynamic client = HubHelper.GetClient<KcsHub>();
            // Awaiting the call means Handle finishes only after the client call's task does, so
            // an exception from that call reaches whatever invoked Handle.
            await client.summarizedDocumentResponse(message.SummarizeDocumentsDto);
        }
    }
}
