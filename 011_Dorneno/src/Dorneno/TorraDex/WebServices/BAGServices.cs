/*
 * Serves script-callable web methods for a map client: marker and outline lookup, setting item
 * locations, listing items at a point, and linking BAG objects, cadastral lots and drawn features
 * to an item. Most methods first check that the request is authenticated. They return an empty
 * string when it is not, or when an exception has been traced, so the client reads empty as no
 * result. Replies are pipe-delimited strings: link methods answer 'OK|...' or 'ERROR|id|text',
 * while the list methods return HTML table rows built by AppendDisplayCells and capped by
 * MAXMAPITEMSLISTROWS. Link methods resolve the target item and require edit rights. They then
 * store or refresh the BAG item through EDIService, link it under the COBJECT relation type and
 * report the target's parent count.
 */
namespace Dorneno.TorraDex.WebServices
{
  using System;
  using System.Data;
  using System.Web;
  using System.Web.Services;
  using System.Web.Script.Services;
  using System.Web.Services.Protocols;
  using System.Xml;
  using BAG;
  using Dorneno.BAG;
  using VelviVia.Entities.Government;
  using Dorneno.DornenoApp;
  using Dorneno.EvdaBex;
  using Dorneno.GaltaNia;
  using Dorneno.SydaFen;
  using Dorneno.Geo;

  [WebService(Namespace = "http://www.dorneno.nl/webservices")]
  [ScriptService]
  public class BAGServices : SydaFenWebService
  {
    /// <summary>
    /// Upper bound on the rows GetItemsList and GetMLocRelatedItems render before adding a 'more'
    /// row; with 10 and 14 listable keys, 10 rows are shown and the more row reports 4.
    /// </summary>
    private int MAXMAPITEMSLISTROWS = 10;

    /// <summary>
    /// Returns the marker string built for the box from (iLeft,iTop) to (iRight,iBottom); iCS is
    /// cast to EPSG to state which coordinate system those numbers are in, and bGetOutlines is
    /// passed through unchanged.
    /// </summary>
    [WebMethod]
    public string GetMarkers(int iLeft, int iTop, int iRight, int iBottom, int iCS, bool bGetOutlines)
    {
      if (this.User.Identity.IsAuthenticated)
        return DornenoGMap.GetItemsFromCoords(this.DornenoApplication, iLeft, iTop, iRight, iBottom, (EPSG) iCS, bGetOutlines);
      
      return string.Empty;
    }

    /// <summary>
    /// Like GetMarkers, but applies sFilter and takes the App from GetWebAppObject, keyed by the
    /// upper-cased user name, instead of the DornenoApplication property.
    /// </summary>
    [WebMethod]
    public string GetFilteredMarkers(int iLeft, int iTop, int iRight, int iBottom, int iCS, bool bGetOutlines, string sTimestamp, string sFilter)
    {
      if (this.User.Identity.IsAuthenticated)
      {
        return DornenoGMap.GetFilteredItemsFromCoords(DornenoGlobal.GetWebAppObject(HttpContext.Current, string.Empty, this.User.Identity.Name.ToUpper(), 2, DornenoGlobal.WebAppCacheProperties.Default), iLeft, iTop, iRight, iBottom, (EPSG) iCS, bGetOutlines, sFilter);
      }
      
      return string.Empty;
    }
    
    /// <summary>
    /// Flips MapShowCases on the user of the App cached for this user name and reports the new
    /// state, so repeated calls alternate SHOW, HIDE, SHOW; any failure is traced and yields an
    /// empty string.
    /// </summary>
    [WebMethod]
    public string ToggleShowOtherCases()
    {
      if (this.User.Identity.IsAuthenticated)
      {
        try 
        {
          App app = DornenoGlobal.GetWebAppObject(HttpContext.Current, string.Empty, this.User.Identity.Name.ToUpper(), 2, DornenoGlobal.WebAppCacheProperties.Default);
          app.User.MapShowCases = !app.User.MapShowCases;
          return app.User.MapShowCases ? "SHOW" : "HIDE";
        }
        catch (Exception ex) {
          System.Diagnostics.Trace.Write(ex);
        }
      }
      return string.Empty;
    }
    
    /// <summary>
    /// The three SetLocation methods pass the item key and type straight through and differ only in
    /// where the location comes from: the item's address, a clicked point (iX,iY), or another item
    /// sSelectedItemKey at that point.
    /// </summary>
    [WebMethod]
    public string SetLocationFromAddress(string sItemKey, string sItemType, int iCS)
    {
      if (this.User.Identity.IsAuthenticated)
        return DornenoGMap.SetLocationFromAddress(this.DornenoApplication, sItemKey, sItemType, (EPSG) iCS);
      
      return string.Empty;
    }

    [WebMethod]
    public string SetLocationFromPoint(string sItemKey, string sItemType, int iX, int iY, int iCS)
    {
      if (this.User.Identity.IsAuthenticated)
        return DornenoGMap.SetLocationFromPoint(this.DornenoApplication, sItemKey, sItemType, iX, iY, (EPSG)iCS);
      
      return string.Empty;
    }

    [WebMethod]
    public string SetLocationFromItem(string sItemKey, string sItemType, string sSelectedItemKey, int iX, int iY, int iCS)
    {
      if (this.User.Identity.IsAuthenticated)
        return DornenoGMap.SetLocationFromItem(this.DornenoApplication, sItemKey, sItemType, sSelectedItemKey, iX, iY, (EPSG)iCS);
      
      return string.Empty;
    }

