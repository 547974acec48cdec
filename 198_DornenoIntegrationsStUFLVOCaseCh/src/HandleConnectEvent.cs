/*
 * Handles events from the Connect API and forwards only Update events whose entity is a Case: the
 * new and old Case are mapped to DTOs and sent as a CaseChangedRequest over the service bus,
 * waiting for the send to finish. Each HandleEvent call loads Settings before anything else, and
 * the private properties read their connection values from Settings, warning when a value is
 * empty. HandleEvent reports false for any exception or failed client check, and true for events
 * that are processed or ignored. ReturnCredentials always supplies the system identifier and adds
 * the password only in one authentication outcome.
 */
using System;

using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.Base.Messages;

using log4net;

using Dorneno.Integrations.VelviVia;
using Dorneno.Integrations.StUFLVO.Common;
using Dorneno.Integrations.StUFLVO.Messaging;
using Dorneno.Integrations.StUFLVO.Messages;
using VelviVia.Entities;
using VelviVia.Events.Interface;


namespace Dorneno.Integrations.StUFLVO.CaseChangeService
{
  public class HandleConnectEvent : IEventHandler
  {
    /// <summary>
    /// for writing logging information to log4net appender
    /// </summary>
    private static readonly ILog logger = LogManager.GetLogger(typeof(HandleConnectEvent));

    #region properties
    /// <summary>
    /// Read from Settings on every access; an empty or null value only causes a warning and is
    /// returned unchanged.
    /// </summary>
    private string ConnectSystemIdentifier
    {
      get
      {
        logger.Debug("ConnectSystemIdentifier: Start");
        string value = Settings.Instance.ConnectSystemIdentifier;
        if (string.IsNullOrEmpty(value))
        {
          logger.Warn("ConnectSystemIdentifier is not configured or configured value is empty.");
        }
        else
          logger.Debug($"ConnectSystemIdentifier={value}");
        logger.Debug("ConnectSystemIdentifier: End");
        return value;
      }
    }

    /// <summary>
    /// Same pattern as the identifier, except that the value itself is never logged, only whether
    /// it is set.
    /// </summary>
    private string ConnectPassword
    {
      get
      {
        logger.Debug("ConnectPassword: Start");
        string value = Settings.Instance.ConnectPassword;
        if (string.IsNullOrEmpty(value))
        {
          logger.Warn("ConnectPassword is not configured or configured value is empty.");
        }
        else
          logger.Debug("ConnectPassword is configured.");
        logger.Debug("ConnectPassword: End");
        return value;
      }
    }

    /// <summary>
    /// Returned unchanged even when empty; HandleEvent treats a blank secret as a reason to skip
    /// client validation.
    /// </summary>
    private string ConnectClientSecret
    {
      get
      {
        logger.Debug("ConnectClientSecret: Start");
        string value = Settings.Instance.ConnectClientSecret;
        if (string.IsNullOrEmpty(value))
          logger.Warn("ConnectClientSecret is not configured or configured value is empty.");
        logger.Debug("ConnectClientSecret: End");
        return value;
      }
    }

    #endregion //properties

    /// <summary>
    /// Handles the event data that Connect API sent.
    /// </summary>
    /// <param name="itemEventData">The event data for this event.</param>
    /// <returns>true, if the event was successfully processed; false, if it couldn't be processed and should be
    /// resent at a later time.</returns>
    public bool HandleEvent(ItemEventData itemEventData)
    {
      // Starts false, so an exception or a failed client validation both return false, meaning
      // Connect should resend later.
      bool result = false;
      // Loaded before the try block, so an exception thrown here reaches the caller instead of
      // producing false.
      Settings.Instance.Load();
      try
      {
        // When the client secret is blank, validation is skipped; otherwise
        // DornenoAuthentication.ValidateClient must return true, and if it does not, the method
        // returns false without logging an error.
        logger.Debug("HandleEvent: Start");

        // Check the VelviVia client secret
        if (string.IsNullOrWhiteSpace(ConnectClientSecret) || DornenoAuthentication.ValidateClient())
        {
          // Process the event
          if (itemEventData == null)
            throw new ArgumentNullException(nameof(itemEventData));
          // These argument checks throw into the catch below, so a null event, a missing entity or
          // an empty event type returns false rather than raising an exception to Connect.
          if (itemEventData.Entity == null)
            throw new ArgumentException("No entity data is present.");
          if (string.IsNullOrEmpty(itemEventData.EventType))
            throw new ArgumentException("Event type is empty.");

          // Validation/Convert event type from Connect event
          EventType eventType = ToEventType(itemEventData.EventType);
          // ToEventType maps unknown text to NotSupported instead of throwing, so for example
          // "rename" reaches the ignore branch and still returns true.
          logger.DebugFormat("Event type is '{0}'.", eventType);
          logger.DebugFormat("Entity is '{0}'.", itemEventData.Entity.GetType().Name);

          //CaseChangeService is only responsible for updating Case change with EventType=Update. 
          // So, if received event type is not update or Event is for different entity, event is discourded.
          if (eventType == EventType.Update && itemEventData.Entity is Case)
          {
            // ProcessEvent throws if OldEntity is not a Case or if sending fails; either way the
            // catch turns that into a false result.
            ProcessEvent(itemEventData, eventType);
          }
          else
          {
            //ignore the event
            logger.Debug("Event is not for Case or not of type UPDATE. Ignoring received event");
          }
          // Ignored events also count as handled, so Connect does not resend events of other types
          // or entities.
          result = true; // Return true to let Connect know that the event was handled.

          logger.DebugFormat("Return value={0}", result);
        }

        logger.Debug("HandleEvent: End");
      }
      catch (Exception e)
      {
        // Only the message is logged at error level; the full exception with its stack appears
        // only at debug level.
        logger.Error(e.Message);
        logger.Debug(e);
      }
      return result;
    }

