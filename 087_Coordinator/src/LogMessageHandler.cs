using System;
using System.Linq;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using Rebus.Bus;
using Rebus.Handlers;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Configuration;
using log4net;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Dtos;

/// <summary>
/// Handles log messages.
/// </summary>
public sealed class LogMessageHandler : IHandleMessages<Message>
{
    //------------------------------------------------------------
    #region Private Fields

    /// <summary>
    /// The message Bus.
    /// </summary>
    private readonly IBus _bus;

    // the local logger object.
    private ILog _logger;

    #endregion Private Fields

    #region ------------------------------ Constructor ------------------------------

    /// <summary>
    /// Initializes a new instance of the <see cref="LogMessageHandler"/> class.
    /// </summary>
    /// <param name="bus">The bus</param>
    public LogMessageHandler(IBus bus)
    {
        _bus = bus;
        _logger = LogManager.GetLogger(typeof(LogMessageHandler));
    }

    #endregion Constructor

    #region Properties
    /// <summary>
    /// Gets the bus.
    /// </summary>
    public IBus Bus
    {
        get
        {
            return _bus;
        }
    }

    #endregion Properties

    //------------------------------------------------------------
    #region Public Methods

    /// <summary>
    /// Handles the message request.
    /// </summary>
    /// <param name="message">request message</param>
    public async Task Handle(Message message)
    {
        await Task.Run(() =>
        {
            this.HandleMessage(message);
        });
    }
    #endregion Public Methods

    //------------------------------------------------------------
    #region Private Methods(Main)

