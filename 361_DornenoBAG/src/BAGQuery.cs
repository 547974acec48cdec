using System;
using System.Collections.Specialized;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Web;
using System.Web.Caching;
using System.Xml;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.Geo;

namespace Dorneno.BAG
{
    /// <summary>
    /// Abstract base class for the BAG query implementation classes. 
    /// </summary>
    public abstract class BAGQuery : IBAGQuery, IDisposable
    {
        /// <summary>
        /// Namespace for every element this class creates; CreateBagElement and the xd getter both
        /// use it with the "bag" prefix.
        /// </summary>
        private const string NSBAG = "http://decosonline.com/dorneno/schemas/bag/v1.0";
        private const string PREFIXBAG = "bag";
        private const string NSXSI = "http://www.w3.org/2001/XMLSchema-instance";
        private const string PREFIXXSI = "xsi";
        /// <summary>
        /// The Xml document with the BAG object data 
        /// </summary>
        private XmlDocument m_xd;
        /// <summary>
        /// The BAG object type (root element)
        /// </summary>
        private string m_sObjectType;
        /// <summary>
        /// The directory with the BAG datafiles 
        /// </summary>
        private string m_sDataFilesDirectory;
        /// <summary>
        /// Lookup table for woonplaatsen 
        /// </summary>
        private DataTable m_dtWoonplaatsen;
        /// <summary>
        /// RDX 
        /// </summary>
        private int m_iRDX = int.MinValue;
        /// <summary>
        /// RDY 
        /// </summary>
        private int m_iRDY = int.MinValue;
        /// <summary>
        /// Latitude 
        /// </summary>
        private double m_dblLatitude = double.NaN;
        /// <summary>
        /// Longitude 
        /// </summary>
        private double m_dblLongitude = double.NaN;
        /// <summary>
        /// Last query solution 
        /// </summary>
        private BAGCache m_cache = new BAGCache();
        /// <summary>
        /// DornenoApp
        /// </summary>
        private App m_App;
        /// <summary>
        /// Nummeraanduiding table
        /// </summary>
        protected ExtendedPropertiesTable m_eptNummeraanduiding;
        /// <summary>
        /// Have the Nummeraanduiding ExtendedPropertiesTable been loaded yet?
        /// </summary>
        protected bool m_bEptInitialized;
        /// <summary>
        /// Release the cache.
        /// </summary>
        public virtual void Dispose()
        {
            if (m_cache != null)
            {
                m_cache.Dispose();
                m_cache = null;
            }
        }
        /// <summary>
        /// Create a new instance of a BAG object query on Dorneno Domain
        /// </summary>
        /// <param name="app">The Dorneno Domain app object</param>
        /// <returns>An object that implements the IBAGQuery interface</returns>
        public static IBAGQuery CreateInstance(App app)
        {
            if (app != null)
            {
                app.Config.ConfigureWebProxy();
            }

            // All instances for one app share a single session ID through the app's in-memory
            // cache. The first instance stores its own ID, and later instances are created with
            // the stored value.
            string sSessionID = app != null ? app.Cache.InMemoryCache["BAGQUERYSESSIONID"] as string : null;
            var bagQuery = CreateInstanceInternal(app, sSessionID);
            if (bagQuery == null)
            {
                return null;
            }
            bagQuery.DornenoApp = app;
            if (app != null)
            {
                // Only store the ID when none was cached, so an existing session is never
                // overwritten by a newer instance.
                if (sSessionID == null)
                {
                    app.Cache.InMemoryCache["BAGQUERYSESSIONID"] = bagQuery.SessionID;
                }
                // The Woonplaatsen.csv lookup file is looked for in this directory. Without it,
                // LookupGemeente finds no table and place and municipality names are left out.
                bagQuery.DataFilesDirectory = app.Config.DotRoot;
            }
            return bagQuery;
        }
        /// <summary>
        /// Create a new instance of a BAG object query based on explicit certificate and endpoint
        /// </summary>
        /// <param name="app">The Dorneno Domain app object</param>
        /// <param name="sServiceUrl">URL of HTTP server the client wants to connect with</param>
        /// <param name="oCert">Client certificate </param>
        /// <param name="sUserName">User Name</param>
        /// <param name="sUserPassword">User Password</param>
        /// <returns>An object that implements the IBAGQuery interface</returns>
        public static IBAGQuery CreateInstance(App app, string sServiceUrl, X509Certificate2 oCert, string sUserName, string sUserPassword)
        {
            var bagQuery = CreateInstanceInternal(app, null, sServiceUrl, oCert, sUserName, sUserPassword);
            if (bagQuery != null)
            {
                bagQuery.DornenoApp = app;
            }
            return bagQuery;
        }
        /// <summary>
        /// Create a new instance of a BAG object query
        /// </summary>
        private static BAGQuery CreateInstanceInternal(App app, string sSessionID, string sServiceUrl = null, X509Certificate2 oCert = null, string sUserName = null, string sUserPassword = null)
        {
            BAGQuery bagQuery = null;
            // When BAG2 is enabled, the explicit URL, certificate and credentials are ignored.
            if (app != null && app.Config.BAG2Enabled)
            {
                bagQuery = new BAG2Svc();
            }
            else
            {
                // Configured basic-auth settings are read only when the caller passed no explicit
                // endpoint, certificate or credentials. Partial explicit input skips this step.
                if (oCert == null && sServiceUrl == null && sUserName == null && sUserPassword == null)
                {
                    ServiceCertificate.UseBasicAuth(app, out sServiceUrl, out sUserName, out sUserPassword);
                }
                // Basic auth is used only when URL, user name and password are all present;
                // otherwise the certificate route below is tried.
                if (sServiceUrl != null && sUserName != null && sUserPassword != null)
                {
                    bagQuery = new BAGSvc(sServiceUrl, sUserName, sUserPassword);
                }
                if (bagQuery == null)
                {
                    // A certificate is searched for only when the configured certificate usages
                    // include "BAGLV" and none was passed in.
                    if (oCert == null && Array.IndexOf(ServiceCertificate.GetCertUsage(), "BAGLV") >= 0)
                    {
                        oCert = ServiceCertificate.FindCertificate(app);
                    }
                    if (oCert != null)
                    {
                        bagQuery = new BAGSvc(oCert);
                    }
                    // The result can be null here, and CreateInstance then returns null.
                    // Callers of CreateInstanceInternal must allow for null.
                    if (bagQuery == null)
                    {
                        Trace.WriteLine("No PKI Overheid services certificate installed", "WARNING");
                    }
                }
            }
            return bagQuery;
        }
        /// <summary>
        /// Gets the Dorneno Domain App instance.
        /// </summary>
        protected App DornenoApp
        {
            get { return m_App; }
            set { m_App = value; }
        }
        /// <summary>
        ///  SessionID (internal)
        /// </summary>
        public virtual string SessionID
        {
            get { return null; }
        }
        /// <summary>
        /// Gets or sets DataFilesDirectory
        /// </summary>
        public virtual string DataFilesDirectory
        {
            get
            {
                return m_sDataFilesDirectory;
            }
            set
            {
                m_sDataFilesDirectory = value;
            }
        }
        /// <summary>
        /// Get the BAG object data for a specific object based on external identifier and coordinates
        /// </summary>
        /// <param name="lID">The BAG object identifier</param>
        /// <param name="sObjectType">The object type of the object that has to be retrieved</param>
        /// <param name="dblLatitude">The latitude of the location of the object in the decimal degrees (acording the WGS84-system)</param>
        /// <param name="dblLongitude">The longitude of the location of the object in the decimal degrees (acording the WGS84-system)</param>
        /// <returns>The Xml document with the object data</returns>
        public XmlDocument GetObjectData(long lID, string sObjectType, double dblLatitude, double dblLongitude)
        {
            // Must run first: it sets the object type that the xd getter uses as the root element
            // name, and it discards the previous document.
            ResetXmlDocument(sObjectType);
            if (!double.IsNaN(dblLatitude) && !double.IsNaN(dblLongitude))
            {
                m_dblLatitude = dblLatitude;
                m_dblLongitude = dblLongitude;
                // Lat/long is kept even when the derived RD pair is invalid, so the location can
                // still be emitted without an rd element.
                GeoBAG.LatLongToRD(dblLatitude, dblLongitude, out m_iRDX, out m_iRDY);
                if (!GeoBAG.ValidRDCoordinates(m_iRDX, m_iRDY))
                {
                    ResetRDCoordinates();
                }
            }
            else
            {
                ResetLatLong();
                ResetRDCoordinates();
            }
            string sBAGIdentifier = BAGIdentifier(lID, sObjectType);
            // The cache key is null when lID is 0 or the type is empty. On a hit the cached
            // content is loaded into the fresh xd.
            if (m_cache.Get(sBAGIdentifier, xd))
            {
                return xd;
            }
            // Only successful lookups are cached; a failure returns null, and the error document
            // stays in xd.
            if (GetObjectDataInternal(lID, sObjectType))
            {
                m_cache.Add(sBAGIdentifier, xd);
                return xd;
            }
            return null;
        }

