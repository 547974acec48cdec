/*
 * Creates a fresh object on each call and uses it to find items whose second profile key is a
 * "perceel:" id, returning the first non-deleted match. It also recognises items whose XML begins
 * with "<perceel" and fills in missing schema and stylesheet names.
 */
using System;

using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using Dorneno.DornenoApp.Db;
using Dorneno.GaltaNia;
using System.Data;

public class PERCEELObjectFactory: IDornenoObjectFactory
{
    public object CreateObject(params object[] oInitArgs)
    {
        return new PERCEELObject();
    }
}

public class PERCEELObject: ICustomObject
{
	public void Dispose()
	{
	}

	public Dorneno.GaltaNia.IGaltaNia FindObjectItem(Dorneno.DornenoApp.App app, string sObjectId)
	{
		// Ids are prefixed when needed, so "123" and "perceel:123" look up the same row.
		if(!sObjectId.StartsWith("perceel:"))
		{
			sObjectId = "perceel:" + sObjectId;
		}
		string query;
		// Rows with ITEM_DELETED set are excluded.
		query = "SELECT ITEM_KEY, ITEMTYPE_KEY FROM ITEM WHERE ITEMPROFILE_KEY2=" + app.DataConn.SqlEncode(sObjectId) + " AND ITEM_DELETED IS NULL";
		DataRow r;
		r = app.DataConn.SqlFirstRow(query, Index.IT_PROFILE2);
		if (r != null)
		{
			string itemKey = DornenoGlobal.ConvertNullAndTrim(r[0]);
			string itemTypeKey = DornenoGlobal.ConvertNullAndTrim(r[1]);
			IGaltaNia it = GaltaNia.GetIGaltaNiaFromKey(itemKey, app, itemTypeKey);
			if (it != null)
			{
				// The same display-context value is set before XmlData is read in
				// ItemHasObjectData.
				it.DisplayContext["XmlData"] = "inner";
				return it;
			}
		}
		return null;
	}
	public bool ItemHasObjectData(IGaltaNia it)
	{
		if(it != null)
		{
			it.DisplayContext["XmlData"] = "inner";
			if(it.XmlData.StartsWith("<perceel"))
			{
				// Names already set are kept; only null or empty ones get the defaults.
				if(string.IsNullOrEmpty(it.XsdSchema))
				{
					it.XsdSchema = "perceel.xsd";
				}
				if(string.IsNullOrEmpty(it.XslFileName))
				{
					it.XslFileName = "perceel.xslt";
				}
				return true;
			}
		}
		return false;
	}
	public bool QueryItemObjectData(IGaltaNia it)
	{
		return false;

	}
}
