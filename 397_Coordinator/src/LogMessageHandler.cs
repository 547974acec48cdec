/*
 * Writes audit records for bus messages of type Message. HandleMessage reads the DomainAttribute
 * of the concrete message type to get a domain and an action. It asks application settings whether
 * that pair is logged and whether parameter content is included, then saves a MessageLog through
 * the persistence manager. Content comes from the first property marked ContentToBeLogged and is
 * rendered by its type: a plain string, a list of entity links, search criteria, or a DTO string
 * representation. Every failure inside HandleMessage is caught and logged, so audit logging never
 * fails the message itself.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Entities;
using System.Reflection;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Rebus.Handlers;
using Rebus.Bus;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Configuration;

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

    public async Task Handle(Message message)
    {
        // Awaiting Task.Run keeps the handler pending until the record is written. HandleMessage
        // catches its own exceptions, so errors from the audit work do not reach Rebus.
        await Task.Run(() => HandleMessage(message));
    }

    private void HandleMessage(object msg)
    {
        try
        {
            var message = msg as Message;
            var messageType = String.Empty;
            var messageActionType = default(MessageActionType);
            // The full name belongs to the concrete runtime type of the message, not to Message.
            var messageName = message.GetType().FullName;
            // Only attributes declared directly on the concrete type are read (inherit is false),
            // and only the first is used. A type without DomainAttribute leaves messageType empty,
            // so nothing is logged.
            var attributeRetrieved = message.GetType().GetCustomAttributes(typeof(DomainAttribute), false);
            if (attributeRetrieved.Any())
            {
                var attValue = attributeRetrieved[0] as DomainAttribute;
                if (attValue != null)
                {
                    messageType = StringFunctions.ToString(attValue.EntityFqdn);
                    messageActionType = attValue.MessageType;
                }
            }

            if (!string.IsNullOrEmpty(messageName) && !string.IsNullOrEmpty(messageType))
            {
                using (var appSettings = new ApplicationSettings())
                {
                    // For entity-link adds, the domain becomes the content type of the first
                    // link's source object. If the message carries no such list, the domain
                    // becomes empty and settings are looked up with that empty domain.
                    if ((messageType).ToEntityFqdn() == EntityFqdn.EntityLinkDto && messageActionType == MessageActionType.Add)
                    {
                        messageType = GetContentTypeFromEntityLinkAttibute(message);
                    }
                    var enableParamLogging = false;
                    // The return value decides whether a record is saved at all; the out flag
                    // decides whether Content is filled.
                    var messageFound = appSettings.IsLogMessageEnabled(messageType, messageActionType, out enableParamLogging);
                    if (messageFound)
                    {
                        var messageLog = new MessageLog
                        {
                            Name = messageName,
                            UserId = message.UserId,
                            OnDateTime = DateTime.Now,
                            Domain = messageType,
                            MessageType = messageActionType
                        };

                        if (enableParamLogging)
                        {
                            messageLog.Content = GetValueFromPropertyAttribute(message);
                        }

                        // This amounts to "save unless Content contains LOGONUSERID in any letter
                        // case." For example, content "logonUserId=7" produces no record, while a
                        // record with no parameter content always passes.
                        if (string.IsNullOrEmpty(messageLog.Content) || (!string.IsNullOrEmpty(messageLog.Content) && !messageLog.Content.ToUpperInvariant().Contains("LOGONUSERID")))
                        {
                            ParseMessageLogSize(messageLog);

                            using (var persistenceManager = new PersistenceManager())
                            {
                                // A persistence manager and a session are created and disposed for
                                // each saved record.
                                using (var persistence = persistenceManager.CdrPersistenceManager())
                                {
                                    persistence.Save<MessageLog>(messageLog);
                                }
                            }
                        }
                    }
                }
            }
        }
        catch (Exception exception)
        {
            _logger.Error(exception);
        }
    }

    /// <summary>
    /// Truncates four text fields in place. A value that reaches a threshold is cut to one
    /// character below it: a 255- or 300-character Name becomes 254 characters, UserId is capped at
    /// 63, Domain at 254 and Content at 1999. Shorter values and null are left unchanged.
    /// </summary>
    private void ParseMessageLogSize(MessageLog messageLog)
    {
        if (messageLog != null)
        {
            if (!string.IsNullOrEmpty(messageLog.Name) && messageLog.Name.Length >= 255)
            {
                messageLog.Name = messageLog.Name.Substring(0, 254);
            }

            if (!string.IsNullOrEmpty(messageLog.UserId) && messageLog.UserId.Length >= 64)
            {
                messageLog.UserId = messageLog.UserId.Substring(0, 63);
            }

            if (!string.IsNullOrEmpty(messageLog.Domain) && messageLog.Domain.Length >= 255)
            {
                messageLog.Domain = messageLog.Domain.Substring(0, 254);
            }

            if (!string.IsNullOrEmpty(messageLog.Content) && messageLog.Content.Length >= 2000)
            {
                messageLog.Content = messageLog.Content.Substring(0, 1999);
            }
        }
    }

    /// <summary>
    /// Returns the ObjectContentType of the first link's SourceObject when the marked property
    /// holds a List&lt;EntityLinkDto&gt;. Any other value, an empty list or a null source gives an
    /// empty string.
    /// </summary>
    private static string GetContentTypeFromEntityLinkAttibute(Message msg)
    {
        var contentType = string.Empty;
        if (msg != null)
        {
            var retVal = GetNameFromPropertyAttribute(msg);
            if (retVal != null)
            {
                var retList = retVal as List<EntityLinkDto>;
                if (retList != null && retList.Count > 0 && retList[0].SourceObject != null)
                {
                    contentType = retList[0].SourceObject.ObjectContentType;
                }
            }
        }
        return contentType;
    }

    /// <summary>
    /// Builds "source =&gt; target, target" from the first link's source and each link's target,
    /// all rendered through GetStringRepresentation. For a source shown as A and targets B and C,
    /// the builder holds "A =&gt; B, C, " and is cut at the last comma to "A =&gt; B, C". Null
    /// links or targets are skipped; a null or empty list gives an empty string.
    /// </summary>
    private string GetValueFromEntityLinkAttribute(List<EntityLinkDto> entityLinkDtoList)
    {
        var sb = new StringBuilder();
        if (entityLinkDtoList != null && entityLinkDtoList.Count > 0)
        {
            if (entityLinkDtoList[0].SourceObject != null && entityLinkDtoList[0].SourceObject.ObjectItem != null)
            {
                var stringRepresentation = GetStringRepresentation(entityLinkDtoList[0].SourceObject.ObjectItem);
                if (!string.IsNullOrEmpty(stringRepresentation))
                {
                    sb.Append(stringRepresentation + " => ");
                }
            }

            foreach (var entityLinkDto in entityLinkDtoList)
            {
                if (entityLinkDto != null && entityLinkDto.TargetObject != null && entityLinkDto.TargetObject.ObjectItem != null)
                {
                    sb.Append(GetStringRepresentation(entityLinkDto.TargetObject.ObjectItem) + ", ");
                }
            }
        }

        var retVal = sb.ToString();
        if (!string.IsNullOrEmpty(retVal) && retVal.EndsWith(", ", StringComparison.Ordinal))
        {
            // A source without any appended target does not end in ", " and is kept as it is.
            retVal = retVal.Substring(0, retVal.LastIndexOf(",", StringComparison.OrdinalIgnoreCase));
        }
        return retVal;
    }

    /// <summary>
    /// Matches properties declared with exactly one ContentToBeLogged attribute. Because assignment
    /// only happens while retVal is null, a match whose value is null lets a later match supply the
    /// result. The method therefore returns the first non-null value, or null if there is none.
    /// </summary>
    private static object GetNameFromPropertyAttribute(Message msg)
    {
        object retVal = null;
        // Get any member in message object having attribute ContentToBeLogged
        foreach (var propertyInfo in msg.GetType().GetProperties().ToList().FindAll(p => p.GetCustomAttributes(typeof(ContentToBeLoggedAttribute), false).Count() == 1))
        {
            // Get the first one in case more than on has the same attribute
            if (retVal == null)
            {
                retVal = propertyInfo.GetValue(msg, null);
            }
        }

        return retVal;
    }

    private string GetValueFromPropertyAttribute(Message msg)
    {
        string returnValue = string.Empty;
        var retVal = GetNameFromPropertyAttribute(msg);
        if (retVal != null)
        {
        	// Any generic type is cast to List<EntityLinkDto>; a different generic type fails the
        	// cast and ends as an empty string.
        	if(retVal.GetType().IsGenericType)
        	{
        		returnValue = GetValueFromEntityLinkAttribute(retVal as List<EntityLinkDto>);
        	}
            else {
                var retString = retVal as string;
                if (!string.IsNullOrEmpty(retString))
                {
                    returnValue = retString;
                }
                else
                {
                    var searchDto = retVal as SearchDto;
                    // A value that is neither a non-empty string, a SearchDto nor a BaseDto
                    // renders as an empty string.
                    returnValue = searchDto != null ? GetDataFromSearchDto(searchDto) : GetStringRepresentation(retVal as BaseDto);
                }
			}
        }
        return returnValue;


    }

    /// <summary>
    /// Get string representation for given object
    /// </summary>
    private string GetStringRepresentation(BaseDto baseData)
    {
        var retVal = string.Empty;
        if(baseData != null)
        {
            // The settings key is the short type name plus "_AuditLog", for example
            // CustomerDto_AuditLog. The setting is pushed into the DTO, so this changes the DTO's
            // StringRepresentation before it is read back.
            var stringRepresentationKey = baseData.GetType().Name + "_AuditLog";
            using (var appSettings = new ApplicationSettings())
            {
                var objectSettingValue = appSettings.GetObjectStringRepresentation(stringRepresentationKey);
                baseData.SetStringRepresentationValue(objectSettingValue);
                retVal = baseData.StringRepresentation;
            }
        }
        return retVal;
    }

    /// <summary>
    /// Joins criteria in the order string, date, numeric, bool. It skips null entries, empty
    /// strings, numeric values equal to -1 and dates without a value. A Between date needs both
    /// ends and is written as its value, the enum name Between, then ToDate. Date parts end in ","
    /// with no space; all other parts end in ", ".
    /// </summary>
    private static string GetDataFromSearchDto(SearchDto searchDto)
    {
        var returnValue = string.Empty;

        if (searchDto != null)
        {
            if (searchDto.StringCriteriaList != null)
            {
                returnValue = searchDto.StringCriteriaList.Where(value => value != null && !string.IsNullOrEmpty(value.Value)).Aggregate(returnValue, (current, value) => current + value.Value + ", ");
            }

            if (searchDto.DateCriteriaList != null)
            {
                foreach (var dateCriteriaDto in searchDto.DateCriteriaList)
                {
                    if (dateCriteriaDto != null)
                    {
                        if (dateCriteriaDto.CompareType == DateCompareType.Between)
                        {
                            if (dateCriteriaDto.Value.HasValue && dateCriteriaDto.ToDate.HasValue)
                            {
                                returnValue = returnValue + dateCriteriaDto.Value + " " + DateCompareType.Between + " " + dateCriteriaDto.ToDate + ",";
                            }
                        }
                        else
                        {
                            if (dateCriteriaDto.Value.HasValue)
                            {
                                returnValue = returnValue + dateCriteriaDto.Value + ",";
                            }
                        }
                    }
                }
            }

            if (searchDto.NumericCriteriaList != null)
            {
                returnValue = searchDto.NumericCriteriaList.Where(value => value != null && value.Value != -1d).Aggregate(returnValue, (current, value) => current + value.Value + ", ");
            }

            if (searchDto.BoolCriteriaList != null)
            {
                returnValue = searchDto.BoolCriteriaList.Where(value => value != null).Aggregate(returnValue, (current, value) => current + value.Value + ", ");
            }

        }

        // Every appended part ends with a comma, so a non-empty result always has one to cut at.
        // For example, strings x and y plus numeric 3 give "x, y, 3, ", which ends as "x, y, 3".
        if (!string.IsNullOrEmpty(returnValue))
        {
            returnValue = returnValue.Substring(0, returnValue.LastIndexOf(",", System.StringComparison.OrdinalIgnoreCase));
        }

        return returnValue;
    }
}