        /// <summary>
        /// Returns string identifier for the BAG object ("lID=1234;sObjectType=Verblijfsobject")
        /// </summary>
        protected string BAGIdentifier(long lID, string sObjectType)
        {
            if (lID != 0 && sObjectType != null && sObjectType.Length > 0)
            {
                // Key = decoded BAG ID followed by the upper-cased first letter of the type, e.g.
                // an ID with "Pand" gives "<decodedId>P". Types sharing a first letter share keys.
                return string.Format("{0}{1}", GeoBAG.DecodeBAGID(lID), sObjectType.Substring(0, 1).ToUpper());
            }
            return null;
        }

        /// <summary>
        /// Signature for GetObjectDataInternal
        /// </summary>
        internal abstract bool GetObjectDataInternal(long lID, string sObjectType, bool bSetErrorDocument = true);

        /// <summary>
        /// Get the BAG object data for a specific object based on external identifier and RD coordinates
        /// </summary>
        /// <param name="lID">The BAG object identifier</param>
        /// <param name="sObjectType">The object type of the object that has to be retrieved</param>
        /// <param name="iRDX">The X-coordinate of the location of the object according to the Rijksdriehoek-system (RD coordinates)</param>
        /// <param name="iRDY">The Y-coordinate of the location of the object according to the Rijksdriehoek-system (RD coordinates)</param>
        /// <returns>The Xml document with the object data</returns>
        public XmlDocument GetObjectData(long lID, string sObjectType, int iRDX, int iRDY)
        {
            ResetXmlDocument(sObjectType);
            // RD input always discards any earlier lat/long. They are recomputed below only for a
            // valid RD pair.
            ResetLatLong();
            if (iRDX != int.MinValue && iRDY != int.MinValue && GeoBAG.ValidRDCoordinates(iRDX, iRDY))
            {
                m_iRDX = iRDX;
                m_iRDY = iRDY;
                GeoBAG.RDToLatLong(iRDX, iRDY, out m_dblLatitude, out m_dblLongitude);
            }
            else
            {
                ResetRDCoordinates();
            }
            string sBAGIdentifier = BAGIdentifier(lID, sObjectType);
            if (m_cache.Get(sBAGIdentifier, xd))
            {
                return xd;
            }
            if (GetObjectDataInternal(lID, sObjectType))
            {
                m_cache.Add(sBAGIdentifier, xd);
                return xd;
            }
            return null;
        }
        /// <summary>
        /// Get the BAG object data for a number of objects (maximum 100) based on external identifiers. 
        /// </summary>
        /// <param name="asIdentifiers">The BAG object identifiers</param>
        /// <returns>The Xml documents with the object data.</returns>
        public virtual XmlDocument[] GetObjects(string[] asIdentifiers)
        {
            try
            {
                // Identifiers beyond MaxObjectsPerRequest are silently ignored; the result has at
                // most that many entries.
                int iObjects = Math.Min(asIdentifiers.Length, MaxObjectsPerRequest);
                XmlDocument[] axd = new XmlDocument[iObjects];
                Array.Clear(axd, 0, iObjects);
                for (int iIndex = 0; iIndex < iObjects; iIndex++)
                {
                    XmlDocument xdCachedObject = new XmlDocument();
                    // Only the cache is consulted. An identifier not in the cache leaves a null
                    // entry at its index, so positions still match the input array.
                    if (m_cache.Get(asIdentifiers[iIndex], xdCachedObject))
                    {
                        axd[iIndex] = xdCachedObject;
                    }
                }
                return axd;
            }
            catch (Exception e)
            {
                // Any failure, including a null array, yields null instead of a partial array.
                Trace.Write(e);
            }
            return null;
        }
        /// <summary>
        /// Find BAG objects based on a filter.
        /// </summary>
        /// <returns>The Xml documents with the object data.</returns>
        public virtual XmlDocument[] FindObjects(BAGQueryFilter f)
        {
            // Filter searches run only through a subscribed Lookup handler and never when BAG2 is
            // enabled. m_App must be set, which CreateInstance does.
            if (Lookup != null && !m_App.Config.BAG2Enabled)
            {
                BAGQueryError error;
                string[] asIdentifiers = Lookup(f, out error);
                if (asIdentifiers != null && error == BAGQueryError.NoError)
                {
                    return GetObjects(asIdentifiers);
                }
            }
            return null;
        }
        /// <summary>
        /// Is this a BAG error document?
        /// </summary>
        /// <returns>True if the XmlDocument object represents an BAG error document</returns>
        public bool IsErrorDocument(XmlDocument xd, out BAGQueryError error)
        {
            error = BAGQueryError.NoError;
            try
            {
                // A missing document counts as an error so callers can treat null and error
                // results alike.
                if (xd == null)
                {
                    error = BAGQueryError.Other;
                    return true;
                }
                // Error documents have root "Error" with "code" as the first child;
                // SetErrorDocument writes them in that order.
                if (xd.DocumentElement.LocalName == "Error")
                {
                    error = BAGQueryError.Other;
                    if (xd.DocumentElement.HasChildNodes)
                    {
                        if (xd.DocumentElement.FirstChild.LocalName == "code")
                        {
                            // A non-numeric code keeps BAGQueryError.Other; a numeric one is cast
                            // without range checks.
                            if (int.TryParse(xd.DocumentElement.FirstChild.InnerText, out int iCode))
                            {
                                error = (BAGQueryError)iCode;
                            }
                        }
                    }
                    return true;
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
                error = BAGQueryError.Other;
                return true;
            }
            return false;
        }

        
        /// <summary>
        /// Event handler that is raised when a lookup is required. 
        /// </summary>
        public event BAGLookupHandler Lookup;
        /// <summary>
        /// Maximum objects per request. 
        /// </summary>
        public virtual int MaxObjectsPerRequest
        {
            get
            {
                return 100;
            }
        }
        /// <summary>
        /// Return our cache instance.
        /// </summary>
        public BAGCache Cache { get { return m_cache; } }
        /// <summary>
        /// Fetch the latest data for an BAG object item and update the item's XmlData field.
        /// </summary>
        /// <param name="sItemKey">The identification key of the item that has to be update. </param>
        /// <param name="di">The Dorneno Domain item that is updated. </param>
        /// <returns>The status message after the update attempt. </returns>
        public string UpdateItemObjectData(string sItemKey, out IGaltaNia di)
        {
            try
            {
                // Only items of the COBJECT type are looked up.
                di = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, m_App, "COBJECT");
                if (di != null)
                {
                    BAGQueryError bagError;
                    string sObjectType;
                    long lBAGID = BAGObjectItem.GetBAGId(di, out sObjectType);
                    if (lBAGID > 0)
                    {
                        // Clear coordinates so nothing from a previous query leaks into the
                        // refreshed data.
                        ResetLatLong();
                        ResetRDCoordinates();
                        // false: no error document is built, so LastBAGQueryError is the only
                        // failure signal checked below.
                        if (GetObjectDataInternal(lBAGID, sObjectType, false))
                        {
                            bool bUpdated = BAGObjectItem.UpdateXmlData(di, xd, lBAGID, sObjectType);
                            DateTime dtLastUpdated = di.ItemDataRow[m_App.Config.BAG2LastUpdatedDateField].ConvertNullToDate();
                            string sLastUpdated = string.Empty;
                            if (dtLastUpdated != DateTime.MinValue)
                            {
                                sLastUpdated = " (" + string.Format(m_App.LoadString("BAGOBJECT_LASTUPDATEDON"), dtLastUpdated.CustomDateFormat(m_App.User.Language, false)) + ")";
                            }
                            // The last-updated suffix is added only when the configured date field
                            // holds a date.
                            return m_App.LoadString(bUpdated ? "BAGOBJECT_UPDATED" : "BAGOBJECT_UPTODATE") + sLastUpdated;
                        }
                        // On a lookup error the item is end-dated and committed. A NotFound error
                        // is also marked in ITEMPROFILE_KEY2.
                        if (LastBAGQueryError != BAGQueryError.NoError)
                        {
                            SetEndDate(di);

                            string sText;
                            if (LastBAGQueryError == BAGQueryError.NotFound)
                            {
                                di.ItemDataRow["ITEMPROFILE_KEY2"] = "bag:NOTFOUND";
                                sText = m_App.LoadString("BAG_NOTFOUND");
                            }
                            else
                            {
                                sText = m_App.LoadString("BAG_ERROR") + " " + LastBAGQueryError.EnumToString();
                            }
                            di.Commit();
                            return sText;
                        }
                    }
                    else
                    {
                        return m_App.LoadString("BAG_NOTFOUND");
                    }
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
            // Reached on exceptions, a missing item, or a failed lookup that left NoError. In all
            // these cases the caller gets a null item and an empty message.
            di = null;
            return string.Empty;
        }
        /// <summary>
        /// Determines whether or not the BAG item is replaced by another object (i.e. no longer valid) and set EndDate
        /// </summary>
        /// <returns>True if succeeded</returns>
        private bool SetEndDate(IGaltaNia di)
        {
            try
            {
                string sXml = di.XmlData;
                const string strStart = "<bag:einddatumTijdvakGeldigheid>";
                const string strEnd = "</bag:einddatumTijdvakGeldigheid>";

                int iStart = sXml.IndexOf(strStart);
                // The tag is located by its literal text with the "bag" prefix, so another prefix
                // is not found. A match at position 0 is also skipped.
                if (iStart > 0)
                {
                    iStart += strStart.Length;
                    int iEnd = sXml.IndexOf(strEnd, iStart);
                    if (iEnd > iStart)
                    {
                        DateTime dtEnd = DornenoGlobal.TimestampToDate(sXml.Substring(iStart, iEnd - iStart));
                        // An unparsable end date, or a placeholder far in the future, is replaced;
                        // a real end date is left untouched.
                        if (dtEnd == DateTime.MinValue || dtEnd.Year > 2200) // BAG 1.1 contains end date '99990228182133' while we actually need day without time of day component)
                        {
                            string sEnd = DornenoGlobal.ConvertNullAndTrim(di.ItemDataRow["ITEM_TIMESTAMP"]);
                            // Expects a 14-character timestamp; anything else falls back to the
                            // current timestamp.
                            if (sEnd.Length != 14)
                            {
                                sEnd = DornenoGlobal.TimestampString();
                            }
                            // Keep the first 8 characters (the day) and zero the time-of-day part,
                            // e.g. "yyyyMMddHHmmss" becomes "yyyyMMdd000000".
                            sEnd = sEnd.Substring(0, 8) + "000000";
                            // The item is changed only in memory here; UpdateItemObjectData
                            // commits it.
                            di.XmlData = sXml.Substring(0, iStart) + sEnd + sXml.Substring(iEnd);
                            di.XsdSchema = "bag.xsd";
                            di.XslFileName = "bag.xslt";
                            return true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
            return false;
        }
        /// <summary>
        /// LastBAGQueryError
        /// </summary>
        public BAGQueryError LastBAGQueryError
        {
            get;
            internal set;
        }
        /// <summary>
        /// Reset RD coordinates to indicate missing values 
        /// </summary>
        protected void ResetRDCoordinates()
        {
            // int.MinValue marks "no RD coordinate"; AppendGeoLocation and GetObjectData test for
            // it.
            m_iRDX = int.MinValue;
            m_iRDY = int.MinValue;
        }
        /// <summary>
        /// Reset Latitude/Longitude to indicate missing values 
        /// </summary>
        protected void ResetLatLong()
        {
            m_dblLatitude = double.NaN;
            m_dblLongitude = double.NaN;
        }
        /// <summary>
        /// Gets xsi:type attribute of the root element. 
        /// </summary>
        public string ObjectType
        {
            get { return m_sObjectType; }
        }
        /// <summary>
        /// Gets or creates the XmlDocument 
        /// </summary>
        public XmlDocument xd
        {
            get
            {
                // The root element name comes from ObjectType at the moment of first access, so
                // the type must be set before the document is first used.
                if (m_xd == null)
                {
                    m_xd = new XmlDocument();
                    XmlNamespaceManager xnm = new XmlNamespaceManager(m_xd.NameTable);
                    xnm.AddNamespace(PREFIXBAG, NSBAG);
                    XmlElement xe = xd.CreateElement(PREFIXBAG, ObjectType, NSBAG);
                    xd.AppendChild(xe);
                }
                return m_xd;
            }
        }
        /// <summary>
        /// Set internal document to error document.
        /// </summary>
        /// <param name="error">The 'common' error code for the BAG interface.</param>
        protected bool SetErrorDocument(BAGQueryError error)
        {
            // Discard the document and switch the type first, so the next xd access builds a fresh
            // root named "Error".
            m_xd = null;
            m_sObjectType = "Error";
            // The code must be the first child; IsErrorDocument reads only FirstChild.
            AppendChildElement(xd.DocumentElement, "code", ((int)error).ToString());
            AppendChildElement(xd.DocumentElement, "description", DornenoGlobal.EnumToString(error));
            LastBAGQueryError = error;
            return true;
        }
        /// <summary>
        /// Allocate a new Xml document. 
        /// </summary>
        /// <param name="sObjectType">The BAG object type (root element)</param>
        protected void ResetXmlDocument(string sObjectType)
        {
            m_xd = null;
            // IndexOf is -1 for unknown types and 0 for "Unknown"; both fall back to
            // "Verblijfsobject". The order of asBAGObjectTypes therefore matters.
            if (Array.IndexOf(asBAGObjectTypes, sObjectType) <= 0) // check if equal to one of real object types (excluding "Unknown")
            {
                sObjectType = asBAGObjectTypes[1]; // Verblijfsobject
            }
            m_sObjectType = sObjectType;
        }
        /// <summary>
        /// Create a new XmlElement in the BAG namespace 
        /// </summary>
        /// <param name="sName">The local name of the element to create</param>
        /// <returns>An XmlElement </returns>
        protected XmlElement CreateBagElement(string sName)
        {
            return xd.CreateElement(PREFIXBAG, sName, NSBAG);
        }
        /// <summary>
        /// Create a new XmlElement in the BAG namespace and add it as a child element
        /// </summary>
        /// <param name="xe">The parent XmlElement</param>
        /// <param name="sName">The local name of the element to create</param>
        /// <param name="sValue">The string value of the element</param>
        /// <returns>An XmlElement </returns>
        protected XmlElement AppendChildElement(XmlElement xe, string sName, string sValue)
        {
            XmlElement xeChild = CreateBagElement(sName);
            if (sValue != null)
            {
                xeChild.InnerText = sValue;
            }
            xe.AppendChild(xeChild);
            return xeChild;
        }
        /// <summary>
        /// Create a new XmlElement in the BAG namespace if it does not yet exist (i.e. no empty child tags)
        /// </summary>
        /// <param name="xe">The parent XmlElement</param>
        /// <param name="sName">The local name of the element to create</param>
        /// <param name="sValue">The string value of the element</param>
        /// <returns>An XmlElement </returns>
        protected XmlElement AppendOrUpdateChildElement(XmlElement xe, string sName, string sValue)
        {
            if (xe.HasChildNodes)
            {
                // The foreach casts every child to XmlElement, so text or comment children under
                // xe would throw.
                foreach (XmlElement xeChild in xe.ChildNodes)
                {
                    if (xeChild.LocalName == sName)
                    {
                        // A null value returns the existing element unchanged, which lets callers
                        // fetch a container element.
                        if (sValue != null)
                        {
                            xeChild.InnerText = sValue;
                        }
                        return xeChild;
                    }
                }
            }
            // CreateBagElement builds nodes from m_xd. Pointing m_xd at xe's document keeps the
            // new child in the same document as its parent; appending across documents would
            // throw.
            if (m_xd != xe.OwnerDocument)
            {
                m_xd = xe.OwnerDocument;
            }
            return AppendChildElement(xe, sName, sValue);
        }
        /// <summary>
        /// Append woonplaatscode, woonplaatsnaam, gemeentecode, gemeentenaam element to node if woonplaatscode is defined
        /// </summary>
        /// <param name="sWoonplaatsCode">The code in the BAG database</param>
        /// <param name="sWoonplaatsNaam">woonplaats name (could be incorrect, will be overwritten if code can be found)</param>
        protected void AppendWoonplaatsData(XmlElement xe, string sWoonplaatsCode, string sWoonplaatsNaam)
        {
            string sGemeenteCode = null;
            string sGemeenteNaam = null;
            if (sWoonplaatsCode != null && sWoonplaatsCode.Length > 0)
            {
                // A name found in the lookup table replaces the incoming name. When the table or
                // code is missing, the incoming name is replaced with null and no name element is
                // written.
                LookupGemeente(sWoonplaatsCode, out sWoonplaatsNaam, out sGemeenteCode, out sGemeenteNaam);
                AppendChildIfNonEmpty(xe, "woonplaatsCode", sWoonplaatsCode);
                AppendChildIfNonEmpty(xe, "woonplaatsNaam", sWoonplaatsNaam);
                AppendChildIfNonEmpty(xe, "gemeenteCode", sGemeenteCode);
                AppendChildIfNonEmpty(xe, "gemeenteNaam", sGemeenteNaam);
            }
        }
        /// <summary>
        /// Lookup Gemeente for BAG woonplaatscode (will only work if the BAG1.1 demodata is available) 
        /// </summary>
        private void LookupGemeente(string sWoonplaatsCode, out string sWoonplaatsNaam, out string sGemeenteCode, out string sGemeenteNaam)
        {
            sWoonplaatsNaam = null;
            sGemeenteCode = null;
            sGemeenteNaam = null;
            if (InitWoonplaatsenTable() && sWoonplaatsCode != null)
            {
                // Codes are compared as 4-character strings, e.g. "12" is looked up as "0012".
                if (sWoonplaatsCode.Length < 4)
                {
                    sWoonplaatsCode = sWoonplaatsCode.PadLeft(4, '0');
                }
                // The table may be shared between instances through the web cache, so reads are
                // serialised on the table itself.
                using (TimedLock.Lock(m_dtWoonplaatsen))
                {
                    // Single quotes are doubled so a code cannot break the Select filter
                    // expression.
                    DataRow[] adr = m_dtWoonplaatsen.Select(string.Format("WoonplaatsCode='{0}'", sWoonplaatsCode.Replace("'", "''")));
                    if (adr != null && adr.Length >= 1)
                    {
                        sWoonplaatsNaam = adr[0]["WoonplaatsNaam"].ConvertNullAndTrim();
                        sGemeenteCode = adr[0]["GemeenteCode"].ConvertNullAndTrim();
                        sGemeenteNaam = adr[0]["GemeenteNaam"].ConvertNullAndTrim();
                    }
                }
            }
        }
        /// <summary>
        /// Read lookup table 
        /// </summary>
        private bool InitWoonplaatsenTable()
        {
            if (m_dtWoonplaatsen == null)
            {
                try
                {
                    if (HttpContext.Current != null)
                    {
                        // Reuse a table loaded by another request instead of reparsing the file.
                        m_dtWoonplaatsen = HttpContext.Current.Cache["BAG.Woonplaatsen"] as DataTable; // first ask cache (because of TimeLock.Lock
                    }
                    if (m_dtWoonplaatsen == null)
                    {
                        if (!string.IsNullOrEmpty(DataFilesDirectory))
                        {
                            string sWoonplaatsenFile = Path.Combine(DataFilesDirectory, "Woonplaatsen.csv");
                            if (File.Exists(sWoonplaatsenFile))
                            {
                                // WoonplaatsCode is the primary key, so a duplicate code in the
                                // file throws on Rows.Add.
                                m_dtWoonplaatsen = new DataTable();
                                m_dtWoonplaatsen.Columns.Add("WoonplaatsCode", typeof(string));
                                m_dtWoonplaatsen.Columns.Add("WoonplaatsNaam", typeof(string));
                                m_dtWoonplaatsen.Columns.Add("GemeenteCode", typeof(string));
                                m_dtWoonplaatsen.Columns.Add("GemeenteNaam", typeof(string));
                                m_dtWoonplaatsen.PrimaryKey = new DataColumn[] { m_dtWoonplaatsen.Columns["WoonplaatsCode"] };
                                Encoding encoding;
                                using (StreamReader sr = DornenoGlobal.OpenStreamReaderWithEncoding(sWoonplaatsenFile, out encoding))
                                {
                                    string sLine;
                                    while ((sLine = sr.ReadLine()) != null)
                                    {
                                        string[] asValues = DornenoGlobal.GetCsvValues(sLine, sr, ';');
                                        string sWoonplaatsCode;
                                        string sWoonplaatsNaam;
                                        string sGemeenteCode;
                                        string sGemeenteNaam;
                                        if (ValidWoonplaatsData(asValues, out sWoonplaatsCode, out sWoonplaatsNaam, out sGemeenteCode, out sGemeenteNaam))
                                        {
                                            // A rejected row, such as a duplicate code, is logged
                                            // and skipped so that the rest of the file still
                                            // loads.
                                            try
                                            {
                                                m_dtWoonplaatsen.Rows.Add(sWoonplaatsCode, sWoonplaatsNaam, sGemeenteCode, sGemeenteNaam).AcceptChanges();
                                            }
                                            catch (Exception e)
                                            {
                                                Trace.Write(e);
                                            }
                                        }
                                    }
                                    m_dtWoonplaatsen.AcceptChanges();
                                }
                                // Without an HTTP context the table lives only in this instance
                                // and is reloaded by every new instance.
                                if (HttpContext.Current != null)
                                {
                                    HttpContext.Current.Cache.Insert("BAG.Woonplaatsen", m_dtWoonplaatsen);
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    Trace.Write(e);
                }
            }
            return m_dtWoonplaatsen != null;
        }
        /// <summary>
        /// Stupid validation to make sure we don't load totally useless data in our lookup table  
        /// </summary>
        private bool ValidWoonplaatsData(string[] asValues, out string sWoonplaatsCode, out string sWoonplaatsNaam, out string sGemeenteCode, out string sGemeenteNaam)
        {
            sWoonplaatsCode = null;
            sWoonplaatsNaam = null;
            sGemeenteCode = null;
            sGemeenteNaam = null;
            // Rows with fewer than four fields are rejected. Each code/name pair may come in
            // either order; whichever field ends in four digits is taken as the code.
            if (asValues.Length >= 4)
            {
                sWoonplaatsCode = GetCode(asValues[1]);
                if (sWoonplaatsCode == null)
                {
                    sWoonplaatsCode = GetCode(asValues[0]); // Handle odd combinations: first WoonplaatsNaam then WoonplaatsCode
                    sWoonplaatsNaam = asValues[1];
                }
                else
                {
                    sWoonplaatsNaam = asValues[0];
                }
                sGemeenteCode = GetCode(asValues[3]);
                if (sGemeenteCode == null)
                {
                    sGemeenteCode = GetCode(asValues[2]); // Handle odd combinations: first GemeenteNaam then GemeenteCode
                    sGemeenteNaam = asValues[3];
                }
                else
                {
                    sGemeenteNaam = asValues[2];
                }
            }
            // Rows need both codes; names may be empty.
            return (sWoonplaatsCode != null && sGemeenteCode != null);
        }
        /// <summary>
        /// Helper for CheckValidWoonplaatsData
        /// </summary>
        /// <returns>The last 4 digits can be extracted from a string</returns>
        private string GetCode(string sValue)
        {
            // Returns the last four characters when they are all digits, e.g. "AB0123" gives
            // "0123". Shorter strings or a non-digit among the last four give null.
            if (sValue.Length >= 4)
            {
                for (int n = sValue.Length - 4; n < sValue.Length; n++)
                {
                    if (!char.IsDigit(sValue[n]))
                    {
                        return null;
                    }
                }
                return sValue.Substring(sValue.Length - 4);
            }
            return null;
        }
        /// <summary>
        /// Create a new XmlElement in the BAG namespace and add it as a child element
        /// </summary>
        /// <param name="xe">The parent XmlElement</param>
        /// <param name="sName">The local name of the element to create</param>
        /// <param name="sValue">The string value of the element</param>
        /// <returns>An XmlElement </returns>
        protected XmlElement AppendChildIfNonEmpty(XmlElement xe, string sName, string sValue)
        {
            if (sValue != null && sValue.Length > 0)
            {
                return AppendChildElement(xe, sName, sValue);
            }
            return null;
        }
        /// <summary>
        /// Parse the string as integer (ignore non-integer part) 
        /// </summary>
        protected static string ParseInt(string sData, string sDefault)
        {
            // Only the text before the first space is parsed, e.g. "120 m2" gives "120", while
            // "120m2" gives the default.
            if (int.TryParse(sData.Split(new char[] { ' ' }, 2)[0], out int i))
            {
                return i.ToString();
            }
            return sDefault;
        }
        /// <summary>
        /// Format BAG Identificatienummer to 16 digit string 
        /// </summary>
        /// <param name="lId">The BAG object identifier</param>
        protected static string FormatBagId(long lId, int iDigits = 16)
        {
            // Left-pads with zeros, e.g. 123 becomes "0000000000000123". Longer numbers are not
            // truncated.
            return lId.ToString().PadLeft(iDigits, '0');
        }
        /// <summary>
        /// Parse booleans as "J" (default) or "N"
        /// </summary>
        protected static string ParseBagIndicator(bool bIndicator)
        {
            return bIndicator ? "J" : "N";
        }
        /// <summary>
        /// Parse booleans as "J" (default) or "N"
        /// </summary>
        protected string ParseBagIndicator(string sData)
        {
            // Null or empty input gives "N"; any other value whose first character is not 'N' or
            // 'n' gives "J".
            return (sData != null && sData.Length >= 1 && char.ToUpper(sData[0]) != 'N') ? "J" : "N";
        }
        /// <summary>
        /// Convert string as valid date
        /// </summary>
        /// <returns>Date with format {defaultvalue}</returns>
        protected string ParseDate(string sData, string sExpectedFormat, string sOutputFormat, string sDefaultValue)
        {
            try
            {
                // Only the leading part the length of the expected format is parsed, so trailing
                // text such as a time part is ignored.
                if (sData != null && sData.Length >= sExpectedFormat.Length)
                {
                    try
                    {
                        // Output uses the current culture's formatting for DateTime.ToString. An
                        // invalid date returns the default silently.
                        DateTime dt = DateTime.ParseExact(sData.Substring(0, sExpectedFormat.Length), sExpectedFormat, CultureInfo.InvariantCulture);
                        return dt.ToString(sOutputFormat);
                    }
                    catch (FormatException)
                    {
                    }
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
            return sDefaultValue;
        }

        /// <summary>
        /// Gets if coordinates remain empty
        /// </summary>
        protected bool LocationIsEmpty
        {
            get
            {
                return double.IsNaN(m_dblLatitude) || double.IsNaN(m_dblLongitude);
            }
        }

        /// <summary>
        /// Set RD coordinates (if valid, convert to Latitude / Longitude)
        /// </summary>
        protected bool SetLocation(int iRDx, int iRDy)
        {
            if (GeoBAG.ValidRDCoordinates(iRDx, iRDy))
            {
                m_iRDX = iRDx;
                m_iRDY = iRDy;
                GeoBAG.RDToLatLong(iRDx, iRDy, out m_dblLatitude, out m_dblLongitude);
                return true;
            }
            ResetLatLong();
            ResetRDCoordinates();
            return false;
        }
        /// <summary>
        /// Set RD coordinates (if valid, convert to Latitude / Longitude)
        /// </summary>
        protected bool SetLocation(double rdX, double rdY)
        {
            if (GeoBAG.ValidRDCoordinates(rdX, rdY))
            {
                // Convert.ToInt32 rounds to the nearest integer, with halves going to the even
                // number. The lat/long below uses the unrounded values.
                m_iRDX = Convert.ToInt32(rdX);
                m_iRDY = Convert.ToInt32(rdY);
                GeoBAG.RDToLatLong(rdX, rdY, out m_dblLatitude, out m_dblLongitude);
                return true;
            }
            ResetLatLong();
            ResetRDCoordinates();
            return false;
        }
        /// <summary>
        /// Add latitude and longitude nodes to the internale XmlDocument  
        /// </summary>
        /// <param name="xe">The parent element of the newly crated latitude and longitude nodes. </param>
        protected void AppendGeoLocation(XmlElement xe)
        {
            // Nothing is written without lat/long, even when RD coordinates exist.
            if (!LocationIsEmpty)
            {
                XmlElement xeLocation = AppendChildElement(xe, "locatie", null);

                // The rd element is omitted when only lat/long is known, e.g. after an invalid RD
                // conversion.
                if (m_iRDX != int.MinValue && m_iRDY != int.MinValue)
                {
                    XmlElement xeRD = AppendChildElement(xeLocation, "rd", null);
                    AppendChildElement(xeRD, "X-coordinaat", m_iRDX.ToString());
                    AppendChildElement(xeRD, "Y-coordinaat", m_iRDY.ToString());
                }
                XmlElement xeLatLong = AppendChildElement(xeLocation, "latlong", null);
                // Invariant culture keeps '.' as the decimal separator; at most 8 decimals and at
                // least one are written.
                AppendChildElement(xeLatLong, "latitude", m_dblLatitude.ToString("0.0#######", CultureInfo.InvariantCulture));
                AppendChildElement(xeLatLong, "longitude", m_dblLongitude.ToString("0.0#######", CultureInfo.InvariantCulture));
            }
        }
        /// <summary>
        /// Update the attributes of the BAG object
        /// </summary>
        /// <param name="xdBAGObject">The object data that has to be updated</param>
        /// <param name="sdAttributes">The dictionary that contains the extended attributes: variable name, attribute value</param>
        /// <returns>TRUE for succes, FALSE for failure</returns>
        public bool SetExtendedAttributes(XmlDocument xdBAGObject, StringDictionary sdAttributes)
        {
            try
            {
                bool bUpdateSuccess = false;
                // Only documents whose root is named "bag:pand", compared case-insensitively, are
                // changed. The match is on the prefixed name, not the namespace.
                if (xdBAGObject != null && string.Compare(xdBAGObject.DocumentElement.Name, "bag:pand", true) == 0)
                {
                    foreach (string sKey in sdAttributes.Keys)
                    {
                        string sValue = sdAttributes[sKey];
                        if (!string.IsNullOrEmpty(sValue))
                        {
                            switch (sKey)
                            {
                                case "oppervlakte_max":
                                    // A non-numeric size produces an empty element rather than no
                                    // element.
                                    AppendOrUpdateChildElement(xdBAGObject.DocumentElement, "oppervlakteVerblijfsobject", ParseInt(sValue, string.Empty));
                                    bUpdateSuccess = true;
                                    break;
                                case "gebruiksdoel":
                                    XmlElement xeGebruiksdoelen = AppendOrUpdateChildElement(xdBAGObject.DocumentElement, "gebruiksdoelenVerblijfsobject", null);
                                    // Usage codes are added only when the container is still
                                    // empty, so an existing list is never merged or duplicated.
                                    if (xeGebruiksdoelen != null && !xeGebruiksdoelen.HasChildNodes)
                                    {
                                        // Values are tab-separated and lower-cased; empty segments
                                        // are skipped.
                                        string[] asGebruiksdoel = sValue.ToLower().Split('\t');
                                        for (int i = 0; i < asGebruiksdoel.Length; i++)
                                        {
                                            string sGebruiksdoel = asGebruiksdoel[i];
                                            AppendChildIfNonEmpty(xeGebruiksdoelen, "gebruiksdoel", sGebruiksdoel);
                                        }
                                        bUpdateSuccess = true;
                                    }
                                    break;
                            }
                        }
                    }
                }
                return bUpdateSuccess;
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
            return false;
        }
        /// <summary>
        /// Extended property table for BAG Nummeraanduiding objects
        /// </summary>
        protected ExtendedPropertiesTable NummerAanduidingExtendedPropertiesTable
        {
            get
            {
                if (!m_bEptInitialized)
                {
                    // The flag is set before the lookup so a null result is cached too and not
                    // retried on every access.
                    m_bEptInitialized = true;
                    m_eptNummeraanduiding = ExtendedPropertiesTable.CreateIfUsed(DornenoApp, "BAG", "nummeraanduiding");
                }
                return m_eptNummeraanduiding;
            }
        }
        /// <summary>
        /// Object types in the BAG XML namespace.
        /// </summary>
        static string[] asBAGObjectTypes = { "Unknown", "Verblijfsobject", "Standplaats", "Ligplaats", "Pand" };
    }
}
