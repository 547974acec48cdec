/*
 * Routes bus messages about searches, social media operations and statistics to the object that
 * HubHelper.GetClient<KcsHub>() returns. It calls methods on that object through dynamic dispatch,
 * so the method names are bound only at run time. Rebus picks each Handle overload by the message
 * type declared in the IHandleMessages interfaces. Most handlers either make the call and return a
 * completed task, or await whatever the call returns. MessageHandlingResponse is the exception: it
 * waits on a task completion source carried by the message and then replies on the bus.
 */
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Web;
using Dorneno.Kcs.SocialMedia.Messages;
using Newtonsoft.Json;
using Rebus.Events;
using Rebus.Handlers;
using System;
using System.Web;
using System.Threading.Tasks;

public partial class HubHandler :
                        IHandleMessages<SearchStatusUpdated>,
                        IHandleMessages<SearchStarted>,
                        IHandleMessages<SearchCompleted>,
                        IHandleMessages<SearchRelatedResponse>,

                        //social media
                        IHandleMessages<TokenFailedResponse>,
                        IHandleMessages<SocialMediaBusinessExceptionMessage>,
                        IHandleMessages<SearchSocialMediaResponse>,
                        IHandleMessages<FetchSocialMediaDetailResponse>,
                        IHandleMessages<MessageHandlingResponse>,
                        IHandleMessages<ReplyMessageResponse>,
                        IHandleMessages<CreateSocialMediaMessageResponse>,
                        IHandleMessages<BulkReplyMessageResponse>,
                        IHandleMessages<FetchSocialMediaMessageCountResponse>,
                        IHandleMessages<DeleteSocialMediaMessageResponse>,
                        IHandleMessages<ReassignMessageResponse>,
                        IHandleMessages<ArchiveSocialMediaMessageResponse>,
                        IHandleMessages<UpdateSocialMediaMemoResponse>,
                        IHandleMessages<LinkSocialMediaResponse>,
                        IHandleMessages<FetchStatisticResponse>,
                        IHandleMessages<FetchTwitterStatisticResponse>,
                        IHandleMessages<FetchFacebookStatisticResponse>,
                        IHandleMessages<FetchWhatsAppStatisticResponse>
{
    // The value of the dynamic call is discarded, so the handler completes as soon as the call
    // itself returns.
    public Task Handle(SearchStatusUpdated message)
    {
        // Declaring the local as dynamic lets the member call below compile without a type that
        // defines it; a missing or misnamed member fails only at run time with a
        // RuntimeBinderException.
        dynamic client = HubHelper.GetClient<KcsHub>();

        client.searchSocialMediaStatusUpdated(message);

        return Task.CompletedTask;

    }

    public Task Handle(SearchStarted message)
    {
        Console.WriteLine("message");

            dynamic client = HubHelper.GetClient<KcsHub>();

            client.searchSocialMediaStarted(message);

        return Task.CompletedTask;
    }

    public Task Handle(SearchCompleted message)
    {
        Console.WriteLine("message");

        dynamic client = HubHelper.GetClient<KcsHub>();

        // Completion goes to searchSocialMediaDone, while start and status updates go to their own
        // searchSocialMedia members, so the client can tell the three stages apart.
        client.searchSocialMediaDone(message);

        return Task.CompletedTask;
    }

    public Task Handle(SearchSocialMediaResponse message)
    {
        Console.WriteLine("message");

        dynamic client = HubHelper.GetClient<KcsHub>();

        // Page 1 goes to socialMediaRecieved and any other value, such as 2 or 0, goes to
        // socialMediaChunkRecieved, so only the first page is reported as a fresh result set.
        if (message.Page == 1)
        { 
            client.socialMediaRecieved(message);
        }
        else
        {
            client.socialMediaChunkRecieved(message);
        }

        return Task.CompletedTask;
    }


    // Holds the handler until something else completes the task completion source on the message,
    // then sets Result and replies with the same message object.
    public async Task Handle(MessageHandlingResponse message)
    {
        // Only messages whose runtime type is KcsHub.HandlingResponse carry the
        // TaskCompletionSource used below.
        var handlingResponse = message as KcsHub.HandlingResponse;

        await handlingResponse.TaskCompletionSource.Task.ContinueWith((task) =>
        {
            // The continuation runs only after the antecedent task has finished, so reading Result
            // here does not wait.
            var status = task.Result;
            // A null status counts as success, so the reply never carries a null Result.
            if(status == null)
            {
                message.Result = new ActionResult(ActionStatus.Success);
            }
            else
            {
                message.Result = status;
            }
            // The reply is sent inside the continuation, so it goes out only after Result is set;
            // the outer await ends when this continuation returns.
            Bus.Reply(message);
        }, TaskContinuationOptions.None);

    }

    public async Task Handle(CreateSocialMediaMessageResponse message)
    {
        dynamic client = HubHelper.GetClient<KcsHub>();
        // The client is looked up a second time to pass as the first argument. The awaited value
        // is whatever the dynamic call returns and must be awaitable at run time.
        await client.createSocialMediaMessageResponse(HubHelper.GetClient<KcsHub>(), message.Result, message);
    }


    public async Task Handle(UpdateSocialMediaMemoResponse message)
    {
        dynamic client = HubHelper.GetClient<KcsHub>();
        await client.updateSocialMediaMemoResponse(HubHelper.GetClient<KcsHub>(), message.Result, message);
    }

    public async Task Handle(LinkSocialMediaResponse message)
    {
        dynamic client = HubHelper.GetClient<KcsHub>();
        await client.linkSocialMediaResponse(HubHelper.GetClient<KcsHub>(), message.Result, message);
    }

    public async Task Handle(ReplyMessageResponse message)
    {
        dynamic client = HubHelper.GetClient<KcsHub>();
        await client.replySocialMediaResponse(HubHelper.GetClient<KcsHub>(), message.Result, message);
    }


    public async Task Handle(BulkReplyMessageResponse message)
    {
        dynamic client = HubHelper.GetClient<KcsHub>();
        // Unlike the create, update, link, reply, reassign and archive handlers, this call gets no
        // client argument, only Result and the message.
        await client.bulkReplySocialMediaResponse(message.Result, message);
    }

    

    public async Task Handle(FetchSocialMediaMessageCountResponse message)
    {
        dynamic client = HubHelper.GetClient<KcsHub>();
        // The whole message is passed with no separate Result argument.
        await client.socialMediaMessageCountResponse(message);
    }

    public async Task Handle(DeleteSocialMediaMessageResponse message)
    {
        dynamic client = HubHelper.GetClient<KcsHub>();
        // As with bulk reply, only Result and the message are passed, without the client lookup.
        await client.deleteSocialMediaMessageResponse(message.Result, message);
    }

    public async Task Handle(ReassignMessageResponse message)
    {
        dynamic client = HubHelper.GetClient<KcsHub>();
        await client.reassignMessageResponse(HubHelper.GetClient<KcsHub>(), message.Result, message);
    }

    public async Task Handle(ArchiveSocialMediaMessageResponse message)
    {
        dynamic client = HubHelper.GetClient<KcsHub>();
        await client.archiveSocialMediaMessageResponse(HubHelper.GetClient<KcsHub>(), message.Result, message);
    }

    public  Task Handle(FetchSocialMediaDetailResponse message)
    {
        dynamic client = HubHelper.GetClient<KcsHub>();
        
        // The call result is dropped and a completed task returned, the same pattern the search
        // handlers use.
        client.socialMediaDetailRecieved(message);

        return Task.CompletedTask;
    }

    public Task Handle(SocialMediaBusinessExceptionMessage message)
    {
        dynamic client = HubHelper.GetClient<KcsHub>();
        
        // Business exceptions go to the general clientApplicationEvent member rather than to one
        // named for an operation.
        client.clientApplicationEvent(message);

        return Task.CompletedTask;
    }

    public Task Handle(SearchRelatedResponse message)
    {
        dynamic client = HubHelper.GetClient<KcsHub>();

        // The client lookup is passed first, as the awaited handlers do, but the return value here
        // is not awaited.
        client.getBuddiesResponse(HubHelper.GetClient<KcsHub>(), message);

        return Task.CompletedTask;
    }
    
    public Task Handle(TokenFailedResponse message)
    {
        // failed() is called directly on the lookup result, and the message itself is not passed
        // on.
        HubHelper.GetClient<KcsHub>().failed();

        return Task.CompletedTask;
    }

    public async Task Handle(FetchStatisticResponse message)
    {
        dynamic client = HubHelper.GetClient<KcsHub>();
        // Each of the four statistic handlers passes the client lookup plus the whole message and
        // awaits the result.
        await client.fetchStatisticResponse(HubHelper.GetClient<KcsHub>(), message);
    }

    public async Task Handle(FetchTwitterStatisticResponse message)
    {
        dynamic client = HubHelper.GetClient<KcsHub>();
        await client.fetchTwitterStatisticResponse(HubHelper.GetClient<KcsHub>(), message);
    }

    public async Task Handle(FetchFacebookStatisticResponse message)
    {
        dynamic client = HubHelper.GetClient<KcsHub>();
        await client.fetchFacebookStatisticResponse(HubHelper.GetClient<KcsHub>(), message);
    }

    public async Task Handle(FetchWhatsAppStatisticResponse message)
    {
        dynamic client = HubHelper.GetClient<KcsHub>();
        await client.fetchWhatsAppStatisticResponse(HubHelper.GetClient<KcsHub>(), message);
    }
}
