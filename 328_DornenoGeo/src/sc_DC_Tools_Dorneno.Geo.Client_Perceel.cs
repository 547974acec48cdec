/*
 * Creates or updates a cadastral lot item keyed by a "perceel:"-prefixed external id, and stores a
 * freshly built <perceel> XML document on it. The document holds the supplied attributes, the
 * bounding-box centre in lat/long (plus RD coordinates where valid), and optional JSON data
 * fetched over HTTP and converted to a <brk> element. The fetched XML is reshaped before use:
 * whitespace-only elements are dropped, and underscore-prefixed element names are regrouped under
 * a shared parent element. Exceptions are written to Trace and not rethrown, and
 * InsertOrUpdateItem then returns null.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Specialized;
using System.Globalization;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Newtonsoft.Json;

namespace Dorneno.Geo
{
  public class Perceel
  {
    private const string OBJECTTYPE = "PERCEEL";
    private const string PERCEELOBJECTIDPREFIX = "perceel:";
    /// <summary>
    /// A trimmed response body equal to this, compared case-insensitively, is treated as having no
    /// data.
    /// </summary>
    private const string EMPTYJSONRESPONSE = "{\"koppelList\":[]}";
    private const string STDATTRPREFIX = "kadastrale";

    public static IGaltaNia InsertOrUpdateItem(App app, string sExternalId, double[] adblBBox, StringDictionary sdAttributes, out bool bNewItemInserted)
    {
      bNewItemInserted = false;

      try
      {
        if (!String.IsNullOrEmpty(sExternalId))
        {
          // An empty book key ends the call with null, since no item can be created without it.
          if (app.Config.CadastralLotsBookKey.Length > 0)
          {
            // Maak een object op basis van het plugin OBJECTTYPE
            var obj = DornenoObjectManager.InstantiatePluggableObject(typeof(ICustomObject), OBJECTTYPE) as ICustomObject;
            if (obj != null)
            {
              // Normalising the id first makes the lookup and the stored ITEMPROFILE_KEY2 use the
              // same form; for example "X" becomes "perceel:X".
              if (!sExternalId.StartsWith(PERCEELOBJECTIDPREFIX))
                sExternalId = PERCEELOBJECTIDPREFIX + sExternalId;

              // For an existing item the XML is rebuilt from scratch below, and it replaces the
              // previous XmlData rather than being merged with it.
              IGaltaNia item = obj.FindObjectItem(app, sExternalId);
              if (item == null)
              {
                item = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromType("COBJECT");
                item.Application = app;
                // If NewItem fails, nothing is filled or committed and null is returned.
                if (item.NewItem(app.Config.CadastralLotsBookKey, "COBJECT"))
                {
                  item.ItemDataRow["ITEMPROFILE_KEY2"/* subject / external ID */] = sExternalId;
                  item.DisplayContext["XmlData"] = "inner";
                }
                else
                  return null;
              }

              item.DisableUpdateLinkedMathMacros = true;
              item.DisplayContext["DisableAutomaticWorkflow"] = true;

              var xdPerceel = new XmlDocument();
              xdPerceel.LoadXml("<perceel/>");

              if (sdAttributes != null)
              {
                foreach (string sKey in sdAttributes.Keys)
                {
                  string sFieldName = sKey;
                  string sFieldValue = sdAttributes[sKey];

                  // StringDictionary hands out its keys in lower case, so only the part after the
                  // prefix is passed through FirstUpper. Keys without the prefix are used
                  // unchanged.
                  if (sFieldName.StartsWith(STDATTRPREFIX))
                    sFieldName = STDATTRPREFIX + DornenoGlobal.FirstUpper(sFieldName.Substring(STDATTRPREFIX.Length));

                  // The key becomes an element name directly, so a key that is not a valid XML
                  // name throws, and the outer catch then returns null.
                  AppendChildElement(xdPerceel.DocumentElement, sFieldName, sFieldValue);
                }
              }

              // This is null when the bounding box is not valid lat/long, and in that case no geo
              // data is stored.
              double[] adblLatLong = AppendGeoLocation(xdPerceel, adblBBox);

              XmlDocument xdData = GetObjectDataXmlDocument(app, sExternalId);
              if (xdData != null)
              {
                // A failed import is only traced, and the item is still saved without the <brk>
                // data.
                try
                {
                  var xnData = xdPerceel.ImportNode(xdData.DocumentElement, true);
                  xdPerceel.DocumentElement.AppendChild(xnData);
                }
                catch (Exception ex)
                {
                  Trace.Write(ex);
                }
              }

              item.XsdSchema = "perceel.xsd";
              item.XslFileName = "perceel.xslt";
              item.XmlData = xdPerceel.OuterXml;

              if (adblLatLong != null)
              {
                // Index 0, written as longitude in the XML, is passed first, and index 1, written
                // as latitude, is passed second.
                new DornenoGMap(app).StoreGeoData(item.ItemDataRow, DornenoGMap.DornenoGeoAddressType.AddressTypeExternalSystem, string.Empty, string.Empty, string.Empty, string.Empty, adblLatLong[0], adblLatLong[1], 0, 0, false, true);
              }

              item.Commit();

              return item;
            }
          }
        }
      }
      catch (Exception ex)
      {
        Trace.Write(ex);
      }

      return null;
    }

    /// <summary>
    /// Returns the bounding-box centre with [0] as longitude and [1] as latitude, or null when the
    /// box is invalid. The &lt;locatie&gt; element is added only in the valid case.
    /// </summary>
    private static double[] AppendGeoLocation(XmlDocument xdPerceel, double[] adblBBox)
    {
      if (GeoCommon.IsValidBBox(adblBBox, EPSG.LatLong))
      {
        var xeLocation = AppendChildElement(xdPerceel.DocumentElement, "locatie", null);

        var xeWGS84 = AppendChildElement(xeLocation, "latlong", null);
        var adblLatLong = GeoCommon.GetBBoxCenter(adblBBox);
        // The format gives one to eight decimals and the invariant culture always uses a '.'; for
        // example, 5 becomes "5.0" and 5.1 becomes "5.1".
        AppendChildElement(xeWGS84, "latitude", adblLatLong[1].ToString("0.0#######", CultureInfo.InvariantCulture));
        AppendChildElement(xeWGS84, "longitude", adblLatLong[0].ToString("0.0#######", CultureInfo.InvariantCulture));

        int iRDX, iRDY;
        // Latitude is passed first, then longitude.
        GeoBAG.LatLongToRD(adblLatLong[1], adblLatLong[0], out iRDX, out iRDY);
        if (GeoBAG.ValidRDCoordinates(iRDX, iRDY))
        {
          // voorkomen wegschrijven lege <rd><X-coordinaat /><Y-coordinaat /></rd> soms bij buiten NL.
          var xeRD = AppendChildElement(xeLocation, "rd", null);
          AppendChildElement(xeRD, "X-coordinaat", iRDX.ToString());
          AppendChildElement(xeRD, "Y-coordinaat", iRDY.ToString());
        }

        return adblLatLong;
      }

      return null;
    }

    private static XmlElement AppendChildElement(XmlElement xe, string sName, string sValue)
    {
      var xeChild = xe.OwnerDocument.CreateElement(sName);
      if (sValue != null)
        xeChild.InnerText = sValue;

      xe.AppendChild(xeChild);
      return xeChild;
    }

    /// <summary>
    /// Reuses the first direct child with the given local name and replaces its text only when
    /// sValue is non-null; otherwise it appends a new child. NodeGroup passes null, so an existing
    /// group element is reused with its contents untouched.
    /// </summary>
    private static XmlElement AppendOrUpdateChildElement(XmlElement xe, string sName, string sValue)
    {
      if (xe.HasChildNodes)
      {
        foreach (XmlElement xeChild in xe.ChildNodes)
        {
          if (xeChild.LocalName == sName)
          {
            if (sValue != null)
              xeChild.InnerText = sValue;

            return xeChild;
          }
        }
      }

      return AppendChildElement(xe, sName, sValue);
    }

    /// <summary>
    /// Returns null when the URL or id is missing, the id does not parse, the body is empty, not a
    /// JSON object or equal to the empty response, or any exception is traced.
    /// </summary>
    private static XmlDocument GetObjectDataXmlDocument(App app, string sExternalId)
    {
      try
      {
        if ((!string.IsNullOrEmpty(app.Config.CadastralDataUrl)) && (!string.IsNullOrEmpty(sExternalId)))
        {
          string sGemCode, sSectieCode, sObjectCode;
          if (DornenoGMap.TryParsePerceelExternalId(sExternalId, out sGemCode, out sSectieCode, out sObjectCode))
          {
            // Appends the relative path "{gem}/{sectie}/{object}/" to the configured base URL; for
            // example, the parts A, B and 12 give "A/B/12/".
            var request = WebRequest.Create(DornenoGlobal.AssembleURL(app.Config.CadastralDataUrl, string.Format("{0}/{1}/{2}/", sGemCode, sSectieCode, sObjectCode))) as HttpWebRequest;
            request.KeepAlive = false;
            request.Credentials = CredentialCache.DefaultCredentials;
            request.Timeout = 30000; // in msec's

            string sData = null;
            using (var response = (HttpWebResponse)request.GetResponse())
            {
              if ((response != null) && (response.StatusCode != HttpStatusCode.NotFound))
              {
                using (var stream = response.GetResponseStream())
                {
                  using (var reader = new StreamReader(stream))
                  {
                    sData = reader.ReadToEnd().Trim();
                  }
                }
              }
            }

            // Only bodies that look like a single JSON object are converted, so arrays and plain
            // text are skipped.
            if ((!string.IsNullOrEmpty(sData)) && (sData.StartsWith("{") && sData.EndsWith("}")) && (string.Compare(sData, EMPTYJSONRESPONSE, true) != 0))
            {
              // Newtonsoft needs one root element because the JSON object may have several
              // top-level properties, so everything is wrapped in <brk>.
              XmlDocument xmlData = JsonConvert.DeserializeXmlNode(sData, "brk");
              
              foreach ( XmlNode xn in xmlData.SelectNodes("//*") )
              {
                if (xn is XmlElement)
                {
                  // Removing a whitespace-only element also drops containers whose descendants are
                  // all empty.
                  if ( string.IsNullOrWhiteSpace(xn.InnerText) )
                  {
                    xn.ParentNode.RemoveChild(xn);
                    continue;
                  }

                  // The prefix is the text before the first underscore; for example, "akr_code"
                  // gives "akr". Names without an underscore, or with a leading one, give an empty
                  // prefix and are left in place.
                  string sPrefix = NodePrefix(xn);
                  switch (sPrefix)
                  {
                      // gebied <akr_uitwijzing>ZEGV</akr_uitwijzing><akr_datumWijziging>2018-01-01+01:00</akr_datumWijziging><akr_code>ZEGV</akr_code><akr_omschrijving>Gersloot Achtervelden (van 0.01 ha naar 2.84 ha)</akr_omschrijving>
                      // naar: <gebied><uitwijzing>ZEGV</uitwijzing><datumWijziging>2018-01-01+01:00</datumWijziging><code>ZEGV</code><omschrijving>Gersloot Achtervelden (van 0.01 ha naar 2.84 ha)</omschrijving></gebied>
                    case "bag":
                    case "akr":
                      // For example, <akr_code> becomes <code> inside a sibling <akr> element.
                      NodeGroup(xn, sPrefix);
                      break;
                    case "ind": // kadastraal appartementsrecht
                    case "reden":
                    case "dat": // kadastraal subject
                      // These elements do not start with "koppel_", so they are moved whole,
                      // keeping their names, into a sibling <koppel> element.
                      NodeGroup(xn, "koppel");
                      break;
                  }
                }
              }

              // Runs only when CreateIfUsed returns a table. Each regrouped akr and bag element is
              // passed with "gebied".
              using (ExtendedPropertiesTable ext_props = ExtendedPropertiesTable.CreateIfUsed(app, "BAG", "nummeraanduiding"))
              {
                if (ext_props != null)
                {
                  foreach (XmlNode xnAKR in xmlData.SelectNodes("//*/akr"))
                    ext_props.AddExtendedProperties(xnAKR as XmlElement, "gebied");

                  foreach (XmlNode xnBAG in xmlData.SelectNodes("//*/bag"))
                    ext_props.AddExtendedProperties(xnBAG as XmlElement, "gebied");
                }
              }

              return xmlData;
            }
          }
        }
      }
      catch (Exception ex)
      {
        Trace.Write(ex);
      }

      return null;
    }

    private static string NodePrefix(XmlNode xn)
    {
      var iPrefixSeparator = xn.LocalName.IndexOf('_');
      if (iPrefixSeparator > 0)
        return xn.LocalName.Substring(0, iPrefixSeparator);
      return string.Empty;
    }

    private static void NodeGroup(XmlNode xn, string sGroupNodeName)
    {
      // Skips nodes already inside a group of this name, so moved nodes are not grouped a second
      // time.
      if (xn.ParentNode.LocalName != sGroupNodeName)
      {
        // There is one group element per parent; it is created on first use and reused for later
        // siblings.
        var xeGroup = AppendOrUpdateChildElement(xn.ParentNode as XmlElement, sGroupNodeName, null);
        if (xn.LocalName.StartsWith(sGroupNodeName + "_"))
        {
          // Only the InnerText is copied, so child elements and attributes of the original node
          // are not carried over.
          AppendChildElement(xeGroup, xn.LocalName.Substring(sGroupNodeName.Length + 1), xn.InnerText);
          xn.ParentNode.RemoveChild(xn);
        }
        else // node al correct prefix; verplaatsen naar group ("koppel") element.
          xeGroup.AppendChild(xn);
      }
    }
  }
}
