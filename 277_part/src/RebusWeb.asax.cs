/*
 * Starts a Rebus message bus when the web application starts, and lets SignalR hub methods forward
 * client requests onto it. Application_Start sets log4net global properties and SignalR's JSON and
 * buffer options. It registers HubHandler with an activator kept in a static field, then starts
 * the bus over Azure Service Bus if a URL variable is set, otherwise over MSMQ. KcsHub methods
 * build request messages and pass them to SendMessageFromHub, which joins the connection to a
 * SignalR group and sends the message. Application_Start must have run before any send.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;
using System.Web.Http;
using System.Web.Routing;
using System.Web.Security;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Web;
using Microsoft.AspNet.SignalR;
using Newtonsoft.Json;
using Rebus.Activation;
using Rebus.Compression;
using Rebus.Config;
using Rebus.Messages;
using Dorneno.Kcs.Core.Global;
using log4net;
using Rebus.Retry.Simple;

public class RebusWeb : HttpApplication
{
	/// <summary>
	/// Shared by every request. SendMessageFromHub uses its Bus after Application_Start starts it,
	/// and Application_End disposes it.
	/// </summary>
	private static BuiltinHandlerActivator _adapter = null;

	protected virtual void Application_Start(object sender, EventArgs e)
	{
		try
		{
			// Register global properties
			log4net.GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
			log4net.GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
			log4net.GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

			GlobalHost.DependencyResolver.Register(
				typeof(JsonSerializer),
				() => JsonSerializer.Create(new JsonSerializerSettings
				{
					NullValueHandling = NullValueHandling.Ignore
				}));

			GlobalHost.Configuration.DefaultMessageBufferSize = 5;

			_adapter = new BuiltinHandlerActivator();
			// Each handled message gets a new HubHandler from this factory.
			_adapter.Register(() => new HubHandler());

			RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*web.config");

			var rebusConfigurer = Configure.With(_adapter)
				.Options(o =>
				{
					o.SetNumberOfWorkers(RebusConfigSettings.Workers);
					// A failing message is delivered up to RetryAttempts times, then moved to the
					// "error" queue.
					o.RetryStrategy("error", maxDeliveryAttempts: RebusConfigSettings.RetryAttempts);
				})
				.Logging(l => l.Log4Net())
				.Serialization(s => Rebus.Serialization.Json.NewtonsoftJsonConfigurationExtensions.UseNewtonsoftJson(s, new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
				.Routing(r => r.TypeBasedRoutingFromAppConfig())
				.Events(
					x => x.BeforeMessageSent += (bus, headers, message, context) =>
					{
						// The value "-1" turns expiry off. Any other value is added as the
						// time-to-be-received header, and the message is also marked express.
						if (RebusConfigSettings.TimeToBeReceived != "-1")
						{
							headers.Add(Headers.TimeToBeReceived, RebusConfigSettings.TimeToBeReceived);
							headers.Add(Headers.Express, "rebus-express");
						}

					});

			var azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");

			// A missing, empty or whitespace URL selects MSMQ.
			if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
			{
				var enableMessageCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
				// Compression is on only when the variable equals "true", ignoring case; any other
				// value leaves it off.
				if (!string.IsNullOrEmpty(enableMessageCompression) && string.Compare(enableMessageCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
				{
					rebusConfigurer = rebusConfigurer.Options(o => o.EnableCompression(RebusConfigSettings.MessageCompressionSize));
				}

				// Renewing the peek lock keeps a message locked while a long-running handler is
				// still working on it.
				rebusConfigurer.Transport(t => t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue).AutomaticallyRenewPeekLock()).Start();
			}
			else
			{
				rebusConfigurer.Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue)).Start();
			}

		}
		catch (Exception ex)
		{
			_logger.Error(ex);
			Console.WriteLine(ex);
			// Rethrowing makes startup fail instead of running without a bus.
			throw;
		}
	}

	protected virtual void Application_End(object sender, EventArgs e)
	{
		if (_adapter != null)
			_adapter.Dispose();
	}

	/// <summary>
	/// A fresh GUID has no '|', so the whole id becomes the group name.
	/// </summary>
	public static void SendMessageFromHub<THub>(string connectionId, object msg) where THub : Hub
	{
		var sessionId = Guid.NewGuid().ToString();
		SendMessageFromHub<THub>(connectionId, sessionId, msg);
	}

	public static void SendMessageFromHub<THub>(string connectionId, string sessionId, object msg) where THub : Hub
	{
		// The group is the text before the first '|'. For "abc|42" the group is "abc", while the
		// correlation id stays "abc|42". With no '|' the whole id is used.
		var groupName = sessionId.Split(new[] { '|' })[0];

		// The join is awaited before sending, so a reply sent to the group can reach this
		// connection.
		GlobalHost.ConnectionManager.GetHubContext<THub>().Groups.Add(connectionId, groupName).Wait();

		Dictionary<string, string> headers = new Dictionary<string, string>();
		headers.Add(Headers.CorrelationId, sessionId);
		// Blocks until Send completes, so a send failure surfaces to the hub caller.
		Task.Run(() => _adapter.Bus.Send(msg, headers)).GetAwaiter().GetResult();

		if (EnvironmentVariablesManager.IsContainerEnvironment == false)
		{
			// Only runs outside a container environment, and it is passed the clients of this
			// group.
			HubHelper.IsDeploymentServiceRunning(GlobalHost.ConnectionManager.GetHubContext<THub>().Clients.Group(groupName));
		}

		// Records the connection with its group and the current local time.
		HubHelper.AddConnectionToDictionary(connectionId, groupName, DateTime.Now);
	}

	#region Private Fields

	private static readonly ILog _logger = log4net.LogManager.GetLogger(typeof(RebusWeb));

	#endregion
}

/// <summary>
/// SignalR hub whose methods turn client calls into request messages. The session id and culture
/// come from the connection's query string unless they are passed in, and each message goes out
/// through RebusWeb.SendMessageFromHub.
/// </summary>
public class KcsHub : Hub
{
	#region KcsHub Members

	public void Search(string username, string password, bool rememberMe, bool isSingleSignOn, ApplicationName applicationName, string userId = null)
	{
		using (var authenticationRequest = new Dorneno.Kcs.Users.Messages.AuthenticationRequest
		{
			SessionId = Context.QueryString["SessionId"],
			RememberMe = rememberMe,
			UserName = username,
			UserId = userId,
			Password = password,
			UICulture = Context.QueryString["UICulture"],
			IpAddress = GetIpAddress(),
			IsSingleSignOnAuthentication = isSingleSignOn,
			ApplicationName = applicationName
		})
		{
			RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, authenticationRequest);
		}
	}

	public void UpdateProfile(Dorneno.Kcs.Users.Messages.UpdateProfileRequest request)
	{
		var connectionId = Context.ConnectionId;
		// Only the password fields and the user id are copied from the client's object. Session id
		// and culture are taken from the query string.
		var updateProfileRequest = new Dorneno.Kcs.Users.Messages.UpdateProfileRequest
		{
			SessionId = Context.QueryString["SessionId"],
			UICulture = Context.QueryString["UICulture"],
			CurrentPassword = request.CurrentPassword,
			NewPassword = request.NewPassword,
			LoggedInUserId = request.LoggedInUserId
		};

		RebusWeb.SendMessageFromHub<KcsHub>(connectionId, updateProfileRequest);
	}

	public void SearchRole(string userId)
	{
		using (var request = new Dorneno.Kcs.Users.Messages.SearchRoleRequest
		{
			SessionId = Context.QueryString["SessionId"],
			UICulture = Context.QueryString["UICulture"],
			UserId = userId,
			FetchAll = string.IsNullOrEmpty(userId)
		})
		{
			RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, request);
		}
	}

	public void SendOtp(string emailAddress, string sessionId, string userId)
	{
		// The session id comes from the argument here, not from the query string.
		using (var sendOtpRequest = new Dorneno.Kcs.Users.Messages.SendOtpRequest
		{
			SessionId = sessionId,
			UICulture = Context.QueryString["UICulture"],
			UserId = userId,
			EmailAddress = emailAddress
		})
		{
			RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, sendOtpRequest);
		}
	}

	public void VerifyOtp(string emailAddress, string otp, string sessionId, string userId)
	{
		using (var verifyOtpRequest = new Dorneno.Kcs.Users.Messages.VerifyOtpRequest
		{
			SessionId = sessionId,
			UICulture = Context.QueryString["UICulture"],
			UserId = userId,
			EmailAddress = emailAddress,
			Otp = otp
		})
		{
			RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, verifyOtpRequest);
		}
	}

	#endregion

	#region Protected Methods

	/// <summary>
	/// Returns the Windows identity name of the current HTTP request, or an empty string when there
	/// is no identity.
	/// </summary>
	protected string GetUserName()
	{
		string userName = string.Empty;
        System.Security.Principal.WindowsIdentity token = HttpContext.Current.Request.LogonUserIdentity;
        if (token != null)
        {
            userName = token.Name;
        }

		return userName;
	}
    protected string GetIpAddress()
    {
        string ipAddress;
        object serverRemoteObject;
        // Reads the OWIN environment key for the remote address and falls back to "localhost" when
        // it is absent.
        Context.Request.Environment.TryGetValue("server.RemoteIpAddress", out serverRemoteObject);
        if (serverRemoteObject != null)
        {
            ipAddress = (string)serverRemoteObject;
        }
        else
        {
            ipAddress = "localhost";
        }

        return ipAddress;
    }

    /// <summary>
    /// Does no work on the server; calling it only completes a round trip to the hub.
    /// </summary>
    public void Ping()
    {
    }

    #endregion
}