    /// <summary>
    /// Collects a coordinate string for every geo row of the item, converted to iCS, and joins them
    /// with '|'; two rows yielding 'a' and 'b' give 'a|b'. Rows whose conversion yields an empty
    /// string are dropped.
    /// </summary>
    [WebMethod]
    public string GetLocations(string sItemKey, string sItemType, int iCS)
    {
      if (this.User.Identity.IsAuthenticated)
      {
        try
        {
          App app = this.DornenoApplication;
          if (app.Config.GMapIsEnabled)
          {
            // A missing type is looked up from the key so the GEOMAPLAYER check and the point
            // query both see the real type.
            if (string.IsNullOrEmpty(sItemType))
              sItemType = app.Item.GetItemType(sItemKey);

            // Map layer items answer a bare '|' instead of points, which the client can tell apart
            // from the empty string used for none, disabled map or failure.
            if (sItemType == "GEOMAPLAYER")
              return "|";

            using (DataSet dataSet = DornenoGMap.QueryPointsForItem(app, sItemKey, sItemType))
            {
              if (dataSet != null)
              {
                System.Collections.Generic.List<string> stringList = new System.Collections.Generic.List<string>();
                foreach (DataRow row in dataSet.Tables[0].Rows)
                {
                  string coordsFromDornenoGeoRow = DornenoGMap.CoordsFromDornenoGeoRow(row, (EPSG) iCS);
                  if (coordsFromDornenoGeoRow.Length > 0)
                    stringList.Add(coordsFromDornenoGeoRow);
                }
                // With no usable rows the method falls through to the empty string.
                if (stringList.Count > 0)
                  return string.Join("|", stringList.ToArray());
              }
            }
          }
        }
        catch (Exception ex)
        {
          System.Diagnostics.Trace.Write(ex);
        }
      }
      return string.Empty;
    }

    /// <summary>
    /// Parses an XML search result, finds the matching BAG object by postcode plus house number,
    /// stores or refreshes it in the EDI book and links it to the target. Replies
    /// 'OK|bagKey|relType|linkCount', optionally followed by '|OUTLINE|geoData;layerName' for types
    /// other than verblijfsobject, or 'ERROR|id|localized text'.
    /// </summary>
    [WebMethod]
    public string LinkBAGObjectFromSearchResult(string sItemKey, string sItemType, string sSearchResultXml, int iCS)
    {
      if (this.User.Identity.IsAuthenticated)
      {
        try
        {
          App app = this.DornenoApplication;
          if (string.IsNullOrEmpty(sItemType))
            sItemType = app.Item.GetItemType(sItemKey);

          // Only items the user may edit are linked; a missing item or missing rights falls
          // through to the empty string rather than an ERROR reply.
          IGaltaNia target = GaltaNia.GetIGaltaNiaFromExpiringCache(sItemKey, app, sItemType);
          if (target != null && target.Rights.MayEdit)
          {
            string errorStringId = null;
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.LoadXml(sSearchResultXml);
            // The XPath queries below use the xls prefix, so they need a namespace manager that
            // maps it; DbXml builds that from the document element.
            XmlNamespaceManager nameSpaces = DbXml.GetNameSpaces(xmlDocument.DocumentElement);
            XmlNode postalnode = xmlDocument.SelectSingleNode("//xls:PostalCode", nameSpaces);
            XmlNode building = xmlDocument.SelectSingleNode("//xls:Building", nameSpaces);
            if (postalnode != null && building != null)
            {
              // The lookup key is the postal code text followed directly by the building's number
              // attribute, e.g. '1234AB' and '5' give '1234AB5'; the subdivision is passed
              // separately and is empty when the attribute is absent.
              string identification = postalnode.InnerText + DornenoGlobal.GetAttributeValueFromNode(building, "number", string.Empty);
              string searchSubdivision = DornenoGlobal.GetAttributeValueFromNode(building, "subdivision", string.Empty);
              try
              {
                using (EDIService ediService = new EDIService(app, true))
                {
                  // An empty EDIBookKey means no book is set up to hold BAG objects; this is
                  // reported as BAGEDIBOOKNOTSET before any query runs.
                  if (string.IsNullOrEmpty(ediService.EDIBookKey))
                  {
                    errorStringId = "BAGEDIBOOKNOTSET";
                  }
                  else
                  {
                    BAGObject entity = ediService.QueryByPostcodeHouseNumber(identification, searchSubdivision);
                    if (entity == null)
                    {
                      errorStringId = "BAGOBJECTNOTFOUND";
                    }
                    else
                    {
                      bool vabota_was_updated;
                      // vabota_was_updated is set by the insert/update call and forces a relink
                      // below even when the relation already exists.
                      IGaltaNia bagItem = ediService.InsertOrUpdateBAGObjectInEDIBook(entity, out vabota_was_updated);
                      if (bagItem == null)
                      {
                        errorStringId = "BAGITEMUPDATEFAILED";
                      }
                      else
                      {
                        // The relation type depends on the target's item type; the link is created
                        // only when the BAG item changed or no relation from it to the target
                        // exists, so repeated calls do not add duplicate links.
                        string relType = app.Item.GetRelType("COBJECT", target.ItemType);
                        if (vabota_was_updated || !app.Item.ItemRelExists(bagItem.ItemKey, sItemKey))
                          target.LinkItemByKey(bagItem.ItemKey, relType, true);
                        // linkCount is the number of COBJECT parents of the target under this
                        // relation type after linking, returned as the last OK field.
                        int linkCount = app.Item.CountParents(target.ItemKey, "COBJECT", relType);
                        string result = "OK|" + bagItem.ItemKey + "|" + relType + "|" + linkCount.ToString();
                        // Only entities whose type is not verblijfsobject (compared
                        // case-insensitively) get an outline stored; their geometry is read from
                        // the entity's raw XML text.
                        if (string.Compare(entity.ObjectType, "verblijfsobject", true) != 0)
                        {
                          // The feature id is type and identification joined by ':' in upper case,
                          // e.g. 'pand' and 'x1' give 'PAND:X1'.
                          string lotId = (entity.ObjectType + ":" + entity.Identification).ToUpper();
                          double[] pntsXY = GeoCommon.ParseCoordinatesList(this.GetXmlNodeText(entity.XmlData, "bag:geometrie"));
                          // At least four numbers, i.e. two x,y pairs, are required, and the
                          // conversion from EPSG.DutchRD must succeed; otherwise the OK reply goes
                          // out without an outline.
                          if (pntsXY != null && pntsXY.Length >= 4 && GeoCommon.ToLongLat(pntsXY, EPSG.DutchRD))
                          {
                            string[] base36CodesXY = GeoCommon.Base36Encode(pntsXY, Base36Encoding.x100m);
                            // The bounding box starts with the first point as both corners and is
                            // then widened by AddPointsToBBox over all points.
                            double[] mapCoordinates = new double[4]{ pntsXY[0], pntsXY[1], pntsXY[0], pntsXY[1] };
                            GeoCommon.AddPointsToBBox(pntsXY, mapCoordinates);
                            System.Text.StringBuilder sb = new System.Text.StringBuilder();
                            sb.AppendFormat("<gd status=\"{0}\" identificatie=\"{1}\"><geom><L>", entity.Status, entity.Identification);
                            // Codes come in x,y pairs; each pair is written as 'x y' and pairs are
                            // separated by commas, so ['a','b','c','d'] becomes 'a b,c d'.
                            for (int i = 0; i < base36CodesXY.Length; i += 2)
                            {
                              if (i > 0)
                                sb.Append(',');
                              sb.Append(base36CodesXY[i] + " " + base36CodesXY[i + 1]);
                            }
                            sb.Append("</L></geom></gd>");
                            XmlDocument geoDataXml = new XmlDocument();
                            geoDataXml.LoadXml(sb.ToString());
                            DornenoGMap.StoreMapFeatureData(app, lotId, bagItem, mapCoordinates, geoDataXml);
                            string layerName;
                            string geoData;
                            // The stored feature is read back in the caller's iCS so the client
                            // gets the outline in its own coordinate system; if the read fails,
                            // the reply stays without OUTLINE.
                            if (DornenoGMap.GetMapFeatureDataByItemKey(app, bagItem.ItemKey, (EPSG) iCS, out layerName, out geoData))
                              result = result + "|OUTLINE|" + geoData + ";" + layerName;
                          }
                        }
                        return result;
                      }
                    }
                  }
                }
              }
              catch (Exception ex)
              {
                // Any exception inside the EDI service block, whether from querying, storing or
                // linking, is reported to the client as BAGLVNOTCONFIGURED.
                System.Diagnostics.Trace.Write(ex);
                errorStringId = "BAGLVNOTCONFIGURED";
              }
            }
            else
            {
              // A search result without both a postal code node and a building node cannot form a
              // lookup key.
              errorStringId = "BAGNOADDRESS";
            }
            // Each failure path sets errorStringId, which also selects the localized message;
            // JSEscape prepares that message for the script client.
            if (errorStringId != null)
              return "ERROR|" + errorStringId + "|" + DornenoGlobal.JSEscape(app.LoadString(errorStringId));
          }
        }
        catch (Exception ex)
        {
          System.Diagnostics.Trace.Write(ex);
        }
      }
      return string.Empty;
    }