    /// <summary>
    /// Returns the credentials for the VelviVia
    /// </summary>
    /// <returns></returns>
    public ConnectCredentials ReturnCredentials()
    {
      logger.Debug("ReturnCredentials: Start");
      // Password stays null unless SetAuthenticationParameter, called with the client secret,
      // returns false; when it returns true the credentials carry only the identifier.
      var credentials = new ConnectCredentials
      {
        SystemIdentifier = ConnectSystemIdentifier,
        Password = null
      };

      if (DornenoAuthentication.SetAuthenticationParameter(ConnectClientSecret, true) == false)
        credentials.Password = ConnectPassword;

      logger.Debug("ReturnCredentials: End");
      return credentials;
    }

    /// <summary>
    /// Throws on a null Case or a missing CaseType. Key and IntakeId both take the Identifier,
    /// ExternalId takes the CaseNumber, and the status text is wrapped in a StatusDto description.
    /// </summary>
    private CaseDto GetCase(Case entity)
    {
      logger.Debug("GetCase: Start");

      if (entity == null)
        throw new ArgumentNullException(nameof(entity), "Provided Case data is null.");

      if (entity.CaseType == null)
        throw new ArgumentException("Provided Case doesn't contain casetype details.");

      var caseDto = new CaseDto
      {
        Key = entity.Identifier
      };
      logger.Debug($"Name='{nameof(entity.Identifier)}'  Value='{entity.Identifier}'.");

      caseDto.IntakeId = entity.Identifier;
      logger.Debug($"Name='IntakeID'  Value='{entity.Identifier}'.");

      caseDto.ExternalId = entity.CaseNumber;
      logger.Debug($"Name='{nameof(caseDto.ExternalId)}'  Value='{entity.CaseNumber}'.");

      caseDto.Description = entity.Description;
      logger.Debug($"Name='{nameof(caseDto.Description)}'  Value='{entity.Description}'.");

      caseDto.Status = new StatusDto
      {
        Description = entity.Status
      };
      logger.Debug($"Name='{nameof(caseDto.Status)} Description'  Value='{entity.Status}'.");

      caseDto.Channel = entity.Channel;
      logger.Debug($"Name='{nameof(caseDto.Channel)}'  Value='{entity.Channel}'.");

      // The XML data is copied without being logged, unlike the other fields.
      caseDto.XmlMessage = entity.XmlData;
      caseDto.CaseType = GetCaseType(entity.CaseType);

      logger.Debug("GetCase: End");
      return caseDto;

    }

    /// <summary>
    /// Has no null check of its own and relies on GetCase having already rejected a Case without a
    /// CaseType.
    /// </summary>
    private CaseTypeDto GetCaseType(CaseType entity)
    {
      logger.Debug("GetCaseType: Start");
      var caseTypeDto = new CaseTypeDto
      {
        Code = entity.Identifier
      };
      logger.Debug($"Name='{nameof(caseTypeDto.Code)}'  Value='{entity.Identifier}'.");

      caseTypeDto.Description = entity.Description;
      logger.Debug($"Name='{nameof(caseTypeDto.Description)}'  Value='{entity.Description}'.");

      logger.Debug("GetCaseType: End");
      return caseTypeDto;
    }

    /// <summary>
    /// Converts the text value to the corresponding EventType.
    /// </summary>
    /// <param name="value">The value that should be converted.</param>
    /// <returns>An EventType that corresponds to the provided value.</returns>
    public static EventType ToEventType(string value)
    {
      logger.Debug("ToEventType: Start");
      logger.Debug($"Provided value={value}");
      EventType result;
      // Upper-casing makes the match case-insensitive, e.g. "update" becomes Update; a null value
      // would throw here, and HandleEvent rejects null or empty values before calling.
      switch (value.ToUpper())
      {
        case "NEW":
          result = EventType.New;
          break;
        case "UPDATE":
          result = EventType.Update;
          break;
        case "DELETE":
          result = EventType.Delete;
          break;
        case "UPLOAD":
          result = EventType.Upload;
          break;
        case "LINK":
          result = EventType.Link;
          break;
        case "UNLINK":
          result = EventType.Unlink;
          break;
        default:
          // Logs the upper-cased text, so "Rename" is reported as "RENAME".
          logger.WarnFormat("Provided '{0}' event type is not supported.", value.ToUpper());
          result = EventType.NotSupported;
          break;
      }
      logger.Debug($"Converted to EventType={result.ToString()}");
      logger.Debug("ToEventType: End");
      return result;
    }

    /// <summary>
    /// Requires both the new and the old entity to be Case instances, and throws ArgumentException
    /// otherwise, so an update that carries no old Case is never sent.
    /// </summary>
    private void ProcessEvent(ItemEventData itemEventData, EventType eventType)
    {

      var message = new CaseChangedRequest
      {
        ChangeType = eventType
      };

      Case entity = itemEventData.Entity as Case;

      if (entity != null)
        message.NewCase = GetCase(entity);
      else
        throw new ArgumentException("NewEntity data is not a type of Case.");
      // The same variable is reused for the old entity after the new Case has already been mapped.
      entity = itemEventData.OldEntity as Case;
      if (entity != null)
        message.OldCase = GetCase(entity);
      else
        throw new ArgumentException("OldEntity data is not a type of Case.");

      //Send CaseChangedRequest message to Forwarder
      logger.Debug("Sending CaseChangedRequest message to Forwarder...");
      // Blocks until the asynchronous send completes, so a send failure surfaces here as an
      // exception instead of being lost in an unobserved task.
      ServiceBus.Send(message).GetAwaiter().GetResult();

    }

  }
}
