/*
 * Holds the connection and collection settings for one case source, filled either from the
 * attributes of an XML node or from a keyed settings dictionary. After one of the two loaders has
 * run, the getters expose the values. SetObjectProperties copies the source's identity (object
 * source, name, id and background colour) onto each result DTO, so callers can tell which source a
 * case came from.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Dorneno.Kcs.Cases.Dtos;
using Dorneno.Kcs.Core.Exceptions;

namespace Dorneno.Kcs.Cases.VelviVia
{
    class HandlerSetting
    {
        #region Fields

        string _connectPassword;

        string _connectSystemCode;

        string _connectUrl;

        string _caseCollectionIdentifier;

        string _newCaseCollectionIdentifier;

        string _relatedCollectionIdentifier;

        string _productCollectionIdentifier;

        /// <summary>
        /// Unlike the other collection identifiers, this one is filled only by LoadFromSetting or
        /// through the property setter; LoadFromXml leaves it unchanged.
        /// </summary>
        string _caseTypeCollectionIdentifiers;

        string _sourceName;

        string _sourceId;

        string _backgroundColor;
        string _sourceLocation;

        /// <summary>
        /// Namespace of this type, with a source number appended by LoadFromXml when that number is
        /// non-zero; copied onto each DTO as ObjectSource.
        /// </summary>
        private string _objectSource;


        private bool _allowToAddNewCase;

        #endregion

        #region Properties

        internal string ConnectPassword
        {
            get { return _connectPassword; }
        }

        internal string ConnectSystemCode
        {
            get { return _connectSystemCode; }
        }

        internal string ConnectUrl
        {
            get { return _connectUrl; }
        }

        internal string CaseCollectionIdentifiers
        {
            get { return _caseCollectionIdentifier; }
        }

        internal string NewCaseCollectionIdentifier
        {
            get { return _newCaseCollectionIdentifier; }
        }

        internal string RelatedCollectionIdentifiers
        {
            get { return _relatedCollectionIdentifier; }
        }

        internal string CaseTypeCollectionIdentifiers
        {
            get { return _caseTypeCollectionIdentifiers; }
            set { _caseTypeCollectionIdentifiers = value; }
        }

        internal bool AllowToAddNewCase
        {
            get { return _allowToAddNewCase; }
        }

        internal string SourceLocation
        {
            get
            {
              return _sourceLocation;
            }
        }

        internal string SourceName
        {
            get { return _sourceName; }
        }

        internal string SourceId
        {
            get { return _sourceId; }
        }

        internal string BackgroundColor
        {
            get { return _backgroundColor; }
        }
        internal string ObjectSource { get { return _objectSource; } }
        #endregion

        #region Methods

        /// <summary>
        /// Reads each setting from a named attribute of the node, and a missing attribute gives an
        /// empty string rather than null. A null node, or one with no attributes, is ignored and
        /// every field keeps what it held before.
        /// </summary>
        internal void LoadFromXml(XmlNode handlerSetting, int objectSource)
        {
            if (handlerSetting != null && handlerSetting.Attributes != null && handlerSetting.Attributes.Count > 0)
            {
                _connectPassword = handlerSetting.Attributes["Password"] != null ? handlerSetting.Attributes["Password"].Value : "";
                _connectSystemCode = handlerSetting.Attributes["SystemCode"] != null ? handlerSetting.Attributes["SystemCode"].Value : "";
                _connectUrl = handlerSetting.Attributes["ConnectUrl"] != null ? handlerSetting.Attributes["ConnectUrl"].Value : "";
                _caseCollectionIdentifier = handlerSetting.Attributes["CollectionSearchCase"] != null ? handlerSetting.Attributes["CollectionSearchCase"].Value : "";
                _newCaseCollectionIdentifier = handlerSetting.Attributes["CollectionAddCase"] != null ? handlerSetting.Attributes["CollectionAddCase"].Value : "";
                _relatedCollectionIdentifier = handlerSetting.Attributes["CollectionRelated"] != null ? handlerSetting.Attributes["CollectionRelated"].Value : "";
                _productCollectionIdentifier = handlerSetting.Attributes["CollectionProduct"] != null ? handlerSetting.Attributes["CollectionProduct"].Value : "";
                // bool.TryParse accepts "true" or "false" in any letter case; anything else,
                // including the empty string used for a missing attribute, leaves the flag false.
                bool.TryParse(handlerSetting.Attributes["AllowNewCase"] != null ? handlerSetting.Attributes["AllowNewCase"].Value : "", out _allowToAddNewCase);
                _sourceName = handlerSetting.Attributes["SourceName"] != null ? handlerSetting.Attributes["SourceName"].Value : "";
                _sourceId = handlerSetting.Attributes["SourceId"] != null ? handlerSetting.Attributes["SourceId"].Value : "";
                _backgroundColor = handlerSetting.Attributes["BackgroundColor"] != null ? handlerSetting.Attributes["BackgroundColor"].Value : "";

                // For example, objectSource 0 gives "Dorneno.Kcs.Cases.VelviVia" and objectSource
                // 2 gives "Dorneno.Kcs.Cases.VelviVia2", so several XML-configured sources get
                // distinct ObjectSource values.
                _objectSource = objectSource == 0 ? GetType().Namespace : GetType().Namespace+objectSource.ToString();
            }
        }

        /// <summary>
        /// Reads the settings by fixed upper-case keys, sets the display fields to empty strings
        /// and sets ObjectSource to the bare namespace. A null or empty dictionary is ignored and
        /// leaves every field as it was.
        /// </summary>
        internal void LoadFromSetting(IDictionary<string, string> settings)
        {
            if (settings!=null && settings.Any())
            {
                try
                {
                    _connectPassword = settings["CONNECTPASSWORD"];
                    _connectSystemCode = settings["CONNECTSYSTEMCODE"];
                    _connectUrl = settings["CONNECTURL"];
                    _caseCollectionIdentifier = settings["CASECOLLECTIONIDETIFIERS"];
                    _newCaseCollectionIdentifier = settings["NEWCASECOLLECTIONIDENTIFIER"];
                    _relatedCollectionIdentifier = settings["RELATEDCOLLECTIONIDENTIFIERS"];
                    _caseTypeCollectionIdentifiers = settings["CASETYPECOLLECTIONIDENTIFIERS"];
                    _objectSource = GetType().Namespace;
                    _sourceName = string.Empty;
                    _sourceId = string.Empty;
                    _backgroundColor = string.Empty;

                    // The URL and the search collection are the two values required here; a null
                    // or empty value for either rejects the whole settings set.
                    if (string.IsNullOrEmpty(_connectUrl) || string.IsNullOrEmpty(_caseCollectionIdentifier))
                    {
                        throw new BusinessException("CE15061", new Exception());
                    }
                }
                catch (Exception ex)
                {
                        // Every failure leaves as a BusinessException with code CE15061 and the
                        // caught exception as inner exception. This includes a missing key and the
                        // BusinessException raised just above.
                        throw new BusinessException("CE15061", ex);
                }
            }
        }

        /// <summary>
        /// Overwrites the four source fields on every DTO in the list with this setting's values; a
        /// null or empty list does nothing.
        /// </summary>
        internal void SetObjectProperties (List<CaseEntityDto> caseEntityDtoList)
        {
            if (caseEntityDtoList != null && caseEntityDtoList.Any())
            {
                foreach (var dto in caseEntityDtoList)
                {
                    dto.ObjectSource = _objectSource;
                    dto.ObjectSourceCaption = _sourceName;
                    dto.ObjectSourceId = _sourceId;
                    dto.BackgroundColor = _backgroundColor;
                }
            }
        }
        #endregion

    }
}
