/*
 * Reads the configuration for Dorneno.Kcs.Cases.VelviVia and exposes it through static, lazily
 * loaded properties. FillSettings loads the raw key/value settings and turns them into
 * HandlerSetting objects: one per MultipleCase node when CONFIGURECONNECTCASES holds XML,
 * otherwise one built from the root keys. AppSettings, HandlerSettings and NewHandlerSetting call
 * FillSettings while their field is null, and RefreshSettings reloads only after a first load. The
 * typed properties each parse one key with their own fallback: some return a default on any error,
 * others wrap read errors in BusinessException CE15061.
 */
namespace Dorneno.Kcs.Cases.VelviVia
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Xml;
  using Dorneno.Kcs.Configuration;
  using Dorneno.Kcs.Core.Exceptions;
  using Dorneno.Kcs.Core.Global;
  using log4net;

  internal class SettingManager
  {
    /// <summary>
    /// Set first in FillSettings, so it can be non-null even when the rest of a load failed;
    /// AppSettings then no longer reloads, while HandlerSettings retries.
    /// </summary>
    private static IDictionary<string, string> _settings;

    /// <summary>
    /// The setting flagged AllowToAddNewCase, or a blank HandlerSetting when no node has that flag.
    /// </summary>
    private static HandlerSetting _newHandlerSetting;

    /// <summary>
    /// The sources the search handler loops over.
    /// </summary>
    private static List<HandlerSetting> _handlerSettings;

    #region Private Property

    private static IDictionary<string, string> AppSettings
    {
      get
      {
        if (_settings == null)
        {
          FillSettings();
        }
        return _settings;
      }
    }

    internal static HandlerSetting NewHandlerSetting
    {
      get
      {
        if (_newHandlerSetting == null)
        {
          FillSettings();
        }
        return _newHandlerSetting;
      }
    }

    internal static List<HandlerSetting> HandlerSettings
    {
      get
      {
        if (_handlerSettings == null)
        {
          FillSettings();
        }
        return _handlerSettings;
      }
    }
    #endregion

    #region Public Property

    /// <summary>
    /// Gets a ResultPerResponse setting from config.
    /// </summary>
    internal static int ResultPerResponse
    {
      get
      {
        // 20 is kept when the key cannot be read or is not an integer; for example, "abc" gives
        // 20.
        int resultPerResponse = 20;
        try
        {
          resultPerResponse = int.Parse(AppSettings["RESULTPERRESPONSE"]);
        }
        catch
        {
        }
        return resultPerResponse;
      }
    }

    /// <summary>
    /// Gets a ApplySearchRecordLimit setting from config.
    /// </summary>
    internal static int ApplySearchRecordLimit
    {
      get
      {
        int applyRecordLimit;
        try
        {
          // A value that does not parse gives 50, but a failure to read the key itself becomes
          // BusinessException CE15061.
          if (!int.TryParse(AppSettings["APPLYSEARCHRECORDLIMIT"], out applyRecordLimit))
          {
            applyRecordLimit = 50;
          }
        }
        catch (Exception ex)
        {
          throw new BusinessException("CE15061", ex);
        }
        return applyRecordLimit;
      }
    }

    /// <summary>
    /// Gets a CanPerformAddOperation setting from config.
    /// </summary>
    internal static bool CanPerformAddOperation
    {
      get
      {
        bool applyFilter;
        string applyFilterValue;
        // A missing key counts as false.
        if (!AppSettings.TryGetValue("IAMRESPONSIBLEFORADDOPERATION", out applyFilterValue) || !bool.TryParse(applyFilterValue, out applyFilter))
        {
          applyFilter = false;
        }
        return applyFilter;
      }
    }

    /// <summary>
    /// Gets a ApplyFilter setting from config.
    /// </summary>
    internal static bool ApplyFilter
    {
      get
      {
        bool applyFilter;
        try
        {
          if (!bool.TryParse(AppSettings["APPLYFILTER"], out applyFilter))
          {
            applyFilter = false;
          }
        }
        catch (Exception ex)
        {
          throw new BusinessException("CE15061", ex);
        }
        return applyFilter;
      }
    }

    /// <summary>
    /// Gets a UseCaseBasedMethod setting from config.
    /// </summary>
    internal static bool UseCaseBasedMethod
    {
      get
      {
        bool useCaseBasedMethod;
        try
        {
          if (!bool.TryParse(AppSettings["USECASEBASEDMETHOD"], out useCaseBasedMethod))
          {
            useCaseBasedMethod = false;
          }
        }
        catch (Exception ex)
        {
          throw new BusinessException("CE15061", ex);
        }
        return useCaseBasedMethod;
      }
    }

    /// <summary>
    /// Gets a PropertyNameForHandlerRoleField setting from config.
    /// </summary>
    internal static string PropertyNameForHandlerRoleField
    {
      get
      {
        try
        {
          // The value is returned unparsed; only a read failure is wrapped as CE15061.
          return AppSettings["HANDLERROLEFIELDPROPERTY"];
        }
        catch (Exception ex)
        {
          throw new BusinessException("CE15061", ex);
        }
      }
    }

    /// <summary>
    /// Gets a EnableHttpsOffloading setting from config.
    /// </summary>
    internal static bool EnableHttpsOffloading
    {
      get
      {
        bool enableHttpsOffloading = false;
        try
        {
          // Any failure, including an unreadable key, yields false.
          if (!bool.TryParse(AppSettings["ENABLEHTTPSOFFLOADING"], out enableHttpsOffloading))
          {
            enableHttpsOffloading = false;
          }
        }
        catch
        {
        }
        return enableHttpsOffloading;
      }
    }

    /// <summary>
    /// Gets a ConnectViaUrl setting from config.
    /// </summary>
    internal static string ConnectViaUrl
    {
      get
      {
        try
        {
          return AppSettings["CONNECTVIAURL"];
        }
        catch (Exception ex)
        {
          throw new BusinessException("CE15061", ex);
        }
      }
    }

    /// <summary>
    /// Gets a SearchByIdOperator setting from config.
    /// </summary>
    internal static int SearchByIdOperator
    {
      get
      {
        int searchByIdOperator = 0;
        try
        {
          // A non-integer value leaves 0, since TryParse sets its out value to 0 when it fails.
          int.TryParse(AppSettings["SEARCHBYIDOPERATOR"], out searchByIdOperator);
        }
        catch (Exception ex)
        {
          throw new BusinessException("CE15061", ex);
        }
        return searchByIdOperator;
      }
    }

    /// <summary>
    /// Gets the LoggingLevel setting from config.
    /// </summary>
    internal static LoggingLevel LoggingLevel
    {
      get
      {
        LoggingLevel loggingLevel = LoggingLevel.NORMAL;
        try
        {
          // Convert.ToInt32 turns a null value into 0, so a null entry gives level 0 rather than
          // NORMAL; non-numeric text throws and keeps NORMAL.
          loggingLevel = (LoggingLevel)Convert.ToInt32(AppSettings["LoggingLevel"]);
        }
        catch { }
        return loggingLevel;
      }
    }

    /// <summary>
    /// Gets a EnableNoteAsCommentsField setting from config.
    /// </summary>
    internal static bool EnableNoteAsCommentsField
    {
      get
      {
        bool enableNoteAsCommentsField = false;
        try
        {
          // An unparsable value leaves false, and a read failure is swallowed.
          bool.TryParse(AppSettings["ENABLENOTEASCOMMENTSFIELD"], out enableNoteAsCommentsField);
        }
        catch { }
        return enableNoteAsCommentsField;
      }
    }

    #endregion Public Property

    #region Private Method(s)

    internal static void FillSettings()
    {
      try
      {
        _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Cases.VelviVia");

        XmlNodeList xmlSetting = GetCaseSettings();
        // Zero MultipleCase nodes, like a missing or empty CONFIGURECONNECTCASES key, falls back
        // to the root settings.
        if (xmlSetting != null && xmlSetting.Count > 0)
        {
          _logger.DebugFormat("Load setting from XML, found {0} settings", xmlSetting.Count);
          var handlerSettings = new List<HandlerSetting>();
          var newHandlerSetting = new HandlerSetting();
          foreach (XmlNode xmlcase in xmlSetting)
          {
            HandlerSetting handlerSetting = new HandlerSetting();
            // The second argument is the node's position (0 for the first node, 1 for the second,
            // and so on), because the count is read before the add.
            handlerSetting.LoadFromXml(xmlcase, handlerSettings.Count);
            // If several nodes allow adding cases, the last one wins, and it takes its case type
            // collection identifiers from the root key CASETYPECOLLECTIONIDENTIFIERS.
            if (handlerSetting.AllowToAddNewCase)
            {
              newHandlerSetting = handlerSetting;
              newHandlerSetting.CaseTypeCollectionIdentifiers = _settings["CASETYPECOLLECTIONIDENTIFIERS"];
            }
            handlerSettings.Add(handlerSetting);
          }
          // Both statics are assigned only after the whole loop, so a failing node leaves
          // previously loaded lists in place.
          _newHandlerSetting = newHandlerSetting;
          _handlerSettings = handlerSettings;
        }
        else
        {
          _logger.Debug("Load setting from root");
          var newHandlerSetting = new HandlerSetting();
          newHandlerSetting.LoadFromSetting(_settings);
          _newHandlerSetting = newHandlerSetting;
          // The single root setting serves as both the only search source and the new-case
          // setting.
          _handlerSettings = new List<HandlerSetting> { newHandlerSetting };
        }
      }
      catch (Exception ex)
      {
        // Any failure, including malformed XML in CONFIGURECONNECTCASES, surfaces as
        // BusinessException CE15061.
        throw new BusinessException("CE15061", ex);
      }
    }

    internal static void RefreshSettings()
    {
      // Before the first load there is nothing to refresh; the lazy properties load the settings
      // on first use.
      if (_settings == null)
      {
        return;
      }

      FillSettings();
    }

    private static XmlNodeList GetCaseSettings()
    {
      XmlNodeList caseSettings = null;
      if (_settings != null && _settings.ContainsKey("CONFIGURECONNECTCASES") && !string.IsNullOrEmpty(_settings["CONFIGURECONNECTCASES"]))
      {
        XmlDocument dom = new XmlDocument();
        dom.LoadXml(_settings["CONFIGURECONNECTCASES"]);
        // Selects MultipleCase children of a MultipleCases root element; any other layout gives an
        // empty list and the root fallback.
        caseSettings = dom.SelectNodes("MultipleCases/MultipleCase");
      }

      return caseSettings;
    }

    #endregion

    /// <summary>
    /// Static field initializers run before any static field is read, so the logger is ready for
    /// FillSettings even though it is declared last.
    /// </summary>
    private static ILog _logger = LogManager.GetLogger(typeof(SettingManager)); 
  }
}
