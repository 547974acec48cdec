/*
 * Rebus handler for the base Message type, so every delivered message that derives from it passes
 * through here and may be written to a message log table. HandleMessage reads the first
 * DomainAttribute declared on the message class to get a domain and action type, and asks
 * ApplicationSettings whether that pair is to be logged and whether content may be added. Content
 * comes by reflection from the first non-null property tagged with ContentToBeLoggedAttribute and
 * is rendered according to its runtime type: an EntityLinkDto list, a string, a SearchDto or a
 * BaseDto with a settings template. The entry's fields are truncated to fixed lengths and saved
 * through a persistence manager. Every failure is logged and swallowed.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

/// <summary>
/// Handles all messages published by KCS Rebus implementation, if enabled logs the messages to the database
/// </summary>
public sealed class LogMessageHandler : IHandleMessages<Message>
{
    /* logger Member variables*/

    private readonly IBus _bus;
    private ILog _logger;

    /// <summary>
    /// Each field is cut to one character below its limit once it reaches that limit: a
    /// 300-character Name becomes 254 characters, UserId keeps 63, Domain 254 and Content 1999.
    /// Null or empty fields and a null entry are left untouched.
    /// </summary>
    private void ParseMessageLogSize(MessageLog messageLog)
    {
        if (messageLog != null)
        {
            if (!string.IsNullOrEmpty(messageLog.Name)
                && messageLog.Name.Length >= 255)
            {
                messageLog.Name = messageLog.Name.Substring(0, 254);
            }
            if (!string.IsNullOrEmpty(messageLog.UserId)
                && messageLog.UserId.Length >= 64)
            {
                messageLog.UserId = messageLog.UserId.Substring(0, 63);
            }
            if (!string.IsNullOrEmpty(messageLog.Domain)
                && messageLog.Domain.Length >= 255)
            {
                messageLog.Domain = messageLog.Domain.Substring(0, 254);
            }
            if (!string.IsNullOrEmpty(messageLog.Content)
                && messageLog.Content.Length >= 2000)
            {
                messageLog.Content = messageLog.Content.Substring(0, 1999);
            }
        }
    }
    #region IBus

    public IBus Bus
    {
        get { return _bus; }
    }

    #endregion

    /// <summary>
    /// Constructor
    /// </summary>
    public LogMessageHandler(IBus bus)
    {
        _bus = bus;
        _logger = LogManager.GetLogger(typeof(LogMessageHandler));
    }

    #region IHandleMessages<Message> Members

    /// <summary>
    /// Handles all messages in a worker thread
    /// </summary>
    /// <param name="message">Message to be handled</param>
    public async Task Handle(Message message)
    {
        // The work runs on a thread-pool thread and is awaited, so Rebus waits for the save;
        // because HandleMessage catches everything, a logging error never fails the message.
        await Task.Run(() => HandleMessage(message));

    }

    private void HandleMessage(object msg)
    {
        try
        {
            Message message = msg as Message;
            // Stays empty when the class has no DomainAttribute, and the check below then skips
            // logging.
            string domain = string.Empty;
            MessageActionType actionType = new MessageActionType();

            //get the DomainAttribute information of the name of the message
            string name = message.GetType().FullName;
            // Passing false means only attributes declared on the message's own class count, not
            // ones on its base classes.
            object[] customAttributes = message.GetType().GetCustomAttributes(typeof(DomainAttribute), false);
            if (customAttributes.Any())
            {
                //take the EntityType and MessageType of the first DomainAttribute
                DomainAttribute domainAttribute = customAttributes[0] as DomainAttribute;
                if (domainAttribute != null)
                {
                    domain = StringFunctions.ToString(domainAttribute.EntityFqdn);
                    actionType = domainAttribute.MessageType;
                }
            }

            if (!string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(domain))
            {
                using (ApplicationSettings settings = new ApplicationSettings())
                {
                    // For link lookups by target link type, the domain becomes the content type of
                    // the first link's source object, so settings are checked per linked content
                    // type; if none can be found, an empty domain is passed on.
                    if (StringFunctions.ToEntityFqdn(domain) == EntityFqdn.Links
                        && actionType == MessageActionType.GetElementsByTargetLinkType)
                    {
                        domain = GetContentTypeFromEntityLinkAttibute(message);
                    }
                    bool isObjectFilteringAllowed;
                    // One settings call decides both whether the message is logged at all and,
                    // through the out value, whether its content may be included.
                    bool logMessage = settings.IsLogMessageEnabled(domain, actionType, out isObjectFilteringAllowed); // get the required content from the request message and save it to MESSAGE_LOG table with current timestamp
                    if (logMessage)
                    {
                        MessageLog messageLog = new MessageLog()
                        {
                            Name = name,
                            UserId = message.UserId,
                            OnDateTime = DateTime.Now,
                            Domain = domain,
                            MessageType = actionType,
                        };
                        // Without object filtering, Content stays unset and the entry records only
                        // name, user, time, domain and type.
                        if (isObjectFilteringAllowed)
                        {
                            messageLog.Content = GetValueFromPropertyAttribute(message);
                        }

                        //Return if the request is for login
                        if (!string.IsNullOrEmpty(messageLog.Content) && messageLog.Content.ToUpperInvariant().Contains("LOGONUSERID"))
                        {
                            return;
                        }

                        // Truncation runs just before the save, after all fields including Content
                        // are set.
                        ParseMessageLogSize(messageLog);
                        using (PersistenceManager pm = new PersistenceManager())
                        {
                            using (var persistenceManager = pm.CdrPersistenceManager())
                            {
                                persistenceManager.Save(messageLog);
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
    /// Returns the ObjectContentType of the first link's source object, or an empty string when the
    /// message is null, no tagged property has a value, the value is not a List of EntityLinkDto,
    /// the list is empty, or the first source is null.
    /// </summary>
    private static string GetContentTypeFromEntityLinkAttibute(Message msg)
    {
        //Handling for EntityLink Type
        string content = string.Empty;
        if (msg != null)
        {
            object propertyValue = GetNameFromPropertyAttribute(msg);
            if (propertyValue != null)
            {
                List<EntityLinkDto> entityLinkDtoList = propertyValue as List<EntityLinkDto>;
                if (entityLinkDtoList != null && entityLinkDtoList.Count > 0)
                {
                    if (entityLinkDtoList[0].SourceObject != null)
                        content = entityLinkDtoList[0].SourceObject.ObjectContentType;
                }
            }
        }

        return content;
    }

    /// <summary>
    /// Builds text of the form "source =&gt; target1, target2". The source comes only from the
    /// first link; each link with a target object adds its rendering and ", ". Example: source "A",
    /// targets "B" and "C" give "A =&gt; B, C, ", which the cut below turns into "A =&gt; B, C".
    /// </summary>
    private string GetValueFromEntityLinkAttribute(List<EntityLinkDto> entityLinkDtoList)
    {
        StringBuilder builder = new StringBuilder();
        if (entityLinkDtoList != null && entityLinkDtoList.Count > 0)
        {
            if (entityLinkDtoList[0].SourceObject != null  && entityLinkDtoList[0].SourceObject.ObjectItem !=null)
            {
                string sourceObjectString = GetStringRepresentation(entityLinkDtoList[0].SourceObject.ObjectItem);
                if (!string.IsNullOrEmpty(sourceObjectString))
                {
                    builder.Append(sourceObjectString + " => ");
                }
            }
       
            foreach (EntityLinkDto entityLinkDto in entityLinkDtoList)
            {
                // Null links or links without a target item are skipped; a target whose rendering
                // is empty still adds ", ".
                if (entityLinkDto != null && entityLinkDto.TargetObject != null && entityLinkDto.TargetObject.ObjectItem != null )
                {
                    builder.Append(GetStringRepresentation(entityLinkDto.TargetObject.ObjectItem) + ", ");
                }
            }
        }
        string content = builder.ToString();
        // Cuts at the last comma to drop the trailing ", ". When only a source was written, the
        // text is kept as it is.
        if (!string.IsNullOrEmpty(content) && content.EndsWith(", ", StringComparison.Ordinal))
        {
            content = content.Substring(0, content.LastIndexOf(",", StringComparison.OrdinalIgnoreCase));
        }
        return content;
    }

    /// <summary>
    /// Only properties with exactly one ContentToBeLoggedAttribute count. The loop visits all of
    /// them but keeps the first non-null value, in the order GetProperties returns them; null when
    /// none has a value.
    /// </summary>
    private static object GetNameFromPropertyAttribute(Message msg)
    {
        object value = null;
        List<System.Reflection.PropertyInfo> propertyList = msg.GetType().GetProperties().ToList().FindAll(p => p.GetCustomAttributes(typeof(ContentToBeLoggedAttribute), false).Count() == 1);
        foreach (System.Reflection.PropertyInfo propertyInfo in propertyList)
        {
            if (value == null)
            {
                value = propertyInfo.GetValue(msg, null);
            }
        }

        return value;
    }

    /// <summary>
    /// Picks a rendering by runtime type. Any generic type is treated as a List of EntityLinkDto,
    /// so another generic type casts to null and yields empty content. An empty string falls
    /// through to the SearchDto and BaseDto checks, and both cast to null.
    /// </summary>
    private string GetValueFromPropertyAttribute(Message msg)
    {
        //Get the value of "ContentToBeLogged" attribute
        string content = string.Empty;
        object value = GetNameFromPropertyAttribute(msg);

        if (value != null)
        {
            if (value.GetType().IsGenericType)
            {
                content = GetValueFromEntityLinkAttribute(value as List<EntityLinkDto>);
            }
            else
            {
                string stringValue = value as string;
                if (!string.IsNullOrEmpty(stringValue))
                {
                    content = stringValue;
                }
                else
                {
                    var tempValue = value as SearchDto;
                    if (tempValue != null)
                    {
                        content = GetDataFromSearchDto(tempValue);
                    }
                    else
                    {
                        //Handle dto object value
                        content = GetStringRepresentation(value as BaseDto);
                    }
                }
            }
        }
        return content;
    }

    /// <summary>
    /// The template key is the DTO's class name plus "_AuditLog", so a UserDto looks up
    /// "UserDto_AuditLog". The template is applied to the DTO itself before its
    /// StringRepresentation is read, and each call opens its own ApplicationSettings.
    /// </summary>
    private string GetStringRepresentation(BaseDto baseData)
    {
        string stringRepresentation = string.Empty;
        if (baseData != null)
        {
            string objectType = baseData.GetType().Name + "_AuditLog";
            using (ApplicationSettings settings = new ApplicationSettings())
            {
                var template = settings.GetObjectStringRepresentation(objectType);
                baseData.SetStringRepresentationValue(template);
                stringRepresentation = baseData.StringRepresentation;
            }
        }
        return stringRepresentation;
    }


    /// <summary>
    /// Appends, in order, non-empty string values, date values, numeric values other than -1, and
    /// all bool values, each followed by a separator. The trailing separator is then cut: string
    /// "x" and number 5 give "x, 5, ", which becomes "x, 5".
    /// </summary>
    private static string GetDataFromSearchDto(SearchDto searchDto)
    {
        string contentString = string.Empty;

        if (searchDto != null)
        {
            //Extracting all the string values from the search dto
            if (searchDto.StringCriteriaList != null)
            {

                contentString = searchDto.StringCriteriaList.Where(value => value != null
                                                                                && !string.IsNullOrEmpty(value.Value))
                                                                    .Aggregate(contentString, (current, value) => current + (value.Value + ", "));
            }

            //Extracting all the datetime values from the search dto and bell them with the corresponding comparision type
            if (searchDto.DateCriteriaList != null)
            {
                // Dates are followed by "," with no space, unlike the other criteria.
                foreach (DateCriteriaDto value in searchDto.DateCriteriaList)
                {
                    if (value != null)
                    {
                        if (value.CompareType == DateCompareType.Between)
                        {
                            // A Between criterion missing either end adds nothing; the result
                            // reads "start Between end".
                            if (value.Value != null && value.ToDate != null)
                            {
                                contentString = contentString + value.Value.ToString() + " "+ DateCompareType.Between +" " +value.ToDate.ToString() + ",";
                            }
                        }
                        else
                        {
                            if (value.Value != null)
                            {
                                contentString = contentString + value.Value.ToString() + ",";
                            }
                        }
                    }
                }
            }

            //Extracting all the numeric values from the search dto
            if (searchDto.NumericCriteriaList != null)
            {

                contentString = searchDto.NumericCriteriaList.Where(value => value != null && value.Value != -1)
                                                                    .Aggregate(contentString, (current, value) => current + (value.Value + ", "));
            }


            //Extracting all the bool values from the search dto
            if (searchDto.BoolCriteriaList != null)
            {

                contentString = searchDto.BoolCriteriaList.Where(value => value != null )
                                                                    .Aggregate(contentString, (current, value) => current + (value.Value + ", "));
            }

            if (!string.IsNullOrEmpty(contentString))
            {
                // Every appended piece ends in a comma, so non-empty text always has one to cut
                // at, and the cut removes the final separator.
                contentString = contentString.Substring(0, contentString.LastIndexOf(",", StringComparison.OrdinalIgnoreCase));
            }

        }
        return contentString;
    }

    #endregion
}
