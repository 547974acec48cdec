/*
 * Manages case-relation items, which are ITEM rows under parent key STDCRELATIONS with type
 * CRELATION, where SUBJECT1 holds the name and NUM1 holds a CaseTypeRelationType value.
 * NewCaseRelation creates such a row, and LinkCaseRelation attaches this item to another item's
 * relation extension, first removing any earlier case relation there. The three lookup methods
 * query these rows and store their results in the application's in-memory cache under fixed keys.
 * When the cache returns a value, the lookup skips the query. The create, link and lookup methods
 * catch any exception, write it to Trace and return an empty string, false or an empty DataSet.
 */
namespace Dorneno.GaltaNias
{
	using System;
	using System.Data;

	using Dorneno.DornenoApp;
	using Dorneno.DornenoApp.Db;
	using Dorneno.EvdaBex;
	using static Dorneno.EvdaBex.Ztc.CaseTypeRelation;
	using Dorneno.GaltaNia;
	using System.Diagnostics;

	public class OGaltaNiaCaseRelation : OGaltaNia, IGaltaNiaCaseRelation
	{
		public OGaltaNiaCaseRelation()
		{
		}

		public string Name
		{
			// Null becomes an empty string and the value is trimmed, so callers never see null or
			// padding.
			get { return DornenoGlobal.ConvertNullAndTrim(this.ItemDataRow["SUBJECT1"]); }
			set { this.ItemDataRow["SUBJECT1"] = value; }
		}

