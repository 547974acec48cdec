/*
 * Looks up BAG object data as XML documents, either near a coordinate point or by id, and links
 * that data to items. When BAG2 is enabled, a location lookup sends a filter to the query service.
 * Otherwise it searches the GEOBAG table in a square around the point, picks the nearest row and
 * fetches that object's data. The query service and the map helper are created lazily, then reused
 * by every later call on this instance. The item methods refresh an item's last-updated time and
 * commit it only when that update reports a change.
 */
using System;
using System.Data;
using System.Xml;

using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using Dorneno.DornenoApp.Db;
using Dorneno.Geo;
using Dorneno.GaltaNia;
using Dorneno.BAG;

public class BAGObject : ICustomObject, System.IDisposable
{
    /// <summary>
    /// Built on the first FindGMapData call from that item's application, then reused for all later
    /// items.
    /// </summary>
    private DornenoGMap m_gmap = null;
    /// <summary>
    /// Stays null if creation threw, so the next InitBagQuery call tries again.
    /// </summary>
    private IBAGQuery m_oBAGQuery = null;

    /// <summary>
    /// Returns the cached service, creating it on first use; on an exception it traces and returns
    /// whatever is cached, possibly null, so every caller checks for null.
    /// </summary>
    private IBAGQuery InitBagQuery(App app)
    {
        try
        {
            if (m_oBAGQuery == null)
            {
                m_oBAGQuery = BAGQuery.CreateInstance(app);
            }
        }
        catch (Exception ex)
        {
            System.Diagnostics.Trace.Write(ex);
        }
        return m_oBAGQuery;
    }

