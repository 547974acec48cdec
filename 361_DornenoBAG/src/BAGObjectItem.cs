/*
 * Links items of type COBJECT to BAG objects. UpdateXmlData stores a built BAG document on an item
 * and tags the row's ITEMPROFILE_KEY2 with "bag:", a value derived from the id and a type letter.
 * It then updates the last-updated field, commits, and stores the geo location read from the
 * document. The other helpers read that tag back, or fall back to scanning the item's XmlData
 * text. EnumerateChildNodes flattens a document into dotted keys such as locatie.latlong, from
 * which the location is taken.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Xml;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.BAG
{
    public static class BAGObjectItem
    {
        private const string BAG_ = "bag:";
        private const string BAGXML = "<bag:";
        private const string BAGXMLEND = "</bag:";
        /// <summary>
        /// The type letters that GetObjectTypeFromLetter accepts; only these are appended to an id
        /// found in XmlData.
        /// </summary>
        private const string BAGOBJECTTYPELETTERS = "VSLP";
        /// <summary>
        /// Used to find where the numeric id inside an ITEMPROFILE_KEY2 value ends.
        /// </summary>
        private static readonly char[] m_acDigits = new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' };
        /// <summary>
        /// Reentrancy guard for UpdateLastUpdatedDateTime. It is kept per thread, so a call on one
        /// thread does not skip or reset a call on another.
        /// </summary>
        [ThreadStatic]
        private static bool m_bInsideUpdateLastUpdatedDateTime;

        /// <summary>
        /// Returns true only when the last-updated field changed. Returns false without touching
        /// the item for a null document, a null item or any item type other than COBJECT, compared
        /// case-insensitively. The type letter is the first character of sBAGObjectType, so "Pand"
        /// gives P. An empty type string makes Substring throw, and nothing here catches that.
        /// </summary>
        public static bool UpdateXmlData(IGaltaNia di, XmlDocument xdBAGObjectData, long lBAGId, string sBAGObjectType)
        {
            if (xdBAGObjectData != null && di != null && string.Compare(di.ItemType, "COBJECT", true) == 0)
            {
                di.XmlData = xdBAGObjectData.OuterXml;
                di.XsdSchema = "bag.xsd";
                di.XslFileName = "bag.xslt";
                di.ItemDataRow["ITEMPROFILE_KEY2"] = BAG_ + Geo.GeoBAG.DecodeBAGID(lBAGId) + sBAGObjectType.Substring(0, 1);
                // The last-updated field and the timestamp are set before Commit so they are saved
                // with it. The geo location is stored after the commit, reusing the document and
                // id so XmlData is not parsed again.
                bool bResult = UpdateLastUpdatedDateTime(di);
                di.ItemDataRow["ITEM_TIMESTAMP"] = DornenoGlobal.TimestampString();
                di.Commit();
                UpdateDornenoGeoLocation(di, xdBAGObjectData, lBAGId);
                return bResult;
            }
            return false;
        }

        public static void UpdateDornenoGeoLocation(DornenoApp.App app, string sItemKey)
        {
            try
            {
                IGaltaNia di = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, app, "COBJECT");
                if (di != null)
                {
                    UpdateDornenoGeoLocation(di);
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.Write(e);
            }
        }

        /// <summary>
        /// Missing arguments are recovered from the item: the document from XmlData and the id from
        /// ITEMPROFILE_KEY2. An unparsable key gives -1, which skips the update. Nothing is stored
        /// unless the flattened document has a locatie.latlong entry with exactly two
        /// comma-separated parts.
        /// </summary>
        private static void UpdateDornenoGeoLocation(IGaltaNia di, XmlDocument xdBAGObjectData = null, long lBAGId = 0)
        {
            try
            {
                if (IsBAGObject(di))
                {
                    if (xdBAGObjectData == null)
                    {
                        xdBAGObjectData = new XmlDocument();
                        xdBAGObjectData.LoadXml(di.XmlData);
                    }
                    if (lBAGId == 0)
                    {
                        lBAGId = ParseBAGIdFromItemProfileKey2(DornenoGlobal.ConvertNullAndTrim(di.ItemDataRow["ITEMPROFILE_KEY2"]));
                    }
                    if (lBAGId > 0)
                    {
                        Dictionary<string, string> dic = new Dictionary<string, string>();
                        EnumerateChildNodes(xdBAGObjectData.DocumentElement, dic);
                        string sLatLong;
                        // The key locatie.latlong comes from a latlong element whose parent is
                        // locatie, which EnumerateChildNodes flattens into its children's texts
                        // joined with commas.
                        if (dic.TryGetValue("locatie.latlong", out sLatLong))
                        {
                            string[] asLatLong = sLatLong.Split(new char[] { ',' });
                            if (asLatLong.Length == 2)
                            {
                                double dbLat = DornenoGlobal.ConvertNullToDouble(asLatLong[0]);
                                double dbLong = DornenoGlobal.ConvertNullToDouble(asLatLong[1]);
                                DornenoGMap gmap = new DornenoGMap(di.Application);
                                // dbLong is passed before dbLat, the reverse of their order in the
                                // latlong string.
                                gmap.StoreGeoData(di.ItemDataRow, DornenoGMap.DornenoGeoAddressType.BAG, ItemFieldValue(di, "MAILADDRESS"), ItemFieldValue(di, "ZIPCODE"), ItemFieldValue(di, "CITY"), string.Empty, dbLong, dbLat, lBAGId, 0, false, true);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.Write(e);
            }
        }

        /// <summary>
        /// Returns an empty string rather than throwing when the row's table has no such column.
        /// </summary>
        private static string ItemFieldValue(IGaltaNia di, string sFieldName)
        {
            if (di.ItemDataRow.Table.Columns.Contains(sFieldName))
            {
                return DornenoGlobal.ConvertNullAndTrim(di.ItemDataRow[sFieldName]);
            }
            return string.Empty;
        }

        /// <summary>
        /// Flattens xeParent into dic in two passes. The first adds each leaf child under its
        /// GetChildNodeName key and keeps the first value when a key repeats. The second recurses
        /// into the other children, except rd, latlong and gebruiksdoelenVerblijfsobject, which
        /// each become one entry of their children's texts joined with commas. For example, an
        /// identificatie under the root gives "identificatie", and one under hoofdadres gives
        /// "hoofdadres.identificatie".
        /// </summary>
        public static void EnumerateChildNodes(XmlElement xeParent, Dictionary<string, string> dic)
        {
            if (xeParent.HasChildNodes)
            {
                foreach (XmlNode xeChild in xeParent.ChildNodes)
                {
                    XmlElement xe = xeChild as XmlElement;
                    if (xe != null)
                    {
                        // An element with no children or holding only text counts as a leaf.
                        // Leaves of this level are added before any recursion, so they win over
                        // equal keys found deeper.
                        if (!xe.HasChildNodes || !(xe.FirstChild is XmlElement))
                        {
                            string sName = GetChildNodeName(xe);
                            if (!dic.ContainsKey(sName))
                            {
                                dic.Add(sName, xe.InnerText);
                            }
                        }
                    }
                }
                foreach (XmlNode xeChild in xeParent.ChildNodes)
                {
                    XmlElement xe = xeChild as XmlElement;
                    if (xe != null && xe.HasChildNodes && xe.FirstChild is XmlElement)
                    {
                        string sIgnoreLowestLevel = xe.LocalName;
                        if (sIgnoreLowestLevel == "rd" || sIgnoreLowestLevel == "latlong" || sIgnoreLowestLevel == "gebruiksdoelenVerblijfsobject")
                        {
                            // Unlike the first pass, Add throws ArgumentException when the key
                            // already exists, for example when two such list elements share the
                            // same parent-qualified name.
                            dic.Add(GetChildNodeName(xe), GetChildList(xe));
                        }
                        else
                        {
                            EnumerateChildNodes(xe, dic);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Joins the InnerText of each child with commas, so children 1 and 2 give "1,2". The loop
        /// casts every child node to XmlElement, so a text or comment child among them throws
        /// InvalidCastException.
        /// </summary>
        private static string GetChildList(XmlElement xe)
        {
            StringBuilder sb = new StringBuilder();
            foreach (XmlElement xeChild in xe.ChildNodes)
            {
                if (sb.Length > 0)
                {
                    sb.Append(",");
                }
                sb.Append(xeChild.InnerText);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Prefixes the local name with its parent's local name and a dot, except directly under
        /// the root. Only one level of prefix is used. The public space under both hoofdadres and
        /// nevenadres therefore yields the same key, gerelateerdeOpenbareRuimte.identificatie, and
        /// EnumerateChildNodes keeps the first one.
        /// </summary>
        private static string GetChildNodeName(XmlElement xe)
        {
            string sName = xe.LocalName;
            XmlElement xeParent = (XmlElement)xe.ParentNode;
            if (xeParent != xe.OwnerDocument.DocumentElement)
            {
                string sParentName = xeParent.LocalName + ".";
                // Skip "tijdvakgeldigheid" and "bron" elements; they don't introduce any conceptual hierarchy within
                // the BAG data.
                if (sParentName == "tijdvakgeldigheid." || sParentName == "bron.")
                {
                    // For example, begindatumTijdvakGeldigheid under the root's tijdvakgeldigheid
                    // gets no prefix. Under hoofdadres it becomes
                    // hoofdadres.begindatumTijdvakGeldigheid.
                    xeParent = (XmlElement)xeParent.ParentNode;
                    if (xeParent != xe.OwnerDocument.DocumentElement)
                    {
                        sParentName = xeParent.LocalName + ".";
                    }
                    else
                    {
                        sParentName = string.Empty;
                    }
                }
                sName = sParentName + sName;
            }
            return sName;
        }

        /// <summary>
        /// Copies the document's lastUpdatedTimestampUTC into the configured item field, and
        /// returns true only when the stored date differed. Does nothing and returns false when
        /// BAG2 is disabled, the field is not an item field, the timestamp is missing, or a call is
        /// already running on this thread.
        /// </summary>
        public static bool UpdateLastUpdatedDateTime(IGaltaNia it)
        {
            if (it.Application.Config.BAG2Enabled && !m_bInsideUpdateLastUpdatedDateTime)
            {
                m_bInsideUpdateLastUpdatedDateTime = true;
                try
                {
                    string sLastUpdateField = it.Application.Config.BAG2LastUpdatedDateField;
                    if (it.Application.Item.IsItemField(sLastUpdateField))
                    {
                        string sLastUpdatedTimestampUTC = DornenoMacro.ObjectAttribute(it, "bag", "//bag:lastUpdatedTimestampUTC");
                        if (!string.IsNullOrEmpty(sLastUpdatedTimestampUTC))
                        {
                            DateTime dtLastUpdated = DornenoGlobal.TimestampToDateUTC(sLastUpdatedTimestampUTC);
                            if (DornenoGlobal.ConvertNullToDate(it.ItemDataRow[sLastUpdateField]) != dtLastUpdated)
                            {
                                it.ItemDataRow[sLastUpdateField] = dtLastUpdated;
                                return true;
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    System.Diagnostics.Trace.Write(e);
                }
                finally
                {
                    // Cleared in finally, so both the early return above and any exception release
                    // the guard.
                    m_bInsideUpdateLastUpdatedDateTime = false;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the numeric id from ITEMPROFILE_KEY2 and the type name in sBAGObjectType. Gives
        /// -1 with a null type when the item or row is null or no key can be found. An empty key is
        /// first recovered from XmlData and written back to the row. For "bag:1234V" the type is
        /// Verblijfsobject and the id is 1234. A key without the "bag:" prefix can still set the
        /// type, but returns -1.
        /// </summary>
        public static long GetBAGId(IGaltaNia di, out string sBAGObjectType)
        {
            sBAGObjectType = null;
            if (di != null && di.ItemDataRow != null)
            {
                string sItemProfileKey2 = DornenoGlobal.ConvertNullAndTrim(di.ItemDataRow["ITEMPROFILE_KEY2"]);
                string sBAGId;
                if (sItemProfileKey2.Length == 0 && ItemHasBAGObjectXmlData(di, out sBAGId))
                {
                    sItemProfileKey2 = BAG_ + sBAGId;
                    di.ItemDataRow["ITEMPROFILE_KEY2"] = sItemProfileKey2;
                }
                if (sItemProfileKey2.Length > 0)
                {
                    sBAGObjectType = GetObjectTypeFromLetter(sItemProfileKey2[sItemProfileKey2.Length - 1]);
                    if (sBAGObjectType == null)
                    {
                        // Reached when the key's last character is not a type letter; the type
                        // then comes from the XmlData root name.
                        sBAGObjectType = GetBAGObjectTypeFromXmlData(di);
                    }
                    return ParseBAGIdFromItemProfileKey2(sItemProfileKey2);
                }
            }
            return -1;
        }

        private static string GetObjectTypeFromLetter(char cObjectTypeLetter)
        {
            switch (cObjectTypeLetter)
            {
                case 'V':
                    return "Verblijfsobject";
                case 'L':
                    return "Ligplaats";
                case 'S':
                    return "Standplaats";
                case 'P':
                    return "Pand";
                default:
                    return null;
            }
        }

        /// <summary>
        /// Reads the first letter of the root element's local name after "&lt;bag:", so
        /// "&lt;bag:Pand" gives Pand. XmlData that does not start with "&lt;bag:" gives null.
        /// </summary>
        private static string GetBAGObjectTypeFromXmlData(IGaltaNia di)
        {
            if (di.XmlData.StartsWith(BAGXML))
            {
                return GetObjectTypeFromLetter(di.XmlData[BAGXML.Length]);
            }
            return null;
        }

        /// <summary>
        /// Finds the id in the item's XmlData text without parsing the XML, and returns true when
        /// found, appending the type letter only if it is one of VSLP. The first identificatie tag
        /// is taken; in documents built by BAG2Svc that is the object's own, written as the root's
        /// first child. The "inner" display setting stays on the item after the call. A tag at
        /// position 0, or an id that is not 16 long or that IsNumeric rejects, gives false.
        /// </summary>
        public static bool ItemHasBAGObjectXmlData(IGaltaNia di, out string sBAGId)
        {
            sBAGId = null;
            if (di != null && string.Compare(di.ItemType, "COBJECT", true) == 0)
            {
                // Use the "inner" contents of XmlData, as XmlData itself will contain the BAG xmlns declaration
                di.DisplayContext["XmlData"] = "inner";
                if (di.XmlData.StartsWith(BAGXML))
                {
                    // Get object type from first letter of identification after <bag:
                    char cObjectTypeLetter = di.XmlData[BAGXML.Length];

                    // Get BAG Id by looking for <bag:identificatie> tag
                    int iStart = di.XmlData.IndexOf("<bag:identificatie>");
                    if (iStart > 0)
                    {
                        iStart += "<bag:identificatie>".Length;
                        int iEnd = di.XmlData.IndexOf(BAGXMLEND, iStart);
                        if (iEnd > iStart)
                        {
                            sBAGId = di.XmlData.Substring(iStart, iEnd - iStart);
                            if (sBAGId.Length == 16 && DornenoGlobal.IsNumeric(sBAGId))
                            {
                                if (BAGOBJECTTYPELETTERS.IndexOf(cObjectTypeLetter) >= 0)
                                {
                                    sBAGId += cObjectTypeLetter;
                                }
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// True when ITEMPROFILE_KEY2 already starts with "bag:", or otherwise when XmlData holds a
        /// BAG id. The item type comparison here is case-sensitive, unlike in UpdateXmlData and
        /// ItemHasBAGObjectXmlData.
        /// </summary>
        public static bool IsBAGObject(IGaltaNia di)
        {
            if (di != null && string.Compare(di.ItemType, "COBJECT") == 0)
            {
                if (DornenoGlobal.ConvertNullAndTrim(di.ItemDataRow["ITEMPROFILE_KEY2"]).StartsWith(BAG_))
                {
                    return true;
                }

                // Check for Xml data
                string sBAGId;
                if (ItemHasBAGObjectXmlData(di, out sBAGId))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Takes the text between "bag:" and the last digit, so "bag:1234V" gives 1234. It returns
        /// -1 when the prefix is missing, when no digit follows it, or when the text in between
        /// does not parse, as with "bag:12a3".
        /// </summary>
        public static long ParseBAGIdFromItemProfileKey2(string sItemProfileKey2)
        {
            if (sItemProfileKey2.StartsWith(BAG_))
            {
                int iLastDigit = sItemProfileKey2.LastIndexOfAny(m_acDigits);
                long lBAGId;
                if (iLastDigit > 0 && long.TryParse(sItemProfileKey2.Substring(BAG_.Length, iLastDigit - BAG_.Length + 1), out lBAGId))
                {
                    return lBAGId;
                }
            }
            return -1;
        }
    }
}