    /// <summary>
    /// Returns the text between the first '&lt;name&gt;' and the next '&lt;/name&gt;' using plain
    /// string search, so only an opening tag without attributes matches. For 'bag:geometrie' in
    /// '&lt;x&gt;&lt;bag:geometrie&gt;1 2&lt;/bag:geometrie&gt;&lt;/x&gt;' it yields '1 2'. A
    /// missing tag, a missing close or empty content yields the empty string.
    /// </summary>
    private string GetXmlNodeText(string sXmlData, string sQualifiedNodeName)
    {
      string openingTag = string.Format("<{0}>", sQualifiedNodeName);
      int openingTagIndex = sXmlData.IndexOf(openingTag);
      if (openingTagIndex >= 0)
      {
        int textStart = openingTagIndex + openingTag.Length;
        string closingTag = string.Format("</{0}>", sQualifiedNodeName);
        int closingTagIndex = sXmlData.IndexOf(closingTag, textStart);
        if (closingTagIndex > textStart)
          return sXmlData.Substring(textStart, closingTagIndex - textStart);
      }
      return string.Empty;
    }

    /// <summary>
    /// Follows the same link flow and reply format as LinkBAGObjectFromSearchResult, but uses
    /// sBAGId directly as the lookup key with no subdivision, and stores no outline.
    /// </summary>
    [WebMethod]
    public string LinkBAGObjectById(string sItemKey, string sItemType, string sBAGId)
    {
      if (this.User.Identity.IsAuthenticated)
      {
        try
        {
          App app = this.DornenoApplication;
          if (string.IsNullOrEmpty(sItemType))
            sItemType = app.Item.GetItemType(sItemKey);

          IGaltaNia target = GaltaNia.GetIGaltaNiaFromExpiringCache(sItemKey, app, sItemType);
          if (target != null && target.Rights.MayEdit)
          {
            string errorStringId = null;
            try
            {
              using (EDIService ediService = new EDIService(app, true))
              {
                if (string.IsNullOrEmpty(ediService.EDIBookKey))
                {
                  errorStringId = "BAGEDIBOOKNOTSET";
                }
                else
                {
                  BAGObject entity = ediService.QueryByPostcodeHouseNumber(sBAGId, null);
                  if (entity == null)
                  {
                    errorStringId = "BAGOBJECTNOTFOUND";
                  }
                  else
                  {
                    bool vabota_was_updated;
                    IGaltaNia bagItem = ediService.InsertOrUpdateBAGObjectInEDIBook(entity, out vabota_was_updated);
                    if (bagItem == null)
                    {
                      errorStringId = "BAGITEMUPDATEFAILED";
                    }
                    else
                    {
                      string relType = app.Item.GetRelType("COBJECT", target.ItemType);
                      if (vabota_was_updated || !app.Item.ItemRelExists(bagItem.ItemKey, sItemKey))
                        target.LinkItemByKey(bagItem.ItemKey, relType, true);
                      // The reply carries the BAG item key, the relation type and the target's
                      // COBJECT parent count after linking.
                      return "OK|" + bagItem.ItemKey + "|" + relType + "|" + app.Item.CountParents(target.ItemKey, "COBJECT", relType).ToString();
                    }
                  }
                }
              }
            }
            catch (Exception ex)
            {
              System.Diagnostics.Trace.Write(ex);
              errorStringId = "BAGLVNOTCONFIGURED";
            }
            if (errorStringId != null)
              return "ERROR|" + errorStringId + "|" + DornenoGlobal.JSEscape(app.LoadString(errorStringId));
          }
        }
        catch (Exception ex)
        {
          System.Diagnostics.Trace.Write(ex);
        }
      }
      return string.Empty;
    }
    
    /// <summary>
    /// Determines if the house number addition and/or house letter of a BAG object matches a given string.
    /// </summary>
    /// <param name="bo">BAG object</param>
    /// <param name="sHNAdditionAndLetter">string representation of house number addition/letter</param>
    /// <returns>true if there is a 'match'</returns>
    private bool HNAdditionMatches(BAGObject bo, string sHNAdditionAndLetter)
    {
      string addLet = string.Empty;
      if (!string.IsNullOrEmpty(bo.HouseNumberAddition))
        addLet = bo.HouseNumberAddition;

      if (!string.IsNullOrEmpty(bo.HouseLetter))
        addLet += bo.HouseLetter;

      return string.Compare(addLet, sHNAdditionAndLetter, true) == 0;
    }
    
