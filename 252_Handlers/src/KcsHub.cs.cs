/*
 * Exposes a SignalR hub whose client-callable methods turn browser calls into bus request
 * messages. Each method copies its arguments into a request, adds SessionId and UICulture from the
 * connection's query string, and passes it to RebusWeb.SendMessageFromHub. That call adds the
 * connection to a SignalR group for the correlation id and then sends the message, so replies can
 * reach the caller. The connect, reconnect and disconnect overrides keep HubHelper's connection
 * records in step with the session id. Request objects are disposed once the send returns.
 */
using System;
using log4net;
using Dorneno.Kcs.Core.Web;
using Dorneno.Kcs.Email.Dtos;
using Dorneno.Kcs.Email.Messages;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Newtonsoft.Json;
using System.Collections.Generic;

public class KcsHub : Microsoft.AspNet.SignalR.Hub
{
/// <summary>
/// Assigned once per hub instance in the constructor.
/// </summary>
private ILog _logger;

public KcsHub()
{
_logger = LogManager.GetLogger(typeof(KcsHub));
}

#region used in frontend algemeen
/// <summary>
/// messageId is passed as the correlation id, so the caller joins the group named by its text
/// before any '|'. The two-argument overload used elsewhere correlates with a fresh GUID instead.
/// </summary>
public void FetchEmails(string query, Dorneno.Kcs.Core.Global.EmailSource emailSource, bool retrieveMyEmails, string mailboxName, string messageId)
{

using (var message = new FullTextSearchEmailRequest
{ Query=query,
SourceLocation=mailboxName,
RetrieveMyEmails = retrieveMyEmails,
SessionId = Context.QueryString["SessionId"],
UICulture = Context.QueryString["UICulture"],
EmailSource = emailSource,
})
{
// The request is disposed only after this synchronous send returns, so the bus has finished with
// it.
RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, messageId, message);
}
}
public void AssignEmail(string emailUniqueId, string selectedUserId)
{
using (var message = new AssignEmailRequest
{
EmailUniqueId = emailUniqueId,
SessionId = Context.QueryString["SessionId"],
UICulture = Context.QueryString["UICulture"],
SelectedUserId = selectedUserId
})
{
RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, message);
}
}

public void LockEmail(string emailUniqueId)
{
using (var message = new LockEmailRequest
{
EmailUniqueId = emailUniqueId,
SessionId = Context.QueryString["SessionId"],
UICulture = Context.QueryString["UICulture"]
})
{
RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, message);
}
}
public void UnlockEmail(string emailUniqueId)
{
using (var message = new UnlockEmailRequest
{
EmailUniqueId = emailUniqueId,
SessionId = Context.QueryString["SessionId"],
UICulture = Context.QueryString["UICulture"]
})
{
RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, message);
}
}


public void SearchRelatedRequest(string mainItem, string subItemList, string messageId)
{
// Both arguments are JSON text from the client, deserialized here into the main item and the list
// of related items.
var mainSearchobject = JConvert.Deserialize<SearchRelatedObject>(mainItem);

List<SearchRelatedObject> subSearchObjectList = JConvert.Deserialize<List<SearchRelatedObject>>(subItemList);
// Step 1 runs on every call, even when the main item is null. All the messages sent by this method
// share messageId, so they are correlated to the same group.
using (var message = new SearchRelatedEmailToNative()
{
SearchRelatedObjectList = subSearchObjectList,
MainItem = mainSearchobject,
SessionId = Context.QueryString["SessionId"],
UICulture = Context.QueryString["UICulture"],
})
{
RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, messageId, message);
}

//Step 2: Now check if there is any attachment related to this email, then search for the attachments related to email
if (mainSearchobject != null && !string.IsNullOrEmpty(mainSearchobject.ObjectType) && Dorneno.Kcs.Core.Global.StringFunctions.ToEntityFqdn(mainSearchobject.ObjectType) == EntityFqdn.IwEmail)
{
using (var message = new SearchRelatedAttachmentToEmailRequest
{
EmailDto = new EmailDto
{
Id = mainSearchobject.ObjectId,
Header = new EmailHeaderDto()
},
SessionId = Context.QueryString["SessionId"],
UICulture = Context.QueryString["UICulture"]
})
{

RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, messageId, message);

}
}

