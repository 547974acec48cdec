/*
 * Stores WebDAV properties as rows of WEBDAVPROPERTY, found per item by name and namespace.
 * Server.AddProperty first calls PropertyKey to look for an existing row, then calls either Update
 * or Commit on a new object from the five-argument constructor. Properties rebuilds Property
 * objects from an item's rows for listing and copying. Database errors are traced and turned into
 * 0, null or string.Empty.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.WebDAV.Server.Handler;

namespace Dorneno.WebDAV.Server {

	public class Property {
		
		public Property() {}
		/// <summary>
		/// For new rows: the key is generated here, and nothing is stored until Commit runs.
		/// </summary>
		public Property(string sItemKey, string sPrefix, string sName, string sValue, string sNameSpace) {
			m_sPropKey = DornenoGlobal.DornenoGetUID();
			m_sItemKey = sItemKey;
			m_sName = sName;
			m_sValue = sValue;
			m_sNameSpace = sNameSpace;
			m_sPrefix = sPrefix;
		}
		/// <summary>
		/// For rows read back, keeping the key already stored.
		/// </summary>
		public Property(string sPropKey, string sItemKey, string sPrefix, string sName, string sValue, string sNameSpace) {
			m_sPropKey = sPropKey;
			m_sItemKey = sItemKey;
			m_sName = sName;
			m_sValue = sValue;
			m_sNameSpace = sNameSpace;
			m_sPrefix = sPrefix;
		}

		public string ItemKey { get { return m_sItemKey; } }
		public string Name { get { return m_sName; } }
		public string Value { get { return m_sValue; } }
		public string NameSpace { get { return m_sNameSpace; } }
		public string Prefix { get { return m_sPrefix; } }
		
		/// <summary>
		/// Inserts this instance as a new row and returns the rows affected, 0 when the insert
		/// throws.
		/// </summary>
		public int Commit(App app) {
			try {
				string sql = "INSERT INTO WEBDAVPROPERTY (WEBDAVPROPERTY_KEY, ITEM_KEY, PROP_NAME, PROP_VALUE, PROP_NAMESPACE, PROP_PREFIX) VALUES (" + app.DataConn.SqlEncode(m_sPropKey) + "," + app.DataConn.SqlEncode(m_sItemKey) + "," + app.DataConn.SqlEncode(m_sName) + "," + app.DataConn.SqlEncode(m_sValue) + "," + app.DataConn.SqlEncode(m_sNameSpace) + "," + app.DataConn.SqlEncode(m_sPrefix) + ")";
				return app.DataConn.SqlExec(sql);
			} catch (Exception ex) {
				Trace.WriteLine(ex);
			}
			return 0;
		}

		/// <summary>
		/// Only PROP_VALUE changes, so the prefix and namespace of the existing row stay as stored.
		/// </summary>
		public int Update(string sPropKey, string sValue, App app) {
			try {
				string sql = "UPDATE WEBDAVPROPERTY SET PROP_VALUE=" + app.DataConn.SqlEncode(sValue) + " WHERE WEBDAVPROPERTY_KEY=" + app.DataConn.SqlEncode(sPropKey);

				return app.DataConn.SqlExec(sql);
			} catch (Exception ex) {
				Trace.WriteLine(ex);
			}
			return 0;
		}

		/// <summary>
		/// Returns 0 both when no row has the key and when the delete throws.
		/// </summary>
		public int Delete(string sPropKey, App app) {
			try {
				string sql = "DELETE FROM WEBDAVPROPERTY WHERE WEBDAVPROPERTY_KEY=" + app.DataConn.SqlEncode(sPropKey);

				return app.DataConn.SqlExec(sql);
			} catch (Exception ex) {
				Trace.WriteLine(ex);
			}
			return 0;
		}

		/// <summary>
		/// An item with no rows gives an empty list, but a query error gives null, so callers see
		/// two different empty results.
		/// </summary>
		public ArrayList Properties(string sItemKey, App app) {
			try {
				DataSet ds = new DataSet();
				string sql = "SELECT * FROM WEBDAVPROPERTY WHERE ITEM_KEY=" + app.DataConn.SqlEncode(sItemKey);

				app.DataConn.SqlQuery(sql, ds, "WEBDAVPROPERTY");
				ArrayList arrProps = new ArrayList();
				if (ds.Tables.Count > 0) {
					foreach (DataRow dr in ds.Tables[0].Rows) {
						arrProps.Add(new Property(DornenoGlobal.ConvertNullAndTrim(dr["WEBDAVPROPERTY_KEY"]), DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]), DornenoGlobal.ConvertNullAndTrim(dr["PROP_PREFIX"]), DornenoGlobal.ConvertNullAndTrim(dr["PROP_NAME"]), DornenoGlobal.ConvertNullAndTrim(dr["PROP_VALUE"]), DornenoGlobal.ConvertNullAndTrim(dr["PROP_NAMESPACE"])));
					}
				}
				return arrProps;
			} catch (Exception ex) {
				Trace.WriteLine(ex);
			}
			return null;
		}

		/// <summary>
		/// The prefix is not part of the match, so the same name and namespace under another prefix
		/// finds the same row; an error returns string.Empty, which AddProperty treats as no row.
		/// </summary>
		public string PropertyKey(string sItemKey, string sName, string sNameSpace, App app) {
			try {
				string sql = "SELECT WEBDAVPROPERTY_KEY FROM WEBDAVPROPERTY WHERE ITEM_KEY=" + app.DataConn.SqlEncode(sItemKey) + " AND PROP_NAME=" + app.DataConn.SqlEncode(sName) + " AND PROP_NAMESPACE=" + app.DataConn.SqlEncode(sNameSpace);

				return app.DataConn.SqlFirstString(sql, "WEBDAVPROPERTY_IDX1");
			} catch (Exception ex) {
				Trace.WriteLine(ex);
			}
			return string.Empty;
		}

		private string m_sPropKey;
		private string m_sItemKey;
		private string m_sName;
		private string m_sValue;
		private string m_sNameSpace;
		private string m_sPrefix;
	}
}
