/*
 * Receives Rebus messages for authentication, profile, search and one-time-password flows and
 * relays each to the client object returned by HubHelper.GetClient<KcsHub>(), calling the client
 * method matching that message type. Each handler fetches the client anew and awaits the call, so
 * an exception from the client fails the handler. No state is kept between messages.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Web;
using Dorneno.Kcs.Users.Messages;
using log4net;
using Rebus.Handlers;
using System;
using System.Threading.Tasks;

public class HubHandler : IHandleMessages<UpdateProfileResponse>, IHandleMessages, IHandleMessages<AuthenticationResponse>, IHandleMessages<SearchStatusUpdated>, IHandleMessages<UserBusinessExceptionMessage>, IHandleMessages<SearchRoleResponse>, IHandleMessages<TokenFailedResponse>, IHandleMessages<SendOtpResponse>, IHandleMessages<VerifyOtpResponse>
{
    public async Task Handle(AuthenticationResponse message)
    {
        SessionToken sessionToken = message.SessionToken;
        // The log-on type is copied onto the session token so the client receives it there; a null
        // token is still forwarded, skipping only this copy.
        if (sessionToken != null)
        {
            sessionToken.LogOnType = message.LogOnType;
        }

        await HubHelper.GetClient<KcsHub>().searchResultFound(message, sessionToken);
    }

    public async Task Handle(SearchStatusUpdated message)
    {
        await HubHelper.GetClient<KcsHub>().updateSearchStatus(message.SearchStatus);
    }

    public async Task Handle(UserBusinessExceptionMessage message)
    {
        // Messages lacking exception details are dropped without notifying the client.
        if (message != null && message.ExceptionDetails != null)
        {
            await HubHelper.GetClient<KcsHub>().userBusinessExceptionReceived(message.ExceptionDetails);
        }
    }

    public async Task Handle(UpdateProfileResponse message)
    {
        await HubHelper.GetClient<KcsHub>().profileResponse(message);
    }

    public async Task Handle(SearchRoleResponse message)
    {
        await HubHelper.GetClient<KcsHub>().searchRoleResponse(message);
    }

    public async Task Handle(TokenFailedResponse message)
    {
        // Only the fact of failure is relayed; nothing from the message is passed on.
        await HubHelper.GetClient<KcsHub>().tokenFailedResponse();
    }

    public async Task Handle(SendOtpResponse message)
    {
        await HubHelper.GetClient<KcsHub>().sendOtpResponse(message);
    }

    public async Task Handle(VerifyOtpResponse message)
    {
        await HubHelper.GetClient<KcsHub>().verifyOtpResponse(message);
    }
}