//Step 3: using a different server call to fetch the counter of the number of related items to Email
//Fire search related request since there is a kendo.mobile.scroller initialized in NotaAanktekening.sml
//Need request for the search related counter even there is no postbox item selected when we load the notes tab
if(IsValidRelatedToEntitySearch(mainSearchobject))
{
using (var message = new SearchRelatedEmailToEntity
{
SearchRelatedObject = mainSearchobject,
SessionId = Context.QueryString["SessionId"],
UICulture = Context.QueryString["UICulture"]
})
{
RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, messageId, message);
}
}
}

/// <summary>
/// Chooses whether Step 3 runs. It returns true only when the main item is non-null, has a
/// non-empty ObjectType, and that type maps to InwExtendedAttributes or NkInformation. A null item
/// or an empty type yields false without calling ToEntityFqdn.
/// </summary>
private bool IsValidRelatedToEntitySearch(SearchRelatedObject mainEntity)
{
var isValid = false;
if(mainEntity != null && !string.IsNullOrEmpty(mainEntity.ObjectType))
{
var entityFqdn = Dorneno.Kcs.Core.Global.StringFunctions.ToEntityFqdn(mainEntity.ObjectType);
if(entityFqdn == EntityFqdn.InwExtendedAttributes || entityFqdn == EntityFqdn.NkInformation)
{
isValid = true;
}
}
return isValid;
}

/// <summary>
/// function to fetch the details of an email item from the selected gridview item rendering from
/// met kendo-ui in ~/pages/email/list.jsp
/// </summary>
/// <param name="partialDto">dto with ID</param>
/// <remarks>see the next links :
/// http://www.telerik.com/forums/hmtlhelper-grid-onchange-and-gettable
/// http://dojo.telerik.com/uqozo
/// </remarks>
public void FetchDetail(EmailDto partialDto)
{
// partialDto must be non-null, because its ObjectSource is read here to pick the Handler.
using (var fetchMail = new FetchEmailRequest
{
PartialDto = partialDto,
SessionId = Context.QueryString["SessionId"],
UICulture = Context.QueryString["UICulture"],
Handler = partialDto.ObjectSource
})
{
RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, fetchMail);
}
}

public void DeleteEmailRequest(string request)
{
// A null or empty payload is dropped silently, and nothing is sent.
if (string.IsNullOrEmpty(request))
return;

var jsonString = request;
var deserializerSetting = new JsonSerializerSettings();
// Auto type handling honours a "$type" property in the client JSON where the declared type
// differs. The binder below limits which types that property can name.
deserializerSetting.TypeNameHandling = TypeNameHandling.Auto;
deserializerSetting.SerializationBinder = new MessageTypeBinder();
using (var deleteEmailRequest = JsonConvert.DeserializeObject<DeleteEmailRequest>(jsonString, deserializerSetting))
{
deleteEmailRequest.SessionId = Context.QueryString["SessionId"];
deleteEmailRequest.UICulture = Context.QueryString["UICulture"];
RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, deleteEmailRequest);
}
}

/// <summary>
/// Resolves any type named by "$type" only when its assembly name begins with the given prefix
/// (ordinal, case-sensitive). A type given without an assembly, which leaves assemblyName null, is
/// rejected with a JsonSerializationException, and that aborts the whole deserialization.
/// </summary>
private sealed class MessageTypeBinder : Newtonsoft.Json.Serialization.DefaultSerializationBinder
{
public override Type BindToType(string assemblyName, string typeName)
{
if (assemblyName == null || !assemblyName.StartsWith("Dorneno.Kcs.", StringComparison.Ordinal))
throw new JsonSerializationException("Type not allowed: " + typeName);
return base.BindToType(assemblyName, typeName);
}
}

public void ArchiveEmailRequest(string emailId)
{
using(var archiveEmailRequest = new ArchiveEmailRequest
{
EntityId=emailId,
SessionId= Context.QueryString["SessionId"],
UICulture= Context.QueryString["UICulture"]
})
{
RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, archiveEmailRequest);
}
}

public void FetchEmailAddress(string query)
{
using(var fetchEmailAddressRequest = new FetchEmailBasketAddressRequest
{
SessionId= Context.QueryString["SessionId"],
UICulture= Context.QueryString["UICulture"],
Query=query
})
{
RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, fetchEmailAddressRequest);
}
}