    private static string GetBagEdiBookKey(App app)
    {
      return app.DataConn.SqlFirstString(@"SELECT I.ITEM_KEY FROM EDISUBSCRIPTION S, ENTITYDEFINITION D, ITEM I WHERE S.ENTITYDEFINITION_KEY = D.ENTITYDEFINITION_KEY AND D.ENTITYTYPE_KEY='BAGOBJECT' AND I.ITEM_KEY=D.ITEM_KEY AND I.ITEM_DELETED IS NULL");
    }

    /// <summary>
    /// Stores a feature picked or drawn on the map as map feature data and, when an item backs it,
    /// links that item to the target. Perceel features use the cadastral lots book; pand,
    /// standplaats and ligplaats go through the BAG EDI book. Replies match the other link methods,
    /// or are a bare 'OK' when data was stored without an item.
    /// </summary>
    [WebMethod]
    public string LinkMapFeature(string sItemKey, string sItemType, int iCS, string sFeatureType, string sGeometry, string sAttributes)
    {
      if (this.User.Identity.IsAuthenticated)
      {
        // Declared outside the try so the finally block disposes it on every path; it is only
        // created inside the BAG cases of the switch.
        EDIService bagService = null;
        try
        {
          // Holds the string id of the first error; null means no error so far.
          string sText = null;
          
          App app = this.DornenoApplication;
          if (string.IsNullOrEmpty(sItemType))
            sItemType = app.Item.GetItemType(sItemKey);
          
          IGaltaNia targetItem = GaltaNia.GetIGaltaNiaFromExpiringCache(sItemKey, app, sItemType);
          if (targetItem != null && targetItem.Rights.MayEdit)
          {
            // Converts the client geometry from iCS to long/lat and also rewrites sGeometry by
            // ref; that rewritten text is what goes into the stored XML. A null result ends the
            // method with an empty string.
            double[] featureCoordsLongLat = GeoCommon.ConvertGeometryFromOpenLayers((EPSG) iCS, ref sGeometry);
            if (featureCoordsLongLat != null)
            {
              // StringDictionary stores its keys in lower case, so attributes are looked up by
              // lower-case names and are later written to the XML under those names.
              System.Collections.Specialized.StringDictionary attributeFieldContent = ImportLayers.NameValueDictionary(sAttributes);
              string featureID = null;
              string bookKey = null;
              bool wasUpdated = false;
              IGaltaNia mapObject = null;
              // An unknown feature type leaves featureID null, so nothing is stored and the method
              // returns an empty string.
              switch (sFeatureType)
              {
                case "perceel": // this is a cadastral lot
                  featureID = attributeFieldContent["kadastraleaanduiding"].ToUpper(); // example: NH03C05115G0000
                  bookKey = app.Config.CadastralLotsBookKey;
                  if (string.IsNullOrEmpty(bookKey))
                  {
                    sText = "CADASTRALLOTSNOTCONFIGURED";
                    break;
                  }
                  mapObject = Perceel.InsertOrUpdateItem(app, featureID, featureCoordsLongLat, attributeFieldContent, out wasUpdated);
                  if (mapObject == null)
                    sText = "PERCEELITEMERROR";
                  break;
                case "pand": // this is a pand or standplaats or ligplaats
                case "standplaats":
                case "ligplaats":
                  // Without an identificatie attribute the case stops with no error text, which
                  // also ends in the empty string.
                  featureID = attributeFieldContent["identificatie"];
                  if (featureID == null)
                    break;

                  bagService = new EDIService(app, true);
                  if (string.IsNullOrEmpty(bagService.EDIBookKey))
                  {
                    sText = "BAGEDIBOOKNOTSET";
                    break;
                  }

                  bookKey = bagService.EDIBookKey;

                  // Identifiers are left-padded with zeros to 16 characters, and the query key
                  // gets the upper-case first letter of the type; for example, '123' as pand
                  // queries '0000000000000123P'.
                  if (featureID.Length < 16)
                    featureID = featureID.PadLeft(16, '0');

                  BAGObject entity = bagService.QueryByPostcodeHouseNumber(featureID + char.ToUpper(sFeatureType[0]), null);
                  bagService.SetExtendedAttributes(entity, attributeFieldContent);
                  if (entity == null)
                  {
                    sText = "BAGOBJECTNOTFOUND";
                  }
                  else
                  {
                    mapObject = bagService.InsertOrUpdateBAGObjectInEDIBook(entity, out wasUpdated);
                    if (mapObject == null)
                    {
                      sText = "BAGITEMUPDATEFAILED";
                    }
                  }
                  break;
              }
                    
              if (sText == null && featureID != null && !string.IsNullOrEmpty(bookKey))
              {
                // The stored id is prefixed with the type and has no letter suffix, e.g.
                // 'PAND:0000000000000123'.
                featureID = (sFeatureType + ":" + featureID).ToUpper();
                XmlDocument geoDataXml = new XmlDocument();
                geoDataXml.LoadXml("<gd><geom>" + sGeometry + "</geom></gd>");
                // Each non-empty attribute becomes an attribute on the gd root element, alongside
                // the geom child.
                foreach (string key in attributeFieldContent.Keys)
                {
                  string value = attributeFieldContent[key];
                  if (!string.IsNullOrEmpty(value))
                  {
                    XmlAttribute attr = geoDataXml.CreateAttribute(key);
                    attr.Value = value;
                    geoDataXml.DocumentElement.Attributes.Append(attr);
                  }
                }
                
                // Linking and the outline read-back happen only when storing succeeded; a failed
                // store with no error text returns the empty string.
                if (DornenoGMap.StoreMapFeatureData(app, featureID, mapObject, featureCoordsLongLat, geoDataXml))
                {
                  if (mapObject != null)
                  {
                    string relType = app.Item.GetRelType("COBJECT", targetItem.ItemType);
                    // Link only when the item changed or is not yet related, as in the other link
                    // methods.
                    if (wasUpdated || !app.Item.ItemRelExists(mapObject.ItemKey, sItemKey))
                      targetItem.LinkItemByKey(mapObject.ItemKey, relType, true);
                    
                    int lotLinkCount = app.Item.CountParents(targetItem.ItemKey, "COBJECT", relType);
                    string olLayerName; string olGeoDataString;
                    DornenoGMap.GetMapFeatureDataByItemKey(app, mapObject.ItemKey, (EPSG)iCS, out olLayerName, out olGeoDataString);
                    return "OK|" + mapObject.ItemKey + "|" + relType + "|" + lotLinkCount.ToString() + "|OUTLINE|" + olGeoDataString + ";" + olLayerName;
                  }
                  // A stored feature with no backing item yields a bare 'OK' with no item fields.
                  return "OK";
                }
              }

              if (sText != null)
              {
                return "ERROR|" + sText + "|" + DornenoGlobal.JSEscape(app.LoadString(sText));
              }
            }
          }
        }
        catch (Exception ex)
        {
          System.Diagnostics.Trace.Write(ex);
        }
        finally
        {
          if (bagService != null)
            bagService.Dispose();
        }
      }
      return string.Empty;
    }

