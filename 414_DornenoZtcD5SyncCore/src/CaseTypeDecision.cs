/*
 * Synchronizes the decisions in a published case type XML with decision books under a container,
 * and makes sure a root decision book with a metadata profile exists. New decisions get a book.
 * Mapped decisions get their description and metadata updated. Books for invalid or vanished
 * decisions are deactivated. MappingField keeps the link between version, decision id and book key
 * and is updated with each book change, and exceptions are traced rather than rethrown.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using Dorneno.EvdaBex;

namespace Dorneno.Ztc.D5SyncCore
{
	public class CaseTypeDecision
	{
		private App m_App;
		public CaseTypeDecision(App app)
		{
			m_App = app;
		}

		/// <summary>
		/// Nothing happens when the container is null, the version id is blank or no decision nodes
		/// are found; an exception stops the remaining nodes and is only traced.
		/// </summary>
		internal void CreateOrUpdateCaseTypeDecisions(IGaltaNiaContainer dic, string sCaseTypeVersionId, XmlDocument xdPublishedXmlDoc)
		{
			try
			{
				XmlNodeList xnDecision = xdPublishedXmlDoc.SelectNodes("/CaseType/CaseTypeDecisions/CaseTypeDecision/Decision");
				XmlNodeList xnAccessRoles = xdPublishedXmlDoc.SelectNodes("/CaseType/AccessRights/AccessRight");
				if (dic!=null && !string.IsNullOrWhiteSpace(sCaseTypeVersionId) && xnDecision!=null)
				{
					// Starts with every decision id already mapped to this version; ids matched in
					// the XML are removed, so those left for the final loop belong to decisions
					// absent from the published XML.
					List<string> lstAllDecisions = MappingField.GetAllCaseTypeDecisions(sCaseTypeVersionId);
					foreach (XmlNode xn in xnDecision)
					{
						string sDescription = DornenoGlobal.GetAttributeValueFromNode(xn,"Description",string.Empty);
						string sZtcDecisionId = DornenoGlobal.GetAttributeValueFromNode(xn, "Id", string.Empty);
						// Nodes failing Global.IsValidEntity are deactivated instead of synced.
						if (Global.IsValidEntity(xn))
						{
							IGaltaNiaContainer idicDecisionBook = null;
							string sCaseTypeDecisionKey;
							// An unmapped decision gets a new book only when it has a description,
							// and the mapping is recorded at once; a mapped decision has its
							// existing book loaded later from the key returned here.
							if (!MappingField.DecisionExists(sCaseTypeVersionId, sZtcDecisionId, out sCaseTypeDecisionKey))
							{
								if (!string.IsNullOrWhiteSpace(sDescription))
								{
									idicDecisionBook = CreateNewExclusiveDecisionBook(dic,sDescription);
									MappingField.AddDecision(sCaseTypeVersionId, sZtcDecisionId, idicDecisionBook.ItemKey);
								}
							}
							else
								lstAllDecisions.Remove(sZtcDecisionId);
						    // For Update or Delete
							if (idicDecisionBook==null && sCaseTypeDecisionKey.Length > 0)
								idicDecisionBook = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sCaseTypeDecisionKey, m_App, "CONTAINER") as IGaltaNiaContainer;
							if (idicDecisionBook != null)
							{
								MetaData md = new MetaData(m_App);
								// TEXT1 holds the description; it is written and committed only
								// when the trimmed stored value differs, while metadata below is
								// synced every time.
								if (string.Compare(DornenoGlobal.ConvertNullAndTrim(idicDecisionBook.ItemDataRow["TEXT1"]), sDescription) != 0)
								{
									idicDecisionBook.ItemDataRow["TEXT1"] = sDescription;
									idicDecisionBook.Commit();
								}
								md.SyncMetaDataItem(idicDecisionBook, MappingField.DecisionBookMetaDataItemProfile, xn.Attributes, null);
							}
						}
						else
							DeActivateDecisionBook(sCaseTypeVersionId,sZtcDecisionId, xnAccessRoles);
					}
					foreach (string sOldDecisionId in lstAllDecisions)
						DeActivateDecisionBook(sCaseTypeVersionId, sOldDecisionId, xnAccessRoles);
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
		}
		/// <summary>
		/// A book that still has DECISION children is kept and given folder read rights from the
		/// access right nodes; one without is deleted with its profile and its mapping removed. The
		/// mapping is marked deleted first, and nothing happens when no book key is mapped.
		/// </summary>
		private void DeActivateDecisionBook(string sCaseTypeId, string sZtcDecisionId, XmlNodeList xnAccessRoles)
		{
			try
			{
				string sDbKey = MappingField.GetDecisionBookKey(sCaseTypeId, sZtcDecisionId);
				if (!string.IsNullOrWhiteSpace(sDbKey))
				{
					MappingField.MarkDeleted("decision", sZtcDecisionId, true, true);
					IGaltaNiaContainer idic = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sDbKey, m_App, "CONTAINER") as IGaltaNiaContainer;
					if (idic != null && idic.Exists)
					{
						if (idic.HasChildren("DECISION"))
						{
							UserProfile up = new UserProfile(m_App);
							up.SetReadRights(idic.ItemKey, "FOLDER", xnAccessRoles);
						}
						else
						{
							PublishedCaseType.DeleteBookAndProfile(idic, false);
							MappingField.RemoveEntity(sCaseTypeId, sZtcDecisionId, "DECISION");
						}
					}
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
		}
		private static IGaltaNiaContainer CreateNewExclusiveDecisionBook(IGaltaNiaContainer dic, string sDescription)
		{
			IGaltaNiaContainer idic = null;
			try
			{
				idic = dic.CreateDecisionBook(sDescription);
				// Resets the in-memory cache entry keyed by ItemKey plus "_BookProperties" for the
				// new book; null is returned if creation throws.
				idic.Application.Cache.InMemoryCache[idic.ItemKey + "_BookProperties"] = null;
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return idic;
		}

		/// <summary>
		/// Does nothing without a root case type container. A missing root book is created with an
		/// empty description, and a metadata profile is added only when the book has no metadata
		/// book yet.
		/// </summary>
		internal static void CreateRootDecisionBook()
		{
			try
			{
				if (Global.RootCaseTypeContainer == null)
					return;
				IGaltaNiaContainer rootBook;
				if (Global.RootCaseTypeContainer.RootDecisionBook == null || !Global.RootCaseTypeContainer.RootDecisionBook.Exists)
					rootBook = Global.RootCaseTypeContainer.CreateDecisionBook(string.Empty);
				else
					rootBook = Global.RootCaseTypeContainer.RootDecisionBook;
				if (rootBook != null && rootBook.MetaDataBook == null)
				{
					MetaData md = new MetaData(Global.RootCaseTypeContainer.Application);
					md.CreateMetaDataProfile(rootBook.ItemKey, MappingField.DecisionBookMetaDataItemProfile, "DecisionBookMetaDataItemProfile", Global.LoadString("DECISIONMETADATAPROFILENAME", "NL"), "CDECISIONBOOKPROF");
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
		}
	}
}