		/// <summary>
		/// Creates a separate item through the type factory rather than filling this instance.
		/// Returns the new item's key. Returns an empty string when the factory gives null, NewItem
		/// fails or anything throws.
		/// </summary>
		public string NewCaseRelation(string sCaseRelationName, CaseTypeRelationType eCaseTypeRelation)
		{
			string sReturn = string.Empty;
			try
			{
				string sParentKey = "STDCRELATIONS";
				string sItemType = "CRELATION";

				IGaltaNia diCaseRelation;
				diCaseRelation = GaltaNia.GetIGaltaNiaFromType(sItemType);
				if (diCaseRelation != null)
				{
					// The new item gets this instance's Application before NewItem is called on
					// it.
					diCaseRelation.Application = this.Application;
					if (diCaseRelation.NewItem(sParentKey, sItemType))
					{
						// The enum is stored as its integer, which is the value
						// GetCaseRelationByRelationType matches NUM1 against.
						diCaseRelation.ItemDataRow["NUM1"] = (int)eCaseTypeRelation;
						diCaseRelation.ItemDataRow["SUBJECT1"] = sCaseRelationName;
						diCaseRelation.Commit();
						// The key is read after Commit and is what the caller receives.
						sReturn = diCaseRelation.ItemKey;
					}
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return sReturn;
		}

		/// <summary>
		/// Returns true once the link call has run. Returns false for a null item or on any
		/// exception.
		/// </summary>
		public bool LinkCaseRelation(IGaltaNia diMainItem)
		{
			bool bReturn = false;
			try
			{
				if (diMainItem != null)
				{
					// Without an existing extension there would be no extension key to link to, so
					// one is created first.
					if (!diMainItem.RelExtension.Exists)
						diMainItem.RelExtension.CreateItemRelExtension(string.Empty, true);

					// Unlink existing Case relations
					// (only one DossierSoortRelatie is linked to an Item)
					if (diMainItem.RelExtension.CaseRelationItem != null)
						diMainItem.RelExtension.CaseRelationItem.UnlinkItemByKey(diMainItem.RelExtension.ItemKey, "CRELATIONITEMRELEXT", false);

					// Link new CaseRelation
					if (diMainItem.RelExtension != null)
					{
						// This item is linked to the extension's key with the relation type
						// CRELATIONITEMRELEXT, the same type used to remove the old link just
						// above.
						this.LinkItemByKey(diMainItem.RelExtension.ItemKey, "CRELATIONITEMRELEXT", false);
						bReturn = true;
					}
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return bReturn;
		}

		/// <summary>
		/// Returns rows with VALUEMEMBER (item key), DISPLAYMEMBER (name) and CASETYPERELATION
		/// (NUM1), sorted by name. The cache key does not include the two flags, so once a set is
		/// cached, later calls get that set with whatever extra rows it was built with.
		/// </summary>
		public DataSet GetCaseRelations(bool bAddAllNode, bool bAddUnknownNode)
		{
			DataSet dsReturn = new DataSet();
			string sQuery = string.Empty;
			try
			{
				// Use cache if available
				string sCacheKey = "ALLCASERELATIONS";
				object oCachedData = Application.Cache.InMemoryCache[sCacheKey];
				if (oCachedData == null)
				{
					sQuery = "SELECT I.ITEM_KEY AS VALUEMEMBER, I.SUBJECT1 AS DISPLAYMEMBER, NUM1 AS CASETYPERELATION "
						+ " FROM ITEM I WHERE I.IT_PARENT_KEY ='STDCRELATIONS' AND I.ITEMTYPE_KEY = 'CRELATION' AND I.ITEM_DELETED IS NULL";
					sQuery = sQuery + " ORDER BY I.SUBJECT1";
					sQuery = Application.DataConn.AddIndexHint(sQuery, Index.IDX_ITEM_F06_PARENT_TYPE_ITEM_TYPE, "I");
					Application.DataConn.SqlQuery(sQuery, dsReturn, "CaseRelations");

					// Must we add "all relations" or "unknown" node
					if (dsReturn != null && dsReturn.Tables.Count > 0 && dsReturn.Tables[0].Rows.Count > 0)
					{
						// iInsertAt keeps the extra rows at the top in a fixed order. With both
						// flags and rows A, B the result is All, Unknown, A, B. With only the
						// unknown flag, Unknown goes to position 0.
						int iInsertAt = 0;

						// "all relations" node
						if (bAddAllNode)
						{
							DataRow dr = dsReturn.Tables[0].NewRow();
							dr["DISPLAYMEMBER"] = DornenoGlobal.FirstUpper(Application.LoadString("ALL_ROLES"));
							dr["VALUEMEMBER"] = "ALL";
							dr["CASETYPERELATION"] = "0";
							dsReturn.Tables[0].Rows.InsertAt(dr, iInsertAt);
							iInsertAt++;
						}
						// "unknown" node
						if (bAddUnknownNode)
						{
							DataRow dr = dsReturn.Tables[0].NewRow();
							// The unknown row's caption is wrapped in angle brackets.
							dr["DISPLAYMEMBER"] = "<" + DornenoGlobal.FirstUpper(Application.LoadString("UNKNOWN")) + ">";
							dr["VALUEMEMBER"] = "UNKNOWN";
							dr["CASETYPERELATION"] = "0";
							dsReturn.Tables[0].Rows.InsertAt(dr, iInsertAt);
						}
					}

					Application.Cache.InMemoryCache[sCacheKey] = dsReturn;
				}
				else
					dsReturn = (DataSet)oCachedData;
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return dsReturn;
		}

		/// <summary>
		/// Returns the key of the first non-deleted case relation whose NUM1 equals the enum value,
		/// or an empty string. The cache key includes the enum name in upper case, so each relation
		/// type is cached separately.
		/// </summary>
		public string GetCaseRelationByRelationType(CaseTypeRelationType eCaseTypeRelation)
		{
			string sReturn = string.Empty;
			string sQuery = string.Empty;
			try
			{
				string sCacheKey = "CASERELATION_KEY_" + eCaseTypeRelation.ToString().ToUpper();
				object oCachedData = Application.Cache.InMemoryCache[sCacheKey];
				if (oCachedData == null)
				{
					sQuery = "SELECT I.ITEM_KEY FROM ITEM I WHERE I.IT_PARENT_KEY ='STDCRELATIONS' AND I.ITEMTYPE_KEY = 'CRELATION' "
						+ "AND NUM1=" + Application.DataConn.SqlEncode((int)eCaseTypeRelation) + " AND I.ITEM_DELETED IS NULL";
					sQuery = Application.DataConn.AddIndexHint(sQuery, Index.IDX_ITEM_F06_PARENT_TYPE_ITEM_TYPE, "I");
					sReturn = Application.DataConn.SqlFirstString(sQuery);
					// An empty result is stored as well, so a missing relation is not queried
					// again while the cache returns that entry.
					Application.Cache.InMemoryCache[sCacheKey] = sReturn;
				}
				else
					sReturn = DornenoGlobal.ConvertNullAndTrim(oCachedData);
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return sReturn;
		}

		/// <summary>
		/// Counts the non-deleted case relations and caches only whether the count is above zero.
		/// </summary>
		public bool CaseRelationsExist()
		{
			bool bReturn = false;
			try
			{
				string sCacheKey = "CASERELATION_EXIST";
				object oCachedData = Application.Cache.InMemoryCache[sCacheKey];
				if (oCachedData == null)
				{
					string sQuery = "SELECT COUNT(I.ITEM_KEY) FROM ITEM I WHERE I.IT_PARENT_KEY ='STDCRELATIONS'"
						+ " AND I.ITEMTYPE_KEY = 'CRELATION' AND I.ITEM_DELETED IS NULL";
					bReturn = (Application.DataConn.SqlFirstNum(sQuery, Index.IDX_ITEM_F06_PARENT_TYPE_ITEM_TYPE, "I") > 0);
					Application.Cache.InMemoryCache[sCacheKey] = bReturn;
				}
				else
					bReturn = DornenoGlobal.ConvertNullToBool(oCachedData);
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return bReturn;
		}
	}
}
