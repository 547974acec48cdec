/*
 * Writes an audit record for each Message the endpoint receives, when application settings enable
 * logging for the message's domain and action. Both values come from a DomainAttribute on the
 * message's class; messages without one, or with an empty domain, are never logged. When settings
 * also ask for content, the first non-null property marked with ContentToBeLoggedAttribute is
 * turned into text. Entity-link lists become "source => target, target", search criteria become
 * comma-separated values, strings are used as they are, and other DTOs use a configured
 * representation. String fields are cut to fixed lengths before the MessageLog is saved, and every
 * failure is logged and swallowed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Dtos;
using System.Reflection;
using System.Text;


namespace Dorneno.Kcs.Email.Coordinator
{
    public sealed class LogMessageHandler : IHandleMessages<Message>
    {
        private readonly IBus _bus;
        private ILog _logger;
        public IBus Bus
        {
            get
            {
                return _bus;
            }
        }

        public LogMessageHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(LogMessageHandler));
        }

        public async Task Handle(Message message)
        {
            // HandleMessage catches every exception, so this task never faults and Rebus never
            // retries a message because auditing failed.
            await Task.Run(() => { HandleMessage(message); });
        }

        private void HandleMessage(object msg)
        {
            try
            {
                // A null message makes the GetType call below throw; the catch logs it and nothing
                // is saved.
                var receivedMessage = msg as Message;
                string tempDomain = string.Empty;
                var tempMsgType = MessageActionType.None;
                var name = receivedMessage.GetType().FullName;
                var domainAttribute = receivedMessage.GetType().GetCustomAttributes(typeof(DomainAttribute), false);
                // Only the first DomainAttribute declared on the class itself is read; passing
                // false to GetCustomAttributes skips attributes from base classes.
                if (domainAttribute.Any())
                {
                    var attribute = domainAttribute[0] as DomainAttribute;
                    if (attribute != null)
                    {
                        tempDomain = StringFunctions.ToString(attribute.EntityFqdn);
                        tempMsgType = attribute.MessageType;
                    }
                }

                if (!string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(tempDomain))
                {
                    using (var settings = new ApplicationSettings())
                    {
                        // For file deletions, the domain becomes the ObjectContentType of the
                        // first entity link's source object. Both the enable check and the stored
                        // record then use that content type instead of the file domain. The domain
                        // becomes empty when the message has no such link.
                        if(tempDomain.ToEntityFqdn() == EntityFqdn.File && tempMsgType == MessageActionType.Delete)
                        {
                            tempDomain = GetContentTypeFromEntityLinkAttibute(receivedMessage);
                        }
                        bool isContentLoggingRequired;
                        // The out flag says whether Content must be filled in as well as the
                        // header fields.
                        if (settings.IsLogMessageEnabled(tempDomain, tempMsgType, out isContentLoggingRequired))
                        {
                            // OnDateTime is local server time from DateTime.Now, not UTC.
                            var messageLog = new MessageLog
                            {
                                Name = name,
                                UserId = receivedMessage.UserId,
                                OnDateTime = DateTime.Now,
                                Domain = tempDomain,
                                MessageType = tempMsgType
                            };
                            if (isContentLoggingRequired)
                            {
                                messageLog.Content = GetValueFromPropertyAttribute(receivedMessage);
                            }
                            // A record whose content contains LOGONUSERID, in any letter case, is
                            // dropped entirely rather than stored without its content.
                            if (string.IsNullOrEmpty(messageLog.Content) || (!string.IsNullOrEmpty(messageLog.Content)
                                                                             &&
                                                                             !messageLog.Content.ToUpperInvariant()
                                                                                 .Contains("LOGONUSERID")))
                            {
                                ParseMessageLogSize(messageLog);
                                using (var manager = new PersistenceManager())
                                using (var iManager = manager.CdrPersistenceManager())
                                {
                                    iManager.Save(messageLog);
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
        /// A field is cut to one character below its limit as soon as its length reaches that
        /// limit. A 300-character or 255-character Name becomes 254 characters, while a
        /// 254-character Name is kept as it is. UserId, Domain and Content follow the same rule
        /// with limits of 64, 255 and 2000.
        /// </summary>
        private void ParseMessageLogSize(MessageLog messageLog)
        {
            if (messageLog != null)
            {
                if (!string.IsNullOrEmpty(messageLog.Name))
                {
                    if (messageLog.Name.Length >= 255)
                        messageLog.Name = messageLog.Name.Substring(0, 254);
                }
                if (!string.IsNullOrEmpty(messageLog.UserId))
                {
                    if (messageLog.UserId.Length >= 64)
                        messageLog.UserId = messageLog.UserId.Substring(0, 63);
                }
                if (!string.IsNullOrEmpty(messageLog.Domain))
                {
                    if (messageLog.Domain.Length >= 255)
                        messageLog.Domain = messageLog.Domain.Substring(0, 254);
                }
                if (!string.IsNullOrEmpty(messageLog.Content))
                {
                    if (messageLog.Content.Length >= 2000)
                        messageLog.Content = messageLog.Content.Substring(0, 1999);
                }
            }
        }

        /// <summary>
        /// Takes the first marked property's value. If it is a List&lt;EntityLinkDto&gt; with at
        /// least one item, returns the ObjectContentType of that item's source object. Any other
        /// shape yields an empty string, and a null ObjectContentType is returned as null.
        /// </summary>
        private static string GetContentTypeFromEntityLinkAttibute(Message msg)
        {
            var contentType = string.Empty;
            if (msg != null)
            {              
                var val = GetNameFromPropertyAttribute(msg);
                if (val != null)
                {
                    var entityLinkDtoList = val as List<EntityLinkDto>;
                    if (entityLinkDtoList != null && entityLinkDtoList.Count > 0)
                    {
                        if (entityLinkDtoList[0].SourceObject != null)
                        {
                            contentType = entityLinkDtoList[0].SourceObject.ObjectContentType;                            
                        }
                    }
                }
            }
            return contentType;
        }

        /// <summary>
        /// Builds "source =&gt; target1, target2" from the first link's source item and from every
        /// link's target item, each rendered by GetStringRepresentation. Null links and links
        /// without a target item are skipped. The trailing ", " is removed only when the text ends
        /// with it, so a list with a source but no usable targets keeps "source =&gt; ".
        /// </summary>
        private string GetValueFromEntityLinkAttribute(List<EntityLinkDto> entityLinkDtoList)
        {
            var sb = new StringBuilder();
            if (entityLinkDtoList != null && entityLinkDtoList.Count > 0)
            {
                if (entityLinkDtoList[0].SourceObject != null && entityLinkDtoList[0].SourceObject.ObjectItem != null)
                {
                    var sourceObject = GetStringRepresentation(entityLinkDtoList[0].SourceObject.ObjectItem);
                    if (!string.IsNullOrEmpty(sourceObject))
                    {
                        sb.Append(sourceObject + " => ");
                    }
                }

                foreach (var entityLinkDto in entityLinkDtoList)
                {
                    if (entityLinkDto != null && entityLinkDto.TargetObject != null &&
                        entityLinkDto.TargetObject.ObjectItem != null)
                    {
                        sb.Append(GetStringRepresentation(entityLinkDto.TargetObject.ObjectItem) + ", ");
                    }
                }
            }
            string content = sb.ToString();
            if (!string.IsNullOrEmpty(content) && content.EndsWith(", ", StringComparison.Ordinal))
            {
                //Remove last comma
                content = content.Substring(0, content.LastIndexOf(",", StringComparison.OrdinalIgnoreCase));
            }
            return content;
        }

        /// <summary>
        /// Returns the value of the first property, in the order reflection lists them, that has
        /// exactly one ContentToBeLoggedAttribute and a non-null value. Once such a value is found,
        /// later properties are not read, and null is returned when no property qualifies.
        /// </summary>
        private static object GetNameFromPropertyAttribute(Message msg)
        {
            object content = null;
            //Get all the properties of message which have ContentToBeLoggedAttribute set
            var properties = msg.GetType().GetProperties().ToList().FindAll(p =>
                p.GetCustomAttributes(typeof(ContentToBeLoggedAttribute), false).Count() == 1);

            foreach (var propertyInfo in properties)
            {
                if (content == null)
                {
                    content = propertyInfo.GetValue(msg, null);
                }
            }
            return content;
        }

        /// <summary>
        /// Chooses a rendering from the value's runtime type. Any generic value is cast to
        /// List&lt;EntityLinkDto&gt;, so other generic types give an empty string. A non-empty
        /// string is used directly, a SearchDto is flattened, and anything else is cast to BaseDto,
        /// giving an empty string when that cast fails.
        /// </summary>
        private string GetValueFromPropertyAttribute(Message msg)
        {
            var content = string.Empty;
            var val = GetNameFromPropertyAttribute(msg);
            if (val != null)
            {
                if (val.GetType().IsGenericType)
                {
                    content = GetValueFromEntityLinkAttribute(val as List<EntityLinkDto>);
                }
                else
                {
                    //Check: Is this a simple string?
                    var stringData = val as string;
                    if (!string.IsNullOrEmpty(stringData))
                    {
                        content = stringData;
                    }
                    else
                    {
                        //This is a complex object type, though also required to check whether this is a Search criteria?
                        var searchDto = val as SearchDto;
                        content = searchDto != null
                            ? GetDataFromSearchDto(searchDto)
                            : GetStringRepresentation(val as BaseDto);
                    }
                }
            }
            return content;
        }

        /// <summary>
        /// Looks up a format keyed by the DTO's runtime type name plus "_AuditLog", so a Contact
        /// uses Contact_AuditLog. The DTO applies that format and its StringRepresentation is
        /// returned. A null DTO gives an empty string, and every call opens its own
        /// ApplicationSettings, so rendering a link list opens one per item.
        /// </summary>
        private string GetStringRepresentation(BaseDto baseData)
        {
            var name = string.Empty;
            if (baseData != null)
            {
                var objectName = baseData.GetType().Name + "_AuditLog";
                using (var settings = new ApplicationSettings())
                {
                    var stringRepresentation = settings.GetObjectStringRepresentation(objectName);
                    baseData.SetStringRepresentationValue(stringRepresentation);
                    name = baseData.StringRepresentation;
                }
            }
            return name;
        }

        /// <summary>
        /// Appends, in this order: non-empty string values, non-null date values, numeric values
        /// other than -1, and every bool value. String, numeric and bool entries end in ", ", while
        /// dates end in ",", and Between dates are written as "from Between to". For example,
        /// numeric values 5, -1 and 7 give "5, 7, ", and the final cut at the last comma leaves "5,
        /// 7".
        /// </summary>
        private static string GetDataFromSearchDto(SearchDto searchDto)
        {
            var content = string.Empty;
            if (searchDto != null)
            {
                if (searchDto.StringCriteriaList != null)
                {
                    content = searchDto.StringCriteriaList.Where(value => value != null && !string.IsNullOrEmpty(value.Value)).Aggregate(content, (current, value) => current + (value.Value + ", "));
                }
                if (searchDto.DateCriteriaList != null)
                {
                    foreach (var value in searchDto.DateCriteriaList)
                    {
                        if (value != null)
                        {
                            if (value.CompareType == DateCompareType.Between)
                            {
                                if (value.Value != null && value.ToDate != null)
                                    content += value.Value + " " + DateCompareType.Between + " " + value.ToDate + ",";
                            }
                            else
                            {
                                if (value.Value != null) 
                                    content += value.Value + ",";
                            }
                        }
                    }
                }
                if (searchDto.NumericCriteriaList != null)
                {
                    content = searchDto.NumericCriteriaList.Where(value => value != null && value.Value != -1).Aggregate(content, (current, value) => current + (value.Value + ", "));
                }
                if (searchDto.BoolCriteriaList != null)
                {
                    content = searchDto.BoolCriteriaList.Where(value => value != null).Aggregate(content, (current, value) => current + (value.Value + ", "));
                }
            }
            if (!string.IsNullOrEmpty(content))
            {
                //Remove last comma
                content = content.Substring(0, content.LastIndexOf(",", StringComparison.OrdinalIgnoreCase));
            }
            return content;
        }
    }
}