    /// <summary>
    /// Builds 'key|x|y|parentKey|tooltip|iCS' from the item's stored geo location, optionally
    /// followed by '|' and map feature data. Folders without a location fall back to a related
    /// address. An empty string means no marker.
    /// </summary>
    [WebMethod]
    public string GetItemMarker(string sItemKey, string sItemType, int iCS)
    {
      string marker = string.Empty;
      if (this.User.Identity.IsAuthenticated)
      {
        try
        {
          App app = this.DornenoApplication;
          if (string.IsNullOrEmpty(sItemType))
            sItemType = app.Item.GetItemType(sItemKey);

          // A workflow link instance is shown at its main item, so key and type are switched to
          // that item's before the location lookup.
          if (string.Compare(sItemType, "WORKFLOWLINKINSTANCE", true) == 0)
          {
            IGaltaNiaWFLinkInstance linkInstance = GaltaNia.GetIGaltaNiaFromExpiringCache(sItemKey, app, "WORKFLOWLINKINSTANCE") as IGaltaNiaWFLinkInstance;
            if (linkInstance != null && linkInstance.MainItem != null)
            {
              sItemKey = linkInstance.MainItemKey;
              sItemType = linkInstance.MainItem.ItemType;
            }
          }

          // Only folders get a book key, and that is what enables the address fallback below.
          string bookKey = sItemType == "FOLDER" ? app.Config.FolderLocationsBookKey : string.Empty;
          DataRow geoLocationForItem = DornenoGMap.GetGeoLocationForItem(app, sItemKey, sItemType);
          string mapObjectGeoDataString = null;
          string row2_data = string.Empty;
          if (geoLocationForItem != null)
          {
            // The key is replaced by the geo row's ITEM_KEY, so the marker names that row's item.
            sItemKey = DornenoGlobal.ConvertNullAndTrim(geoLocationForItem["ITEM_KEY"]);
            string parent_key = DornenoGlobal.ConvertNullAndTrim(geoLocationForItem["IT_PARENT_KEY"]);
            double numxlng = DornenoGlobal.ConvertNullToDouble(geoLocationForItem["NUMXLNG"]);
            double numylat = DornenoGlobal.ConvertNullToDouble(geoLocationForItem["NUMYLAT"]);
            // Stored feature data is requested only when bit value 4 is set in NUMADDRESS; when
            // the bit is clear or the lookup fails, row2_data is the tooltip from GeoTooltip.
            if ((DornenoGlobal.ConvertNullToInt32(geoLocationForItem["NUMADDRESS"]) & 4) != 4 || !DornenoGMap.GetMapFeatureDataByItemKey(app, sItemKey, (EPSG) iCS, out mapObjectGeoDataString, out row2_data))
              row2_data = DornenoGMap.GeoTooltip(app, geoLocationForItem, null, null);

            // Stored coordinates are WGS84 long/lat; invalid ones produce no marker.
            if (Dorneno.Geo.GeoCommon.ValidCoordinates(numxlng, numylat, EPSG.WGS84Geographic))
            {
              int rdX;
              int rdY;
              // For any system other than Web Mercator, the point is given as integer RD
              // coordinates. If it falls outside the valid RD range, iCS switches to Web Mercator
              // and the point is converted there instead; the final iCS is the one the reply
              // reports.
              if (iCS != (int)EPSG.WebmercatorPseudo)
              {
                Dorneno.Geo.GeoBAG.LatLongToRD(numylat, numxlng, out rdX, out rdY);
                if (Dorneno.Geo.GeoBAG.ValidRDCoordinates(rdX, rdY))
                {
                  marker = string.Format("{0}|{1}|{2}", sItemKey, rdX, rdY);
                }
                else
                {
                  iCS = (int)EPSG.WebmercatorPseudo;
                }
              }
              if (iCS == (int)EPSG.WebmercatorPseudo)
              {
                double[] LongLat = new double[2]{ numxlng, numylat };
                // Invariant culture keeps '.' as the decimal separator in the Mercator numbers, so
                // the reply parses the same for every user language.
                if (Dorneno.Geo.Mercator.FromLongLat(LongLat))
                  marker = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}|{1}|{2}", sItemKey, LongLat[0], LongLat[1]);
              }
              // Parent key, tooltip and coordinate system are appended only when a coordinate pair
              // was written.
              if (marker.Length > 0)
                marker += string.Format("|{0}|{1}|{2}", parent_key, row2_data, iCS);
            }
          }
          else if (bookKey.Length > 0 && GaltaNia.GetIGaltaNiaFromExpiringCache(sItemKey, app, "FOLDER") is IGaltaNiaFolder folder)
          {
            string folderAddress;
            int x1;
            int y1;
            // The folder branch writes the address text in the fourth field; row2_data is still
            // empty at this point.
            if (DornenoGMap.LookupRelatedAddressLocationInGeoBAG(folder, (EPSG) iCS, out x1, out y1, out folderAddress))
              marker = string.Format("{0}|{1}|{2}|{3}|{4}|{5}", sItemKey, x1, y1, folderAddress, row2_data, iCS);
          }

          // Feature data is appended to whatever marker exists, even an empty one.
          if (!string.IsNullOrEmpty(mapObjectGeoDataString))
            marker = marker + "|" + mapObjectGeoDataString;
        }
        catch (Exception ex)
        {
          System.Diagnostics.Trace.Write(ex);
        }
      }
      return marker;
    }

