/*
 * Audits bus messages by reading the first DomainAttribute on each Message's type to get a domain
 * and an action type. It asks ApplicationSettings whether that pair is logged and whether content
 * goes with it, then saves a MessageLog row through a CDR persistence session. Content comes from
 * the first non-null property marked with ContentToBeLoggedAttribute and is rendered as plain
 * text, an entity-link summary, search criteria or a settings-driven string form of a DTO. Fields
 * are cut to fixed lengths before saving, and exceptions inside HandleMessage are caught and
 * logged rather than passed back to the bus.
 */
using Dorneno.Kcs.Core.Repository;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Linq;
using log4net;
using System.Reflection;
using System.Text;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Dtos;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Messages;

public sealed class LogMessageHandler : IHandleMessages<Message>
{
    private readonly IBus _bus;
    ILog _logger;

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
        await Task.Run(() => HandleMessage(message));
    }

    void HandleMessage(object msg)
    {
        try
        {
            Message theMessage = msg as Message;

            string domain = string.Empty;
            MessageActionType messageType = MessageActionType.Any;
            string messageName = theMessage.GetType().FullName;
            object[] myAttributes = theMessage.GetType().GetCustomAttributes(typeof(DomainAttribute), false);

            // Only the first DomainAttribute is read. A type without one keeps an empty domain,
            // fails the check below and is never logged.
            if (myAttributes.Any())
            {
                DomainAttribute attribute = myAttributes[0] as DomainAttribute;
                if (attribute != null)
                {
                    domain = StringFunctions.ToString(attribute.EntityFqdn);
                    messageType = attribute.MessageType;
                }
            }
            if (!string.IsNullOrEmpty(messageName) && !string.IsNullOrEmpty(domain))
            {
                using (ApplicationSettings appSettings = new ApplicationSettings())
                {
                    // For entity-link create-or-update messages, the domain is replaced by the
                    // content type of the first link's source object, so logging settings are
                    // looked up per content type. If no content type is found, the domain becomes
                    // empty but the settings lookup still runs.
                    if (StringFunctions.ToEntityFqdn(domain) == EntityFqdn.EntityLink && messageType == MessageActionType.CreateOrUpdateLink)
                    {
                        domain = GetContentTypeFromEntityLinkAttibute(theMessage);

                    }

                    bool logContent;
                    // The settings answer both questions at once: the return value says whether
                    // this domain and action type are logged at all, and logContent says whether
                    // the message body is added.
                    bool isLogEnabled = appSettings.IsLogMessageEnabled(domain, messageType, out logContent);
                    if (isLogEnabled)
                    {
                        MessageLog log = new MessageLog
                        {
                            Name = messageName,
                            UserId = theMessage.UserId,
                            OnDateTime = DateTime.Now,
                            Domain = domain,
                            MessageType = messageType
                        };
                        if (logContent)
                        {
                            log.Content = GetValueFromPropertyAttribute(theMessage);
                        }
                        // A message whose content contains LOGONUSERID in any letter case is not
                        // saved at all, while an enabled message with empty content is saved.
                        if (string.IsNullOrEmpty(log.Content) || (!string.IsNullOrEmpty(log.Content) && !log.Content.ToUpperInvariant().Contains("LOGONUSERID")))
                        {
                            // Save the message
                            ParseMessageLogSize(log);

                            using (PersistenceManager persistenceManager = new PersistenceManager())
                            {
                                using (Dorneno.Kcs.Core.Interfaces.Repository.IPersistenceManager session = persistenceManager.CdrPersistenceManager())
                                {
                                    session.Save(log);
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
    /// Each field that reaches its limit is cut to one character under it. A Name or Domain of 255
    /// or more characters keeps 254, a UserId of 64 or more keeps 63, and Content of 2000 or more
    /// keeps 1999. Shorter values and nulls are left alone.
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
    /// Returns the ObjectContentType of the first entry's source object when the marked property
    /// holds a non-empty List of EntityLinkDto. It returns an empty string otherwise, including for
    /// a null message or any other property type.
    /// </summary>
    private static string GetContentTypeFromEntityLinkAttibute(Message msg)
    {
        string contentType = string.Empty;
        if (msg != null)
        {
            object linkObject = GetNameFromPropertyAttribute(msg);
            if (linkObject != null)
            {
                List<EntityLinkDto> entityLinkDtoList = linkObject as List<EntityLinkDto>;
                if (entityLinkDtoList != null && entityLinkDtoList.Count > 0 && entityLinkDtoList[0].SourceObject != null)
                {
                    contentType = entityLinkDtoList[0].SourceObject.ObjectContentType;
                }
            }
        }
        return contentType;
    }

    /// <summary>
    /// Builds text of the form "Source =&gt; Target1, Target2" from the first entry's source object
    /// and every entry's target object, skipping null entries and targets. The trailing ", " is
    /// removed by cutting at the last comma. With no usable source the text starts directly with
    /// the targets, and a null or empty list gives an empty string.
    /// </summary>
    private string GetValueFromEntityLinkAttribute(List<EntityLinkDto> entityLinkDtoList)
    {
        StringBuilder builder = new StringBuilder();

        if (entityLinkDtoList != null && entityLinkDtoList.Count > 0)
        {
            if (entityLinkDtoList[0].SourceObject != null && entityLinkDtoList[0].SourceObject.ObjectItem != null)
            {
                string sourceObject = GetStringRepresentation(entityLinkDtoList[0].SourceObject.ObjectItem);
                if (!string.IsNullOrEmpty(sourceObject))
                {
                    builder.Append(sourceObject + " => ");
                }
            }
            foreach (EntityLinkDto entityLinkDto in entityLinkDtoList)
            {
                if (entityLinkDto != null && entityLinkDto.TargetObject != null && entityLinkDto.TargetObject.ObjectItem != null)
                {
                    builder.Append(GetStringRepresentation(entityLinkDto.TargetObject.ObjectItem) + ", ");
                }
            }
        }
        string output = builder.ToString();
        if (!string.IsNullOrEmpty(output) && output.EndsWith(", "))
        {
            output = output.Substring(0, output.LastIndexOf(",", StringComparison.OrdinalIgnoreCase));
        }

        return output;
    }

    /// <summary>
    /// Looks at public properties in reflection order that carry exactly one
    /// ContentToBeLoggedAttribute and returns the first non-null value. GetValue is called only
    /// while no value has been found yet, and null is returned if no property qualifies.
    /// </summary>
    private static object GetNameFromPropertyAttribute(Message msg)
    {
        object value = null;
        foreach (PropertyInfo p in msg.GetType().GetProperties().ToList().FindAll(p => p.GetCustomAttributes(typeof(ContentToBeLoggedAttribute), false).Count() == 1))
        {
            if (value == null)
            {
                value = p.GetValue(msg, null);
            }
        }
        return value;
    }

    private string GetValueFromPropertyAttribute(Message msg)
    {
        string returnValue = string.Empty;
        object propertyObject = GetNameFromPropertyAttribute(msg);
        if (propertyObject != null)
        {
            // Any generic type is taken to be an entity-link list; a generic value of any other
            // type fails the as-cast, and the result is an empty string.
            if (propertyObject.GetType().IsGenericType)
            {
                returnValue = GetValueFromEntityLinkAttribute(propertyObject as List<EntityLinkDto>);
            }
            else
            {
                // A non-empty string is logged as it is. An empty string falls through to the DTO
                // branches, where both casts give null and the result is empty.
                string value = propertyObject as string;
                if (!string.IsNullOrEmpty(value))
                {
                    returnValue = value;
                }
                else
                {
                    SearchDto searchDto = propertyObject as SearchDto;
                    returnValue = (searchDto != null) ? GetDataFromSearchDto(searchDto) : GetStringRepresentation(propertyObject as BaseDto);
                }
            }
        }
        return returnValue;
    }

    private string GetStringRepresentation(BaseDto baseData)
    {
        string stringRepresentation = string.Empty;
        if (baseData != null)
        {
            // The display format comes from a setting keyed by the DTO's runtime type name plus
            // "_AuditLog", so a type named FooDto would use FooDto_AuditLog. The DTO applies that
            // value and exposes the result through StringRepresentation.
            string resourceKey = baseData.GetType().Name + "_AuditLog";

            using (ApplicationSettings appSettings = new ApplicationSettings())
            {
                string strinRepresentationValue = appSettings.GetObjectStringRepresentation(resourceKey);
                baseData.SetStringRepresentationValue(strinRepresentationValue);
                stringRepresentation = baseData.StringRepresentation;
            }
        }
        return stringRepresentation;
    }

    private static string GetDataFromSearchDto(SearchDto searchDto)
    {
        string resultData = string.Empty;
        if (searchDto != null)
        {
            if (searchDto.StringCriteriaList != null)
            {
                resultData = searchDto.StringCriteriaList.Where(value => value != null && !string.IsNullOrEmpty(value.Value)).Aggregate(resultData, (current, value) => current + value.Value + ", ");
            }
            if (searchDto.DateCriteriaList != null)
            {
                foreach (DateCriteriaDto value in from value in searchDto.DateCriteriaList
                                                  where value != null
                                                  select value)
                {
                    // A DuringAndIncluding range is written only when both ends are set, as "from
                    // DuringAndIncluding to,". Other date criteria write just their value. Date
                    // parts end in "," with no following space.
                    if (value.CompareType == DateCompareType.DuringAndIncluding)
                    {
                        if (value.Value.HasValue && value.ToDate.HasValue)
                        {
                            resultData = resultData + value.Value + " " + DateCompareType.DuringAndIncluding + " " + value.ToDate + ",";
                        }
                    }
                    else if (value.Value.HasValue)
                    {
                        resultData = resultData + value.Value + ",";
                    }
                }
            }
            if (searchDto.NumericCriteriaList != null)
            {
                // Numeric criteria whose value is -1 are left out.
                resultData = searchDto.NumericCriteriaList.Where(value => value != null && value.Value != -1).Aggregate(resultData, (current, value) => current + value.Value + ", ");
            }
            if (searchDto.BoolCriteriaList != null)
            {
                resultData = searchDto.BoolCriteriaList.Where(value => value != null).Aggregate(resultData, (current, value) => current + value.Value + ", ");
            }
        }
        if (!string.IsNullOrEmpty(resultData))
        {
            // Every part appended above ends with a comma, so one is always found here. Everything
            // from the last comma onward is dropped, turning "a, b, " into "a, b" and "a,b," into
            // "a,b".
            resultData = resultData.Substring(0, resultData.LastIndexOf(",", StringComparison.OrdinalIgnoreCase));
        }
        return resultData;
    }
}