    /// <summary>
    /// Logs the message when logging is enabled for its domain.
    /// </summary>
    /// <param name="msg">Message</param>
    private void HandleMessage(object msg)
    {
        try
        {
            Message currentMessage = msg as Message;
            string domain = string.Empty;
            MessageActionType messageType = MessageActionType.None;

            string messageName = currentMessage.GetType().FullName;
            var customAttributes = currentMessage.GetType().GetCustomAttributes(typeof(DomainAttribute), false);
            if (customAttributes.Any())
            {
                DomainAttribute domainAttribute = customAttributes[0] as DomainAttribute;
                if (domainAttribute != null)
                {
                    domain = StringFunctions.ToString(domainAttribute.EntityFqdn);
                    messageType = domainAttribute.MessageType;
                }
            }

            if (!string.IsNullOrEmpty(messageName) && !string.IsNullOrEmpty(domain))
            {
                using (ApplicationSettings applicationSettings = new ApplicationSettings())
                {
                    //JPROF-3411:Example.Source.Core.Web: Making a change(Agreement and PTA) from Example.Web in Release-11.1-MainLine doesn't get logged in the database.
                    if (StringFunctions.ToEntityFqdn(domain) == EntityFqdn.ContentObject && messageType == MessageActionType.Update)
                    {
                        domain = GetContentTypeFromEntityLinkAttibute(currentMessage);
                    }
                    bool logFlag;
                    if (applicationSettings.IsLogMessageEnabled(domain, messageType, out logFlag))
                    {
                        MessageLog messageLog = new MessageLog
                        {
                            Name = messageName,
                            UserId = currentMessage.UserId,
                            OnDateTime = DateTime.Now,
                            Domain = domain,
                            MessageType = messageType
                        };

                        if (logFlag)
                        {
                            messageLog.Content = GetValueFromPropertyAttribute(currentMessage);
                        }

                        if (string.IsNullOrEmpty(messageLog.Content) || (!string.IsNullOrEmpty(messageLog.Content) && (!messageLog.Content.ToUpperInvariant().Contains("LOGONUSERID"))))
                        {
                            //log the messages
                            ParseMessageLogSize(messageLog);
                            using (PersistenceManager persistenceManager = new PersistenceManager())
                            {
                                using (Dorneno.Kcs.Core.Interfaces.Repository.IPersistenceManager nativePersistence = persistenceManager.CdrPersistenceManager())
                                {
                                    nativePersistence.Save<MessageLog>(messageLog);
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
    /// Parse and set the size of the messsage attribute of message log entitya based on DB Persistence setting
    /// </summary>
    /// <param name="messageLog"></param>
    private void ParseMessageLogSize(MessageLog messageLog)
    {
        if (messageLog != null)
        {
            if (!string.IsNullOrEmpty(messageLog.Name) && messageLog.Name.Length >= 255)
            {
                messageLog.Name = messageLog.Name.Substring(0, 254);
            }

            //Admin user is the default value for the UserId parameter, but its length is more than 64
            if (!string.IsNullOrEmpty(messageLog.UserId) && messageLog.UserId.Length >= 64)
            {
                messageLog.UserId = messageLog.UserId.Substring(0, 63);
            }

            //Domain may contains assembly that's length is more 255.
            if (!string.IsNullOrEmpty(messageLog.Domain) && messageLog.Domain.Length >= 255)
            {
                messageLog.Domain = messageLog.Domain.Substring(0, 254);
            }

            //Content contains auditlog that's lentgth is more 2000.
            if (!string.IsNullOrEmpty(messageLog.Content) && messageLog.Content.Length >= 2000)
            {
                messageLog.Content = messageLog.Content.Substring(0, 1999);
            }
        }
    }

    /// <summary>
    /// JPROF-3411:Example.Source.Core.Web: Making a change(Agreement and PTA) from Example.Web in Release-11.1-MainLine doesn't get logged in the database.
    /// </summary>
    /// <param name="msg">Get Entity Link Attribute by passing Message Object</param>
    /// <returns>Returns string</returns>
    private static string GetContentTypeFromEntityLinkAttibute(Message msg)
    {
        //JPROF-3411 - When agreement/delegation gets saved from Web, Task is just updated but not created internally.
        string contentType = string.Empty;
        if (msg != null)
        {
            object nameFromEntityLinkDto = GetNameFromPropertyAttribute(msg);
            if (nameFromEntityLinkDto != null)
            {
                List<EntityLinkDto> entityLinkDtoList = nameFromEntityLinkDto as List<EntityLinkDto>;
                if (entityLinkDtoList != null && entityLinkDtoList.Count > 0 && entityLinkDtoList[0].SourceObject != null)
                {
                    contentType = entityLinkDtoList[0].SourceObject.ObjectContentType;
                }
            }
        }

        return contentType;
    }

    /// <summary>
    /// JPROF-3411: Created a new method based on GetValueFromPropertyAttribute for sake of logging EntityLinkDto attribute values
    /// </summary>
    /// <param name="entityLinkDtoList">entityLinkDtoList is an EntityLink to grab values from</param>
    /// <returns>Returns string value that is constructed by obtaining the SourceObject and TargetObject Identities</returns>
    private string GetValueFromEntityLinkAttribute(List<EntityLinkDto> entityLinkDtoList)
    {
        StringBuilder returnValue = new StringBuilder();
        if (entityLinkDtoList != null && entityLinkDtoList.Count > 0)
        {
            //Only allows SourceObject to be added to the EntityLinkDto
            if (entityLinkDtoList[0].SourceObject != null && entityLinkDtoList[0].SourceObject.ObjectItem != null)
            {
                string sourceObjectValue = GetStringRepresentation(entityLinkDtoList[0].SourceObject.ObjectItem);
                if (!string.IsNullOrEmpty(sourceObjectValue))
                {
                    returnValue.Append(sourceObjectValue + " => ");
                }
            }

            foreach (EntityLinkDto item in entityLinkDtoList)
            {
                if (item != null && item.TargetObject != null && item.TargetObject.ObjectItem != null)
                {
                    returnValue.Append(GetStringRepresentation(item.TargetObject.ObjectItem) + ", ");
                }
            }
        }

        string value = returnValue.ToString();
        if (!string.IsNullOrEmpty(value))
        {
            value = value.Substring(0, value.LastIndexOf(",", StringComparison.OrdinalIgnoreCase));
        }

        return value;
    }

    /// <summary>
    ///  A gets the property object with attribute Content To Be Logged.
    /// </summary>
    /// <param name="msg">messaage object</param>
    /// <returns>property contains content to be logged Attribute </returns>
    private static object GetNameFromPropertyAttribute(Message msg)
    {
        object value = null;
        var result = msg.GetType().GetProperties().ToList().FindAll(p => p.GetCustomAttributes(typeof(ContentToBeLoggedAttribute), false).Count() == 1);
        foreach (PropertyInfo item in result)
        {
            if (value == null)
            {
                value = item.GetValue(msg, null);
            }
        }

        return value;
    }

    /// <summary>
    /// Function to Get Values From message Property Attribute.
    /// </summary>
    /// <param name="msg">Message object</param>
    /// <returns>returns property name as string which as ContentToBeLoggedAttribute</returns>
    private string GetValueFromPropertyAttribute(Message msg)
    {
        string returnValue = string.Empty;
        object nameFromAttribute = GetNameFromPropertyAttribute(msg);

        if (nameFromAttribute != null)
        {
            Type nameFromAttributeType = nameFromAttribute.GetType();
            if (nameFromAttributeType.IsGenericType)
            {
                returnValue = GetValueFromEntityLinkAttribute(nameFromAttribute as List<EntityLinkDto>);
            }
            else
            {
                string nameFromAttributeValue = nameFromAttribute as string;
                if (!string.IsNullOrEmpty(nameFromAttributeValue))
                {
                    returnValue = nameFromAttributeValue;
                }
                else
                {
                    SearchDto searchDto = nameFromAttribute as SearchDto;
                    returnValue = searchDto != null ? GetDataFromSearchDto(searchDto) : GetStringRepresentation(nameFromAttribute as BaseDto);
                }
            }
        }

        return returnValue;
    }

    /// <summary>
    /// Get the string representation from the BaseDto
    /// </summary>
    /// <param name="baseData">Base Dto object</param>
    /// <returns>returns the string representation</returns>
    private string GetStringRepresentation(BaseDto baseData)
    {
        string returnValue = string.Empty;
        if (baseData != null)
        {
            string fullName = baseData.GetType().Name + "_AuditLog";
            using (ApplicationSettings applicationSettings = new ApplicationSettings())
            {
                string stringRepresentation = applicationSettings.GetObjectStringRepresentation(fullName);
                baseData.SetStringRepresentationValue(stringRepresentation);
                returnValue = baseData.StringRepresentation;
            }
        }

        return returnValue;
    }

    /// <summary>
    /// A searchDto can have multiple criterias.
    /// </summary>
    /// <param name="searchDto">SearchDto object</param>
    /// <returns>return string for displaying </returns>
    private static string GetDataFromSearchDto(SearchDto searchDto)
    {
        string returnValue = string.Empty;
        if (searchDto != null)
        {
            if (searchDto.StringCriteriaList != null)
            {
                returnValue = searchDto.StringCriteriaList.Where(value => value != null && !string.IsNullOrEmpty(value.Value)).Aggregate(returnValue, (current, value) => current + (value.Value + ", "));
            }

            if (searchDto.DateCriteriaList != null)
            {
                foreach (DateCriteriaDto value in searchDto.DateCriteriaList)
                {
                    if (value != null)
                    {
                        if (value.CompareType == DateCompareType.Between)
                        {
                            if (value.Value.HasValue && value.ToDate.HasValue)
                            {
                                returnValue += value.Value.ToString() + " " + DateCompareType.Between.ToString() + " " + value.ToDate.ToString() + ",";
                            }
                        }
                        else
                        {
                            if (value.Value.HasValue)
                            {
                                returnValue += value.Value.ToString() + ",";
                            }
                        }
                    }
                }
            }

            if (searchDto.NumericCriteriaList != null)
            {
                returnValue = searchDto.NumericCriteriaList.Where(value => value != null && value.Value != -1).Aggregate(returnValue, (current, value) => current + (value.Value.ToString() + ", "));
            }

            if (searchDto.BoolCriteriaList != null)
            {
                returnValue = searchDto.BoolCriteriaList.Where(value => value != null).Aggregate(returnValue, (current, value) => current + (value.Value.ToString() + ", "));
            }
        }

        if (!string.IsNullOrEmpty(returnValue))
        {
            returnValue = returnValue.Substring(0, returnValue.LastIndexOf(",", StringComparison.OrdinalIgnoreCase));
        }

        return returnValue;
    }
    #endregion Private Methods(Main)
}
