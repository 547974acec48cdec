/*
 * Records incoming bus messages as MessageLog rows when configuration enables logging for the
 * message's domain and action. Handle moves the work onto a thread-pool task. HandleMessage reads
 * the message type's DomainAttribute to get a domain and an action, and for link messages it swaps
 * the domain for the content type of the first link's source. It then asks ApplicationSettings
 * whether to log and whether to include content, builds readable text from the property marked
 * ContentToBeLogged, trims the fields to length limits and saves the row. Every exception inside
 * HandleMessage is caught and logged, so a failed log write does not fail message handling.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;

/// <summary>
/// Background handler for the service.
/// </summary>
public sealed class LogMessageHandler : IHandleMessages<Message>
{
    #region private Fields

    private readonly IBus _bus;
    private log4net.ILog _logger;

    #endregion

    #region Public Properties

    /// <summary>
    /// Gets the bus.
    /// </summary>
    /// <value>
    /// The bus.
    /// </value>
    public IBus Bus
    {
        get
        {
            return _bus;
        }
    }

    #endregion

    #region Constructor

    /// <summary>
    /// Initializes a new instance of the LogMessageHandler class.
    /// </summary>
    /// <param name="bus">The bus.</param>
    public LogMessageHandler(IBus bus)
    {
        _bus = bus;
        _logger = LogManager.GetLogger(typeof(LogMessageHandler));
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Handles the specified message.
    /// </summary>
    /// <param name="message">The message.</param>
    /// <returns></returns>
    public async Task Handle(Message message)
    {
        // Awaiting the task keeps the handler open until the entry is saved or its failure has
        // been logged.
        await Task.Run(() => HandleMessage(message));
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// Handles the message.
    /// </summary>
    /// <param name="msg">The message.</param>
    private void HandleMessage(object msg)
    {
        try
        {
            // Handle always passes a Message, so the cast succeeds unless the message is null; a
            // null then throws at GetType and is only logged.
            Message message = msg as Message;
            string content = string.Empty;
            // The action keeps its default and the domain stays empty when the type has no
            // DomainAttribute, and such messages are then skipped by the check below.
            MessageActionType messageActionType = default(MessageActionType);
            string contentType = message.GetType().FullName;

            // Passing false ignores attributes declared on base classes, and only the first
            // attribute found is used.
            object[] attributes = message.GetType().GetCustomAttributes(typeof(DomainAttribute), false);

            if (attributes.Any())
            {
                DomainAttribute da = attributes[0] as DomainAttribute;

                if (da != null)
                {
                    content = StringFunctions.ToString(da.EntityFqdn);
                    messageActionType = da.MessageType;

                }
            }

            // contentType is a concrete type's full name and so is never empty; in practice this
            // check skips messages whose domain came out empty.
            if (!string.IsNullOrEmpty(contentType) && !string.IsNullOrEmpty(content))
            {
                using (ApplicationSettings applicationSettings = new ApplicationSettings())
                {
                    // For link messages, the enablement check below looks up the first link's
                    // source content type instead of the general Link domain; that value is empty
                    // when the logged property is not a non-empty List<EntityLinkDto> with a
                    // source on its first entry.
                    if (StringFunctions.ToEntityFqdn(content) == EntityFqdn.Link && messageActionType == MessageActionType.Link)
                    {
                        content = GetContentTypeFromEntityLinkAttibute(message);
                    }

                    bool shouldContentBeLogged;

                    // The return value decides whether anything is logged, and the out flag
                    // decides whether content text is added.
                    if (applicationSettings.IsLogMessageEnabled(content, messageActionType, out shouldContentBeLogged))
                    {
                        // OnDateTime uses local server time.
                        MessageLog newMessageLog = new MessageLog()
                        {
                            Name = contentType,
                            UserId = message.UserId,
                            OnDateTime = DateTime.Now,
                            Domain = content,
                            MessageType = messageActionType
                        };

                        // When this flag is off, Content stays unset and only name, user, time,
                        // domain and action are stored.
                        if (shouldContentBeLogged)
                        {
                            newMessageLog.Content = GetValueFromPropertyAttribute(message);
                        }

                        // This is failsafe mechanism, if the messageContent contains LogonUserId property and we are converting it using xml serializer
                        // Secure information will be logged
                        if (string.IsNullOrEmpty(newMessageLog.Content) || (!string.IsNullOrEmpty(newMessageLog.Content) && !newMessageLog.Content.ToUpperInvariant().Contains("LOGONUSERID")))
                        {
                            // Trimming runs after the LOGONUSERID test, so a marker that sits past
                            // the cut-off point still blocks the save.
                            ParseMessageLogSize(newMessageLog);
                            // New managers are created for each logged message and disposed right
                            // after the single save.
                            using (PersistenceManager persistenceManager = new PersistenceManager())
                            {
                                using (var manager = persistenceManager.CdrPersistenceManager())
                                {
                                    manager.Save(newMessageLog);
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
    /// Parses the size of the message log.
    /// </summary>
    /// <param name="messageLog">The message log.</param>
    private void ParseMessageLogSize(MessageLog messageLog)
    {
        if (messageLog != null)
        {
            // Each field is kept strictly under its limit: a Name of 255 or 300 characters is cut
            // to 254, and one of 254 or fewer is left alone. UserId is cut to 63 at 64 or more,
            // Domain to 254 and Content to 1999 in the same way.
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
    /// Gets the content type from entity link attibute.
    /// </summary>
    /// <param name="msg">The MSG.</param>
    /// <returns></returns>
    private static string GetContentTypeFromEntityLinkAttibute(Message msg)
    {
        string contentType = string.Empty;
        if (msg != null)
        {
            // This reuses the value of the marked property; any value that is not a
            // List<EntityLinkDto> gives an empty string.
            object curEntityLinkDto = GetNameFromPropertyAttribute(msg);
            if (curEntityLinkDto != null)
            {
                List<EntityLinkDto> entityLinkDtoList = curEntityLinkDto as List<EntityLinkDto>;
                // Only the first link's source counts, even when later links have other sources.
                if (entityLinkDtoList != null && entityLinkDtoList.Count > 0 && entityLinkDtoList[0].SourceObject != null)
                {
                    contentType = entityLinkDtoList[0].SourceObject.ObjectContentType;
                }
            }
        }
        return contentType;
    }

    /// <summary>
    /// Gets the value from entity link attribute.
    /// </summary>
    /// <param name="entityLinkDtoList">The entity link dto list.</param>
    /// <returns></returns>
    private string GetValueFromEntityLinkAttribute(List<EntityLinkDto> entityLinkDtoList)
    {
        // Builds text of the form "source => target1, target2" from the first link's source and
        // every link's target. For example, a source shown as "A" with targets "B" and "C" grows
        // to "A => B, C, " and is trimmed to "A => B, C".
        StringBuilder entityRepresentation = new StringBuilder();
        string customRepresentation;

        if (entityLinkDtoList != null && entityLinkDtoList.Count > 0)
        {
            if (entityLinkDtoList[0].SourceObject != null && entityLinkDtoList[0].SourceObject.ObjectItem != null)
            {
                string sourceRepresentation = GetStringRepresentation(entityLinkDtoList[0].SourceObject.ObjectItem);
                if (!string.IsNullOrEmpty(sourceRepresentation))
                {
                    entityRepresentation.Append(sourceRepresentation + " => ");
                }
            }

            // Null links and links without a target item are skipped; each link's target is
            // rendered through its own settings lookup.
            foreach (EntityLinkDto curEntityLinkDto in entityLinkDtoList)
            {
                if (curEntityLinkDto != null && curEntityLinkDto.TargetObject != null && curEntityLinkDto.TargetObject.ObjectItem != null)
                {
                    entityRepresentation.Append(GetStringRepresentation(curEntityLinkDto.TargetObject.ObjectItem) + ", ");
                }
            }
        }

        customRepresentation = entityRepresentation.ToString();
        if (!string.IsNullOrEmpty(customRepresentation) && customRepresentation.LastIndexOf(",", StringComparison.OrdinalIgnoreCase) >= 0)
        {
            // A non-empty result always ends in ", " or contains a comma only if a target was
            // appended; with a source but no targets there is no comma and the text is kept as it
            // is.
            customRepresentation = customRepresentation.Substring(0, customRepresentation.LastIndexOf(",", StringComparison.OrdinalIgnoreCase));
        }

        return customRepresentation;
    }

    /// <summary>
    /// Gets the name from property attribute.
    /// </summary>
    /// <param name="msg">The MSG.</param>
    /// <returns></returns>
    private static object GetNameFromPropertyAttribute(Message msg)
    {
        object contentTobeLogged = null;

        // Only properties carrying exactly one ContentToBeLoggedAttribute count. The first one in
        // reflection order whose value is not null wins, because later properties are read only
        // while the result is still null.
        foreach (PropertyInfo prop in msg.GetType().GetProperties().ToList().FindAll(p => p.GetCustomAttributes(typeof(ContentToBeLoggedAttribute), false).Count() == 1))
        {
            if (contentTobeLogged == null)
            {
                contentTobeLogged = prop.GetValue(msg, null);
            }
        }

        return contentTobeLogged;
    }

    /// <summary>
    /// Gets the content log value.
    /// </summary>
    /// <param name="msg">The MSG.</param>
    /// <returns></returns>
    private string GetValueFromPropertyAttribute(Message msg)
    {
        string readablePropertyValue = string.Empty;
        object contentTobeLogged = GetNameFromPropertyAttribute(msg);

        if (contentTobeLogged != null)
        {
            // Any generic value is treated as a link list; a generic value of another type becomes
            // null through the cast and yields an empty string.
            if (contentTobeLogged.GetType().IsGenericType)
            {
                readablePropertyValue = GetValueFromEntityLinkAttribute(contentTobeLogged as List<EntityLinkDto>);
            }
            else
            {
                string contentInString = contentTobeLogged as string;

                // An empty string falls through to the SearchDto and BaseDto casts, both of which
                // fail, so the result is empty.
                if (!string.IsNullOrEmpty(contentInString))
                {
                    readablePropertyValue = contentInString;
                }
                else
                {
                    SearchDto searchDto = contentTobeLogged as SearchDto;

                    if (searchDto != null)
                    {
                        readablePropertyValue = GetDataFromSearchDto(searchDto);
                    }
                    else
                    {
                        // A value that is not a BaseDto becomes null here and produces an empty
                        // string.
                        readablePropertyValue = GetStringRepresentation(contentTobeLogged as BaseDto);
                    }
                }
            }
        }

        return readablePropertyValue;
    }

    /// <summary>
    /// Gets the string representation.
    /// </summary>
    /// <param name="baseData">The base data.</param>
    /// <returns></returns>
    private string GetStringRepresentation(BaseDto baseData)
    {
        string stringRepresentation = string.Empty;
        if (baseData != null)
        {
            // The settings key is the runtime type's short name plus "_AuditLog"; for example, a
            // DTO class named OrderDto looks up "OrderDto_AuditLog".
            string objectType = baseData.GetType().Name + "_AuditLog";

            using (ApplicationSettings applicationSettings = new ApplicationSettings())
            {
                //Check for Uri Representation for this object
                string dtoUri = applicationSettings.GetObjectStringRepresentation(objectType);
                // The template is applied to the DTO itself, which is changed in place, and the
                // rendered text is then read back from StringRepresentation.
                baseData.SetStringRepresentationValue(dtoUri);
                stringRepresentation = baseData.StringRepresentation;
            }
        }
        return stringRepresentation;
    }

    /// <summary>
    /// Gets the data from search dto.
    /// </summary>
    /// <param name="searchDto">The search dto.</param>
    /// <returns></returns>
    private static string GetDataFromSearchDto(SearchDto searchDto)
    {
        string logContent = string.Empty;
        if (searchDto != null)
        {
            if (searchDto.StringCriteriaList != null)
            {
                // Non-empty string criteria are appended in list order, each followed by ", ".
                logContent = searchDto.StringCriteriaList.Where(value => value != null && !string.IsNullOrEmpty(value.Value)).Aggregate(logContent, (current, value) => current + value.Value + ", ");
            }

            if (searchDto.DateCriteriaList != null)
            {
                foreach (DateCriteriaDto value in searchDto.DateCriteriaList.Where(dateCriteria => dateCriteria != null))
                {
                    // A Between criterion is written as start, the enum name and end, and only
                    // when both dates are present; otherwise it is dropped. Date entries end with
                    // "," and no space.
                    if (value.CompareType == DateCompareType.Between)
                    {
                        if (value.Value.HasValue && value.ToDate.HasValue)
                        {
                            logContent = logContent + value.Value + " " + DateCompareType.Between + " " + value.ToDate + ",";
                        }
                    }
                    else
                    {
                        if (value.Value.HasValue)
                        {
                            logContent = logContent + value.Value + ",";
                        }
                    }
                }
            }

            if (searchDto.NumericCriteriaList != null)
            {
                // Numeric criteria equal to -1 are left out.
                logContent = searchDto.NumericCriteriaList.Where(value => value != null && value.Value != -1).Aggregate(logContent, (current, value) => current + value.Value + ", ");
            }

            if (searchDto.BoolCriteriaList != null)
            {
                // Every non-null boolean criterion is written, whether its value is true or false.
                logContent = searchDto.BoolCriteriaList.Where(value => value != null).Aggregate(logContent, (current, value) => current + value.Value + ", ");
            }
        }

        if (!string.IsNullOrEmpty(logContent))
        {
            // Every append ends in a comma, so non-empty text always has one, and cutting at the
            // last comma removes the trailing separator; for example, "x, y, " becomes "x, y".
            logContent = logContent.Substring(0, logContent.LastIndexOf(",", StringComparison.OrdinalIgnoreCase));
        }

        return logContent;
    }

    #endregion
}