    /// <summary>
    /// Looks up stored feature data by external id and returns 'extId|geoData|layerName' in iCS, or
    /// an empty string when nothing is found.
    /// </summary>
    [WebMethod]
    public string GetFeatureOutlineData(string sExtId, int iCS)
    {
      if (this.User.Identity.IsAuthenticated)
      {
        try
        {
          string olLayerName; string olGeoDataString;
          if (DornenoGMap.GetMapFeatureDataByExtId(this.DornenoApplication, sExtId, (EPSG)iCS, out olLayerName, out olGeoDataString))
            return sExtId + "|" + olGeoDataString + "|" + olLayerName;
        }
        catch (Exception ex)
        {
          System.Diagnostics.Trace.Write(ex);
        }
      }
      return string.Empty;
    }

    /// <summary>
    /// Returns the script text that MapLayer.AddPreviewJs writes for the layer; if it throws
    /// part-way, whatever it had already appended is still returned.
    /// </summary>
    [WebMethod]
    public string PreviewMapLayer(string sMapLayerItemKey)
    {
      System.Text.StringBuilder sb = new System.Text.StringBuilder();
      if (this.User.Identity.IsAuthenticated)
      {
        try
        {
          MapLayer.AddPreviewJs(this.DornenoApplication, sMapLayerItemKey, sb);
        }
        catch (Exception ex)
        {
          System.Diagnostics.Trace.Write(ex);
        }
      }
      return sb.ToString();
    }

    /// <summary>
    /// Converts a point given as integers in iCS and returns 'lat|long', i.e. index 1 and then
    /// index 0 of the converted array. For display it formats in the user's language with up to
    /// five decimals; otherwise it uses invariant culture with up to eight. For example, 52.1 and 5
    /// give '52.1|5.0'.
    /// </summary>
    [WebMethod]
    public string RDToLatLong(int x, int y, bool bForDisplay, int iCS)
    {
      try
      {
        // Invalid input coordinates or a failed conversion give an empty string.
        if (Dorneno.Geo.GeoCommon.ValidCoordinates((double)x, (double)y, (EPSG)iCS))
        {
          double[] LatLong = new double[2] { (double)x, (double)y };
          if (Dorneno.Geo.GeoCommon.ToLongLat(LatLong, (EPSG)iCS))
          {
            if (bForDisplay)
            {
              this.DornenoApplication.SetFormatLanguage(this.DornenoApplication.User.Language);
              return string.Format("{0:0.0####}|{1:0.0####}", LatLong[1], LatLong[0]);
            }
            return string.Format("{0}|{1}", LatLong[1].ToString("0.0#######", System.Globalization.CultureInfo.InvariantCulture), LatLong[0].ToString("0.0#######", System.Globalization.CultureInfo.InvariantCulture));
          }
        }
      }
      catch (Exception ex)
      {
        System.Diagnostics.Trace.Write(ex);
      }
      return string.Empty;
    }

    /// <summary>
    /// Delegates to ImportLayers; the using block disposes it even though the result is returned
    /// from inside.
    /// </summary>
    [WebMethod]
    public string CheckWfsUrl(string sFormData)
    {
      if (this.User.Identity.IsAuthenticated)
      {
        try
        {
          using (ImportLayers importLayers = new ImportLayers(this.DornenoApplication))
            return importLayers.CheckWfsUrl(sFormData);
        }
        catch (Exception ex)
        {
          System.Diagnostics.Trace.Write(ex);
        }
      }
      return string.Empty;
    }
    
    /// <summary>
    /// Same pattern as CheckWfsUrl, importing the layer described by sLayerData.
    /// </summary>
    [WebMethod]
    public string ImportWfsLayer(string sLayerData)
    {
      if (this.User.Identity.IsAuthenticated)
      {
        try
        {
          using (ImportLayers importLayers = new ImportLayers(this.DornenoApplication))
            return importLayers.ImportWfsLayer(sLayerData);
        }
        catch (Exception ex)
        {
          System.Diagnostics.Trace.Write(ex);
        }
      }
      return string.Empty;
    }

