/*
 * Caches this handler's configuration in a static dictionary loaded on first access and exposes
 * typed, read-only views of single keys. AppSettings fills the cache lazily through
 * ConfigurationSettings.GetSettingsForHandler, and RefreshAppSettings reloads it and passes the
 * old and new logging levels to XmlFunctions.ChangeLoggingLevel. OpenSearchUrl, XmlUrl and Xslt
 * turn a read error or empty value into a BusinessException with code CE15051. BaseUrl,
 * InternalXslt and ShowFullScoreProducts wrap only read errors, and the remaining properties
 * swallow errors and return a default.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Exceptions;
using System;
using System.Collections.Generic;
using System.Xml;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Products.WordPress
{
    public class HandlerSettings
    {
        /// <summary>
        /// Null until first read; every getter goes through AppSettings, so the first property
        /// access triggers the load.
        /// </summary>
        private static IDictionary<string, string> _settings;

        internal static IDictionary<string, string> AppSettings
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

        internal static void FillSettings()
        {
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Products.WordPress");
        }

        internal static void RefreshAppSettings()
        {
            // Captured before reloading so the old and new levels can be passed together; this
            // read goes through AppSettings, which loads _settings first if it was still null.
            LoggingLevel oldLoggingLevel = HandlerSettings.LoggingLevel;
            
            if (_settings != null)
            {
                FillSettings();
                XmlFunctions.ChangeLoggingLevel(oldLoggingLevel, HandlerSettings.LoggingLevel, "logging.config", "");
            }
        }
     
        internal static string OpenSearchUrl
        {
            get
            {
                string searchurlValue;
                try
                {
                    searchurlValue = AppSettings["OPENSEARCHURL"];
                    if (String.IsNullOrEmpty(searchurlValue))
                    {
                        // Raised inside the try, so the catch below wraps it in a second
                        // BusinessException with the same code; callers see CE15051 either way.
                        throw new BusinessException("CE15051", new Exception());
                    }
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15051", ex);
                }
                return searchurlValue;
            }
        }

        internal static string BaseUrl
        {
            get
            {                
                try
                {
                    // No empty check: an empty base URL is returned as is, and only a failed
                    // lookup becomes CE15051.
                    return AppSettings["BASEURL"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15051", ex);
                }
            }
        }

        internal static string XmlUrl
        {
            get
            {
                string productUrl;
                try
                {
                    productUrl = AppSettings["XMLURL"];
                    if (String.IsNullOrEmpty(productUrl))
                    {
                        throw new BusinessException("CE15051", new Exception());
                    }
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15051", ex);
                }
                return productUrl;
            }
        }

        internal static bool ShowFullScoreProducts
        {
            get
            {
                bool showFullScore;
                try
                {                  
                    // The TryParse result is ignored; unparsable text leaves showFullScore false,
                    // and TRUE matches regardless of case.
                    bool.TryParse(AppSettings["SHOWFULLSCOREPRODUCTS"], out showFullScore);
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15051", ex);
                }

                return showFullScore;
            }
        }

        internal static int ResultPerResponse
        {
            get
            {
                // The default of 20 survives any failure, because the empty catch drops lookup
                // errors as well as int.Parse format and overflow errors; for example a value of
                // abc gives 20.
                int resultPerResponse = 20;
                try
                {
                    resultPerResponse = int.Parse(AppSettings["RESULTPERRESPONSE"]);
                }
                catch {}

                return resultPerResponse;
               
            }
        }

        internal static string SourceLocation
        {
            get
            {
                // A failed lookup is swallowed, leaving this empty string.
                string sourceLocation = string.Empty;
                try
                {
                    sourceLocation = AppSettings["SOURCELOCATION"];
                }
                catch
                { }
                return sourceLocation;
            }
        }

        /// <summary>
        /// Parses the CATEGORIES XML on every access, so each call returns a new list; with the
        /// default XML it holds three entries, such as key items with value Item.
        /// </summary>
        internal static List<Category> Categoties
        {
            get
            {
                string categories = string.Empty;
                List<Category> categoryList = new List<Category>();
                try
                {
                    categories = AppSettings["CATEGORIES"];

                    if (!string.IsNullOrWhiteSpace(categories))
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.LoadXml(categories);

                        // The path is relative to the document node, so the root element must be
                        // ProductCategories and the Category elements must be its direct children.
                        XmlNodeList nodes = doc.SelectNodes("ProductCategories/Category");
                        if (nodes != null && nodes.Count > 0)
                        {
                            foreach (XmlNode node in nodes)
                            {
                                // An element lacking either attribute is skipped rather than
                                // producing a half-filled Category.
                                if (node.Attributes["key"] != null
                                    && node.Attributes["value"] != null)
                                {
                                    categoryList.Add(
                                        new Category
                                        {
                                            Key = node.Attributes["key"].Value,
                                            Value = node.Attributes["value"].Value
                                        });
                                }
                            }
                        }
                    }
                }
                catch
                {}

                // Malformed XML throws in LoadXml before anything is added, so the empty catch
                // leaves an empty list; a failed lookup also yields an empty list.
                return categoryList;
            }

        }

        internal static string Xslt
        {
            get
            {
                string xslt;
                try
                {
                    xslt = AppSettings["XSLT"];
                    if (String.IsNullOrEmpty(xslt))
                    {
                        throw new BusinessException("CE15051", new Exception());
                    }
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15051", ex);
                }
                return xslt;
            }
        }

        internal static string InternalXslt
        {
            get
            {
                string xslt;
                try
                {
                    // Unlike Xslt, an empty value is returned without error.
                    xslt = AppSettings["INTERNALXSLT"];
                    
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15051", ex);
                }
                return xslt;
            }
        }

        internal static LoggingLevel LoggingLevel
        {
            get
            {
                LoggingLevel retVal = LoggingLevel.NORMAL;

                try
                {
                    // Convert.ToInt32 turns a null value into 0, and the cast does not check that
                    // the number is a defined LoggingLevel member; text that is not a number
                    // throws and leaves NORMAL.
                    retVal = (LoggingLevel)Convert.ToInt32(AppSettings["LoggingLevel"]);
                }
                catch { }

                return retVal;
            }
        }
    }
}