    public bool FindByLocation(App app, int iRDX, int iRDY, int iDistance, out XmlDocument xd)
    {
        xd = null;
        try
        {
            if (app.Config.BAG2Enabled)
            {
                IBAGQuery bagQuery = InitBagQuery(app);
                if (bagQuery != null)
                {
                    BAGQueryFilter filter = new BAGQueryFilter();
                    // The location is X, Y and distance joined by spaces, e.g. 1000, 2000 and 50
                    // give "1000 2000 50".
                    filter.Location = string.Format("{0} {1} {2}", iRDX, iRDY, iDistance);
                    XmlDocument[] xdArr = bagQuery.FindObjects(filter);
                    BAGQueryError bagErr;
                    // Only the first returned document is used, and only if the service does not
                    // flag it as an error document; otherwise the method falls through to return
                    // false.
                    if (xdArr != null && xdArr.Length > 0 && !bagQuery.IsErrorDocument(xdArr[0], out bagErr))
                    {
                        xd = xdArr[0];
                        return true;
                    }
                }
            }
            else
            {
                // The strict bounds make an open square of side 2*distance, e.g. X 1000 and
                // distance 50 select RDX 951 to 1049; rows on the edge are excluded and corner
                // rows may lie farther than the distance.
                string sSql = string.Format("SELECT * FROM {4} WHERE RDX > {0} AND RDX < {1} AND RDY > {2} AND RDY < {3}", (iRDX - iDistance), (iRDX + iDistance), (iRDY - iDistance), (iRDY + iDistance), "GEOBAG");
                DataSet ds = new DataSet();
                app.DataConn.SqlQuery(sSql, ds, "GEOBAG");
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    long lBagID = Int64.MinValue;
                    int iDOT = Int32.MinValue;
                    int nearRDX = Int32.MinValue;
                    int nearRDY = Int32.MinValue;
                    // The MinValue markers mean no row has been chosen yet, and MaxValue lets the
                    // first row always win.
                    int iDistSqr = Int32.MaxValue;
                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        int rdX = DornenoGlobal.ConvertNullToInt32(row["RDX"]);
                        int rdY = DornenoGlobal.ConvertNullToInt32(row["RDY"]);
                        int dx = rdX - iRDX;
                        int dy = rdY - iRDY;
                        // The squared distance ranks rows the same as the true distance without a
                        // square root, e.g. dx 3 and dy 4 give 25; with strict less-than, ties
                        // keep the earlier row.
                        int distSqr = dx * dx + dy * dy;
                        if (distSqr < iDistSqr)
                        {
                            iDistSqr = distSqr;
                            nearRDX = rdX;
                            nearRDY = rdY;
                            lBagID = DornenoGlobal.ConvertNullToInt64(row["BAGID"]);
                            iDOT = DornenoGlobal.ConvertNullToInt32(row["DOT"]);
                        }
                    }
                    if (lBagID != Int64.MinValue)
                    {
                        // Keeps the text before the first '|' of the formatted type and swaps
                        // "Unknown" for "Verblijfsobject", so the fetch always gets a named type;
                        // FindById and QueryItemObjectData derive the type the same way.
                        string sObject = GeoBAG.FormatBAGDataObjectType(iDOT).Split('|')[0].Replace("Unknown", "Verblijfsobject");
                        IBAGQuery bagQuery = InitBagQuery(app);
                        if (bagQuery != null)
                        {
                            xd = bagQuery.GetObjectData(lBagID, sObject, nearRDX, nearRDY);
                            if (xd != null)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
        }
        catch (Exception ex)
        {
            System.Diagnostics.Trace.Write(ex);
        }
        return false;
    }
    public bool FindById(App app, long lBAGId, out XmlDocument xd)
    {
        try
        {
            IBAGQuery bagQuery = InitBagQuery(app);
            if (bagQuery != null)
            {
                // The first attempt passes MinValue for both coordinates, so no location is given.
                int rdX = Int32.MinValue;
                int rdY = Int32.MinValue;
                string sObject = "Verblijfsobject";
                xd = bagQuery.GetObjectData(lBAGId, sObject, rdX, rdY);
                if (xd != null)
                {
                    return true;
                }

                // Only this path has a GEOBAG table to retry from, using the stored coordinates
                // and object type.
                if (!app.Config.BAG2Enabled)
                {
                    string sSql = string.Format("SELECT * FROM {1} WHERE BAGID={0}", lBAGId, "GEOBAG");
                    DataRow cheat = app.DataConn.SqlFirstRow(sSql);
                    if (cheat == null)
                    {
                        return false;
                    }

                    rdX = DornenoGlobal.ConvertNullToInt32(cheat["RDX"]);
                    rdY = DornenoGlobal.ConvertNullToInt32(cheat["RDY"]);

                    sObject = GeoBAG.FormatBAGDataObjectType(DornenoGlobal.ConvertNullToInt32(cheat["DOT"])).Split('|')[0].Replace("Unknown", "Verblijfsobject");
                    xd = bagQuery.GetObjectData(lBAGId, sObject, rdX, rdY);
                    if (xd != null)
                    {
                        return true;
                    }
                }
            }
        }
        catch (Exception ex)
        {
            System.Diagnostics.Trace.Write(ex);
        }
        // Gives the out parameter a value on every failure path, including after an exception.
        xd = null;
        return false;
    }

    public bool QueryItemObjectData(IGaltaNia it)
    {
        try
        {
            if (it != null)
            {
                //Find item's info in the appropriate table but only if 
                //DORNENO knows where to find it (DornenoGMap.AddressItemTypes).
                DataRow oRow = FindGMapData(it);
                if (oRow != null)
                {
                    long lBAG = DornenoGlobal.ConvertNullToInt64(oRow["BAGID"]);
                    string sObject = GeoBAG.FormatBAGDataObjectType(DornenoGlobal.ConvertNullToInt32(oRow["DOT"])).Split('|')[0].Replace("Unknown", "Verblijfsobject");
                    // Coordinates are stored as text, so they are trimmed and converted to numbers
                    // first.
                    double dX = DornenoGlobal.ConvertStrToNum(DornenoGlobal.ConvertNullAndTrim(oRow["NUMXLNG"]));
                    double dY = DornenoGlobal.ConvertStrToNum(DornenoGlobal.ConvertNullAndTrim(oRow["NUMYLAT"]));

                    XmlDocument xmlDocument;
                    IBAGQuery bagQuery = InitBagQuery(it.Application);
                    if (bagQuery != null)
                    {
                        xmlDocument = bagQuery.GetObjectData(lBAG, sObject, dY, dX);
                        // The fetched document is passed on even when null, and UpdateXmlData
                        // decides the result.
                        return BAGObjectItem.UpdateXmlData(it, xmlDocument, lBAG, sObject);
                    }
                }
            }
        }
        catch (Exception ex)
        {
            System.Diagnostics.Trace.Write(ex);
        }
        return false;
    }

    public bool ItemHasObjectData(IGaltaNia it)
    {
        // Returns true for any BAG item, whether or not the timestamp changed; the commit happens
        // only when it did.
        if (BAGObjectItem.IsBAGObject(it))
        {
            if (BAGObjectItem.UpdateLastUpdatedDateTime(it))
            {
                it.Commit();
            }
            return true;
        }
        return false;
    }

    public IGaltaNia FindObjectItem(App app, string sObjectId)
    {
        // Items are matched on ITEMPROFILE_KEY2 holding "bag:" plus the id, e.g. "bag:123",
        // encoded through SqlEncode; deleted items are excluded.
        string sql = @"SELECT ITEM_KEY, ITEMTYPE_KEY FROM ITEM WHERE ITEMPROFILE_KEY2=" + app.DataConn.SqlEncode("bag:" + sObjectId) + " AND ITEM_DELETED IS NULL";
        // Only the first matching row is used.
        DataRow oRow = app.DataConn.SqlFirstRow(sql, Index.Itemprofile_key2__Desc);
        if (oRow != null)
        {
            string sItemKey = DornenoGlobal.ConvertNullAndTrim(oRow[0]);
            string sItemtypeKey = DornenoGlobal.ConvertNullAndTrim(oRow[1]);

            IGaltaNia oItem = GaltaNia.GetIGaltaNiaFromKey(sItemKey, app, sItemtypeKey);
            if (oItem != null)
            {
                ((System.Collections.IDictionary)oItem.DisplayContext)["XmlData"] = "inner";
                if (BAGObjectItem.UpdateLastUpdatedDateTime(oItem))
                {
                    oItem.Commit();
                }
                return oItem;
            }
        }
        return null;
    }

    /// <summary>
    /// Nothing is released; the cached map and query service are left as they are.
    /// </summary>
    public void Dispose()
    {
    }

    private DataRow FindGMapData(IGaltaNia it)
    {
        try
        {
            if (this.m_gmap == null)
            {
                this.m_gmap = new DornenoGMap(it.Application);
            }
            // Without both capabilities no lookup is made and null is returned.
            if (this.m_gmap.CanStoreBAGId && this.m_gmap.CanStoreBAGObjectData)
            {
                // Wrapping the list in pipes makes the search match whole entries only, e.g. "A|B"
                // becomes "|A|B|", which contains "|B|" but not "|A|B".
                string l1 = "|" + this.m_gmap.AddressItemTypes + "|";
                if (l1.IndexOf("|" + it.ItemType + "|") >= 0)
                {
                    return this.m_gmap.QueryBAGData(it);
                }
            }
        }
        catch (Exception ex)
        {
            System.Diagnostics.Trace.Write(ex);
        }
        return null;
    }
}