    /// <summary>
    /// Renders HTML table rows for ';'-separated item keys, capped at MAXMAPITEMSLISTROWS, plus a
    /// 'more' row. With a book key, all items share one header with the book name and use the given
    /// sItemType. Without one, the items are reloaded from ITEM and grouped by type, each type
    /// getting its own header.
    /// </summary>
    [WebMethod]
    public string GetItemsList(string sItemKeys, string sItemType, string sBookKey, string sLangCode)
    {
      if (this.User.Identity.IsAuthenticated)
      {
        try
        {
          if (!string.IsNullOrEmpty(sItemKeys))
          {
            DornenoApp.App app = DornenoGlobal.GetWebAppObject(HttpContext.Current, string.Empty, this.User.Identity.Name.ToUpper(), 2, DornenoGlobal.WebAppCacheProperties.Default);
            sLangCode = NormalizeLangCode(app, sLangCode);

            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            string folderBookName = string.Empty;

            string[] itemKeys = sItemKeys.Split(';');
            string[] itemTypes = null;
            System.Collections.Generic.Dictionary<string, string> itemTypeHeaders = null;
            
            if (string.IsNullOrEmpty(sBookKey))
            {
              // The query keeps only existing, non-deleted items and orders them by type first;
              // the header logic relies on that, writing a header each time the type changes.
              string sqlItems = "SELECT ITEM_KEY, ITEMTYPE_KEY FROM ITEM WHERE " + DornenoGlobal.GetFilterQueryFromKeyBatch(new System.Collections.Generic.List<string>(itemKeys), app.DataConn.DbType, true, "ITEM_KEY", DornenoGlobal.FilterQueryOperator.In, string.Empty) + " AND ITEM_DELETED IS NULL ORDER BY ITEMTYPE_KEY, COMPANY, ZIPCODE, CITY, TEXT6";
              DataSet ds = new DataSet();
              app.DataConn.SqlQuery(sqlItems, ds, "ITEM");
              if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
              {
                int rows = ds.Tables[0].Rows.Count;
                itemKeys = new string[rows];
                itemTypes = new string[rows];

                // The header text is a format string filled with the singular name of the type and
                // then capitalised by FirstUpper.
                string multipleItemTypeText = app.LoadString("MAP_ITEMTYPE_ITEMS", sLangCode);
                sItemType = null;
                itemTypeHeaders = new System.Collections.Generic.Dictionary<string, string>();
                
                for (int i = 0; i < rows; ++i)
                {
                  System.Data.DataRow row = ds.Tables[0].Rows[i];
                  itemKeys[i] = DornenoGlobal.ConvertNullAndTrim(row[0]);
                  itemTypes[i] = DornenoGlobal.ConvertNullAndTrim(row[1]);
                  
                  if (sItemType != itemTypes[i])
                  {
                    sItemType = itemTypes[i];
                    itemTypeHeaders[sItemType] = DornenoGlobal.FirstUpper(string.Format(multipleItemTypeText, app.GetDornenoStringFromTable("ITEMTYPE", sItemType, "SINGULAR", sLangCode)));
                  }
                }
                // Reset so that the first pass of the render loop sees a type change and writes
                // the first header.
                sItemType = null;
              }
              else
              {
                // No matching live items gives an empty reply.
                return string.Empty;
              }
            }
            else
            {
              folderBookName = app.Item.BookName(sBookKey);
              sb.AppendFormat("<tr><td class='olGaltaNiaHeader' title='{0}' colspan='2'>{1}</td></tr>", HttpUtility.HtmlAttributeEncode(folderBookName), HttpUtility.HtmlEncode(folderBookName));
            }

            int itemCount = 0;
            for (int i = 0; i < itemKeys.Length; ++i)
            {
              if (itemTypes != null && sItemType != itemTypes[i])
              {
                sItemType = itemTypes[i];
                folderBookName = itemTypeHeaders[sItemType];
                sb.AppendFormat("<tr><td class='olGaltaNiaHeader' title='{0}' colspan='2'>{1}</td></tr>", HttpUtility.HtmlAttributeEncode(folderBookName), HttpUtility.HtmlEncode(folderBookName));
              }
              
              // The current header text plus a space is the prefix stripped from displayed fields;
              // only rows actually appended count toward the cap.
              if (AppendDisplayCells(sb, app, itemKeys[i], sItemType, (folderBookName + " ")))
              {
                ++itemCount;
                if (itemCount == MAXMAPITEMSLISTROWS)
                  break;
              }
            }

            // The remainder counts every key not rendered, including keys skipped for lack of
            // rights; 14 keys with 10 shown gives a more row for 4.
            if (itemCount < itemKeys.Length)
            {
              sb.AppendFormat("<tr class='olDornenoMore'><td colspan='2'>{0}</td></tr>", HttpUtility.HtmlEncode(string.Format(app.LoadString("MAP_MORE_ITEMS", sLangCode), itemKeys.Length - itemCount)));
            }
            return sb.ToString();
          }
        }
        catch (Exception ex)
        {
          System.Diagnostics.Trace.Write(ex);
        }
      }
      return string.Empty;
    }

    /// <summary>
    /// Lists the items of a book found at point (x,y) in iCS as HTML rows. When the query returns
    /// LOCATION_KEY, the rows are followed by '|' and the collected location keys joined with ';'.
    /// A book key is required.
    /// </summary>
    [WebMethod]
    public string GetMLocRelatedItems(string sMLocKey, string sItemType, string sBookKey, int x, int y, int iCS, string sLangCode)
    {
      if (this.User.Identity.IsAuthenticated && !string.IsNullOrEmpty(sBookKey))
      {
        try
        {
          DornenoApp.App app = DornenoGlobal.GetWebAppObject(HttpContext.Current, string.Empty, this.User.Identity.Name.ToUpper(), 2, DornenoGlobal.WebAppCacheProperties.Default);
          sLangCode = NormalizeLangCode(app, sLangCode);

          using (DataSet querySet = DornenoGMap.QueryItemsForPoint(app, x, y, (EPSG)iCS, sItemType, sBookKey))
          {
            if (querySet != null && querySet.Tables.Count > 0 && querySet.Tables[0].Rows.Count > 0)
            {
              DataRowCollection rows = querySet.Tables[0].Rows;
              
              // group multiple objects into one location by collecting the keys of those objects
              bool hasLocationKeys = querySet.Tables[0].Columns.Contains("LOCATION_KEY");
              // Location keys are gathered from every row, including the repeated item rows
              // skipped below.
              DornenoSortedList locationKeys = hasLocationKeys ? new DornenoSortedList() : null;
              
              System.Text.StringBuilder sb = new System.Text.StringBuilder();

              string bookName = app.Item.BookName(sBookKey);
              int itemCount = 0;
              int rowCount = rows.Count;
              string lastItemKey = null;
              
              for (int i = 0; i < rows.Count; ++i)
              {
                DataRow row = rows[i];
                
                if (hasLocationKeys)
                  locationKeys.Add(DornenoGlobal.ConvertNullAndTrim(row["LOCATION_KEY"]));

                string row_item_key = DornenoGlobal.ConvertNullAndTrim(row["ITEM_KEY"]);
                // Only consecutive rows with the same key are treated as one item; each repeat
                // lowers rowCount so the 'more' figure counts items, not rows. For example, rows
                // A,A,B give rowCount 2.
                if (row_item_key == lastItemKey)
                {
                  rowCount--;
                  continue;
                }
                lastItemKey = row_item_key;

                if (itemCount < MAXMAPITEMSLISTROWS)
                {
                  // The item equal to sMLocKey counts toward itemCount without getting a row of
                  // its own; other items count only if AppendDisplayCells wrote them.
                  if (string.Compare(row_item_key, sMLocKey, true) == 0 || AppendDisplayCells(sb, app, row_item_key, sItemType, (bookName + " ")))
                    ++itemCount;
                }
              }
              // Header and more row are added only when more than one item counted; Insert puts
              // the header before the rows already written.
              if (itemCount > 1)
              {
                sb.Insert(0, string.Format("<tr><td class='olGaltaNiaHeader' title='{0}' colspan='2'>{1}</td></tr>", HttpUtility.HtmlAttributeEncode(bookName), HttpUtility.HtmlEncode(bookName)));
                
                // For example, 15 distinct items with 10 counted adds a more row for 5.
                if (itemCount < rowCount)
                {
                  sb.AppendFormat("<tr class='olDornenoMore'><td colspan='2'>{0}</td></tr>", HttpUtility.HtmlEncode(string.Format(app.LoadString("MAP_MORE_ITEMS", sLangCode), rowCount - itemCount)));
                }
              }
              
              if (hasLocationKeys)
                sb.Append("|" + string.Join(";", locationKeys.List));
              
              return sb.ToString();
            }
          }
        }
        catch (Exception ex)
        {
          System.Diagnostics.Trace.Write(ex);
        }
      }
      return string.Empty;
    }
    
