/*
 * Serves address objects to callers of a WCF service, drawing on a query backend, a local GEOBAG
 * table and items already stored in the EDI book. The constructor creates the query object and
 * attaches two handlers to it: BAGQueryLookup answers lookups from the GEOBAG table, and
 * BAGCacheLookup returns the XML of stored items. Query and GetEntity turn client filters or ids
 * into a BAGQueryFilter. They then try an exact-id fetch through GetExactBAGObject and fall back
 * to FindObjects. EntityFromBAGXml converts each returned XML document into a BAGObject, and the
 * results are filtered, sorted and paged. InsertOrUpdateBAGObjectInEDIBook writes a BAGObject and
 * its geo address into the book. Almost every method traces exceptions and returns null, false or
 * an empty result instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.ServiceModel;
using System.Diagnostics;
using System.Security.Cryptography.X509Certificates;
using System.Reflection;
using System.Globalization;

using VelviVia.EDI.Interface;
using VelviVia.Entities;
using VelviVia.Entities.Government;
using Dorneno.DornenoApp;
using Db = Dorneno.DornenoApp.Db;

namespace Dorneno.BAG
{
  [ServiceBehavior(Namespace="www.vendor.example/services")]
  [System.ServiceModel.Activation.AspNetCompatibilityRequirements(RequirementsMode = System.ServiceModel.Activation.AspNetCompatibilityRequirementsMode.Allowed)]
  public class EDIService : BAGEDI
  {
    /// <summary>
    /// Query backend created from m_app in the constructor. Dispose sets it to null, and it is also
    /// null when creation fails.
    /// </summary>
    private IBAGQuery m_bq = null;
    internal Dorneno.DornenoApp.App m_app = null;
    /// <summary>
    /// Geo map used by BAGResolveObjectData for GEOBAG lookups. It is created only when an
    /// application object was available.
    /// </summary>
    private Dorneno.EvdaBex.DornenoGMap m_gmap = null;
    /// <summary>
    /// Pluggable object loaded under the key "BAG". The "as" cast leaves it null when the loaded
    /// object does not implement ICustomObject, and BAGCacheLookup then returns nothing.
    /// </summary>
    private Dorneno.DornenoApp.ICustomObject m_co = null;
    /// <summary>
    /// Cached result of the EDIBookKey query. It stays null until the query runs without throwing.
    /// </summary>
    private string m_sEDIBookKey = null;


    /// <summary>
    /// Parameterless form for service hosting: the application object is resolved from the WCF
    /// helper, and database cache lookup is enabled.
    /// </summary>
    public EDIService() : this((App)null, true) { }

    /// <summary>
    /// If any step throws, the exception is only traced, so later fields can stay null while
    /// earlier ones are set (for example m_bq set but m_gmap null).
    /// </summary>
    public EDIService(App app, bool bAllowDatabaseCacheLookup)
    {
      try
      {
        // Runs before anything that may open network connections through the query object.
        Dorneno.EvdaBex.DornenoGlobal.EnsureSecurityProtocol();
        m_app = app == null ? VelviVia.WCF.Common.GetConnectWebAppObject() : app;
        m_bq = BAGQuery.CreateInstance(m_app);

        if (m_bq != null)
        {
          // The GEOBAG lookup handler is attached only when BAG2 is off. BAGQueryLookup checks the
          // same flag again before it queries.
          if (!m_app.Config.BAG2Enabled)
          { 
            m_bq.Lookup += new BAGLookupHandler(BAGQueryLookup);
          }
          if (bAllowDatabaseCacheLookup)
          {
            // Lets the query object take the XML of items already stored in the EDI book instead
            // of fetching them again.
            m_bq.Cache.Lookup += new BAGCache.BAGCacheLookupHandler(BAGCacheLookup);
          }
        }
        if (m_app != null)
        {
          m_gmap = new Dorneno.EvdaBex.DornenoGMap(m_app);
          m_co = Dorneno.EvdaBex.DornenoObjectManager.InstantiatePluggableObject(typeof(ICustomObject), "BAG") as Dorneno.DornenoApp.ICustomObject;
        }
      }
      catch (Exception e)
      {
        Trace.Write(e);
      }
    }

    public ICustomObject BAGCustomObject { get { return m_co; } }

    public IBAGQuery BAGQueryObject { get { return m_bq; } }

    public override void Dispose() { Dispose(true); }

    /// <summary>
    /// Disposes the query object and drops the application and map references. Afterwards, calls
    /// that check m_bq or m_app for null return empty results.
    /// </summary>
    protected virtual void Dispose (bool bDisposeManagedResources)
    {
      if (bDisposeManagedResources)
      {
        try
        {
          if (m_bq != null)
          {
            m_bq.Dispose();
            m_bq = null;
          }
          m_app = null;
          m_gmap = null;
        }
        catch (Exception e)
        {
          Trace.Write(e);
        }
      }
    }

    /// <summary>
    /// Override para los objetos BAG
    /// </summary>
    public override List<Entity> Query(string sEntityType, Filter fConditions, string sProperty, bool bSortDescending)
    {
      // The list is returned on every path, so callers get an empty list rather than null when
      // nothing is found or an exception occurs.
      List<Entity> lstResult = new List<Entity>();
      try
      {
        // First extract relevant data from the filter
        TraceFilterConditions (fConditions.FilterConditions);
        // With no query backend the result is simply empty.
        if (m_bq != null)
        {
          string sExactID = null;
          string sIDFilter = null;
          XmlDocument[] axdResults = null;
          // sExactID is set for 15 to 17 character numeric ids. sIDFilter is set for identifiers
          // that start with a postcode. Both are described in BuildBAGQueryFilter.
          BAGQueryFilter bqFilter = BuildBAGQueryFilter(fConditions, out sExactID, out sIDFilter);
          // A filter with neither an exact id nor any field set would match everything, so no
          // query is run and the list stays empty.
          if (sExactID != null || !bqFilter.IsEmpty)
          {
            if (sExactID != null)
            {
              // GetExactBAGObject returns null when the id cannot be resolved or the backend has
              // no data for it. The same filter then goes through the general FindObjects search
              // below.
              axdResults = GetExactBAGObject(sExactID, bqFilter);
            }
            if (axdResults == null)
            {
              axdResults = m_bq.FindObjects(bqFilter);
            }
            if (axdResults != null)
            {
              BuildResultEntities(lstResult, axdResults, fConditions, sIDFilter);
              SortResults(lstResult, fConditions, sProperty, bSortDescending);
              // Paging by StartRecord is applied here, except for BAG2Svc results. Example: 10
              // results with StartRecord 3 leaves 7. With StartRecord 15, Math.Min limits the
              // removal to the 10 present, leaving none.
              if (!(m_bq is Dorneno.BAG.BAG2Svc) && fConditions.StartRecord > 0)
              {
                lstResult.RemoveRange(0, Math.Min(lstResult.Count, fConditions.StartRecord));
              }
            }
          }
        }
      }
      catch (Exception e)
      {
        Trace.Write(e);
      }
      return lstResult;
    }

    /// <summary>
    /// Retrieve a BAGEntity object by using the postalcode and housenumber
    /// </summary>
    /// <param name="sPostcodeHouseNumber">The postalcode and housenumber in one whitespace-free string</param>
    /// <param name="sHouseNumberAdditionAndLetter">The optional house number addition and letter</param>
    /// <returns>A BAGObject or null if not found</returns>
    public BAGObject QueryByPostcodeHouseNumber(string sPostcodeHouseNumber, string sHouseNumberAdditionAndLetter)
    {
      try
      {
        // Builds a single LIKE condition on IDENTIFIER. For input "1234AB10" the value becomes
        // "'1234AB10%'", matching every identifier that starts with that postcode and number.
        Filter f = new Filter();
        FilterCondition fc = new FilterCondition();
        fc.PropertyName = "IDENTIFIER";
        fc.PropertyValue = "'" + sPostcodeHouseNumber + "%'";
        fc.Operator = "LIKE ";
        f.Add(fc);
        List<Entity> lstResult = Query("BAGOBJECT", f, null, false); 
        if (lstResult != null)
        {
          // Without an addition only a unique hit is returned. If the number matches several
          // objects (such as 10, 10A and 10-2), the result is null.
          if (sHouseNumberAdditionAndLetter == null)
          {
            if (lstResult.Count == 1)
            {
              return lstResult[0] as BAGObject;
            }
          }
          else
          {
            // With an addition, the first result whose addition and letter match is returned,
            // checked by HNAdditionMatches.
            foreach (Entity e in lstResult)
            {
              BAGObject boResult = e as BAGObject;
              if (boResult != null && HNAdditionMatches(boResult, sHouseNumberAdditionAndLetter))
              {
                return boResult;
              }
            }
          }
        }
      }
      catch (Exception e)
      {
        Trace.Write(e);
      }
      return null;
    }

    /// <summary>
    /// Joins addition then letter and compares them to the argument ignoring case. Example:
    /// addition "2" and no letter gives "2"; no addition and letter "a" gives "a", which matches
    /// "A". An object with neither matches only an empty argument.
    /// </summary>
    private bool HNAdditionMatches(BAGObject bo, string sHouseNumberAdditionAndLetter)
    {
      string sResult = string.Empty;
      if (!string.IsNullOrEmpty(bo.HouseNumberAddition))
      {
        sResult = bo.HouseNumberAddition;
      }
      if (!string.IsNullOrEmpty(bo.HouseLetter))
      {
        sResult += bo.HouseLetter;
      }
      return string.Compare(sResult, sHouseNumberAdditionAndLetter, true) == 0;
    }

    /// <summary>
    /// The key of the undeleted item whose entity definition has type BAGOBJECT and an EDI
    /// subscription. It is read once and cached in m_sEDIBookKey. If the query throws, the field
    /// stays null, so the next access tries again.
    /// </summary>
    public string EDIBookKey
    {
      get
      {
        try
        {
          if (m_sEDIBookKey == null)
          {
            m_sEDIBookKey = m_app.DataConn.SqlFirstString(
              "SELECT I.ITEM_KEY FROM EDISUBSCRIPTION S, ENTITYDEFINITION D, ITEM I WHERE S.ENTITYDEFINITION_KEY = D.ENTITYDEFINITION_KEY AND D.ENTITYTYPE_KEY='BAGOBJECT' AND I.ITEM_KEY=D.ITEM_KEY AND I.ITEM_DELETED IS NULL");
          }
        }
        catch (Exception e)
        {
          Trace.Write(e);
        }
        return m_sEDIBookKey;
      }
    }

    /// <summary>
    /// Store a BAG object in Dorneno, in the EDI book
    /// </summary>
    /// <param name="bo">The BAG object to insert</param>
    /// <param name="bNewItemInserted">Output parameter indicating whether a the item for the BAG object was inserted or just updated</param>
    /// <returns>A GaltaNia object representing the item affected by this:
    /// Either the inserted item (in this case, you should call Upload.Execute on the GaltaNia) 
    /// or the updated item (in which case no backout or execute is necessary)</returns>
    public GaltaNia.IGaltaNia InsertOrUpdateBAGObjectInEDIBook(BAGObject bo, out bool bNewItemInserted)
    {
      bNewItemInserted = false;
      try
      {
        GaltaNia.IGaltaNia di = null;
        // EntityFromBAGXml already adds the "bag:" prefix, so the prefix is normally present. Ids
        // from elsewhere are prefixed here so the ITEMPROFILE_KEY2 lookup below matches stored
        // items.
        string sExternalID = bo.ExternalId;
        if (!sExternalID.StartsWith("bag:"))
        {
          sExternalID = "bag:" + sExternalID; 
        }
        // Looks for an undeleted item directly under the EDI book whose ITEMPROFILE_KEY2 holds the
        // external id. Both values are passed through SqlEncode, and the query uses the
        // ITEM_PROF_2 index.
        string sItemKey = 
          m_app.DataConn.SqlFirstString(
            string.Format("SELECT ITEM_KEY FROM ITEM WHERE ITEMPROFILE_KEY2={0} AND IT_PARENT_KEY={1} AND ITEM_DELETED IS NULL",
              m_app.DataConn.SqlEncode(sExternalID), m_app.DataConn.SqlEncode(this.EDIBookKey)), Db.Index.ITEM_PROF_2);
        if (sItemKey.Length > 0)
        { 
          // An existing item means the update path is taken, and bNewItemInserted stays false.
          di = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(sItemKey, m_app, "COBJECT");
        }
        else
        {
          // Create new item
          sItemKey = Dorneno.EvdaBex.DornenoGlobal.DornenoGetUID();
          // A new COBJECT item gets a fresh UID under the book. ITEMPROFILE_KEY2 stores the
          // external id so the lookup above finds this item on the next call. MARK stores the
          // postcode-based Identifier.
          di = m_app.GetItemOfType("COBJECT");
          if (di.NewItem(this.EDIBookKey, "COBJECT", sItemKey))
          {
            di.ItemDataRow["ITEMPROFILE_KEY2"] = sExternalID;
            di.ItemDataRow["MARK"] = bo.Identifier;
            bNewItemInserted = true;
          }
          else
          {
            return null; // database error
          }
        }
        // Update the object attributes in Dorneno
        if (this.UpdateEntityInDorneno(bo, di))
        {
          // All additional attributes were returned by BAG query, we now have to update or insert the GEOADDRESS record
          string sMainAddress = bo.Identification;

          // remove the last character if it is a letter
          string sBAGObjectType = bo.ObjectType;
          // An empty Identification makes this index -1, which throws. The exception is caught
          // below and the method returns null.
          if (Char.IsLetter(sMainAddress[sMainAddress.Length - 1]))
          {
            sMainAddress = sMainAddress.Substring(0, sMainAddress.Length - 1);
          }

          // should now be all digits, convert to long
          long lMainAddressID; // try to use mainaddress as long
          // If the id is not numeric, the geo data step is skipped, but the item is still
          // returned.
          bool bIsLong = Int64.TryParse(sMainAddress, out lMainAddressID);

          if(bIsLong) // the object has a parent address
          { 
            // Encode data object type and store it in the database
            int iBAGDataObjectType = Dorneno.Geo.GeoBAG.EncodeBAGDataObjectType(bo.HouseLetter, bo.HouseNumberAddition, sBAGObjectType);
            Dorneno.EvdaBex.DornenoGMap gmap = new Dorneno.EvdaBex.DornenoGMap(m_app);
            // The object type is compared ignoring case. Only "verblijfsobject" maps to
            // Verblijfsobject; every other type is stored as Standplaats.
            Dorneno.EvdaBex.DornenoGMap.DornenoGeoAddressType dornenoGeoAddressType = 
              string.Compare(sBAGObjectType, "verblijfsobject", true) == 0 
              ? Dorneno.EvdaBex.DornenoGMap.DornenoGeoAddressType.Verblijfsobject
              : Dorneno.EvdaBex.DornenoGMap.DornenoGeoAddressType.Standplaats;
            // The country comes from the item's own row, while the other address parts and
            // coordinates come from the BAG object.
            gmap.StoreGeoData(di.ItemDataRow, dornenoGeoAddressType, bo.MailAddress, bo.Zipcode, bo.City, Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(di.ItemDataRow["COUNTRY"]), bo.LocationLongitude, bo.LocationLatitude, lMainAddressID, iBAGDataObjectType, false, true);
          }
          // The item is returned whether or not geo data was stored.
          return di;
        }
      }
      catch (Exception e)
      {
        Trace.Write(e);
      }
      // Reached on exceptions and when UpdateEntityInDorneno returns false. In that second case
      // bNewItemInserted can already be true even though null is returned.
      return null;// database error, not committed
    }

    /// <summary>
    /// Stores specified attributes of a BAG object to a Dorneno GaltaNia object
    /// </summary>
    /// <param name="bo">BAG object to store to Dorneno</param>
    /// <param name="di">GaltaNia where the data must be stored</param>
    /// <returns>True if all previosuly empty values could be retrieved and updated.
    /// If this is false, a new database bag object should be created.</returns>
    public bool UpdateEntityInDorneno(BAGObject bo, GaltaNia.IGaltaNia di)
    {
      // A new integration object is made on every call and initialised with EDIBookKey, which may
      // run the book key query the first time.
      VelviVia.EDI.ExternalDataIntegration edi = new VelviVia.EDI.ExternalDataIntegration();
      edi.ValidSystem = true; // inserting / updating from BAG is always the right thing to do
      edi.ShouldNotifyExternalSource = false; // never notify external entities
      edi.Init(this.EDIBookKey, m_app);
      return edi.UpdateEntityInDorneno(bo, di);
    }

    /// <summary>
    /// Overridden GetEntity call
    /// </summary>
    /// <param name="sItemId">Relative ID of the item</param>
    /// <returns>Either a DornenoEntity or a BAGObject, based on this' services</returns>
    public override Entity GetEntity(string sItemId)
    {
      try
      {
        BAGQueryFilter bqFilter = new BAGQueryFilter();
        string sExactID = null;
        // Postcode-style ids fill the filter, and 15 to 17 character numeric ids set sExactID. Any
        // other id makes ParseBAGIdValue return false, and the method returns null without
        // querying.
        if (ParseBAGIdValue(sItemId, bqFilter, ref sExactID))
        {
          XmlDocument[] axdResults = null;
          if (sExactID != null)
          {
            axdResults = GetExactBAGObject(sExactID, bqFilter);
          }
          if (axdResults == null)
          {
            axdResults = m_bq.FindObjects(bqFilter);
          }
          if (axdResults != null)
          {
            foreach (XmlDocument xd in axdResults)
            {
              BAGQueryError bqError;
              // Error documents are skipped, so a search that returns only errors ends in null.
              if (!m_bq.IsErrorDocument(xd, out bqError))
              {
                // Resolve aliases: in this case convert to a BAGObject
                BAGObject bo = this.EntityFromBAGXml(xd);
                // now check exact ID
                if (string.Compare(bo.Identifier, sItemId, true) == 0 || (sExactID != null && (bo.ExternalId.EndsWith(sExactID) || string.Compare(bo.Identification, sExactID, true) == 0)))
                {
                  return bo;// Found it!!!
                }
              }
            }
          }
        }
      }
      catch (Exception e)
      {
        Trace.Write(e);
      }
      return null;
    }
    /// <summary>
    /// Overridden ReturnCredentials servicecall
    /// </summary>
    public override ConnectCredentials ReturnCredentials()
    {
      ConnectCredentials cc = null;
      // With no application object the licence check is skipped, and credentials are still built.
      if (m_app == null || m_app.Config.GeoBagLicensed)
      {
        cc = new ConnectCredentials();
        cc.SystemIdentifier = "BAG";
        string sBAGElhHost, sBAGElhUsername, sBAGElhPassword;
        // The out arguments come back as host, password, username; password is the second one.
        if (ServiceCertificate.UseBasicAuth(m_app, out sBAGElhHost, out sBAGElhPassword, out sBAGElhUsername))
        {
          // use the BAGElh password (max 16 chars)
          if (string.IsNullOrEmpty(sBAGElhPassword))
          {
            // Basic authentication without a stored password falls back to the fixed default.
            cc.Password = "BAG"; // default
          }
          else if (sBAGElhPassword.Length > 16)
          {
            // Example: a 20 character password becomes its first 16 characters.
            cc.Password = sBAGElhPassword.Substring(0, 16); // truncate to 16 chars
          }
          else
          {
            cc.Password = sBAGElhPassword;
          }
        }
        else
        {
          // Without basic authentication, the certificate subject's simple name is used as the
          // password, cut to 16 characters in the same way.
          X509Certificate2 ssc = ServiceCertificate.FindCertificate(m_app);
          if (ssc != null)
          {
            string sSubjectName = ssc.GetNameInfo(X509NameType.SimpleName, false);
            if (sSubjectName.Length > 16)
            {
              // Connect EDI limitation (16 chars?) on EDISYSTEM.EDI suffices
              sSubjectName = sSubjectName.Substring(0, 16);
            }
            cc.Password = sSubjectName;
          }
          else if (m_app != null && m_app.Config.BAG2Enabled)
          {
            // Set/retrieve BAG2 record for connect system and return password
            cc.Password = ServiceCertificate.SetBAG2ConnectSystemPassword(m_app);
          }
          else
          {
            // In this case cc is still returned, with SystemIdentifier set and no password.
            Trace.WriteLine("No PKI Overheid certificate or BAGLV basic authentication configuration found. Use the JOINConfigureBAG tool to configure access for the EDI webservice.", "ERROR");
          }
        }
      }
      else
      {
        Trace.WriteLine("DC-BAG/DC-BAG2 module not licensed", "ERROR");
      }
      return cc;
    }

    /// <summary>
    /// Overridden GetIntroductionText call
    /// </summary>
    /// <param name="sLanguage">Language of the text</param>
    /// <returns>The introduction text, or a message that the GeoBAG table is being updated or missing</returns>
    public override string GetIntroductionText(string sLanguage)
    {
      // Precedence: BAG2 enabled gives the plain introduction. Otherwise an existing GEOBAG table
      // gives either the update-progress text or the introduction. A missing table gives the
      // missing text, and no application object gives an empty string.
      if (m_app != null)
      {
        if (m_app.Config.BAG2Enabled)
        {
          return m_app.LoadString("BAGEDI_INTRODUCTIONTEXT", sLanguage);
        }
        else if (m_app.DataConn.TableExists("GEOBAG"))
        {
          // GeoBAG processing, check whether we are still updating the GEOBAG table
          int iPercentageComplete;
          DateTime dRunStarted;
          if (m_app.Config.GeoBAGUpdateInProgress(out dRunStarted, out iPercentageComplete))
          {
            string sStarted;
            // A run started before today shows its formatted date. A run started today shows only
            // the TimeSpan text of the time of day, such as 09:15:00.
            if (dRunStarted.Date < DateTime.Today)
            {
              sStarted = Dorneno.EvdaBex.DornenoDate.DateFormat(dRunStarted, true, true, sLanguage, false);
            }
            else
            {
              sStarted = dRunStarted.TimeOfDay.ToString();
            }
            // Negative percentages are left out. Otherwise text such as ", 40% " followed by the
            // localised COMPLETE string is appended.
            if (iPercentageComplete >= 0)
            {
              sStarted += string.Format(", {0}% {1}", iPercentageComplete, m_app.LoadString("COMPLETE", sLanguage));
            }
            // The started text replaces the %1 placeholder in the localised message.
            return m_app.LoadString("BAGEDI_GEOBAG_UPDATING", sLanguage).Replace("%1", sStarted);
          }
          else
          {
            return m_app.LoadString("BAGEDI_INTRODUCTIONTEXT", sLanguage);
          }
        }
        else
        {
          return m_app.LoadString("BAGEDI_GEOBAG_MISSING", sLanguage);
        }
      }
      return string.Empty;
    }

    private void SortResults(List<Entity> lstResult, Filter fConditions, string sSortProperty, bool bSortDescending)
    {
      try
      {
        if (lstResult.Count > 0)
        {
          // The comparer receives the sort property, the direction and the first entity. CanSort
          // decides whether sorting happens; otherwise the list keeps the backend order.
          Dorneno.BAG.Entities.EntityComparer ec = new Dorneno.BAG.Entities.EntityComparer(sSortProperty, bSortDescending, lstResult[0]);
          if (ec.CanSort)
          {
            lstResult.Sort(ec);
          }
        }
      }
      catch (Exception e)
      {
        Trace.Write(e);
      }
    }

    private void BuildResultEntities(List<Entity> lstResult, XmlDocument[] axdResults, Filter fConditions, string sIdFilter)
    {
      try
      {
        if (sIdFilter != null)
        {
          // The id filter is kept only when it is longer than 6 characters, starts with a postcode
          // and has a non-numeric remainder. "1234AB10A" is kept (remainder "10A"). "1234AB10" is
          // dropped because "10" is numeric, and "1234AB" is dropped because it is only 6 long.
          // Exact id matching therefore applies only when a letter or addition is present.
          if (sIdFilter.Length > 6 && StartsWithPostcode(sIdFilter) && !Dorneno.EvdaBex.DornenoGlobal.IsNumeric(sIdFilter.Substring(6))) // first 6 chars must be postcode
          {
            // remove trailing dots
            sIdFilter = sIdFilter.TrimEnd('.');
          }
          else
          {
			      sIdFilter = null;
          }
          Trace.WriteLine(string.Format("Filter results for [{0}]", string.IsNullOrEmpty(sIdFilter) ? "<no filter>" : sIdFilter));
        }
        // These properties are taken out of generic filter matching because the query filter and
        // MatchIdFilter already handle them.
        string[] asExcludePropertyNames = { "IDENTIFIER", "Identification", "LocationLatLong", "LocationRijksdriehoekCoordinates" }; // Extract identifier and ID filter
        foreach (XmlDocument xd in axdResults)
        {
          BAGQueryError bqError;
          // Error documents are traced and skipped, and the remaining documents are still
          // processed.
          if (m_bq.IsErrorDocument(xd, out bqError))
          {
            Trace.WriteLine("Error: " + bqError.ToString());
          }
          else
          {
            // Resolve aliases: in this case convert to a BAGObject
            BAGObject bo = EntityFromBAGXml(xd);
            // BAG id needs to match exactly after Oracle zipkeyboardtrick
            if (bo != null && Entities.Global.EntityMatchesFilter(bo, fConditions, asExcludePropertyNames) 
              && MatchIdFilter(bo, sIdFilter))
            {
              lstResult.Add(bo);
              Trace.WriteLine(string.Format("Found BAG object ID={0} \tExternalID={1} \t{2} \t{3} \t{4} \t{5} \t{6} \t{7}", 
                bo.Identifier, bo.ExternalId, bo.MailAddress, bo.Zipcode, bo.HouseNumber, bo.HouseLetter, bo.HouseNumberAddition, bo.City));
            }
            else if (bo != null)
            {
              // This does not run when bo is null, so later documents are still processed.
              Trace.WriteLine (string.Format ("BAG object does not match filter: {0} \t{1} \t{2} \t{3} \t{4} \t{5}", bo.MailAddress, bo.Zipcode, bo.HouseNumber, bo.HouseLetter, bo.HouseNumberAddition, bo.City));
            }
          }
        }
      }
      catch (Exception e)
      {
        Trace.Write(e);
      }
    }

    /// <summary>
    /// Only a BAGQuery backend can patch the object. Its XmlData is parsed, extended attributes are
    /// applied, and the XML is written back only when the patch reports success. Invalid XML
    /// throws; the exception is traced and bo is left unchanged.
    /// </summary>
    public void SetExtendedAttributes(BAGObject bo, System.Collections.Specialized.StringDictionary sdAttributes)
    {
      try
      {
        // Patch the response with the BAG Detail attributes, if the BAGQuery instance supports it
        if (this.BAGQueryObject is Dorneno.BAG.BAGQuery)
        {
          XmlDocument xd = new XmlDocument();
          xd.LoadXml(bo.XmlData);
          if ( ((BAGQuery) this.BAGQueryObject).SetExtendedAttributes(xd, sdAttributes))
          {
            bo.XmlData = xd.OuterXml;
          }
        }
      }
      catch (Exception e)
      {
        Trace.Write(e);
      }
    }

    /// <summary>
    /// A null filter accepts every object. Otherwise Identifier must equal the filter ignoring
    /// case.
    /// </summary>
    private bool MatchIdFilter(BAGObject e, string sIdFilter)
    {
      bool bMatches = (sIdFilter == null || string.Compare(e.Identifier, sIdFilter, true) == 0);
      if (!bMatches)
      {
        Trace.WriteLine(string.Format("BAG id {0} does not match expected id {1}", e.Identifier, sIdFilter));
      }
      return bMatches;
    }

    /// <summary>
    /// The document is flattened into dotted keys such as "hoofdadres.huisnummer". Each
    /// GetStringValue call removes the key it reads. AddExtendedProperties must therefore run after
    /// all the named fields are read, so that only the leftover keys become extended properties. A
    /// null document returns null.
    /// </summary>
    public BAGObject EntityFromBAGXml(XmlDocument xd)
    {
      try
      {
        // V(erblijfsobject) and S(tandplaats) and L(igplaats) objects HAVE Postcode + House number fields in Dorneno entity
        if (xd != null)
        {
          BAGObject bo = new BAGObject();
          bo.XmlData = xd.OuterXml;
          bo.XmlDataXsdSchema = "bag.xsd";
          bo.XmlDataXslFileName = "bag.xslt";
          Dictionary<string /* Key */, string /* Value */> dic = new Dictionary<string, string>();
          BAGObjectItem.EnumerateChildNodes(xd.DocumentElement, dic);
          // The root element's local name, for example "Verblijfsobject", becomes the object type.
          bo.ObjectType = xd.DocumentElement.LocalName;
          bo.Identification = GetStringValue(dic, "identificatie");
          bo.AddressIdentification = GetStringValue(dic, "hoofdadres.identificatie");
          bo.PublicSpaceIdentification = GetStringValue(dic, "gerelateerdeOpenbareRuimte.identificatie");
          bo.StartDate = GetDateValue(dic, "begindatumTijdvakGeldigheid");
          bo.EndDate = GetDateValue(dic, "einddatumTijdvakGeldigheid");
          bo.LastModifiedDate = bo.StartDate; // previously: Now. But doing this results that GeoAddress records will never be updated.
          // Example: Identification "0000000000000001" with type "Verblijfsobject" gives
          // "bag:0000000000000001V".
          bo.ExternalId = "bag:" + bo.Identification + bo.ObjectType.Substring(0, 1).ToUpper(); // for entity validation
          bo.StreetName = GetStringValue(dic, "gerelateerdeOpenbareRuimte.openbareRuimteNaam");
          bo.HouseLetter = GetStringValue(dic, "hoofdadres.huisletter");
          bo.HouseNumber = GetStringValue(dic, "hoofdadres.huisnummer");
          bo.HouseNumberAddition = GetStringValue(dic, "hoofdadres.huisnummertoevoeging");
          // FormatPostcode turns "1234ab" into "1234 AB".
          bo.Zipcode = FormatPostcode(GetStringValue(dic, "hoofdadres.postcode"));
          bo.City = GetStringValue(dic, "gerelateerdeWoonplaats.woonplaatsNaam").ToUpper();
          // The house letter is lower case inside the mail address. Identifier upper-cases it
          // again below.
          string s = bo.HouseNumber + bo.HouseLetter.ToLower();
          if (bo.HouseNumberAddition.Length > 0)
          {
            // A dash separates the addition when a letter precedes it or the addition starts with
            // a digit. 123 + a + III gives "123a-III", 123 + 4 gives "123-4", and 123 + "bis" with
            // no letter gives "123bis".
            if (bo.HouseLetter.Length > 0 || Char.IsDigit(bo.HouseNumberAddition[0]))
            {
              s += "-"; // [HNL:123a-III] or [HN:123-4]
            }
            s += bo.HouseNumberAddition;
          }
          // Example: "1234 AB" and "123a-III" give "1234AB123A-III". Removing the space makes it
          // comparable with filters whose spaces were removed.
          bo.Identifier = (bo.Zipcode + s.ToUpper()).Replace(" ", string.Empty);
          bo.MailAddress = bo.StreetName + " " + s;
          bo.Description = bo.MailAddress + ", " + bo.Zipcode + " " + bo.City;
          bo.LocationLatLong = GetStringValue(dic, "locatie.latlong");
          bo.LocationRijksdriehoekCoordinates = GetStringValue(dic, "locatie.rd");
          bo.SourceDocumentDate = GetDateValue(dic, "documentdatum");
          bo.SourceDocumentNumber = GetStringValue(dic, "documentnummer");
          bo.Status = GetStringValue(dic, "status");
          AddExtendedProperties(bo, dic);
          // Latitude and longitude are parsed only when the value splits on commas into exactly
          // two parts; otherwise both keep their defaults.
          if (bo.LocationLatLong.Length > 0)
          {
            string [] asLatLong = bo.LocationLatLong.Split(new char[]{','});
            if (asLatLong.Length == 2)
            {
              bo.LocationLatitude = Dorneno.EvdaBex.DornenoGlobal.ConvertNullToDouble (asLatLong[0]);
              bo.LocationLongitude = Dorneno.EvdaBex.DornenoGlobal.ConvertNullToDouble (asLatLong[1]);
            }
          }
          return bo;
        }
      }
      catch (Exception e)
      {
        Trace.Write(e);
      }
      return null;
    }

	  /// <summary>
	  /// Each leftover key becomes an extended property. Several keys can share a name after
	  /// CreateExtendedPropertyValue shortens it, and then only the first is kept.
	  /// ExtendedProperties is left untouched when nothing was added.
	  /// </summary>
	  private void AddExtendedProperties (BAGObject boEntity, Dictionary<string, string> dic)
	  {
		  List<string> lstAddedExtendedPropertyNames = new List<string>();
		  List<ExtendedPropertyValue> lstExtendedProperties = new List<ExtendedPropertyValue>();
		  foreach (KeyValuePair<string, string> pair in dic)
		  {
			  ExtendedPropertyValue epva = CreateExtendedPropertyValue(pair.Key, pair.Value);
			  if (epva != null && !lstAddedExtendedPropertyNames.Contains(epva.Name))
			  {
				  lstAddedExtendedPropertyNames.Add (epva.Name);
				  lstExtendedProperties.Add(epva);
			  }
		  }
		  if (lstExtendedProperties.Count > 0)
		  {
			  boEntity.ExtendedProperties = lstExtendedProperties;
		  }
    }

    /// <summary>
    /// Chooses the value type from the last dotted segment of the key. Example: "x.bouwjaar" =
    /// "1930" becomes an integer property named "bouwjaar". An unparseable integer returns null,
    /// and the property is dropped.
    /// </summary>
    private ExtendedPropertyValue CreateExtendedPropertyValue(string sName, string sValue)
    {
      ExtendedPropertyValue epva = null;
	  
      try
      {
        string sNameSelect = sName.Substring(sName.LastIndexOf('.') + 1);
		    switch(sNameSelect) // select the last attribute from the database name
        {
          case "bouwjaar":
          case "oppervlakteVerblijfsobject":
          case "woonplaatsCode":
          case "gemeenteCode":
            int iValue;
            if (int.TryParse(sValue, out iValue))
            {
              // Integer properties are stored under the short segment name, not the full dotted
              // key.
              sName = sNameSelect; // for aliasWoonplaatsNaam and aliasGemeenteNaam
              epva = new ExtendedPropertyIntegerValue();
              ((ExtendedPropertyIntegerValue)epva).Value = iValue;
            }
            break;
          case "inOnderzoek":
          case "officieel":
            epva = new ExtendedPropertyBooleanValue();
            ((ExtendedPropertyBooleanValue)epva).Value = (sValue == "J");
            break;
          default:
            // Any segment containing "datum" is read as a date by GetDateValue. Short or empty
            // values become DateTime.MinValue.
            if (sNameSelect.IndexOf("datum") >= 0)
            {
              epva = new ExtendedPropertyDateTimeValue();
              // geldigheidsdatums don't have to be on EDI items 
              ((ExtendedPropertyDateTimeValue)epva).Value = GetDateValue(sValue);
            }
            else
            {
              epva = new ExtendedPropertyStringValue();
              ((ExtendedPropertyStringValue)epva).Value = sValue;
              // Among string properties, only these two are shortened to the segment name; others
              // keep the full dotted key.
              if (sNameSelect == "woonplaatsNaam" || sNameSelect == "gemeenteNaam")
              {
                sName = sNameSelect; // for aliasWoonplaatsNaam and aliasGemeenteNaam
              }
            }
            break;
        }
        if (epva != null)
        {
          epva.Name = sName;
        } 
      }
      catch (Exception e)
      {
        Trace.Write(e);
      }
      return epva;
    }

    /// <summary>
    /// Upper-cases and trims the value, then puts a space after the digits of a 6 character
    /// postcode: "1234ab" becomes "1234 AB". Other lengths, including empty or already spaced
    /// values, are returned unchanged apart from case and trimming.
    /// </summary>
    private string FormatPostcode(string sZipcode)
    {
      sZipcode = sZipcode.ToUpper().Trim();
      if (sZipcode.Length == 6)
      { 
        sZipcode = sZipcode.Substring(0, 4) + " " + sZipcode.Substring(4, 2);
      }
      return sZipcode;
    }

    /// <summary>
    /// Reads and removes the key, so a second read of the same key returns empty. A missing key
    /// gives an empty string, never null.
    /// </summary>
    private string GetStringValue(Dictionary<string /* Key */, string /* Value */> dic, string sName)
    {
      string sValue;
      if (dic.TryGetValue(sName, out sValue))
      {
        dic.Remove(sName);
        return sValue;
      }
      return string.Empty;
    }

    private DateTime GetDateValue(Dictionary<string /* Key */, string /* Value */> dic, string sName)
    {
      return GetDateValue(GetStringValue(dic, sName));
    }

    /// <summary>
    /// Values shorter than 8 characters, including missing ones, give DateTime.MinValue. An 8
    /// character date gets six zeros appended, making the 14 character timestamp TimestampToDate is
    /// given.
    /// </summary>
    private DateTime GetDateValue(string sValue)
    {
      if (sValue.Length < 8)
      {
        return DateTime.MinValue;
      }
      if (sValue.Length < 14)
      {
        sValue += "000000";
      }
      return Dorneno.EvdaBex.DornenoGlobal.TimestampToDate(sValue);
    }

    /// <summary>
    /// Resolves the id to a numeric value, a type and RD coordinates, then fetches a single
    /// document. It returns a one-element array, or null so the caller falls back to FindObjects.
    /// </summary>
    public XmlDocument[] GetExactBAGObject(string sExactBAGId, BAGQueryFilter f)
    {
      try
      {
        string sBAGObjectType;
        int iRDx, iRDy;
        long lExactID = BAGResolveObjectData(sExactBAGId, f, out sBAGObjectType, out iRDx, out iRDy);

        if (lExactID > 0)
        { 
          XmlDocument xd = m_bq.GetObjectData(lExactID, sBAGObjectType, iRDx, iRDy);
          if (xd != null)
          {
            return new XmlDocument[]{xd};
          }
        }
      }
      catch(Exception e)
      {
        Trace.Write(e);
      }
      return null;
    }

    /// <summary>
    /// Resolve the exact BAG object from database
    /// </summary>
    /// <param name="sExactBAGId">The BAG object ID</param>
    /// <param name="f">The BAG filter object</param>
    /// <param name="sBAGObjectType">The type of BAG-object</param>
    /// <param name="iRDx">The rijksdriehoekscoordinaat x</param>
    /// <param name="iRDy">The rijksdriehoekscoordinaat y</param>
    /// <returns>The numeric BAG object ID, or 0 if it could not be parsed</returns>
    private long BAGResolveObjectData(string sExactBAGId, BAGQueryFilter f, out string sBAGObjectType, out int iRDx, out int iRDy)
    {
      sBAGObjectType = string.Empty;
      iRDx = int.MinValue;
      iRDy = int.MinValue;
      long lMainAddressID = 0;
      try
      {
        if (sExactBAGId.Length > 16)
        {
          sBAGObjectType = sExactBAGId.Substring(16);
          switch (sBAGObjectType)
          {
            case "V":
              sBAGObjectType = "Verblijfsobject";
              break;
            case "S":
              sBAGObjectType = "Standplaats";
              break;
            case "L":
              sBAGObjectType = "Ligplaats";
              break;
            case "P":
              sBAGObjectType = "Pand";
              break;
          }
          sExactBAGId = sExactBAGId.Substring(0, 16);
        }
        // The GEOBAG lookup runs only when the filter also holds a postcode and house number;
        // otherwise the RD coordinates stay int.MinValue. A non-numeric house number makes
        // int.Parse throw; the exception is caught, and the parsed id is still returned.
        if (long.TryParse(sExactBAGId, out lMainAddressID) && m_gmap != null && f.Zipcode != null && f.HouseNumber != null)
        {
          long lPcHn = Dorneno.Geo.GeoBAG.EncodePostcodeHuisnummer(f.Zipcode, int.Parse(f.HouseNumber));

          // GeoBAG.EncodeBAGDataObjectType matches bad since "BAG_DataObjectType" only contains "V(erblijfsobject)" and "L(igplaats)" or "S(tandplaats)" object types
          int iBAGDataObjectType = Dorneno.Geo.GeoBAG.EncodeBAGDataObjectType(f.HouseLetter, f.HouseNumberAddition, string.Empty);
          long lGeoMainAddressID;
          int iDOT;
          // The GEOBAG type is used only when the id had no suffix, and only the part before the
          // first '|' is kept.
          if (m_gmap.LookupInGeoBAG(lPcHn, iBAGDataObjectType, out iRDx, out iRDy, out lGeoMainAddressID, out iDOT) 
            && sBAGObjectType.Length == 0)
          {
            sBAGObjectType = Dorneno.Geo.GeoBAG.FormatBAGDataObjectType(iDOT).Split('|')[0];
          }
        }
      }
      catch (Exception e)
      {
        Trace.Write(e);
      }
      // Zero means the id was not numeric, and GetExactBAGObject then skips the fetch.
      return lMainAddressID;
    }

    /// <summary>
    /// Writes one line per condition. A failure on one condition is traced and the loop continues.
    /// A null list throws at Count, which Query's handler catches.
    /// </summary>
    private void TraceFilterConditions(List<FilterCondition> lfc)
    {
      // DEBUG: trace 
      StringBuilder sb = new StringBuilder();
      for (int i = 0; i < lfc.Count; i++)
      { 
        try
        {
          sb.AppendLine(string.Format("[{0}] {1}: {2} {3} {4}", i, lfc[i].PropertyName, lfc[i].Operator, lfc[i].PropertyValue, lfc[i].NextOperator));
        }
        catch (Exception e)
        {
          Trace.Write(e);
        }
      }
      Trace.Write(sb.ToString());
    }

    /// <summary>
    /// Lookup handler that answers from the GEOBAG table, either by postcode or by location. Each
    /// hit is the decoded BAGID plus the first letter of its object type. The error stays Unknown
    /// when no row matches. The result is null when nothing was found.
    /// </summary>
    private string[] BAGQueryLookup (BAGQueryFilter f, out BAGQueryError error)
    {
      error = BAGQueryError.Unknown;
      List<string> lstResult = new List<string>();

      try
      {
        if (m_app != null && !m_app.Config.BAG2Enabled)
        {
          if (f.Zipcode != null)
          {
            // BAG_ID
            // 290 200 000 23 847129A.1
            // 0927001233370431S.1
            string sSQL = string.Format("SELECT * FROM {0} WHERE PCHN", "GEOBAG");
            // A house number selects one exact PCHN value. Without one, the range from number 1 to
            // 99999 covers every number under that postcode.
            if (f.HouseNumber != null && f.HouseNumber.Length > 0)
            {
              long plhn = Dorneno.Geo.GeoBAG.EncodePostcodeHuisnummer(f.Zipcode, int.Parse(f.HouseNumber));
              sSQL += "=" + plhn.ToString();
            }
            else
            {
              long lPostcodeMin = Dorneno.Geo.GeoBAG.EncodePostcodeHuisnummer(f.Zipcode, 1);
              long lPostcodeMax = Dorneno.Geo.GeoBAG.EncodePostcodeHuisnummer(f.Zipcode, 99999);
              sSQL += string.Format(">={0} AND PCHN<={1}", lPostcodeMin, lPostcodeMax);
            }
            System.Data.DataSet ds = new System.Data.DataSet("geobag");
            m_app.DataConn.SqlQuery(sSQL, ds, "geobag");
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
              foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
              {
                string sResult2 = Dorneno.Geo.GeoBAG.DecodeBAGID(Dorneno.EvdaBex.DornenoGlobal.ConvertNullToInt64(dr["BAGID"]));
                string sObjectType = Dorneno.Geo.GeoBAG.FormatBAGDataObjectType(Dorneno.EvdaBex.DornenoGlobal.ConvertNullToInt32(dr["DOT"])).Split('|')[0];
                // Rows whose type decodes as "Unknown" get no letter suffix, so their id is
                // numeric only.
                if (sObjectType != "Unknown")
                {   
                  sResult2 += sObjectType.Substring(0, 1).ToUpper();
                }
                lstResult.Add(sResult2);
                error = BAGQueryError.NoError;
              }
            }
          }
          else if (f.Location != null)
          {
            int iRDPtX, iRDPtY, iLocationRadius;
            string sLocationBoundStr;
            // Location search first selects a square around the point, then keeps only rows inside
            // the circle.
            sLocationBoundStr = ParseLocationFilter(f.Location, out iRDPtX, out iRDPtY, out iLocationRadius);
            if (sLocationBoundStr != null)
            {
              // Query for an exact square on database
              string sSQL = string.Format(
                "SELECT * FROM {4} WHERE RDX > {0} AND RDX < {1} AND RDY > {2} AND RDY < {3}", 
                iRDPtX - iLocationRadius, iRDPtX + iLocationRadius, iRDPtY - iLocationRadius, iRDPtY + iLocationRadius, "GEOBAG");
              System.Data.DataSet ds = new System.Data.DataSet();
              m_app.DataConn.SqlQuery(sSQL, ds, "GEOBAG");
              if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
              {
                // All seems well: perform exact circle calculation
                int iRadiusSquared = iLocationRadius * iLocationRadius;
                foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
                {
                  int iRec_x = Dorneno.EvdaBex.DornenoGlobal.ConvertNullToInt32(dr["RDX"]);
                  int iRec_y = Dorneno.EvdaBex.DornenoGlobal.ConvertNullToInt32(dr["RDY"]);
                  int iDistX = iRec_x - iRDPtX;
                  int iDistY = iRec_y - iRDPtY;
                  if (iDistX * iDistX + iDistY * iDistY <= iRadiusSquared)
                  {
                    string sResult2 = Dorneno.Geo.GeoBAG.DecodeBAGID(Dorneno.EvdaBex.DornenoGlobal.ConvertNullToInt64(dr["BAGID"]));
                    string sObjectType = Dorneno.Geo.GeoBAG.FormatBAGDataObjectType(Dorneno.EvdaBex.DornenoGlobal.ConvertNullToInt32(dr["DOT"])).Split('|')[0];
                    if (sObjectType != "Unknown")
                    {
                      sResult2 += sObjectType.Substring(0, 1).ToUpper();
                    }
                    lstResult.Add(sResult2);
                    error = BAGQueryError.NoError;
                  }
                }
              }
            } 
            else 
            {
              error = BAGQueryError.IllegalLocation;
            }
          }
          else
          {
            // A filter with neither a postcode nor a location cannot be answered from the table.
            error = BAGQueryError.IllegalInvocation;
          }
        }
      }
      catch (Exception e)
      {
        Trace.Write(e);
      }
      return lstResult.Count > 0 ? lstResult.ToArray() : null;
    }

    /// <summary>
    /// Cache lookup handler that returns the XmlData of a stored item found through the custom
    /// object. It returns null when no custom object is loaded or no item matches.
    /// </summary>
    private string BAGCacheLookup(string sIdentifier)
    {
      if (m_co != null)
      {
        GaltaNia.IGaltaNia di = m_co.FindObjectItem(m_app, sIdentifier);
        if (di != null)
        {
          return di.XmlData;
        }
      }
      return null;
    }

    /// <summary>
    /// Create a BAGQueryFilter object based on a filter structure
    /// </summary>
    /// <param name="fConditions">The filter as constructed by a webservice client</param>
    /// <param name="sExactID">The exact BAG id, if the filter specifies one</param>
    /// <param name="sIDFilter">The postcode based identifier the results must match, if any</param>
    /// <returns>The BAG query filter</returns>
    private BAGQueryFilter BuildBAGQueryFilter (Filter fConditions, out string sExactID, out string sIDFilter)
    {
      // Walks the conditions in order. Identifier conditions set the postcode, house fields or
      // exact id. MailAddress conditions fill street and house fields, and location conditions
      // fill Location. Any other property is copied onto the public BAGQueryFilter field of the
      // same name. A condition that throws is traced and skipped.
      BAGQueryFilter f = new BAGQueryFilter();

      // Get settable member fields map
      Type tFilter = typeof(BAGQueryFilter);

      // Conditions using '<' or '>', including "<>", are never copied into the query filter.
      char[] acLogicalOperators = {'<', '>'};
      sExactID = null;
      sIDFilter = null;

      // Holds the name of the last property whose condition had a NextOperator. If condition A has
      // "OR" and the following A condition has none, neither is copied, leaving chained conditions
      // to the result filtering.
      string sConjunctionMatching = null;
      foreach (FilterCondition fc in fConditions.FilterConditions)
      {
        try
        {
          string sPropertyValue = Dorneno.BAG.Entities.Global.DecodeFilterValue(fc);
          switch (fc.PropertyName)
          {
            case "IDENTIFIER":
            case "Identification":
              sPropertyValue = sPropertyValue.Replace(" ", string.Empty);
              // Later identifier conditions overwrite sIDFilter and the house fields set by
              // earlier ones.
              if (StartsWithPostcode(sPropertyValue) && fc.Operator.IndexOf("<>") < 0) // better JOIN integration
              {
                sIDFilter = sPropertyValue.ToUpper();
              }
              // Negated identifiers never narrow the query.
              if (fc.Operator.Trim() != "<>")
              {
                ParseBAGIdValue(sPropertyValue, f, ref sExactID);
              }
              break;
            case "MailAddress":
              // HouseNumber is always overwritten. Street, letter and addition are set only when
              // non-empty.
              Dorneno.EvdaBex.DornenoMacro.HouseAddress ha = Dorneno.EvdaBex.DornenoMacro.ExtractHouseAddress(sPropertyValue);
              if (ha.StreetName.Length > 0)
              {
                f.StreetName = ha.StreetName;
              }
              f.HouseNumber = ha.HouseNumber.ToString();
              if (ha.HouseLetter.Length > 0)
              {
                f.HouseLetter = ha.HouseLetter;
              }
              if (ha.HouseNumberAddition.Length > 0)
              {
                f.HouseNumberAddition = ha.HouseNumberAddition;
              }
              break;
            case "LocationLatLong":
            case "LocationRijksdriehoekCoordinates":
              f.Location = ParseLocationFilter(sPropertyValue, out int iRDx, out int iRDy, out int iRadius); // Value will be ignored 
              break;
            default:
              if (!string.IsNullOrEmpty(fc.NextOperator))
              {
                sConjunctionMatching = fc.PropertyName;
              }
              else if (fc.PropertyName != sConjunctionMatching && fc.Operator.IndexOfAny(acLogicalOperators) < 0)
              {
                // A field is set only while it is still null, so the first matching condition
                // wins. Names with no such public field are ignored, and a non-string field makes
                // SetValue throw, which is caught.
                FieldInfo fi = tFilter.GetField(fc.PropertyName);
                if (fi != null && fi.GetValue(f) == null)
                {
                  fi.SetValue(f, sPropertyValue);
                }
              }
              break;
          }
        }
        catch (Exception e)
        {
          Trace.Write(e);
        }
      }
      return f;
    }

    /// <summary>
    /// Converts a filter value into a rijksdriehoek location and a search radius.
    /// </summary>
    /// <param name="sPropertyValue">The value to be converted; should be two comma delimited floats. 
    /// Additional circle
    /// Example: 5,329 52,105,37 would denote a x,y location of 5 degrees east, 52 degrees north, with a radius around
    /// this location of 37 meters
    /// radius (default 25 meters) that may contain double values delimited by comma (,) semi-colon (;) or a space</param>
    /// <param name="iRDx">Resulting rijksdriehoek X</param>
    /// <param name="iRDy">Resulting rijksdriehoek Y</param>
    /// <param name="iRadius">The search radius (default 25, max 100) in meters</param>
    /// <returns>The xml string for an exact BAG location bounding, or null if the filter string could not be parsed</returns>
    private string ParseLocationFilter(string sPropertyValue, out int iRDx, out int iRDy, out int iRadius)
    {
      iRDx = int.MinValue;
      iRDy = int.MinValue;
      iRadius = 25;
      try
      {
        sPropertyValue = sPropertyValue.Replace(',', ' ').Replace(';', ' ');
        char[] cs = { ' ' };
        string[] asValues = sPropertyValue.Split(cs, StringSplitOptions.RemoveEmptyEntries);
        if (asValues.Length >= 2)
        {
          List<double> ldValues = new List<double>();
          for (int i = 0; i < asValues.Length; i++)
          {
            double dResult;
            if (Double.TryParse(asValues[i], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out dResult))
            {
              ldValues.Add(dResult);
            }
          }
          if (ldValues.Count >= 2)
          {
            if (Dorneno.Geo.GeoBAG.ValidRDCoordinates(ldValues[0], ldValues[1]))
            {
              // Convert.ToInt32 rounds to the nearest integer, and exact halves go to the even
              // neighbour.
              iRDx = Convert.ToInt32(ldValues[0]);
              iRDy = Convert.ToInt32(ldValues[1]);
            }
            else
            {
              // Convert from wgs84 coordinates
              Dorneno.Geo.GeoBAG.LatLongToRD(ldValues[0], ldValues[1], out iRDx, out iRDy);
              if (!Dorneno.Geo.GeoBAG.ValidRDCoordinates(iRDx, iRDy))
              {
                return null;
              }
            }
            if (ldValues.Count > 2)
            {
              double dRadius = Math.Max(Math.Min(ldValues[2], 100d), 5d);
              iRadius = Convert.ToInt32 (dRadius);
            }
            // The "x y radius" string is what BuildBAGQueryFilter stores in Location and
            // BAGQueryLookup parses again.
            return string.Format("{0} {1} {2}", iRDx, iRDy, iRadius);
          }
        }
      }
      catch (Exception e)
      {
        Trace.Write(e);
      }
      return null; // try to query on wildcards
    }

    /// <summary>
    /// Upper-cases the value and removes spaces. Example: "1234 ab 10-2" becomes "1234AB10-2",
    /// giving Zipcode "1234AB" with "10-2" passed to ExtractHouseAddress. Values of 15 to 17
    /// characters whose first 15 are numeric become the exact id. Anything else returns false.
    /// </summary>
    public static bool ParseBAGIdValue(string sPropertyValue, BAGQueryFilter f, ref string sExactID)
    {
      try
      {
        sPropertyValue = sPropertyValue.ToUpper().Replace(" ", "");
        if (StartsWithPostcode(sPropertyValue))
        {
          f.Zipcode = sPropertyValue.Substring(0, 6);
          if (sPropertyValue.Length > 6)
          {
            Dorneno.EvdaBex.DornenoMacro.HouseAddress ha = Dorneno.EvdaBex.DornenoMacro.ExtractHouseAddress(sPropertyValue.Substring(6));
            f.HouseNumber = ha.HouseNumber.ToString();
            f.HouseLetter = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(ha.HouseLetter);
            f.HouseNumberAddition = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(ha.HouseNumberAddition);
          }
          return true;
        }
        else if (sPropertyValue.Length >= 15 && sPropertyValue.Length < 18 && Dorneno.EvdaBex.DornenoGlobal.IsNumeric(sPropertyValue.Substring(0, 15)))
        {
          // Search for exact BAG id
          sExactID = sPropertyValue;
          return true;
        }
      }
      catch (Exception e)
      {
        Trace.Write(e);
      }
      return false;
    }

    /// <summary>
    /// Requires a length of 6 to 31 after removing spaces, four numeric characters and two letters.
    /// The value must end there or continue with a digit. "1234AB" and "1234AB10" pass; "1234ABC"
    /// and "12345678" fail.
    /// </summary>
    private static bool StartsWithPostcode(string sPropertyValue)
    {
      // sPropertyValue may not contain spaces
      sPropertyValue = sPropertyValue.Replace(" ", string.Empty);
      return sPropertyValue.Length >= 6 && sPropertyValue.Length < 32 && Dorneno.EvdaBex.DornenoGlobal.IsNumeric(sPropertyValue.Substring(0, 4))
          && char.IsLetter(sPropertyValue[4]) && char.IsLetter(sPropertyValue[5])
          && (sPropertyValue.Length == 6 || char.IsDigit(sPropertyValue[6]));
    }
	}
}
