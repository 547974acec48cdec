/*
 * Exposes a string-keyed settings dictionary as typed values for the handlers in this namespace.
 * Each getter looks up one fixed key, converts the text if needed and falls back to a default when
 * the key is absent, logging an error through a logger that every instance shares. WebUrl is the
 * exception: a missing or empty value throws a BusinessException instead of falling back. Nothing
 * is cached, so a dictionary swapped in through Settings is what the next read sees.
 */
using Dorneno.Kcs.Core.Exceptions;
using log4net;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.SupportClasses.Key2GBAV
{
    /// <summary>
    /// Handler settings class
    /// </summary>
    public class HandlerSettings
    {
        #region Properties
        /// <summary>
        /// Must not be null, because every getter calls ContainsKey on it without a check, so a
        /// null dictionary makes any read throw.
        /// </summary>
        private IDictionary<string, string> _settings;
        internal IDictionary<string, string> Settings
        {
            get
            {
                return _settings;
            }
            set
            {
                _settings = value;
            }
        }
        #endregion

        #region Variables
        /// <summary>
        /// Static, so all instances share it; each constructor assigns it again, and the getters
        /// only use it to log missing keys.
        /// </summary>
        private static ILog _logger;
        #endregion

        #region Constructors
        /// <summary>
        /// to inject HandlerSettings with dependency injection
        /// </summary>
        /// <param name="settings">key value pair for handler settings</param>
        public HandlerSettings(IDictionary<string, string> settings)
        {
            _settings = settings;
            _logger = LogManager.GetLogger(typeof(HandlerSettings));
        }
        #endregion

        /// <summary>
        /// Number of results per response message when search results are sent in pages; an absent
        /// key gives 20 and logs an error.
        /// </summary>
        internal int ResultPerResponse
        {
            get
            {
                int value = 20;
                if (_settings.ContainsKey("RESULTPERRESPONSE"))
                {
                    // int.TryParse writes value even when it fails, so a present but unparsable
                    // entry yields 0 rather than 20: "50" gives 50, "abc" gives 0.
                    int.TryParse(_settings["RESULTPERRESPONSE"], out value);
                }
                else
                {
                    _logger.Error("RESULTPERRESPONSE setting key is not exist");
                }
                return value;
            }
        }

        internal string Application
        {
            get
            {
                // An absent key returns an empty string, not null, so callers cannot tell it apart
                // from a key stored with an empty value.
                string value = string.Empty;
                if (_settings.ContainsKey("APPLICATION"))
                {
                    value = _settings["APPLICATION"];
                }
                else
                {
                    _logger.Error("APPLICATION setting key is not exist");
                }
                return value;
            }
        }

        internal string Maskers
        {
            get
            {
                // Same fallback as Application: an empty string plus a logged error when the key
                // is absent.
                string value = string.Empty;
                if (_settings.ContainsKey("MASKERS"))
                {
                    value = _settings["MASKERS"];
                }
                else
                {
                    _logger.Error("MASKERS setting key is not exist");
                }
                return value;
            }
        }

        /// <summary>
        /// Defaults to 0 both when the key is absent and when its text is not an integer, since
        /// TryParse also writes 0 on failure.
        /// </summary>
        internal int SubscribeCodeGBA
        {
            get
            {
                int value = 0;
                if (_settings.ContainsKey("SUBSCRIBECODEGBA"))
                {
                    int.TryParse(_settings["SUBSCRIBECODEGBA"], out value);
                }
                else
                {
                    _logger.Error("SUBSCRIBECODEGBA setting key is not exist");
                }
                return value;
            }
        }

        /// <summary>
        /// The only setting treated as required: an absent key and a present empty value both end
        /// in the BusinessException, and nothing is logged here. A whitespace-only value passes,
        /// because IsNullOrEmpty does not treat it as empty.
        /// </summary>
        internal string WebUrl
        {
            get
            {
                string value = string.Empty;
                if (_settings.ContainsKey("WEBURL"))
                {
                    value = _settings["WEBURL"];
                }
                if (string.IsNullOrEmpty(value))
                {
                    throw new BusinessException("CE15067", new Exception());
                }
                return value;
            }
        }

        internal string PossibleFemaleGenderValue
        {
            get
            {
                // Empty string and a logged error when absent; the stored text is returned as is.
                string value = string.Empty;
                if (_settings.ContainsKey("POSSIBLEFEMALEGENDERVALUE"))
                {
                    value = _settings["POSSIBLEFEMALEGENDERVALUE"];
                }
                else
                {
                    _logger.Error("POSSIBLEFEMALEGENDERVALUE setting key is not exist");
                }
                return value;
            }
        }

        internal string PossibleMaleGenderValue
        {
            get
            {
                string value = string.Empty;
                if (_settings.ContainsKey("POSSIBLEMALEGENDERVALUE"))
                {
                    value = _settings["POSSIBLEMALEGENDERVALUE"];
                }
                else
                {
                    _logger.Error("POSSIBLEMALEGENDERVALUE setting key is not exist");
                }
                return value;
            }
        }

        internal string AuthorizedUserListForSearch
        {
            get
            {
                // Returned as one raw string; any splitting into separate users is left to the
                // caller.
                string value = string.Empty;
                if (_settings.ContainsKey("AUTHORIZEDUSERLISTFORSEARCH"))
                {
                    value = _settings["AUTHORIZEDUSERLISTFORSEARCH"];
                }
                else
                {
                    _logger.Error("AUTHORIZEDUSERLISTFORSEARCH setting key is not exist");
                }
                return value;
            }
        }

        internal string EdpServiceUrl
        {
            get
            {
                string value = string.Empty;
                // The key is spelled in mixed case, unlike the others; whether another spelling
                // matches depends on the comparer of the supplied dictionary.
                if (_settings.ContainsKey("EDPServiceUrl"))
                {
                    value = _settings["EDPServiceUrl"];
                }
                else
                {
                    _logger.Error("EDPServiceUrl setting key is not exist");
                }
                return value;
            }
        }

        internal bool CanPerformAddOperation
        {
            get
            {
                // False when the key is absent or its text is not a boolean; bool.TryParse ignores
                // case, so "True" and "true" both give true.
                bool value = false;
                if (_settings.ContainsKey("IAMRESPONSIBLEFORADDOPERATION"))
                {
                    bool.TryParse(_settings["IAMRESPONSIBLEFORADDOPERATION"], out value);
                }
                else
                {
                    _logger.Error("IAMRESPONSIBLEFORADDOPERATION setting key is not exist");
                }
                return value;
            }
        }

        /// <summary>
        /// SearchPersonHandler compares this with the request's SourceLocation; an empty value here
        /// lets every request through that check.
        /// </summary>
        internal string SourceLocation
        {
            get
            {
                string value = string.Empty;
                if (_settings.ContainsKey("SOURCELOCATION"))
                {
                    value = _settings["SOURCELOCATION"];
                }
                else
                {
                    _logger.Error("SOURCELOCATION setting key is not exist");
                }
                return value;
            }
        }

        internal bool ShowDeceasedPersonInSearchResult
        {
            get
            {
                // Same rule as CanPerformAddOperation: false unless the key holds text that
                // bool.TryParse accepts as true.
                bool value = false;
                if (_settings.ContainsKey("SHOWDECEASEDPERSONINSEARCHRESULT"))
                {
                    bool.TryParse(_settings["SHOWDECEASEDPERSONINSEARCHRESULT"], out value);
                }
                else
                {
                    _logger.Error("SHOWDECEASEDPERSONINSEARCHRESULT setting key is not exist");
                }
                return value;
            }
        }

     }
}