    /// <summary>
    /// Appends one clickable table row for an item the user may view and returns true. It returns
    /// false for items without view rights or when loading or rendering throws.
    /// </summary>
    private bool AppendDisplayCells(System.Text.StringBuilder sb, DornenoApp.App app, string sItemKey, string sItemType, string sStripFieldPrefix)
    {
      try
      {
        IGaltaNia item = GaltaNia.GetIGaltaNiaFromKey(sItemKey, app, sItemType);
        if (item.Rights.MayView)
        {
          // These are the default fields for types not listed below. Field names are
          // '|'-separated; the values are joined with divider in the HTML and with spacer in the
          // plain title text.
          string showFields = "TEXT1|SUBJECT1";
          string divider = ", ";
          string spacer = ", ";
          switch (item.ItemType)
          {
            case "DOCUMENT":
              showFields = "SUBJECT1";
              break;
            case "FOLDER":
              showFields = "MARK|SUBJECT1";
              // For folders the divider closes the cell, putting mark and subject in two columns
              // that match the colspan='2' headers.
              divider = "</td><td>";
              spacer = " ";
              break;
            case "ADDRESS":
              showFields = "COMPANY";
              break;
            case "CONTACT":
              // Contact order follows the USER_SORT global variable, compared case-sensitively
              // with SURNAME; any other value puts the first name first.
              if (string.Compare(app.Config.GetGlobalVar("USER_SORT", "FIRSTNAME"), "SURNAME", false) == 0)
                showFields = "SURNAME|FIRSTNAME";
              else
                showFields = "FIRSTNAME|SURNAME";
              break;
            case "COBJECT":
              showFields = "SUBJECT1|TEXT6";
              spacer = " ";
              break;
            case "BLOB":
              showFields = "TEXT1";
              break;
          }
          if (showFields.Length > 0)
          {
            // The title is written as the '%1' placeholder because the plain text is known only
            // after the fields are read; it is replaced below.
            sb.AppendFormat("<tr title='%1' class='olGaltaNia' onclick=\"return DornenoShowItemPopup({0},null)\"><td>", DornenoGlobal.JSEncodeQuoted(sItemKey));
            string[] fieldNames = showFields.Split('|');
            string htmlText = string.Empty;
            string plainText = string.Empty;
            foreach (string fieldName in fieldNames)
            {
              if (fieldName.Length > 0)
              {
                if (htmlText.Length > 0) htmlText += divider;
                if (plainText.Length > 0) plainText += spacer;
                string fieldContent = DornenoGlobal.ConvertNullAndTrim(item.ItemDataRow[fieldName]);
                // A field starting with the prefix has it removed and is re-capitalised; with
                // prefix 'Projects ', 'Projects north wing' becomes 'North wing'.
                if (fieldContent.StartsWith(sStripFieldPrefix))
                  fieldContent = DornenoGlobal.FirstUpper(fieldContent.Substring(sStripFieldPrefix.Length).TrimStart());
                plainText += fieldContent;
                htmlText += HttpUtility.HtmlEncode(fieldContent);
              }
            }
            // Blobs with no field text fall back to the file name without its extension.
            if (htmlText.Length == 0 && item is IGaltaNiaBlob)
            {
              plainText = System.IO.Path.GetFileNameWithoutExtension((item as IGaltaNiaBlob).FileName);
              htmlText = HttpUtility.HtmlEncode(plainText);
            }
            // Replace acts on the whole builder, but rows written earlier already had their
            // placeholder replaced, so this fills the current row's title.
            sb.Replace("%1", HttpUtility.HtmlAttributeEncode(plainText));
            if (htmlText.Length > 0)
              sb.Append(htmlText);
            sb.Append("</td></tr>");
            return true;
          }
        }
      }
      catch (Exception ex)
      {
        System.Diagnostics.Trace.WriteLine(ex);
      }
      return false;
    }
    
    /// <summary>
    /// Reduces a language code to two upper-case letters, e.g. 'nl-be' becomes 'NL'. It falls back
    /// to the user's language when the code is null, shorter than two characters or not found in
    /// Config.Languages.
    /// </summary>
    private string NormalizeLangCode(DornenoApp.App app, string sLangCode)
    {
      if (sLangCode == null || sLangCode.Length < 2)
      {
        sLangCode = app.User.Language;
      }
      else
      {
        sLangCode = sLangCode.Substring(0, 2).ToUpper();
        if (app.Config.Languages.IndexOf(sLangCode) < 0)
          sLangCode = app.User.Language;
      }
      return sLangCode;
    }

    /// <summary>
    /// Refreshes the item's BAG object data through a BAGQuery and then copies the entity into the
    /// item's fields. Both steps run inside the using block because the second reads the query's xd
    /// and LastBAGQueryError.
    /// </summary>
    [WebMethod]
    public string RefreshObjectData(string sItemKey)
    {
      if (this.User.Identity.IsAuthenticated)
      {
        IGaltaNia di;
        string s;
        using (IBAGQuery bq = BAGQuery.CreateInstance(this.DornenoApplication))
        {
          s = bq.UpdateItemObjectData(sItemKey, out di);
          this.UpdateConnectEntityFields(bq, di);
        }
        return s;
      }
      return string.Empty;
    }

    /// <summary>
    /// Runs only for a returned item when the query holds XML data and reported no error; items
    /// whose parent is not the EDI book are left unchanged. Exceptions are traced and swallowed so
    /// the refresh reply still goes out.
    /// </summary>
    private void UpdateConnectEntityFields(IBAGQuery bq, IGaltaNia di)
    {
      try
      {
        if (di != null && bq.xd != null && BAGQueryError.None == bq.LastBAGQueryError)
        {
          using (EDIService ediService = new EDIService(this.DornenoApplication, false))
          {
            if (!(di.ParentItem == ediService.EDIBookKey))
              return;
            BAGObject entity = ediService.EntityFromBAGXml(bq.xd);
            if (entity != null)
              ediService.UpdateEntityInDorneno(entity, di);
          }
        }
      }
      catch (Exception ex)
      {
        System.Diagnostics.Trace.Write(ex);
      }
    }
  }
}