/// <summary>
/// Passes the client's mailbox list into the request as given.
/// </summary>
public void GetOldestPendingEmail(List<string> mailboxes)
{
using(var getOldestPendingEmailRequest = new GetOldestPendingEmailRequest
{
SessionId= Context.QueryString["SessionId"],
UICulture= Context.QueryString["UICulture"],
Mailboxes=mailboxes
})
{
RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, getOldestPendingEmailRequest);
}
}

public void GetPendingItemsCount(string userId)
{
using (var getPendingEmailCountRequest = new FetchPendingEmailCountRequest
{
UserId=userId,
SessionId = Context.QueryString["SessionId"],
UICulture = Context.QueryString["UICulture"]
})
{
RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, getPendingEmailCountRequest);
}
}
#endregion


/// <summary>
/// Records the new connection against the session id from the query string, so later server pushes
/// for that session can find it.
/// </summary>
public override System.Threading.Tasks.Task OnConnected()
{
var sessionId = Context.QueryString["SessionId"];
HubHelper.AddConnection<KcsHub>(Context.ConnectionId, sessionId);
return (base.OnConnected());
}

/// <summary>
/// A reconnect re-registers the connection the same way a first connect does.
/// </summary>
public override System.Threading.Tasks.Task OnReconnected()
{
var sessionId = Context.QueryString["SessionId"];
HubHelper.AddConnection<KcsHub>(Context.ConnectionId, sessionId);
return (base.OnReconnected());
}

/// <summary>
/// Removes the connection from HubHelper using the same session id it was added under.
/// </summary>
public override System.Threading.Tasks.Task OnDisconnected(bool stopCalled)
{
var sessionId = Context.QueryString["SessionId"];
HubHelper.RemoveConnection<KcsHub>(Context.ConnectionId, sessionId);
HubHelper.RemoveConnectionToDictionary<KcsHub>();
return (base.OnDisconnected(stopCalled));
}

/// <summary>
/// fileDocumentDto must be non-null, since its Id and FileName are read. The correlation id is the
/// session id, so the caller joins the session's group.
/// </summary>
public void downloadFileDocument(FileDocumentDto fileDocumentDto)
{
using (
var downloadFile = new FileDocumentDownloadRequest
{
FileDocument = fileDocumentDto,
FileDocumentId = fileDocumentDto.Id,
FileDocumentName = fileDocumentDto.FileName,
SessionId = Context.QueryString["SessionId"],
UICulture = Context.QueryString["UICulture"]
})
{
RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, downloadFile.SessionId, downloadFile);
}
}

/// <summary>
/// Changes the caller's request object in place before sending it. The session id doubles as the
/// correlation id.
/// </summary>
public void LinkEmail(LinkEmailRequest request)
{
request.SessionId = Context.QueryString["SessionId"];
request.UICulture = Context.QueryString["UICulture"];
RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, request.SessionId, request);

}

public void FetchStatistic(string filterBy, string filterOption, string condition, string uniqueId)
{
using (var messageStatistic = new FetchStatisticRequest
{
SessionId = Context.QueryString["SessionId"],
UICulture = Context.QueryString["UICulture"],
FilterBy = filterBy,
FilterOption = filterOption,
Condition = condition,
UniqueId = uniqueId
})
{
RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, messageStatistic);
}
}
public void FetchEntityStatistic(string filterBy, string filterOption, string condition, string uniqueId)
{
using (var messageStatistic = new FetchEntityStatisticRequest
{
SessionId = Context.QueryString["SessionId"],
UICulture = Context.QueryString["UICulture"],
FilterBy = filterBy,
FilterOption = filterOption,
Condition = condition,
UniqueId = uniqueId
})
{
RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, messageStatistic);
}
}

public void UpdateMemo(string memo, string emailId)
{
using (var updateMemoRequest = new UpdateEmailMemoRequest
{
SessionId = Context.QueryString["SessionId"],
UICulture = Context.QueryString["UICulture"],
Memo = memo,
EmailId = emailId
})
{
RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, updateMemoRequest);
}
}

/// <summary>
/// Has no body. Calling it only sends a round trip over the connection.
/// </summary>
public void Ping()
{
}
}
