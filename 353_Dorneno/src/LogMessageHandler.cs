/*
 * Writes an audit record for incoming bus messages. Handle moves the work onto a thread-pool task.
 * HandleMessage reads the message's DomainAttribute and asks ApplicationSettings whether logging
 * is enabled for that domain and action type. If it is, HandleMessage fills a MessageLog, trims
 * its fields and saves it through the CDR persistence manager. When extended logging is on, the
 * private helpers build a content string from the first non-null property marked with
 * ContentToBeLoggedAttribute; that value may be an entity-link list, a string, a SearchDto or a
 * BaseDto. Any exception is logged and swallowed, so handling the message never fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Dorneno.Kcs.Configuration;

	/// <summary>
	///   This handler handles all requests to log.
	/// </summary>
	public sealed class LogMessageHandler : IHandleMessages<Message>
	{
	    private readonly IBus _bus;
	    private ILog _logger;

		/// <summary>
		///   Gets the bus.
		/// </summary>
		/// <value> The bus. </value>
		public IBus Bus
		{
			get { return _bus; }
		}

		public LogMessageHandler( IBus bus  )
		{
		    _logger = LogManager.GetLogger( typeof ( LogMessageHandler ) );
            _bus = bus;
		}

		/// <summary>
		///   Handles the specified message.
		/// </summary>
		/// <param name="message"> The message. </param>
		public async Task Handle( Message message )
		{
			// HandleMessage catches every exception itself, so the awaited task completes normally
			// even when logging fails.
			await Task.Run( () =>
			                HandleMessage( message ) );
		}

		#region Private Methods

		/// <summary>
		///   Handles the message.
		/// </summary>
		/// <param name="msg"> The MSG. </param>
		private void HandleMessage( object msg )
		{
            try
            {
                // If msg is not a Message, message is null and the GetType call below throws; the
                // catch at the end logs that exception.
                var message = msg as Message;
                var domain = string.Empty;
                var messageType = MessageActionType.None;
                string messageName = message.GetType().FullName;

                //Get entityFqdn annotated with the DomainAttribute for the message
                var customAttributes = message.GetType().GetCustomAttributes( typeof( DomainAttribute ), false );
                // Only the first DomainAttribute is read. A message without one keeps an empty
                // domain and is skipped by the check below.
                if ( customAttributes.Any() )
                {
                    var domainAttributeMessage = customAttributes[0] as DomainAttribute;
                    if( domainAttributeMessage != null )
                    {
                        domain = StringFunctions.ToString( domainAttributeMessage.EntityFqdn );
                        messageType = domainAttributeMessage.MessageType;
                    }
                }

                if ( !string.IsNullOrEmpty( messageName ) && !string.IsNullOrEmpty( domain ) )
                {
                    using ( var settings = new ApplicationSettings() )
                    {
                        // For a content-type save, the domain is replaced by the content type of
                        // the first entity link's source object. If no such link exists, the
                        // domain becomes an empty string and is still passed to
                        // IsLogMessageEnabled.
                        if ( domain.ToEntityFqdn() == EntityFqdn.Domaindata_Contenttype && messageType == MessageActionType.ObjectSave )
                        {
                            domain = GetContentTypeFromEntityLinkAttibute( ( Message ) message );
                        }

                        bool extendedLogging;
                        // The out value decides whether message content is captured as well as the
                        // name, user and domain.
                        if ( settings.IsLogMessageEnabled( domain, messageType, out extendedLogging ) )
                        {
                            var messageLog = new MessageLog
                                                 {
                                                     Name = messageName,
                                                     UserId = message.UserId,
                                                     OnDateTime = DateTime.Now,
                                                     Domain = domain,
                                                     MessageType =  messageType
                                                 };
                            if ( extendedLogging )
                            {
                               //Get value annotated with the ContentToBeLoggedAttribute for the message
                                messageLog.Content = GetValueFromPropertyAttribute( ( Message ) message );
                            }
                            
                            // BP18492-2222: don't log the message if the content contains the string "LogonUserId"
                            if (string.IsNullOrEmpty(messageLog.Content) || (!string.IsNullOrEmpty(messageLog.Content) && !messageLog.Content.ToUpperInvariant().Contains("LOGONUSERID")))
                            {
                                // The record is trimmed before the save so that each field fits
                                // its length limit.
                                ParseMessageLogSize( messageLog );
                                using ( var pm = new PersistenceManager() )
                                {
                                    // The inner CDR manager is disposed before its parent
                                    // PersistenceManager, which the nesting of the using blocks
                                    // guarantees.
                                    using ( var persistenceManager = pm.CdrPersistenceManager() )
                                        persistenceManager.Save( messageLog );
                                }
                            }
                        }
                    }
                }
            }
            catch ( Exception exception )
            {
                // Failures are only logged and never rethrown, so a failed audit write leaves the
                // message handled.
                _logger.Error( exception );
            }
		}

		/// <summary>
		///   Parses the size of the message log.
		/// </summary>
		/// <param name="messageLog"> The message log. </param>
		private void ParseMessageLogSize( MessageLog messageLog )
		{
			if ( messageLog != null )
			{
				// A value of 255 or more characters is cut to 254. For example, a 300-character
				// name keeps its first 254 characters, while a 254-character name is left
				// unchanged.
				if ( !string.IsNullOrEmpty( messageLog.Name ) &&
				     messageLog.Name.Length >= 255 )
				{
					messageLog.Name = messageLog.Name.Substring( 0, 254 );
				}
				if ( !string.IsNullOrEmpty( messageLog.UserId ) &&
				     messageLog.UserId.Length >= 64 )
				{
					// The user id follows the same rule: from 64 characters on, it is cut to 63.
					messageLog.UserId = messageLog.UserId.Substring( 0, 63 );
				}
				if ( !string.IsNullOrEmpty( messageLog.Domain ) &&
				     messageLog.Domain.Length >= 255 )
				{
					messageLog.Domain = messageLog.Domain.Substring( 0, 254 );
				}
				if ( !string.IsNullOrEmpty( messageLog.Content ) &&
				     messageLog.Content.Length >= 2000 )
				{
					// From 2000 characters on, content is cut to 1999.
					messageLog.Content = messageLog.Content.Substring( 0, 1999 );
				}
			}
		}

		/// <summary>
		/// Get the content from the message's content type .
		/// </summary>
		/// <param name="msg"> The MSG. </param>
		private static string GetContentTypeFromEntityLinkAttibute( Message msg )
		{
			// Returns an empty string when there is no marked property, the value is not a
			// non-empty List<EntityLinkDto>, or the first link has no source object.
			var contentType = string.Empty;
			if( msg != null )
			{
				object name = GetNameFromPropertyAttribute( msg );
				if( name != null )
				{
					var entityLinkDtoList = name as List<EntityLinkDto>;
					if ( entityLinkDtoList != null && entityLinkDtoList.Count > 0 )
					{
						if( entityLinkDtoList[0].SourceObject != null )
						{
							contentType = entityLinkDtoList[0].SourceObject.ObjectContentType;
						}
					}
				}
			}
			return contentType;
		}

		/// <summary>
		/// Get the content from the message's entitylink.
		/// </summary>
		/// <param name="entityLinkDtoList"> The EntityLinkDtoList. </param>
		private string GetValueFromEntityLinkAttribute( List<EntityLinkDto> entityLinkDtoList )
		{
			// Builds text of the form "source => target1, target2". The source comes only from the
			// first link; every link with a target item adds its representation followed by ", ".
			var contentBuffer = new StringBuilder();
			if( entityLinkDtoList != null && entityLinkDtoList.Count > 0 )
			{
				if( entityLinkDtoList[0].SourceObject != null
				    && entityLinkDtoList[0].SourceObject.ObjectItem != null
				    ) //Only add id
				{
					var sourceStringRepresentation = GetStringRepresentation( entityLinkDtoList[0].SourceObject.ObjectItem );
					if( !string.IsNullOrEmpty( sourceStringRepresentation ) )
					{
						contentBuffer.Append( sourceStringRepresentation + " => " );
					}
				}
				foreach( var entityLinkDto in entityLinkDtoList )
				{
					if( entityLinkDto != null
					    && entityLinkDto.TargetObject != null
					    && entityLinkDto.TargetObject.ObjectItem != null
						) //Only add id
					{
						contentBuffer.Append( GetStringRepresentation( entityLinkDto.TargetObject.ObjectItem ) + ", " );
					}
				}
			}
			string content = contentBuffer.ToString();
			if( !string.IsNullOrEmpty( content ) )
			{
				// Drops the trailing separator. For example, "A => B, C, " becomes "A => B, C". A
				// source with no targets stays as "A => " because it contains no comma.
				var lastSeparator = content.LastIndexOf( ",", StringComparison.OrdinalIgnoreCase );
				if( lastSeparator >= 0 )
				{
					content = content.Substring( 0, lastSeparator );
				}
			}
			return content;
		}

		private static object GetNameFromPropertyAttribute( Message msg )
		{
			object attributeValue = null;
			// Only properties carrying exactly one ContentToBeLoggedAttribute qualify. GetValue is
			// called only until some property returns a non-null value, and that value is the
			// result.
			foreach ( var propertyInfo in msg.GetType().GetProperties().ToList().FindAll( p => p.GetCustomAttributes( typeof ( ContentToBeLoggedAttribute ), false ).Count() == 1 ) )
			{
				if ( attributeValue == null )
				{					
					attributeValue = propertyInfo.GetValue( msg, null );
				}					
			}
			return attributeValue;
		}

		/// <summary>
		///   Gets the value from the specified attribute.
		/// </summary>
		/// <param name="msg"> The MSG. </param>
		private string GetValueFromPropertyAttribute( Message msg )
		{
			var content = string.Empty;

			object name = GetNameFromPropertyAttribute( msg );
			if( name != null )
			{
				// Any generic value is treated as an entity-link list. A generic type other than
				// List<EntityLinkDto> becomes null through the as cast, and the helper then
				// returns an empty string.
				if( name.GetType().IsGenericType )
				{
					content = GetValueFromEntityLinkAttribute( name as List<EntityLinkDto> );
				}
				else
				{
					var stringName = name as string;
					if( !string.IsNullOrEmpty( stringName ) )
					{
						content = stringName;
					}
					else
					{
						var searchDto = name as SearchDto;
						// A value that is neither a non-empty string nor a SearchDto is cast to
						// BaseDto. A value of any other type yields an empty string.
						content = searchDto != null ? GetDataFromSearchDto( searchDto ) : GetStringRepresentation( name as BaseDto );
					}
				}
			}
			return content;
		}
		private string GetStringRepresentation( BaseDto baseData )
		{
			var objectStringRepresentation = string.Empty;
			if( baseData != null )
			{
				string nameObject = baseData.GetType().Name + "_AuditLog"; //Alert! Alert! this object representation is not defined on the Entityelement-information.xml. It is used for boolean parametrization of the logging feature
				using( var settings = new ApplicationSettings() )
				{
					// The setting is keyed by the DTO's type name plus "_AuditLog", and it is
					// applied to the DTO before StringRepresentation is read. This call therefore
					// changes the state of the passed object.
					var stringRepresentation = settings.GetObjectStringRepresentation( nameObject );
					baseData.SetStringRepresentationValue( stringRepresentation );
					objectStringRepresentation = baseData.StringRepresentation;
				}
			}
			return objectStringRepresentation;
		}

		/// <summary>
		/// Gets all the searched criterias from the SearchDto
		/// </summary>
		/// <param name="searchDto"></param>
		/// <returns></returns>
		private static string GetDataFromSearchDto( SearchDto searchDto )
		{
			var criterias = string.Empty;
			if( searchDto != null )
			{
				if( searchDto.StringCriteriaList != null )
				{
					// String criteria contribute their non-empty values, each followed by ", ".
					criterias = searchDto.StringCriteriaList.Where( value => value != null && !string.IsNullOrEmpty( value.Value ) ).Aggregate( criterias, ( current, value ) => current + value.Value + ", " );
				}
				if( searchDto.DateCriteriaList != null )
				{
					foreach( DateCriteriaDto dateCriteriaDto in searchDto.DateCriteriaList )
					{
						if( dateCriteriaDto != null )
						{
							if( dateCriteriaDto.CompareType == DateCompareType.Between )
							{
								if( dateCriteriaDto.Value != null && dateCriteriaDto.ToDate != null )
								{
									// A Between criterion is written only when both ends are set,
									// for example "d1 Between d2,". Date entries end with "," and
									// no space.
									criterias = criterias + dateCriteriaDto.Value + " " + DateCompareType.Between + " " + dateCriteriaDto.ToDate + ",";
								}
							}
							else
							{
								if( dateCriteriaDto.Value != null )
								{
									criterias = criterias + dateCriteriaDto.Value + ",";
								}
							}
						}
					}
				}
				if( searchDto.NumericCriteriaList != null )
				{
					// Numeric criteria whose value is -1 are skipped.
					criterias = searchDto.NumericCriteriaList.Where( value => value != null && value.Value != -1 ).Aggregate( criterias, ( current, value ) => current + value.Value + ", " );
				}
				if( searchDto.BoolCriteriaList != null )
				{
					criterias = searchDto.BoolCriteriaList.Where( value => value != null ).Aggregate( criterias, ( current, value ) => current + value.Value + ", " );
				}
			}
			if( !string.IsNullOrEmpty( criterias ) )
			{
				// Every appended piece ends with a comma, so a non-empty result always contains
				// one, and the last comma is removed. For example, strings "x" and "y" plus the
				// numeric value 5 give "x, y, 5, ", which becomes "x, y, 5".
				criterias = criterias.Substring( 0, criterias.LastIndexOf( ",", StringComparison.OrdinalIgnoreCase ) );
			}
			return criterias;
		}
		#endregion
	}
