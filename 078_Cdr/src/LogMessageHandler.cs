/*
 * Writes a message-log row for bus messages whose type carries a DomainAttribute, when the
 * application settings enable logging for that domain and action. The domain and action come from
 * the attribute, and on audit-log searches the domain is swapped for the searched content type.
 * The settings then say whether to log and whether to add content. Content comes from the first
 * non-null property marked ContentToBeLogged and is turned into text by kind: entity links, plain
 * strings, search criteria or BaseDto string templates. Fields are cut to size before the row is
 * saved, and any exception is logged and swallowed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Entities;
using Rebus.Bus;
using Rebus.Handlers;
using System.Reflection;
using log4net;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Dtos;

public sealed class LogMessageHandler : IHandleMessages<Message>
{
private readonly IBus _bus;
private ILog _logger;

public IBus Bus
{
    get { return _bus; }
}

public LogMessageHandler(IBus bus)
{
    _bus = bus;
    _logger = LogManager.GetLogger(typeof(LogMessageHandler));
}

/// <summary>
/// Message is the common base, so this runs for any message derived from it that Rebus dispatches
/// to this process. The work itself runs on a thread-pool task.
/// </summary>
public async Task Handle(Message message)
{
    await Task.Run(() => HandleMessage(message));
}

/// <summary>
/// Handle de ontvangen berichten en logt ze indien geconfigureerd.
/// </summary>
/// <param name="msg">message</param>
private void HandleMessage(object msg)
{
    try
    {
        var message = msg as Message;
        var domain = string.Empty;
        var messageAction = MessageActionType.Create;
        // Attributes are read from the runtime type only, without inherited ones, and only the
        // first DomainAttribute counts. A message without one keeps an empty domain and so is not
        // logged.
        var fullName = message.GetType().FullName;
        var attributes = message.GetType().GetCustomAttributes(typeof(DomainAttribute), false);

        if (attributes.Any())
        {
            var domainAttr = attributes[0] as DomainAttribute;
            if (domainAttr != null)
            {

                domain = StringFunctions.ToString(domainAttr.EntityFqdn);
                messageAction = domainAttr.MessageType;
            }
        }

        if (!string.IsNullOrEmpty(fullName) && !string.IsNullOrEmpty(domain))
        {
            using (var appSettings = new ApplicationSettings())
            {
                //zoeken is gebaseerd op zowel het domein
                //als het berichttype, daarom wijzen we het
                //berichttype alvast op.
                if ((StringFunctions.ToEntityFqdn(domain) == EntityFqdn.AuditLog) &&
                    (messageAction == MessageActionType.Search))
                {
                    // The replacement is empty when the content is not a non-empty list of entity
                    // links, and that empty value is what the settings are then asked about.
                    domain = GetContentTypeFromEntityLinkAttibute(message);
                }

                bool printAdditionalInfo;
                var isLogEnabled = appSettings.IsLogMessageEnabled(domain, messageAction, out printAdditionalInfo);
                if (isLogEnabled)
                {
                    // at this point we have to check which items should be logged.
                    // in order to log to the database.

                    // this monster will receive all the content bits 
                    var messageLog = new MessageLog
                    {
                        Name = fullName,
                        UserId = message.UserId,
                        OnDateTime = DateTime.Now,
                        Domain = domain,
                        MessageType = messageAction
                    };
                    if (printAdditionalInfo)
                    {
                        messageLog.Content = GetValueFromPropertyAttribute(message);
                    }
                    // The condition reduces to "content empty, or free of LOGONUSERID in any
                    // casing". Rows whose content mentions that word are dropped, and rows without
                    // content are saved.
                    if (string.IsNullOrEmpty(messageLog.Content) ||
                        ((!string.IsNullOrEmpty(messageLog.Content) &&
                        !messageLog.Content.ToUpperInvariant().Contains("LOGONUSERID"))))
                    {
                        // Truncation runs before Save so the stored strings fit the limits
                        // ParseMessageLogSize enforces.
                        ParseMessageLogSize(messageLog);                        
                        using (var manager = new PersistenceManager())
                        {
                            using (var session = manager.CdrPersistenceManager())
                            {
                                session.Save(messageLog);
                            }
                        }
                    }
                }
            }
        }
    }
    catch (Exception ex)
    {
        _logger.Error(ex);
    }

}


/// <summary>
/// A field at or above its limit is cut to one character below it. A 300-character Name and a
/// 255-character Name both become 254 characters, while a 254-character Name stays whole. The
/// limits are 255 for Name and Domain, 64 for UserId and 2000 for Content.
/// </summary>
private void ParseMessageLogSize(MessageLog messageLog)
{
	    if (messageLog != null)
        {   
            if (!string.IsNullOrEmpty(messageLog.Name) && messageLog.Name.Length >= 255 )
            {
                messageLog.Name = messageLog.Name.Substring(0, 254);
            }            
            if (!string.IsNullOrEmpty(messageLog.UserId) && messageLog.UserId.Length >= 64 )
            {
                messageLog.UserId = messageLog.UserId.Substring(0, 63);
            }
            if (!string.IsNullOrEmpty(messageLog.Domain) && messageLog.Domain.Length >= 255 )
            {
                messageLog.Domain = messageLog.Domain.Substring(0, 254);
            }
            if (!string.IsNullOrEmpty(messageLog.Content) && messageLog.Content.Length >= 2000 )
            {
                messageLog.Content = messageLog.Content.Substring(0, 1999);
            }
        }
	
}


/// <summary>
/// This method will get the value from the EntityLinkAttribute and return a type of the
/// search.
/// </summary>
/// <param name="msg"></param>
/// <returns></returns>
private static string GetContentTypeFromEntityLinkAttibute(Message msg)
{
    // Only a List<EntityLinkDto> content value yields a result: the first link's source content
    // type. Any other content, an empty list or a null source gives an empty string.
    var typeOfEntity = string.Empty;
    if (msg != null)
    {
        var name = GetNameFromPropertyAttribute(msg);
        var entityLinks = name as List<EntityLinkDto>;
        if (entityLinks != null)
        {
            if (entityLinks.Count > 0 && entityLinks[0].SourceObject != null)
            {
                typeOfEntity = entityLinks[0].SourceObject.ObjectContentType;
            }
        }
    }
    return typeOfEntity;
}
	        
/// <summary>
/// This method will retreive values from an EntityLinkDto.
/// </summary>
/// <param name="entityLinkDtoList"></param>
/// <returns></returns>
private string GetValueFromEntityLinkAttribute(List<EntityLinkDto> entityLinkDtoList)
{
    // For a source shown as "A" and targets "B" and "C", the builder holds "A => B, C, " and the
    // trim below returns "A => B, C". Only the first link's source is shown. Every target with a
    // non-null ObjectItem is appended, and one whose representation is empty still adds ", ".
    var entityLinkText = new StringBuilder();
    string output;
    if ((entityLinkDtoList != null) && (entityLinkDtoList.Count > 0))
    {
        if ((entityLinkDtoList[0].SourceObject != null) && (entityLinkDtoList[0].SourceObject.ObjectItem != null))
        {
            var text = this.GetStringRepresentation(entityLinkDtoList[0].SourceObject.ObjectItem);
            if (!string.IsNullOrEmpty(text))
            {
                entityLinkText.Append(text + " => ");
            }
        }

        foreach (var item in entityLinkDtoList)
        {
            if ((item != null) && (item.TargetObject != null) && (item.TargetObject.ObjectItem != null))
            {
                var text = this.GetStringRepresentation(item.TargetObject.ObjectItem);
                entityLinkText.Append(text + ", ");
            }
        }
    }

    output = entityLinkText.ToString();
    if (!string.IsNullOrEmpty(output) && output.EndsWith(", ", StringComparison.Ordinal))
    {        
        // Removes the last comma and everything after it. A source without any appended target
        // does not end in ", " and is kept as it is.
        output = output.Substring(0, output.LastIndexOf(",", StringComparison.OrdinalIgnoreCase));
    }
    return output;
}

/// <summary>
/// Returns the first value that has has the ContentToBeLoggedAttribute 
/// in order to create a string that will be logged.
/// </summary>
/// <param name="msg"></param>
/// <returns></returns>
private static object GetNameFromPropertyAttribute(Message msg)
{
    object name = null;

    // Only properties with exactly one directly declared ContentToBeLoggedAttribute are kept.
    // GetProperties gives no guaranteed order, and the loop keeps the first non-null value, so a
    // marked property that is null is passed over. Null comes back when none has a value.
    var finder = msg.GetType().GetProperties().ToList().FindAll(p => p.GetCustomAttributes(typeof(ContentToBeLoggedAttribute), false).Count() == 1);

    foreach (var item in finder)
    {
        if (name == null)
        {
            name = item.GetValue(msg, null);
        }                        
    }
    return name;
}



/// <summary>
/// This method will find and return information to be logged, 
/// depending on the type.
/// </summary>
/// <param name="msg">object</param>
/// <returns></returns>
private string GetValueFromPropertyAttribute(Message msg)
{
    var contentData = string.Empty;
    var name = GetNameFromPropertyAttribute(msg);    
    if (name != null)
    {   
        // Any generic type is taken to be a list of entity links. For other generic types the
        // as-cast yields null and the result is an empty string.
        if (name.GetType().IsGenericType)
        {
            contentData = GetValueFromEntityLinkAttribute(name as List<EntityLinkDto>);
        }
        else
        {
            // An empty string falls through to the later casts, which both yield null, so the
            // content stays empty. Values that are not a string, a SearchDto or a BaseDto also end
            // as empty.
            var place = name as string;
            if (!string.IsNullOrEmpty(place))
            {
                contentData = place;
            }
            else
            {
                var searchDto = name as SearchDto;
                if (searchDto != null)
                {
                    contentData = GetDataFromSearchDto(searchDto);
                }
                else
                {
                    contentData = GetStringRepresentation(name as BaseDto);
                }
            }
        }
    }
    return contentData;
}

/// <summary>
/// This method will use the ApplicationSettings to get the actual string representation
/// and set that to the given baseData object.
/// </summary>
/// <param name="baseData"></param>
/// <returns></returns>
private string GetStringRepresentation(BaseDto baseData)
{
    var output = string.Empty;
    if (baseData != null)
    {
        // The template key is the runtime type name plus "_AuditLog", so a class named FooDto
        // looks up FooDto_AuditLog. The DTO itself is updated with that template before its
        // StringRepresentation is read.
        var objectType = baseData.GetType().Name + "_AuditLog";
        using (ApplicationSettings appSettings = new ApplicationSettings())
        {
            var stringRepresentation = appSettings.GetObjectStringRepresentation(objectType);
            baseData.SetStringRepresentationValue(stringRepresentation);
            output = baseData.StringRepresentation;
        }
    }
    return output;
}


/// <summary>
/// This method loops trough all possible wanted properties and returns a 
/// formatted string
/// </summary>
/// <param name="searchDto"></param>
/// <returns></returns>
private static string GetDataFromSearchDto(SearchDto searchDto)
{
    // String, numeric and bool criteria are joined with ", ", date criteria with "," only. String
    // entries with empty values and numeric entries equal to -1 are skipped. For strings "x" and
    // "y" plus numeric 5 the text is "x, y, 5, ", and the final cut returns "x, y, 5".
    var output = string.Empty;
    if (searchDto != null)
    {
        if (searchDto.StringCriteriaList != null)
        {
            output = searchDto.StringCriteriaList
                        .Where(value => value != null && !string.IsNullOrEmpty(value.Value))
                        .Aggregate(output, (current, value) => (current + value.Value + ", "));
        }
        if (searchDto.DateCriteriaList != null)
        {
            foreach (var value in searchDto.DateCriteriaList)
            {
                if (value != null)
                {
                    // A Between criterion is written as "from Between to," with the enum name
                    // inserted as text, and only when both ends are set. Other compare types write
                    // just the single date.
                    if (value.CompareType == DateCompareType.Between)
                    {
                        if (value.Value.HasValue && value.ToDate.HasValue)
                        {
                            output = output + value.Value + " " + DateCompareType.Between + " " + value.ToDate + ",";
                        }
                    }
                    else if (value.Value.HasValue)
                    {
                        output = output + value.Value.ToString() + ",";
                    }
                }
            }
        }

        if (searchDto.NumericCriteriaList != null)
        {
            output = searchDto.NumericCriteriaList
                        .Where(value => value != null && value.Value != -1)
                        .Aggregate(output, (current, value) => (current + value.Value.ToString() + ", "));
        }

        if (searchDto.BoolCriteriaList != null)
        {
            output = searchDto.BoolCriteriaList
                        .Where(value => value != null)
                        .Aggregate(output, (current, value) => (current + value.Value + ", "));
        }
    }
    // Keeps everything before the last comma, which drops the trailing separator. An empty result
    // is returned as it is.
    if (!string.IsNullOrEmpty(output))
    {
        output = output.Substring(0, output.LastIndexOf(",", StringComparison.OrdinalIgnoreCase));
    }
    return output;
}

}
