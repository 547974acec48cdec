/*
 * Serves a script-callable web service that creates books (containers), loads their settings into
 * a single-row table for a settings screen, and writes edited settings back from XML. Every public
 * method first calls InitAndAuthorizeApp with the caller's token, which fills m_App; most then
 * build m_diContainer for the book being handled. The private helpers all read these two fields,
 * so each helper must only run after a public method has set them. The save path runs
 * SaveContainerData, then SaveBookItemInfo, SaveWorkFlowItemInfo and SaveBookFormulas, and the
 * ITEM branch fans out into flag, default-book, validation, custom-function and exclusive-book
 * helpers. Changes are grouped in audit transactions, and a renamed book can trigger an external
 * search reindex.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Xml;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;

using System.Web.Script.Serialization;
using System.Web.Script.Services;

using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

using Dorneno.Search.Entities;


namespace Dorneno.QuanoBex.WebServices
{
	/// <summary>
	/// Marked as a script service so that browser script can call the web methods as well as SOAP
	/// clients; each method takes the token from GetToken and returns strings, mostly XML built
	/// from DataTables.
	/// </summary>
	[WebService(Namespace = "http://www.dorneno.nl/QuanoBex/WebServices")]
	[ScriptService]
	public class BookService : WebService
	{
		/// <summary>
		/// Application context for the current call; it stays null until InitAndAuthorizeApp passes
		/// it by ref to QuanoBexGlobal, which fills it.
		/// </summary>
		App m_App = null;
		/// <summary>
		/// Container for the book being read or saved; each public method that works on a book
		/// creates a new one, and helpers such as GetDefaultBook and SaveExclusiveDocBooks use it
		/// without checking for null.
		/// </summary>
		IGaltaNiaContainer m_diContainer = null;
		public BookService()
		{
		}

		/// <summary>
		/// Issues the token that the other methods expect, derived only from the caller's remote IP
		/// address as read from the request context.
		/// </summary>
		[WebMethod]
		public string GetToken()
		{
			return QuanoBexGlobal.GetTokenFromIP(DornenoGlobal.GetRemoteIP(Context));
		}

		/// <summary>
		/// Must succeed before m_App is used; a false result makes each public method return its
		/// failure value without touching data.
		/// </summary>
		bool InitAndAuthorizeApp(string sToken)
		{
			return QuanoBexGlobal.InitAndAuthorizeApp(ref m_App, sToken, Context);
		}

		/// <summary>
		/// Returns the key of the new book, or an empty string when authorization fails, no item
		/// key is produced or any step throws, since the exception is only traced.
		/// </summary>
		[WebMethod]
		public string NewBookContainer(string sToken, string sParentKey, string sItemType, string sBookName)
		{
			string sNewBookKey = String.Empty;
			try
			{
				// A blank name is replaced by a localized default; the type is uppercased so
				// "folder" looks up the resource key NEW_BOOK_FOLDER, in the language of the
				// global application user.
				if (DornenoGlobal.ConvertNullAndTrim(sBookName)==string.Empty)
				{
					//When creating a new book, the language of the admin is used instead of the default language.
					//Also the case of the string is changed to uppercase to be equal to the keys in the decosapp.xml.
					sBookName = Resources.LoadString("NEW_BOOK_" + sItemType.ToUpper(), QuanoBexGlobal.Application.User.Language);
				}

				// Runs before authorization, so even a rejected call reformats the name; it has no
				// effect outside this method.
				sBookName = DornenoGlobal.FirstUpper(sBookName);

				if (!InitAndAuthorizeApp(sToken))
					return string.Empty;

				m_App.Audit.Data.StartAuditTransaction("NEWCONTAINER", "ITEM");

				m_diContainer = new GaltaNiaContainer();
				m_diContainer.Application = m_App;
				// Only DOCUMENT and LBCATALOG pass an extra fifth argument to NewItem; every other
				// item type uses the four-argument overload.
				switch (sItemType)
				{
					case "DOCUMENT":
						m_diContainer.NewItem(sParentKey, sItemType, DornenoGlobal.DornenoGetUID(), sBookName, "");
						break;
					case "LBCATALOG":
						m_diContainer.NewItem(sParentKey, sItemType, DornenoGlobal.DornenoGetUID(), sBookName, App.BTBookType.btbtLibraryCatalog);
						break;
					default:
						m_diContainer.NewItem(sParentKey, sItemType, DornenoGlobal.DornenoGetUID(), sBookName);
						break;
				}
				// An empty ItemKey means NewItem produced nothing; the audit is still committed,
				// with an empty key.
				if (m_diContainer.ItemKey.Length > 0)
				{				
					// Ordinary books get the profile named after their type plus "DEF", for
					// example FOLDER gives FOLDERDEF; hierarchical sub books keep whatever NewItem
					// assigned.
					if (!m_diContainer.CheckBookProperty(App.BookProperty.bpHierarchicalSubBook))
					{
						m_diContainer.ItemDataRow["ITEMPROFILE_KEY2"] = sItemType + "DEF";
						m_diContainer.Commit();
					}
					
					sNewBookKey = m_diContainer.ItemKey;
					// Default admin-level rights are attached to the freshly created key only
					// after the profile commit.
					m_App.ItemAdminLevel.SetDefaultAdminLevelRights(sNewBookKey);
				}
				m_App.Audit.Data.SetTransactionItemKey(sNewBookKey);
				m_App.Audit.Data.CommitAuditTransaction(null);
			}
			catch(Exception err)
			{
				Trace.WriteLine(err);
			}
			return sNewBookKey;
		}

		/// <summary>
		/// Returns "1" or "0" for changed or not, or the list of books made hidden when the
		/// hierarchical setting changes, followed by "|" and the root exclusive document book key
		/// when one exists.
		/// </summary>
		[WebMethod]
		public string SaveContainerData(string sToken, string sBookKey, string sXML)
		{
			string sAdditionalInfo = string.Empty;
			bool bChanged = false;
            bool bIsBookNameChanged = false;
			try
			{
				if (!InitAndAuthorizeApp(sToken))
					return string.Empty;

				// Returns null for unparsable XML, in which case nothing is saved and the result
				// is "0" plus any suffix.
				XmlDocument xmlInfo = DornenoGlobal.CreateXmlDocument(sXML, true, true);
                if (xmlInfo != null)
                {
                    m_App.Audit.Data.StartAuditTransaction(sBookKey, "ITEM");
                    // The container is created after the audit transaction starts so that all
                    // saves below fall inside it.
                    m_diContainer = new GaltaNiaContainer(sBookKey, m_App);

                    // Only the children of the first root node are read; ITEM, WORKFLOW and
                    // BOOKFORMULAS are handled and any other element name is ignored.
                    foreach (XmlNode xmlInfoNode in xmlInfo.ChildNodes[0].ChildNodes)
                    {
                        switch (xmlInfoNode.Name)
                        {
                            case "ITEM":
                                // The save call is written before "|| bChanged" so it always runs;
                                // with the operands swapped, the second section would be skipped
                                // once an earlier one reported a change.
                                bChanged = SaveBookItemInfo(xmlInfoNode, out sAdditionalInfo, out bIsBookNameChanged) || bChanged;
                                break;
                            case "WORKFLOW":
                                bChanged = SaveWorkFlowItemInfo(xmlInfoNode) || bChanged;
                                break;
                            case "BOOKFORMULAS":
                                bChanged = SaveBookFormulas(sBookKey, xmlInfoNode.InnerXml) || bChanged;
                                break;
                        }
                    }

                    // One commit covers the item row changes from all sections; the workflow and
                    // validation items commit themselves inside their helpers.
                    if (bChanged)
                        m_diContainer.Commit();

                    // Runs after the commit so the search index sees the new name; it does nothing
                    // unless a TEXT1 change was detected.
                    this.ReindexBook(bIsBookNameChanged, sBookKey);
                    m_App.Audit.Data.CommitAuditTransaction(null);
                }
			}
			catch(Exception err)
			{
				Trace.WriteLine(err);
			}

			// Example: a changed book with no hierarchy switch and a root exclusive book keyed K
			// returns "1|K"; if SetHierarchicalBooks reported hidden books H, the result is "H|K".
			if (String.IsNullOrEmpty(sAdditionalInfo))
				sAdditionalInfo = bChanged ? "1": "0";
			if (m_diContainer != null && m_diContainer.RootExclusiveDocumentBook != null)
				sAdditionalInfo += "|" + m_diContainer.RootExclusiveDocumentBook.ItemKey;
			
			return sAdditionalInfo;
		}

		/// <summary>
		/// Rebuilds the NUM1 flag word from scratch out of the NUM1_* child nodes and writes other
		/// child values into the item row or related items; returns whether the item row needs a
		/// commit. Nothing is read unless the node's changed attribute is true.
		/// </summary>
		bool SaveBookItemInfo(XmlNode xmlBookNode, out string sAdditionalInfo, out bool bIsBookNameChanged)
		{
			// Starts at zero, so any flag whose NUM1_* node is absent from the posted XML ends up
			// cleared when NUM1 is rewritten.
			int iNum1 = 0;
			IGaltaNia diValidation = null;
			bool bItemChanged = false;
			// Stays -1 unless a NUM1_HIERARCHICAL_BOOK node is seen, which tells
			// SetHierarchicalBooks to do nothing.
			int iCurrentHierarchicalBookValue = -1;
			sAdditionalInfo = string.Empty;
			bool bResetExclusiveDocBooks = false;
            bool bMakeDefaultAnswerBook = false;
            bIsBookNameChanged = false;

            // Case-insensitive key match against the configured root book; for that book several
            // posted values are replaced by the stored ones so they cannot be changed from the
            // client.
            bool bIsRootBook = String.Compare(m_App.Config.ZtcRootBookKey, m_diContainer.ItemKey, true) == 0;

			try
			{
				if (DornenoGlobal.ConvertNullToBool(xmlBookNode.Attributes["changed"].Value))
				{
					foreach(XmlNode xmlBookNodeChild in xmlBookNode.ChildNodes)
					{
						if (xmlBookNodeChild.Name.StartsWith("NUM1"))
						{
							// Each flag value from the client is multiplied by a distinct power of
							// two and added; for example NUM1_HIDE=1 and NUM1_LINKFOL=1 give 4 + 2
							// = 6.
							switch (xmlBookNodeChild.Name)
							{
								case "NUM1_HIDE":
                                    // The hide bit is tested on the running total, so it reflects
                                    // only NUM1_* nodes processed up to this point.
                                    iNum1 += DornenoGlobal.ConvertNullToInt32(xmlBookNodeChild.InnerText) * 4;
									bool bUnhideChildContainers = false;
                                    bool unhideChildContainers = DornenoGlobal.ConvertNullToBool(DornenoGlobal.GetAttributeValueFromNode(xmlBookNodeChild, "unhideChilds", "0"));

									if ((iNum1 & 4) == 4)
									{
										bUnhideChildContainers = true;
									}

									// Without unhideChilds="1" the continue skips straight to the
									// next child node, so child containers are left as they are.
									if (!unhideChildContainers)
										continue;
										
									m_diContainer.HideUnhideChildContainers(bUnhideChildContainers);
									break;
								case "NUM1_MAKE_READ_ONLY":
									{
										// The value 1 adds 8; any other value, including 0 or
										// empty, adds 16, so exactly one of these two bits is
										// always set when this node is present.
										if (DornenoGlobal.ConvertNullToInt32(xmlBookNodeChild.InnerText) == 1)
											iNum1 = iNum1 + 8;
										else
											iNum1 = iNum1 + 0x10;
									}
									break;
								case "NUM1_DSPBOOK":
                                    iNum1 += DornenoGlobal.ConvertNullToInt32(xmlBookNodeChild.InnerText);
									break;
								case "NUM1_DONOTLINKCONTACT":
                                    iNum1 += DornenoGlobal.ConvertNullToInt32(xmlBookNodeChild.InnerText) * 65536;
									break;
								case "NUM1_LINKADR":
                                    iNum1 += DornenoGlobal.ConvertNullToInt32(xmlBookNodeChild.InnerText);
									break;
								case "NUM1_LINKFOL":
                                    iNum1 += DornenoGlobal.ConvertNullToInt32(xmlBookNodeChild.InnerText) * 2;
									break;
								case "NUM1_HIERARCHICAL_BOOK":
                                    // For the root book the posted value is overwritten with the
                                    // current state before it is counted, so the bit and
                                    // iCurrentHierarchicalBookValue both keep the stored setting.
                                    if (bIsRootBook)
                                        xmlBookNodeChild.InnerText = m_diContainer.IsHierarchicalBook ? "1": "0";
                                    iNum1 += DornenoGlobal.ConvertNullToInt32(xmlBookNodeChild.InnerText) * 32;
									iCurrentHierarchicalBookValue = DornenoGlobal.ConvertNullToInt32(xmlBookNodeChild.InnerText);
									break;
								case "NUM1_PLACEHOLDERBOOK":
                                    iNum1 += DornenoGlobal.ConvertNullToInt32(xmlBookNodeChild.InnerText) * 128;
									break;
                                case "NUM1_ALWAYS_SAVE_DOCS_IN_THISBOOK":
                                    if (bIsRootBook)
                                        xmlBookNodeChild.InnerText = m_diContainer.AlwaysSaveDocumentsInThisBook ? "1": "0";
                                    iNum1 += DornenoGlobal.ConvertNullToInt32(xmlBookNodeChild.InnerText) * 2048;
                                    // Records that the exclusive document book should become the
                                    // default answer book; DEF_ANSWERBOOK or
                                    // EXCLUSIVEDOCPROFILE=NONE can cancel this later.
                                    if (DornenoGlobal.ConvertNullToInt32(xmlBookNodeChild.InnerText) == 1)
                                        bMakeDefaultAnswerBook = true;
									break;
                                case "NUM1_MANDATORY_SUBBOOK":
                                    iNum1 += DornenoGlobal.ConvertNullToInt32(xmlBookNodeChild.InnerText) * 4096;
                                    break;
                                case "NUM1_MAKEROOTNODEBOOK":
                                    if (bIsRootBook)
                                        xmlBookNodeChild.InnerText = m_diContainer.CheckBookProperty(DornenoApp.App.BookProperty.bpMakeRootNodeBook) ? "1": "0";
                                    iNum1 += DornenoGlobal.ConvertNullToInt32(xmlBookNodeChild.InnerText) * 8192;
                                    break;
                                case "NUM1_ALLOWTO_SHARE_BOOKS_IN_COLLABORATION":
                                    iNum1 += DornenoGlobal.ConvertNullToInt32(xmlBookNodeChild.InnerText) * 262144;
                                    break;
								case "NUM1_ALLOWTO_DO_ANONYMIZATION":
									iNum1 += DornenoGlobal.ConvertNullToInt32(xmlBookNodeChild.InnerText) * 524288;
									break;
                                case "NUM1_ADDRESSROLE":
                                    iNum1 += DornenoGlobal.ConvertNullToInt32(xmlBookNodeChild.InnerText) * 4194304;
                                    break;
                                case "NUM1_SHOWMEMOXML":
                                    iNum1 += DornenoGlobal.ConvertNullToInt32(xmlBookNodeChild.InnerText) * 8388608;
                                    break;
                            }
						}
						else if (xmlBookNodeChild.Name.StartsWith("NUM3"))
						{
							// Any node whose name starts with NUM3 is written straight to the NUM3
							// column as an integer.
							m_diContainer.ItemDataRow["NUM3"] = DornenoGlobal.ConvertNullToInt32(xmlBookNodeChild.InnerText);
							bItemChanged = true;
						}
						else if (xmlBookNodeChild.Name.StartsWith("DEF_"))
						{
							switch (xmlBookNodeChild.Name)
							{
								case "DEF_ANSWERBOOK":
                                    // The root book keeps its default answer book; the continue
                                    // moves on to the next child node.
                                    if (String.Compare(m_App.Config.ZtcRootBookKey, m_diContainer.ItemKey, true) == 0)
                                        continue;
                                    string sCurrentDefaultAnswerbook = DornenoGlobal.ConvertNullAndTrim(xmlBookNodeChild.InnerText);
                                    m_diContainer.DefaultAnswerBook = sCurrentDefaultAnswerbook;

                                    // Clearing the default answer book cancels the request to make
                                    // the exclusive book the default.
                                    if (string.IsNullOrEmpty(sCurrentDefaultAnswerbook))
                                        bMakeDefaultAnswerBook = false;
									break;
								case "DEF_CONTACTBOOK":
                                    m_diContainer.DefaultContactBook = DornenoGlobal.ConvertNullAndTrim(xmlBookNodeChild.InnerText);
									break;
								case "DEF_MAILBOOK":
                                    m_diContainer.DefaultMailBook = DornenoGlobal.ConvertNullAndTrim(xmlBookNodeChild.InnerText);
									break;
								case "DEF_FOLDERBOOK":
                                    m_diContainer.DefaultFolderBook = xmlBookNodeChild.InnerText.Trim();
									bItemChanged = true;
									break;
								case "DEF_DELIVERY_BOOKS":
                                    m_diContainer.DefaultDeliveryBook = DornenoGlobal.ConvertNullAndTrim(xmlBookNodeChild.InnerText);
									break;
								case "DEF_LIBRARY_CATALOG_BOOKS":
                                    m_diContainer.DefaultLbCatalogBook = xmlBookNodeChild.InnerText.Trim();
									bItemChanged = true;
									break;
								case "DEF_ADDRESSBOOK":
                                    m_diContainer.DefaultAddressBook = xmlBookNodeChild.InnerText.Trim();
									bItemChanged = true;
									break;
							}
						}
						else if (xmlBookNodeChild.Name.StartsWith("VSET_"))
						{
							// Passes diValidation and bItemChanged by ref so that a single
							// validation item is found or created once and shared by all VSET_
							// nodes, then committed after the loop.
							SaveValidationSettings(ref diValidation, ref bItemChanged, xmlBookNodeChild);
						}
						else if (xmlBookNodeChild.Name.StartsWith("CF_"))
						{
							// Expected form is "flag|itemKey", for example "1|K" to link K and
							// "0|K" to unlink it; the relation item type is looked up from the
							// key.
							string[] aSettings = xmlBookNodeChild.InnerText.Split('|');
							bool bLinkItem = (aSettings[0] == "1");
							SaveCustomButtonSettings(bLinkItem, aSettings[1], m_App.Item.GetItemType(aSettings[1]), m_diContainer.ItemType2, false);
						}
						else
						{
							switch (xmlBookNodeChild.Name)
							{
								case "RESETBOOKS_WITH_CUR_BOOK_AS_DEFAULT":
									// The text is a list of books currently using this book as a
									// default; "0" means there is nothing to remove.
									if (String.Compare(xmlBookNodeChild.InnerText, "0") == 0)
										continue;
									
									RemoveBookFromDefaultBook(xmlBookNodeChild.InnerText);
									break;
								case "LBCATALOG_TYPE":
									// NUM2 is written only when a non-empty value differs
									// numerically from the stored one, so resending the same type
									// does not mark a change.
									if (xmlBookNodeChild.InnerText.Length>0 && DornenoGlobal.ConvertNullToInt32(m_diContainer.ItemDataRow["NUM2"]) != DornenoGlobal.ConvertNullToInt32(xmlBookNodeChild.InnerText.Trim()))
									{
										m_diContainer.ItemDataRow["NUM2"] = DornenoGlobal.ConvertNullToInt32(xmlBookNodeChild.InnerText.Trim());
										bItemChanged = true;
									}
									break;
								case "EXCLUSIVEDOCBOOKS":
									if (xmlBookNodeChild.ChildNodes == null || xmlBookNodeChild.ChildNodes.Count == 0)
										continue;

									// Each child holds one book and profile pair with a row state
									// and is handled independently.
									foreach (XmlNode xnBookProfilePair in xmlBookNodeChild.ChildNodes)
									{
										SaveExclusiveDocBooks(xnBookProfilePair);
									}
									break;
								case "EXCLUSIVEDOCPROFILE":
									{
										if (xmlBookNodeChild.InnerText.Length == 0)
											continue;

										bool bCreateExclusiveDocBook = false;
										// When the container has no exclusive document books yet,
										// a profile value creates the first one instead of
										// updating the root one.
										if (m_diContainer.ExclusiveDocumentBooks == null || m_diContainer.ExclusiveDocumentBooks != null && m_diContainer.ExclusiveDocumentBooks.Count == 0)
											bCreateExclusiveDocBook = true;

										if (String.Compare(xmlBookNodeChild.InnerText, "NONE") != 0)
										{
											if (bCreateExclusiveDocBook)
											{
												m_diContainer.CreateExclusiveDocumentBook(xmlBookNodeChild.InnerText);
											}
											else if (m_diContainer.RootExclusiveDocumentBook != null && String.Compare(m_diContainer.RootExclusiveDocumentBook.ItemProfileKey, xmlBookNodeChild.InnerText, true) != 0)
											{
												// The profile is compared without regard to case,
												// and the root exclusive book is updated and
												// committed separately from this container.
												m_diContainer.RootExclusiveDocumentBook.ItemDataRow["ITEMPROFILE_KEY2"] = xmlBookNodeChild.InnerText;
												m_diContainer.RootExclusiveDocumentBook.Commit();
											}
										}
										else if (m_diContainer.RootExclusiveDocumentBook != null)
										{
											// NONE detaches the profile from the root exclusive
											// book and clears the 2048 flag; the flag is cleared
											// only if NUM1_ALWAYS_SAVE_DOCS_IN_THISBOOK was
											// processed earlier in the same XML.
											m_diContainer.RootExclusiveDocumentBook.ItemDataRow["ITEMPROFILE_KEY2"] = DBNull.Value;
											if ((iNum1 & 2048) == 2048)
												iNum1 &= ~2048;
											m_diContainer.RootExclusiveDocumentBook.Commit();
											bResetExclusiveDocBooks = true;
										}
										
										bItemChanged = true;
										break;										
									}
								case "BOOKMETADATA_PROFILE":
									// Empty values and the root book are skipped; otherwise the
									// metadata book is created or restored for the given profile.
									if (xmlBookNodeChild.InnerText.Length == 0 || String.Compare(m_App.Config.ZtcRootBookKey, m_diContainer.ItemKey, true) == 0)
										continue;
									//Create Or Restore meta data book
									m_diContainer.CreateOrRestoreMetaDataBook(xmlBookNodeChild.InnerText);
									break;
								default:
									// Any other node name is treated as a column name; an empty
									// ITEMPROFILE_KEY2 is ignored so that the stored profile is
									// kept.
									if (xmlBookNodeChild.Name == "ITEMPROFILE_KEY2" && String.IsNullOrEmpty(xmlBookNodeChild.InnerText)) continue;
									
									bool bIsHierarchicalSubBook = m_diContainer.CheckBookProperty(App.BookProperty.bpHierarchicalSubBook);
									// For a hierarchical sub book a profile of "0" becomes empty,
									// which TextValueToDataColumn then stores.
									if (xmlBookNodeChild.Name == "ITEMPROFILE_KEY2" && xmlBookNodeChild.InnerText == "0" && bIsHierarchicalSubBook)
										xmlBookNodeChild.InnerText= String.Empty;
									
									// Switching BOL4 on for a hierarchical sub book also sets BOL4
									// on every book in its pipe-separated hierarchy path, with one
									// UPDATE over the encoded keys.
									if (xmlBookNodeChild.Name == "BOL4" && String.Compare(xmlBookNodeChild.InnerText, "1") == 0 && bIsHierarchicalSubBook)
									{
										string sHpath = m_diContainer.HierarchyPath;
										string sHpathItems = string.Empty;
										foreach (string sHpathPart in sHpath.Split('|'))
										{
											DornenoGlobal.AddStringToList(ref sHpathItems, m_App.DataConn.SqlEncode(sHpathPart), ",");
										}
										if (sHpathItems.Length>0)
											m_App.DataConn.SqlExec("UPDATE ITEM SET BOL4 = '1' WHERE ITEM_KEY IN ("+sHpathItems+")");
									}

									//TCDECOS-912: Remove unsafe Javascript from book title and bookname fields.
									string sTmpValue = xmlBookNodeChild.InnerText;
									// A book name change is detected case-insensitively, so "Foo"
									// to "FOO" neither counts as a rename nor triggers a reindex.
									if (xmlBookNodeChild.Name == "TEXT1" && String.Compare(xmlBookNodeChild.InnerText, DornenoGlobal.ConvertNullAndTrim(m_diContainer.ItemDataRow["TEXT1"]), true) != 0)
									{
										bIsBookNameChanged = true;
										sTmpValue = DornenoGlobal.RemoveUnsafeSubstringsFromString(xmlBookNodeChild.InnerText);
									}

									// The assignment helper returns whether the column value
									// changed, OR'ed into the running flag after it has run.
									bItemChanged = DornenoGlobal.TextValueToDataColumn(xmlBookNodeChild.Name, sTmpValue, m_diContainer.ItemDataRow) || bItemChanged;
									break;
							}
						}
					}
					// Compares the stored NUM1 as text with the rebuilt number, so the row and its
					// side effects are touched only when the flag word differs.
					if (DornenoGlobal.ConvertNullAndTrim(m_diContainer.ItemDataRow["NUM1"])!=DornenoGlobal.ConvertNumToStr(iNum1))
					{
						int iPreviousNum1 = DornenoGlobal.ConvertNullToInt32(m_diContainer.ItemDataRow["NUM1"]);

						//If it is an exlusive doc book then always make the are the following properties set
						if (m_diContainer.IsExclusiveDocumentBook)
						{
							if ((iNum1 & (int)App.BookProperty.bpHideBook) != (int)App.BookProperty.bpHideBook)
								iNum1 |= (int)App.BookProperty.bpHideBook;
							if ((iNum1 & (int)App.BookProperty.bpDoNotUseBrowser) != (int)App.BookProperty.bpDoNotUseBrowser)
								iNum1 |= (int)App.BookProperty.bpDoNotUseBrowser;
						}
						m_diContainer.ItemDataRow["NUM1"] = iNum1;

                        // When the book is hierarchical, the address-role property is added to or
                        // removed from child containers to match this book.
                        if ((iNum1 & (int)App.BookProperty.bpHierarchicalBook) == (int)App.BookProperty.bpHierarchicalBook)
                        {
                            bool bDisableBookbrowse = (iNum1 & (int)App.BookProperty.bpAddressRoleOfBook) == (int)App.BookProperty.bpAddressRoleOfBook;
                            m_diContainer.AddRemoveChildContainerBookProperty(App.BookProperty.bpAddressRoleOfBook, bDisableBookbrowse);
                        }

						// Only a change in the hierarchical bit between the old and new NUM1
						// rebuilds the hierarchy; for example clearing it calls
						// SetHierarchicalBooks(0), which resets the sub books.
						if ((iPreviousNum1 & (int)(App.BookProperty.bpHierarchicalBook)) != (iNum1 & (int)(App.BookProperty.bpHierarchicalBook)))
						{
							bItemChanged = SetHierarchicalBooks(iCurrentHierarchicalBookValue, out sAdditionalInfo) || bItemChanged;
						}
					}

					// Committed once here after all VSET_ nodes have been applied, whether or not
					// any of them changed a value.
					if (diValidation != null)
						diValidation.Commit();

					// Runs after the loop so it wins over any DEF_ANSWERBOOK value posted in the
					// same request.
					if (bResetExclusiveDocBooks)
					{
						// no default answer book when no exclusive doc books.
						m_diContainer.DefaultAnswerBook = string.Empty;
					}
					else if (bMakeDefaultAnswerBook && m_diContainer.RootExclusiveDocumentBook != null)
					{
						m_diContainer.DefaultAnswerBook = m_diContainer.RootExclusiveDocumentBook.ItemKey;
					}
				}
			}
			catch(Exception err)
			{
				Trace.WriteLine(err);
			}
			return bItemChanged;
		}

		/// <summary>
		/// Links or unlinks one custom-function item to this book through relation type "CF" + item
		/// type + "BOOK", for example CFFOLDERBOOK; bIsParent sets the link direction.
		/// </summary>
		void SaveCustomButtonSettings(bool bLinkItem, string sItemKeyToLink, string sRelItemType, string sRelType, bool bIsParent)
		{
			bool bLinkIsNeeded = true;

			sRelType = "CF" + sRelType + "BOOK";
			string[] xItemKeys;
			string sQueryFilter = "CHILD_KEY = " + m_App.DataConn.SqlEncode(sItemKeyToLink);
			try
			{
				// The filter narrows the lookup to relations whose child is the requested key, so
				// only the first returned key is compared.
				xItemKeys = m_diContainer.GetRelItemKeys(sRelItemType, sRelType, !bIsParent, sQueryFilter);
				if (xItemKeys != null)
				{
					// An existing link means no new one is needed; it is removed only when the
					// flag asks for unlinking.
					if (String.Compare(sItemKeyToLink, xItemKeys[0]) == 0)
					{
						bLinkIsNeeded = false;
						if (!bLinkItem)
							m_diContainer.UnlinkItemByKey(xItemKeys[0], sRelType, bIsParent);
					}
				}
				// The non-short-circuit & evaluates both sides; with an empty key nothing is
				// linked.
				if (sItemKeyToLink.Length != 0 & bLinkIsNeeded)
				{
					if (bLinkItem)
						m_diContainer.LinkItemByKey(sItemKeyToLink, sRelType, bIsParent, sRelItemType);
				}
			}
			catch(Exception err)
			{
				Trace.WriteLine(err);
			}
		}

		/// <summary>
		/// Returns the validation item for the book, creating a VALIDATIONSETTING item under it on
		/// first use; the caller must commit it.
		/// </summary>
		private IGaltaNia SaveValidationSettings(ref IGaltaNia diValidation, ref bool bChanged, XmlNode xmlNode)
		{
			try
			{
				if (diValidation == null)
				{
					diValidation = m_diContainer.ValidationSettings;
					if (diValidation == null)
					{
						diValidation = new GaltaNiaGeneral(string.Empty, m_App);
						diValidation.NewItem(m_diContainer.ItemKey, "VALIDATIONSETTING");
					}
				}

				// Node names split on underscores, for example VSET_NUM1_DISABLEVALIDATIONS gives
				// VSET, NUM1 and DISABLEVALIDATIONS, where the third part picks the BOL column.
				string[] items = xmlNode.Name.Split('_');

				if (items != null && items.Length >= 2)
				{
					if (String.Compare(DornenoGlobal.ConvertNullAndTrim(items[1]), "NUM1", true) == 0)
					{
						switch (DornenoGlobal.ConvertNullAndTrim(items[2]))
						{
							case "ONLYVALIDATESAVEDITEM":
								diValidation.ItemDataRow["BOL1"] = DornenoGlobal.ConvertNullToInt32(xmlNode.InnerText);
								break;
							case "DISABLEVALIDATIONS":
								diValidation.ItemDataRow["BOL2"] = DornenoGlobal.ConvertNullToInt32(xmlNode.InnerText);
								break;
						}
					}
					// For TEXT fields the value is stored only when it differs case-insensitively
					// from the current one; TEXT1 is cleaned of unsafe substrings first, while
					// TEXT2 is stored as sent.
					if (DornenoGlobal.ConvertNullAndTrim(items[1]).StartsWith("TEXT"))
					{
						//TCDECOS-912: Remove unsafe Javascript from book title and bookname fields.
						string convertNullAndTrim = xmlNode.InnerText;
						if (String.Compare(DornenoGlobal.ConvertNullAndTrim(items[1]), "TEXT1", true) == 0 && String.Compare(xmlNode.InnerText, DornenoGlobal.ConvertNullAndTrim(diValidation.ItemDataRow["TEXT1"]), true) != 0)
						{
							convertNullAndTrim = DornenoGlobal.RemoveUnsafeSubstringsFromString(xmlNode.InnerText);
							diValidation.ItemDataRow["TEXT1"] = convertNullAndTrim;
							bChanged = bChanged || DornenoGlobal.TextValueToDataColumn(xmlNode.Name, convertNullAndTrim, diValidation.ItemDataRow);
						}
						if (String.Compare(DornenoGlobal.ConvertNullAndTrim(items[1]), "TEXT2", true) == 0 && String.Compare(xmlNode.InnerText, DornenoGlobal.ConvertNullAndTrim(diValidation.ItemDataRow["TEXT2"]), true) != 0)
						{
							diValidation.ItemDataRow["TEXT2"] = convertNullAndTrim;
							bChanged = bChanged || DornenoGlobal.TextValueToDataColumn(xmlNode.Name, convertNullAndTrim, diValidation.ItemDataRow);
						}
					}
				}
			}
			catch(Exception err)
			{
				Trace.WriteLine(err);
			}
			return diValidation;
		}

		/// <summary>
		/// Applies one exclusive-document-book row from the client, using its ITEM_KEY, TEXT1,
		/// PROFILE_NAME and ROWSTATE children; unknown child names are ignored.
		/// </summary>
		void SaveExclusiveDocBooks(XmlNode xnBookProfilePair)
		{
			try
			{
				string sBookKey = string.Empty;
				string sBookName = string.Empty;
				string sProfileKey = string.Empty;
				ListRowState rowSate = 0;
				
				foreach (XmlNode xmlNode in xnBookProfilePair)
				{
					try
					{
						if (String.Compare(xmlNode.Name, "ITEM_KEY", true) == 0)
							sBookKey = DornenoGlobal.ConvertNullAndTrim(xmlNode.InnerText);
						if (String.Compare(xmlNode.Name, "TEXT1", true) == 0)
							sBookName = DornenoGlobal.ConvertNullAndTrim(xmlNode.InnerText);
						if (String.Compare(xmlNode.Name, "PROFILE_NAME", true) == 0)
							sProfileKey = DornenoGlobal.ConvertNullAndTrim(xmlNode.InnerText);
						// ROWSTATE is cast from its integer text to ListRowState; a failure on one
						// child is traced and the remaining children are still read.
						if (String.Compare(xmlNode.Name, "ROWSTATE", true) == 0)
							rowSate = (ListRowState)DornenoGlobal.ConvertNullToInt32(xmlNode.InnerText);
					}
					catch(Exception err)
					{
						Trace.WriteLine(err);
					}
				}

				if (rowSate != ListRowState.none)
				{
					IGaltaNiaContainer diExclusiveBook = null;
					// The existing book is looked up by key only when a key was sent and the
					// container has exclusive books; otherwise it stays null.
					if (m_diContainer.ExclusiveDocumentBooks != null && sBookKey.Length > 0)
						diExclusiveBook = m_diContainer.ExclusiveDocumentBooks[sBookKey] as IGaltaNiaContainer;

					switch (rowSate)
					{
						// Unchanged and new rows both create an exclusive book from the posted
						// name and profile.
						case ListRowState.rowunchanged:
						case ListRowState.rownew:
							m_diContainer.CreateExclusiveDocumentBook(sBookName, sProfileKey);
							break;
						case ListRowState.rowdeleted:
							if (diExclusiveBook != null)
							{
								// A deleted row keeps the book but detaches its profile, and only
								// when the book is not locked.
								if (!diExclusiveBook.Locked())
								{
									diExclusiveBook.ItemDataRow["ITEMPROFILE_KEY2"] = DBNull.Value;
									diExclusiveBook.Commit();
								}
							}
							break;
						case ListRowState.rowchanged:
							if (diExclusiveBook != null)
							{
								// UNINITIALIZED, compared case-insensitively, leaves the profile
								// as it is while the name is still updated.
								if (String.Compare(sProfileKey, "UNINITIALIZED", true) != 0)
									diExclusiveBook.ItemDataRow["ITEMPROFILE_KEY2"] = sProfileKey;

								bool bIsBookNameChanged = String.Compare(DornenoGlobal.ConvertNullAndTrim(diExclusiveBook.ItemDataRow["TEXT1"]), sBookName, true) != 0;
								diExclusiveBook.ItemDataRow["TEXT1"] = sBookName;
								diExclusiveBook.Commit();

								// Each renamed exclusive book is reindexed on its own key,
								// independent of the parent's reindex.
								this.ReindexBook(bIsBookNameChanged, sBookKey);
							}
							break;
					}
				}
			}
			catch(Exception err)
			{
				Trace.WriteLine(err);
			}
		}

        /// <summary>
        /// Applies the hierarchical setting: 0 resets the sub books and reports a change, 1 sets
        /// BOL7 and BOL8 and marks every child as a sub book, returning the books made hidden; -1
        /// and any other value do nothing.
        /// </summary>
        bool SetHierarchicalBooks(int iHierarchicalBookValue, out string sBooksMadeHidden)
        {
            bool res = false;
            sBooksMadeHidden = string.Empty;
            try
            {
                if (iHierarchicalBookValue != -1 && m_diContainer!=null)
                {
                    switch (iHierarchicalBookValue)
                    { 
                        case 0:
                            m_diContainer.ResetHierarchicalSubBooks();
                            res = true;
                            break;
                        case 1:
                            m_diContainer.ItemDataRow["BOL7"] = 1;
                            m_diContainer.ItemDataRow["BOL8"] = 1;
                            res = m_diContainer.SetAllChildrenAsHierarchicalSubBook(out sBooksMadeHidden);
                            break;
                    }
                }
            }
            catch (Exception err)
            {
                Trace.WriteLine(err);
            }
            return res;
        }

        /// <summary>
        /// Sets CANADDNEWNODE: true by default, false for a hierarchical sub book whose DEPARTMENT
        /// path has seven or more parts, for example "a|b|c|d|e|f|g"; rows lacking DEPARTMENT or
        /// NUM1 are left unset.
        /// </summary>
        private void SetCanAddNewNodeColumnValue(DataRow drBook)
        {
            try
            {
                if (drBook != null && drBook.Table.Columns.Contains("DEPARTMENT") && drBook.Table.Columns.Contains("NUM1"))
                {
                    drBook["CANADDNEWNODE"] = true;
                    if ((DornenoGlobal.ConvertNullToInt32(drBook["NUM1"]) & (int)DornenoApp.App.BookProperty.bpHierarchicalSubBook) == (int)DornenoApp.App.BookProperty.bpHierarchicalSubBook)
                    {
                        string[] parentNames = DornenoGlobal.ConvertNullAndTrim(drBook["DEPARTMENT"]).Split('|');
                        if (parentNames != null && parentNames.Length >= 7)
                        {
                            drBook["CANADDNEWNODE"] = false;
                        }
                    }
                }
	    	}
	    	catch (Exception err)
	    	{
                Trace.WriteLine(err);
	    	}
        }

        /// <summary>
        /// Saves the book's default workflow setting; runs only when the changed attribute is
        /// exactly "1", and returns true after a save or a delete.
        /// </summary>
        bool SaveWorkFlowItemInfo(XmlNode xmlBookNode)
		{
            string itemMemo = "";
            GaltaNiaWorkFlow diWorkflow;
		    bool bItemChanged = false;
			
		    try
		    {
		        if (xmlBookNode.Attributes["changed"].Value == "1")
		        {
                    // An empty item_key falls back to the first existing BOOKDEFAULTWORKFLOW
                    // relation, so a second default is not created.
                    string workflowkey = DornenoGlobal.ConvertNullAndTrim(xmlBookNode.Attributes["item_key"].Value);
                    
		            diWorkflow = new GaltaNiaWorkFlow(string.Empty, m_App);
                    if (string.IsNullOrEmpty(workflowkey))
                    {
                        string[] existingWorkflows = m_diContainer.GetRelItemKeys("DEFAULTWORKFLOWSETTING", "BOOKDEFAULTWORKFLOW", true);
                        if (existingWorkflows != null && existingWorkflows.Length>0)
                        {
                            workflowkey = existingWorkflows[0];
                        }
                    }

                    if (!string.IsNullOrEmpty(workflowkey))
                    {
                        diWorkflow.ItemKey = workflowkey;  
                        // With NoDefaultWorkflow="1" the existing default workflow is deleted and
                        // the rest of the node is ignored.
                        if (xmlBookNode.Attributes["NoDefaultWorkflow"].Value == "1")
                        {
                            //Delete the default workflow
                            diWorkflow.DeleteItem();
                            return true;
                        }
                    }
                    else
                    {
                        //Create Workflow relation
		            diWorkflow.NewItem(m_diContainer.ItemKey, "DEFAULTWORKFLOWSETTING");
                    }
                        
					if (diWorkflow != null)
		            {
						foreach (XmlNode workflow_childnode in xmlBookNode.ChildNodes)
		                {
							switch(workflow_childnode.Name)
							{
								case "MEMO":
									// MEMO keeps its inner XML rather than text, and is stored
									// only after the row commit below.
									itemMemo = DornenoGlobal.ConvertNullAndTrim(workflow_childnode.InnerXml);
									break;
								case "DATE1":
									// The literal NULL, compared case-insensitively, clears the
									// date; any other text goes through the generic column
									// converter.
									if (string.Compare(workflow_childnode.InnerText,"NULL",true) == 0)
									{
										diWorkflow.ItemDataRow["DATE1"] = DBNull.Value;
									}
									else 
									{
										DornenoGlobal.TextValueToDataColumn(workflow_childnode.Name, workflow_childnode.InnerText, diWorkflow.ItemDataRow);
									}
									break;
								case "NUM2":
									diWorkflow.ItemDataRow["NUM2"] = DornenoGlobal.ConvertNullToInt32(workflow_childnode.InnerText);
									break;
								default:
									DornenoGlobal.TextValueToDataColumn(workflow_childnode.Name, workflow_childnode.InnerText, diWorkflow.ItemDataRow);
									break;
							}
		                }
						diWorkflow.Commit();
						diWorkflow.Memo = itemMemo;

						bItemChanged = true;
					}
				}
			}
			catch(Exception err)
			{
				Trace.WriteLine(err);
			}
			return bItemChanged;
		}
    
        /// <summary>
        /// Lists the books that use this book as a default. DOCUMENT gives "key:DEFAULTANSWER" and
        /// "key:DEFAULTDELIVERY" entries joined by "|"; FOLDER and LBCATALOG give the SqlEncode'd
        /// keys of containers pointing here through TEXT3 or TEXT6; other types give an empty
        /// string.
        /// </summary>
        string GetDefaultBook(string sChildType)
        {
            DataSet dsBooks;
            string defaultBook = string.Empty;
            int i;
            try
            {
                if (string.Compare(sChildType, "FOLDER") != 0 && string.Compare(sChildType, "LBCATALOG") != 0)
                {
                    if (string.Compare(sChildType, "DOCUMENT") == 0)
                    {
                        string[] arDefaultAnswers = m_diContainer.GetRelItemKeys("CONTAINER", "CONTAINERDEFAULTANSWER", false);
                        string[] arDefaultDelivery = m_diContainer.GetRelItemKeys("CONTAINER", "CONTAINERDEFAULTDELIVERY", false);
                        if (arDefaultAnswers != null && arDefaultAnswers.Length > 0)
                        {
                            for (i = 0; i < arDefaultAnswers.Length; i++)
                            {
                                if (defaultBook.Length > 0)
                                    defaultBook += "|";
                                defaultBook += arDefaultAnswers[i]+":DEFAULTANSWER";
                            }
                        }
                        if (arDefaultDelivery != null && arDefaultDelivery.Length > 0)
                        {
                            for (i = 0; i < arDefaultDelivery.Length; i++)
                            {
                                if (defaultBook.Length > 0)
                                    defaultBook += "|";
                                defaultBook += arDefaultDelivery[i]+":DEFAULTDELIVERY";
                            }
                        }
                    }
                }
                else
                {
                    string defaultBooksQuery = string.Empty;
                    if (string.Compare(sChildType, "FOLDER") == 0)
                    {
                        defaultBooksQuery = "SELECT ITEM_KEY FROM ITEM WHERE ITEMTYPE_KEY = 'CONTAINER' AND TEXT3=" + m_App.DataConn.SqlEncode(m_diContainer.ItemKey) + " AND ITEM_DELETED IS NULL";
                    }
                    else if (string.Compare(sChildType, "LBCATALOG") == 0)
                    {
                        defaultBooksQuery = "SELECT ITEM_KEY FROM ITEM WHERE ITEMTYPE_KEY = 'CONTAINER' AND TEXT6=" + m_App.DataConn.SqlEncode(m_diContainer.ItemKey) + " AND ITEM_DELETED IS NULL";
                    }
                    dsBooks = new DataSet();
                    m_App.DataConn.SqlQuery(defaultBooksQuery, dsBooks, "ITEM", DornenoApp.Db.Index.itmTheIndex);

                    if (dsBooks.Tables.Count > 0 && dsBooks.Tables[0].Rows.Count > 0)
                    {
                        for (i = 0; i < dsBooks.Tables[0].Rows.Count; i++)
                        {
                            if (defaultBook.Length > 0)
                                defaultBook += "|";
                            // Keys are stored encoded, so RemoveBookFromDefaultBook strips single
                            // quotes before encoding them again.
                            defaultBook += m_App.DataConn.SqlEncode(DornenoGlobal.ConvertNullAndTrim(dsBooks.Tables[0].Rows[i]["ITEM_KEY"]));
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return defaultBook;
        }

    	/// <summary>
    	/// Takes a list in the format GetDefaultBook produces and removes this book as the default
    	/// from each listed book; the branch is chosen by this container's type.
    	/// </summary>
    	void RemoveBookFromDefaultBook(string sParentBooks)
    	{
    		try
    		{
                int iCount = 0;
                string[] strChildKeyAndRel = sParentBooks.Split('|');

                if (String.Compare(m_diContainer.ItemType2, "FOLDER") == 0 || String.Compare(m_diContainer.ItemType2, "LBCATALOG") == 0)
                {
                    string sChildKeyCSV = string.Empty;
                    for (iCount = 0; iCount < strChildKeyAndRel.Length; iCount++)
                    {
                        if (strChildKeyAndRel[iCount].Length > 0)
                        {
                            if (sChildKeyCSV.Length > 0)
                                sChildKeyCSV += ",";
                        
                            // Single quotes are trimmed from each entry before it is encoded again
                            // for the IN list; empty entries are skipped.
                            sChildKeyCSV += m_App.DataConn.SqlEncode(strChildKeyAndRel[iCount].Trim('\''));
                        }
                    }
                    if (String.Compare(m_diContainer.ItemType2, "FOLDER") == 0)
                        m_App.DataConn.SqlExec("UPDATE ITEM SET TEXT3 = '' WHERE ITEM_KEY IN (" + sChildKeyCSV + ")");
                    else if (String.Compare(m_diContainer.ItemType2, "LBCATALOG") == 0)
                        m_App.DataConn.SqlExec("UPDATE ITEM SET TEXT6 = '' WHERE ITEM_KEY IN (" + sChildKeyCSV + ")");
                }
                else if (String.Compare(m_diContainer.ItemType2, "DOCUMENT") == 0 && strChildKeyAndRel != null)
                {
                    string sChildKey = string.Empty;
                    string sChildRelation = string.Empty;
                    for (iCount = 0; iCount < strChildKeyAndRel.Length; iCount++)
                    {
                        if (strChildKeyAndRel[iCount].Length > 0)
                        {
                            // Each DOCUMENT entry is "key:relation"; the relation part decides
                            // which default link to remove, and unknown relations are ignored.
                            sChildKey = strChildKeyAndRel[iCount].Split(':')[0];
                            sChildRelation = strChildKeyAndRel[iCount].Split(':')[1];
                            
                            if (String.Compare(sChildRelation,"DEFAULTANSWER") == 0)
                            {
                                m_diContainer.UnlinkItemByKey(sChildKey, "CONTAINERDEFAULTANSWER", true);
                            }
                            else if (String.Compare(sChildRelation, "DEFAULTDELIVERY") == 0)
                            {
                                m_diContainer.UnlinkItemByKey(sChildKey, "CONTAINERDEFAULTDELIVERY", true);
                            }

                        }
                    }
                }
            }
    		catch(Exception err)
    		{
                Trace.WriteLine(err);
    	    }
    	}

        /// <summary>
        /// Only a rename with the external search engine enabled sends a request, and it reindexes
        /// this single book, not everything.
        /// </summary>
        private void ReindexBook(bool bIsBookNameChanged, string sBookKey)
        {
            if (bIsBookNameChanged && m_App.Config.UseExternalSearchEngine)
            {
                string itemType2 = m_App.Item.GetItemType2(sBookKey);

                var reindexRequest = new ReindexRequest {
                    BookKey = sBookKey,
                    ItemType = itemType2,
                    ReindexAll = false
                };

                m_App.ExternalSearchEngineServiceClient.ReIndex(reindexRequest);
            }
        }

		/// <summary>
		/// Returns the item profiles for a type as XML, sorted by profile name with a default
		/// profile added; an empty string on failed authorization or error.
		/// </summary>
		[WebMethod]
		public string GetItemProfiles(string sToken, string sItemType)
		{
			try
			{
				if (InitAndAuthorizeApp(sToken))
				{
					DornenoListProvider lp = DornenoListProvider.CreateListProvider("ITEMPROFILES|" + sItemType, m_App);
					lp.SortField = "PROFILE_NAME";
					return QuanoBexGlobal.DataTableToXml(QuanoBexGlobal.AddDefaultProfile(lp.GetData(), sItemType));
				}
			}
			catch(Exception err)
			{
				Trace.WriteLine(err);
			}
			return String.Empty;
		}

		[WebMethod]
		public string[] GetList(string sToken, string sItemType)
		{
			// Several lists can be requested at once, separated by ";", for example
			// "TEMPLATES;PROFILEFIELDS|X" returns two XML strings in the same order.
			string[] items = sItemType.Split(';');
			string[] sXML = new string[items.Length];
			string sExtraParams = string.Empty;
			try
			{
				if (InitAndAuthorizeApp(sToken))
				{
					for (int i = 0; i < items.Length; i++)
					{
						sExtraParams = string.Empty;
						// PROFILEFIELDS| lists get an extra parameter appended to their provider
						// key.
						if (items[i].StartsWith("PROFILEFIELDS|"))
							sExtraParams = "|GETTABLEKEYSWITHBOLFIELDS";
						DornenoListProvider lp = DornenoListProvider.CreateListProvider(items[i] + sExtraParams, m_App);
						
						if (items[i] == "TEMPLATES")
							lp.SortField = "TEXT1";
						
						if (items[i].StartsWith("PROFILEFIELDS_"))
							lp.SortField = "DESCRIPTION";
						
						DataTable dtData = lp.GetData();
						
						// TEMPLATES gets a "NONE" row with empty keys at the top so the client can
						// choose no template.
						if (dtData != null && String.Compare(items[i], "TEMPLATES", true) == 0)
						{
							DataRow emptyRow = dtData.NewRow();
							emptyRow["ITEM_KEY"] = string.Empty;
							emptyRow["TEXT1"] = Resources.LoadString("NONE");
							emptyRow["ITEMTYPE_KEY2"] = string.Empty;
							dtData.Rows.InsertAt(emptyRow, 0);
						}
						
						sXML[i] = QuanoBexGlobal.DataTableToXml(dtData);
					}
					return sXML;
				}
			}
			catch(Exception err)
			{
				Trace.WriteLine(err);
			}
			// On failed authorization the array has one null entry per requested list; after an
			// exception, lists built before it keep their XML.
			return sXML;
		}

        [WebMethod]
        public string GetLinkOptionForCustomItemType(string sToken, string sItemType)
        {
            // Stays "|INVALID|" unless the type has a valid relation to ADDRESS or FOLDER; both
            // give "|ADDRESS|FOLDER|".
            string sLinkOptions = "|INVALID|";
            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    string sValidRelItemTypes = m_App.Item.GetValidRelItemTypes(sItemType);
                    
                    if (sValidRelItemTypes.IndexOf("|ADDRESS|") > -1 && sValidRelItemTypes.IndexOf("|FOLDER|") > -1)
                        sLinkOptions = "|ADDRESS|FOLDER|";
                    else if (sValidRelItemTypes.IndexOf("|ADDRESS|") > -1)
                        sLinkOptions = "|ADDRESS|";
                    else if (sValidRelItemTypes.IndexOf("|FOLDER|") > -1)
                        sLinkOptions = "|FOLDER|";
                }
            }
            catch(Exception err)
            {
                Trace.WriteLine(err);
            }
            return sLinkOptions;
        }

        [WebMethod]
        public bool IsCustomItemType(string sToken, string sItemType)
        {
            // Returns false when authorization fails; otherwise the item type check decides.
            if (!InitAndAuthorizeApp(sToken))
				return false;
            return m_App.Item.IsCustomItemType(sItemType);
        }

		/// <summary>
		/// Overload without auto-expand keys, so the AUTOEXPANDED column is not added.
		/// </summary>
		private DataTable GetBooksFromParent(string sParentKey)
		{
			return GetBooksFromParent(sParentKey, null);
		}

		/// <summary>
		/// Loads the child books of a parent and adds tree columns per row; returns null if the
		/// list provider throws before the table exists.
		/// </summary>
		private DataTable GetBooksFromParent(string sParentKey, ArrayList arrAutoExpandedBookKeys)
		{
			DataTable dtbooks = null;
			bool bHasChildren = false;

			try
			{
				// Required for getting the correct column info
				dtbooks = DornenoListProvider.CreateListProvider("BOOKS|" + sParentKey, m_App, "TEXT1", string.Empty, string.Empty, string.Empty).GetData();

				// These columns are added to the provider's table, so each call needs a fresh
				// table from GetData.
				dtbooks.Columns.Add("HASCHILDREN", typeof(bool));
				dtbooks.Columns.Add("IT_PARENT_KEY", typeof(string));
				dtbooks.Columns.Add("ISHIDDEN", typeof(bool));
				dtbooks.Columns.Add("IMAGE", typeof(string));
				dtbooks.Columns.Add("CANADDNEWNODE", typeof(bool));

				// check if expand node has been passed along.
				if (arrAutoExpandedBookKeys != null)
					dtbooks.Columns.Add("AUTOEXPANDED", typeof(bool));

				string sItemType = String.Empty;
				foreach (DataRow dr in dtbooks.Rows)
				{
					// Has Children?
					bHasChildren = m_App.Item.HasChildContainers(DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]));
					dr["HASCHILDREN"] = bHasChildren;					
					// Bit 4 of NUM1 marks a book as hidden; GetBooks filters on this column.
					dr["ISHIDDEN"] = (DornenoGlobal.ConvertNullToInt32(dr["NUM1"]) & 4) == 4 ? true: false;
					
					// IMAGE PROCESSING
					sItemType = DornenoGlobal.ConvertNullAndTrim(dr["ITEMTYPE_KEY2"]);
					if (String.Compare(sItemType, "CONTAINER") == 0)
						sItemType = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);
					// The path is overwritten whatever type was read, so IMAGE is "container" for
					// every row.
					sItemType = "Images/Tree/container.png";
					sItemType = Path.GetFileNameWithoutExtension(sItemType);
					dr["IMAGE"] = sItemType;
					SetCanAddNewNodeColumnValue(dr);

					if (arrAutoExpandedBookKeys != null)
					{
						// True only for rows whose key is in the supplied list.
						dr["AUTOEXPANDED"] = (arrAutoExpandedBookKeys.IndexOf(DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"])) == -1) ? false : true;
					}
				}
			}
			catch(Exception err)
			{
				Trace.WriteLine(err);
			}

			return dtbooks;
		}

		/// <summary>
		/// Returns the visible child books as XML, with an optional NONE row and an optional
		/// exclusive-documents row; null on failed authorization.
		/// </summary>
		[WebMethod]
		public string GetBooks(string sToken, string sParentKey, bool bIncludeNone, string sRootExclusiveDocumentBookKey)
		{
			try
			{
				if (!InitAndAuthorizeApp(sToken))
					return null;

				DataTable dtBooks = GetBooksFromParent(sParentKey);
				// The view is taken before rows are inserted, but a DataView follows its table, so
				// the inserted rows are filtered with the rest.
				DataView dvBooks = dtBooks.DefaultView;

				if (bIncludeNone)
				{
					DataRow emptyRow = dtBooks.NewRow();
					emptyRow["ITEM_KEY"] = "";
					emptyRow["TEXT1"] = Resources.LoadString("NONE");
					emptyRow["HASCHILDREN"] = false;
					emptyRow["ISHIDDEN"] = false;
					// Inserted at the top so that NONE appears first in the list.
					dtBooks.Rows.InsertAt(emptyRow, 0);
				}

				// add exclusive book when needed.
				if (!String.IsNullOrWhiteSpace(sRootExclusiveDocumentBookKey))
				{
					DataRow excBookRow = dtBooks.NewRow();
					excBookRow["ITEM_KEY"] = sRootExclusiveDocumentBookKey;
					excBookRow["TEXT1"] = m_App.GetDornenoString("STR_EXCLUSIVEDOCS");
					excBookRow["HASCHILDREN"] = false;
					excBookRow["ISHIDDEN"] = false;
					// Position 1 puts it after NONE when that row exists; without NONE it follows
					// the first book, and with an empty table DataRowCollection.InsertAt appends
					// it.
					dtBooks.Rows.InsertAt(excBookRow, 1);
				}

				// Rows with ISHIDDEN true, from NUM1 bit 4, are dropped from the returned table,
				// including hidden hierarchical sub books.
				dvBooks.RowFilter = "ISHIDDEN = false";//chek for invisible/hierarchical subbooks
				return QuanoBexGlobal.DataTableToXml(dvBooks.ToTable());
			}
			catch(Exception err)
			{
				Trace.WriteLine(err);
			}
			return string.Empty;
		}
        
		/// <summary>
		/// Unlike GetBooks, no hidden rows are filtered out and no extra rows are added; the
		/// client's expand list sets AUTOEXPANDED.
		/// </summary>
		[WebMethod]
        public string GetBooksList(string sToken, string sParentKey, ArrayList arrAutoExpandBookKeys)
		{
			try
			{
				if (!InitAndAuthorizeApp(sToken))
					return null;

				return QuanoBexGlobal.DataTableToXml(GetBooksFromParent(sParentKey, arrAutoExpandBookKeys));
			}
			catch(Exception err)
			{
				Trace.WriteLine(err);
			}
			return string.Empty;
		}

        /// <summary>
        /// Adds the custom-function columns only when functions are enabled; m_diContainer must
        /// already hold the book because GetEnabledCustomFunctionList reads its relations.
        /// </summary>
        void GetCustomButtonInformation(string sToken, DataRow drBook, string sItemType)
        {
            object objCustomButtonList = new object();
            if (m_App.Config.FunctionsEnabled)
            {
                drBook.Table.Columns.Add("FUNCTIONSENABLED", typeof(string));
                drBook["FUNCTIONSENABLED"] = "1";

                drBook.Table.Columns.Add("CUSTOMFUNCTIONSLIST", typeof(object));
                CustomFunctionsFormService cfForm = new CustomFunctionsFormService(m_App);
                // The full function list for the type is stored as an XML string in the row.
                objCustomButtonList = QuanoBexGlobal.DataTableToXml(m_App.Item.GetCustomFunctionsUsingType(sItemType));
                drBook["CUSTOMFUNCTIONSLIST"] = objCustomButtonList;

                GetEnabledCustomFunctionList(ref drBook, sItemType);                
            }
        }

        /// <summary>
        /// Stores the keys of linked custom functions as a "|"-terminated string, for example
        /// "a|b|", using the same CF + type + BOOK relation that SaveCustomButtonSettings writes.
        /// </summary>
        private void GetEnabledCustomFunctionList(ref DataRow drBook, string sItemType)
        {
            object objEnabledCustomButtonList = new object();
            drBook.Table.Columns.Add("ENABLEDCUSTOMFUNCTIONS", typeof(object));

            string sRelItemType = "CUSTOMFUNCTION";
            string sRelType = "CF" + sItemType + "BOOK";
            string[] arrCustomFunctionKeys = m_diContainer.GetRelItemKeys(sRelItemType, sRelType, true);
            if (arrCustomFunctionKeys != null && arrCustomFunctionKeys.Length > 0)
            {
                objEnabledCustomButtonList = arrCustomFunctionKeys[0] + "|";
                for (int iCount = 1; iCount < arrCustomFunctionKeys.Length; iCount++)
                {
                    objEnabledCustomButtonList += arrCustomFunctionKeys[iCount] + "|";
                }
            }

            drBook["ENABLEDCUSTOMFUNCTIONS"] = objEnabledCustomButtonList;
        }

        /// <summary>
        /// Adds the VSET_ columns that SaveValidationSettings reads back on save; their values are
        /// filled only when a validation item exists.
        /// </summary>
        private void GetValidationsInformation(DataRow drBook)
        {
            try
            {
                if (m_App.Config.ValidationsEnabled)
                {
                    drBook.Table.Columns.Add("VALIDATIONSENABLED", typeof(string));
                    drBook.Table.Columns.Add("VSET_NUM1_ONLYVALIDATESAVEDITEM", typeof(string));
                    drBook.Table.Columns.Add("VSET_NUM1_DISABLEVALIDATIONS", typeof(string));
                    drBook.Table.Columns.Add("VSET_EXTERNALDLL", typeof(string));
                    drBook.Table.Columns.Add("VSET_VALIDATIONSET", typeof(string));

                    drBook["VALIDATIONSENABLED"] = "1";
                    IGaltaNia diValidation = m_diContainer.ValidationSettings;
                    if (diValidation != null && diValidation.Exists)
                    {
                        drBook["VSET_NUM1_ONLYVALIDATESAVEDITEM"] = diValidation.ItemDataRow["BOL1"];
                        drBook["VSET_NUM1_DISABLEVALIDATIONS"] = diValidation.ItemDataRow["BOL2"];
                        drBook["VSET_VALIDATIONSET"] = diValidation.ItemDataRow["TEXT1"];
                        drBook["VSET_EXTERNALDLL"] = diValidation.ItemDataRow["TEXT2"];
                    }
                }
            }
            catch (Exception err)
            {
                Trace.WriteLine(err);
            }
        }
				
		/// <summary>
		/// Builds the settings screen data: the book's own row with extra columns added whose names
		/// match what SaveBookItemInfo reads on save. Returns the table as XML, or an empty string
		/// when authorization fails or the row was not loaded.
		/// </summary>
		[WebMethod]
		public string GetBookInformation(string sToken, string sUserItemKey)
		{
			DataRow drBook = null;
			try
			{
				if (InitAndAuthorizeApp(sToken))
				{
					m_diContainer = new GaltaNiaContainer(sUserItemKey);
					m_diContainer.Application = m_App;

					drBook = m_diContainer.ItemDataRow;
					string sType =  DornenoGlobal.ConvertNullAndTrim(drBook["ITEMTYPE_KEY2"]).ToUpper();

					// A non-empty StringKey makes the book name read-only in the client.
					if (m_diContainer.StringKey.Length>0)
					{
						drBook.Table.Columns.Add("CONTAINER_NAME_READONLY", typeof(string));
						drBook["CONTAINER_NAME_READONLY"] = "1";
					}

					drBook.Table.Columns.Add("NUM1_HIDE", typeof(string));
					drBook.Table.Columns.Add("NUM1_MAKE_READ_ONLY", typeof(string));
					drBook.Table.Columns.Add("NUM1_DSPBOOK", typeof(string));
					drBook.Table.Columns.Add("NUM1_DONOTLINKCONTACT", typeof(string));
					drBook.Table.Columns.Add("NUM1_LINKADR", typeof(string));
					drBook.Table.Columns.Add("DEF_MAILBOOK", typeof(string));
					drBook.Table.Columns.Add("NUM1_LINKFOL", typeof(string));
					drBook.Table.Columns.Add("NUM1_HIERARCHICAL_BOOK", typeof(string));
                    drBook.Table.Columns.Add("NUM1_MAKEROOTNODEBOOK", typeof(string));
					
					drBook.Table.Columns.Add("PERFORMANCE_OPTION_NONE", typeof(string));

					// Only one of the mandatory-sub-book and placeholder columns is added; the
					// value set near the end relies on the same condition.
					if (m_diContainer != null && m_diContainer.CheckBookProperty(App.BookProperty.bpHierarchicalBook) && m_diContainer.CheckBookProperty(App.BookProperty.bpMandatorySubBook))
						drBook.Table.Columns.Add("NUM1_MANDATORY_SUBBOOK", typeof(string));
					else
						drBook.Table.Columns.Add("NUM1_PLACEHOLDERBOOK", typeof(string));

					// Performance options
					if (String.Compare(DornenoGlobal.ConvertNullAndTrim(drBook["BOL3"]), "1") == 0)
					{
						drBook["BOL4"] = "0";
						drBook["PERFORMANCE_OPTION_NONE"] = "0";
					}
					else if (String.Compare(DornenoGlobal.ConvertNullAndTrim(drBook["BOL4"]), "1") == 0)
					{
						drBook["BOL3"] = "0";
						drBook["PERFORMANCE_OPTION_NONE"] = "0";
					}
					else
					{
						drBook["BOL3"] = "0";
						drBook["BOL4"] = "0";
						drBook["PERFORMANCE_OPTION_NONE"] = "1";
					}

					int iCurrentNum1 = DornenoGlobal.ConvertNullToInt32(drBook["NUM1"]);
					if ((iCurrentNum1 & (int)(App.BookProperty.bpLinkByAddress)) == (int)(App.BookProperty.bpLinkByAddress))
					{
						drBook["NUM1_LINKADR"] = 1;
						drBook["NUM1_DSPBOOK"] = 1;
					}
					if ((iCurrentNum1 & (int)(App.BookProperty.bpLinkByFolder)) == (int)(App.BookProperty.bpLinkByFolder))
						drBook["NUM1_LINKFOL"] = 1;
					if ((iCurrentNum1 & (int)(App.BookProperty.bpHideBook)) == (int)(App.BookProperty.bpHideBook))
						drBook["NUM1_HIDE"] = 1;
					if (m_diContainer.IsHierarchicalBook)
						drBook["NUM1_HIERARCHICAL_BOOK"] = 1;
					if ((iCurrentNum1 & (int)(App.BookProperty.bpDoNotLinkContact)) == (int)(App.BookProperty.bpDoNotLinkContact))
						drBook["NUM1_DONOTLINKCONTACT"] = 1;
					// Starts from "2" or "0" depending on configuration, then the book's own
					// read-only or do-not-write-only property overrides it with "1" or "0".
					if (m_App.Config.MakeHandledReadOnly)
						drBook["NUM1_MAKE_READ_ONLY"] = "2";
					else
						drBook["NUM1_MAKE_READ_ONLY"] = "0";
					if ((iCurrentNum1 & (int)(App.BookProperty.bpReadOnly)) == (int)(App.BookProperty.bpReadOnly))
						drBook["NUM1_MAKE_READ_ONLY"] = "1";
					else if ((iCurrentNum1 & (int)(App.BookProperty.bpDoNotWriteOnly)) == (int)(App.BookProperty.bpDoNotWriteOnly))
						drBook["NUM1_MAKE_READ_ONLY"] = "0";

					// Book location
					drBook.Table.Columns.Add("BOOK_LOCATION", typeof(string));
					drBook["BOOK_LOCATION"] = DornenoGlobal.FirstUpper(m_diContainer.FullBookName);

					
					// Hierachical Book is enabled =>  HIERARCHICAL_ROOT_BOOK
					if ((iCurrentNum1 & (int)App.BookProperty.bpHierarchicalSubBook) == (int)App.BookProperty.bpHierarchicalSubBook)
					{
						drBook.Table.Columns.Add("HIERARCHICAL_ROOT_BOOK", typeof(string));
						drBook["HIERARCHICAL_ROOT_BOOK"] = m_diContainer.HierarchicalRootBookKey;
					}

					if (String.Compare(sType, "FOLDER") == 0 && m_diContainer.RootExclusiveDocumentBook != null && DornenoGlobal.ConvertNullAndTrim(m_diContainer.RootExclusiveDocumentBook.ItemDataRow["ITEMPROFILE_KEY2"]).Length > 0)
					{
						drBook.Table.Columns.Add("ROOT_EXCL_HIERARCHICAL_BOOK", typeof(string));
						drBook["ROOT_EXCL_HIERARCHICAL_BOOK"] = m_diContainer.RootExclusiveDocumentBook.ItemKey;
					}

					// If are we dealing with a folder that is part of a hierarchical book ?
					if (String.Compare(sType, "FOLDER") == 0 && ((iCurrentNum1 & (int)App.BookProperty.bpHierarchicalSubBook) == (int)App.BookProperty.bpHierarchicalSubBook))
					{
						// For a sub book of a hierarchy, the root's default answer book makes the
						// client hide this book's own answer-book setting.
						IGaltaNiaContainer idiRootHierarchicalBook = new GaltaNiaContainer(m_diContainer.HierarchicalRootBookKey, m_App);
						if (idiRootHierarchicalBook != null && !String.IsNullOrWhiteSpace(idiRootHierarchicalBook.DefaultAnswerBook))
						{
							drBook.Table.Columns.Add("HIDE_DEF_ANSWERBOOK", typeof(bool));
							drBook["HIDE_DEF_ANSWERBOOK"] = true;
						}

					}
					
					drBook.Table.Columns.Add("DEF_ANSWERBOOK", typeof(string));
					drBook.Table.Columns.Add("DEF_CONTACTBOOK", typeof(string));
					drBook.Table.Columns.Add("DEF_FOLDERBOOK", typeof(string));
					drBook.Table.Columns.Add("DEF_ADDRESSBOOK", typeof(string));
					drBook.Table.Columns.Add("DEF_BOOK_IN_OTHERBOOKS", typeof(string));
					
					// Folder and address defaults and the list of books that use this one as a
					// default apply only to DOCUMENT and FOLDER books.
					if (("|DOCUMENT|FOLDER|").IndexOf("|"+sType+"|")> -1)
					{
						if (m_diContainer.DefaultFolderBook.Length>0)
							drBook["DEF_FOLDERBOOK"] = m_App.Item.BookName(m_diContainer.DefaultFolderBook);
						
						drBook["DEF_BOOK_IN_OTHERBOOKS"] = GetDefaultBook(sType);

						if (m_diContainer.DefaultAddressBook.Length>0)
							drBook["DEF_ADDRESSBOOK"] = m_App.Item.BookName(m_diContainer.DefaultAddressBook);
					}
					if (m_diContainer.DefaultMailBook.Length > 0)
						drBook["DEF_MAILBOOK"] = m_App.Item.BookName(m_diContainer.DefaultMailBook);
					
					if (m_diContainer.DefaultAnswerBook.Length>0)
						drBook["DEF_ANSWERBOOK"] = m_App.Item.BookName(m_diContainer.DefaultAnswerBook);

					if (String.Compare(sType, "ADDRESS") == 0)
					{
						if (m_diContainer.DefaultContactBook.Length > 0)
							drBook["DEF_CONTACTBOOK"] = m_App.Item.BookName(m_diContainer.DefaultContactBook);
					}
					else if (String.Compare(sType, "LBCATALOG") == 0)
					{
						drBook.Table.Columns.Add("DEF_DELIVERY_BOOKS", typeof(string));
						drBook.Table.Columns.Add("DEF_LIBRARY_CATALOG_BOOKS", typeof(string));

						if (m_diContainer.DefaultDeliveryBook.Length>0)
							drBook["DEF_DELIVERY_BOOKS"] = m_App.Item.BookName(m_diContainer.DefaultDeliveryBook);
						// Written even when no catalog default is set, so BookName is called with
						// an empty key in that case.
						drBook["DEF_LIBRARY_CATALOG_BOOKS"] = m_App.Item.BookName(m_diContainer.DefaultLbCatalogBook);
					
						//new book in other book dropdown list
						drBook["DEF_BOOK_IN_OTHERBOOKS"] = GetDefaultBook(sType);
					}

					
					if (m_diContainer.CheckBookProperty(App.BookProperty.bpHierarchicalBook) && m_diContainer.CheckBookProperty(App.BookProperty.bpMandatorySubBook))
					{
						drBook["NUM1_MANDATORY_SUBBOOK"] = "1";
					}
					else if (m_diContainer.IsPlaceHolderBook)
						drBook["NUM1_PLACEHOLDERBOOK"] = "1";

					// The exclusive-doc profile column is offered only on folders that are not
					// hierarchical sub books and have a root exclusive book; NONE signals that no
					// profile is attached.
					if (String.Compare(sType, "FOLDER") == 0 && !m_diContainer.CheckBookProperty(App.BookProperty.bpHierarchicalSubBook) && m_diContainer.RootExclusiveDocumentBook != null)
					{
						drBook.Table.Columns.Add("EXCLUSIVEDOCPROFILEKEY", typeof(string));
						
						if (DornenoGlobal.ConvertNullAndTrim(m_diContainer.RootExclusiveDocumentBook.ItemDataRow["ITEMPROFILE_KEY2"]).Length>0)
						  drBook["EXCLUSIVEDOCPROFILEKEY"] = m_diContainer.RootExclusiveDocumentBook.ItemProfileKey;
						else
						  drBook["EXCLUSIVEDOCPROFILEKEY"] = "NONE";
					}

					//ALLOWTO_SHARE_BOOKS_IN_COLLABORATION
					if (m_App.Config.CollaborationEnabled || m_App.Config.AnonymizerEnabled)
					{
						// The sharing and anonymization flags are shown only for DOCUMENT books or
						// types that have a relation to DOCUMENT.
						if (String.Compare(sType, "DOCUMENT") == 0 || (m_App.Item.GetRelType(sType, "DOCUMENT").Length > 0))
						{
							drBook.Table.Columns.Add("HASRELATIONWITHDOCUMENTORISDOCUMENT", typeof(string));
							drBook["HASRELATIONWITHDOCUMENTORISDOCUMENT"] = "1";

							drBook.Table.Columns.Add("NUM1_ALLOWTO_SHARE_BOOKS_IN_COLLABORATION", typeof(string));
							drBook["NUM1_ALLOWTO_SHARE_BOOKS_IN_COLLABORATION"] = m_diContainer.CheckBookProperty(App.BookProperty.bpAllowToShareBookInMessaging) == true ? "1" : "0";

							drBook.Table.Columns.Add("NUM1_ALLOWTO_DO_ANONYMIZATION", typeof(string));
							drBook["NUM1_ALLOWTO_DO_ANONYMIZATION"] = m_diContainer.CheckBookProperty(App.BookProperty.bpAllowToDoAnonymizationOnBook) == true ? "1" : "0";
						}
					}

					//ADDRESSROLEOFBOOK
					if (String.Compare(sType, "CONTACT", true) != 0)
					{
						// The address-role flag is offered when a relation to or from ADDRESS
						// exists, in either direction, and never for CONTACT.
						if (m_App.Item.RelTypeExists(sType, "ADDRESS") || m_App.Item.RelTypeExists("ADDRESS", sType))
						{
							drBook.Table.Columns.Add("HASRELATIONWITHADDRESS", typeof(string));
							drBook["HASRELATIONWITHADDRESS"] = "1";

							drBook.Table.Columns.Add("NUM1_ADDRESSROLE", typeof(string));
							drBook["NUM1_ADDRESSROLE"] = m_diContainer.CheckBookProperty(App.BookProperty.bpAddressRoleOfBook) == true ? "1" : "0";
						}
					}
					
					//BOOKMETADATA_PROFILE
					if (m_diContainer.MetaDataBook != null)
					{
						drBook.Table.Columns.Add("BOOKMETADATA_PROFILE", typeof(string));
						drBook["BOOKMETADATA_PROFILE"] = m_diContainer.MetaDataBook.ItemProfileKey;
					}

					if (String.Compare(sType, "FOLDER") == 0)
					{
						drBook.Table.Columns.Add("NUM1_ALWAYS_SAVE_DOCS_IN_THISBOOK", typeof(string));
						if (m_diContainer.AlwaysSaveDocumentsInThisBook)
							drBook["NUM1_ALWAYS_SAVE_DOCS_IN_THISBOOK"] = "1";
					}

					drBook["NUM1_MAKEROOTNODEBOOK"] = m_diContainer.CheckBookProperty(App.BookProperty.bpMakeRootNodeBook) ? "1" : "0";

					drBook.Table.Columns.Add("LOCKED", typeof(string));
					drBook.Table.Columns.Add("ZTCROOTFOLDERBOOK", typeof(string));
					// A locked book's name becomes read-only; the column is added only if the
					// StringKey check did not already add it, since adding a duplicate column
					// throws.
					if (m_diContainer.Locked())
					{
						if (!drBook.Table.Columns.Contains("CONTAINER_NAME_READONLY"))
							drBook.Table.Columns.Add("CONTAINER_NAME_READONLY", typeof(string));
						
						drBook["CONTAINER_NAME_READONLY"] = "1";
						drBook["LOCKED"] = "1";
                        drBook["ZTCROOTFOLDERBOOK"] = String.Compare(m_App.Config.ZtcRootBookKey, m_diContainer.ItemKey, true) == 0 ? "1" : "0";
					}
					else
					{
						drBook["LOCKED"] = "0";
						drBook["ZTCROOTFOLDERBOOK"] = "0";
					}

					//Show MEMOXML parameter                    
					drBook.Table.Columns.Add("NUM1_SHOWMEMOXML", typeof(string));
					drBook["NUM1_SHOWMEMOXML"] = m_diContainer.CheckBookProperty(App.BookProperty.bpMemoXmlEnabled) ? "1" : "0";
					
					//VALIDATIONS
                    GetValidationsInformation(drBook);
					
					//custombuttons
					GetCustomButtonInformation(sToken, drBook, sType);
				}
			}
			catch(Exception err)
			{
				Trace.WriteLine(err);
			}
			if (drBook == null)
				return string.Empty;
			return QuanoBexGlobal.DataTableToXml(drBook.Table);
		}

		/// <summary>
		/// Returns the default workflow of a book as a WORKFLOW XML element; any failure or missing
		/// workflow gives the empty default element instead.
		/// </summary>
		[WebMethod]
		public string GetWorkFlowInformation(string sToken, string sBookItemKey)
		{
			string[] defaultWorkflowKeys;
            string sWorkflow = string.Empty;
			bool bExists = false;
			try
			{
				if (InitAndAuthorizeApp(sToken))
				{
					m_diContainer = new GaltaNiaContainer(sBookItemKey);
					m_diContainer.Application = m_App;

					
					defaultWorkflowKeys = m_diContainer.GetRelItemKeys("DEFAULTWORKFLOWSETTING", "BOOKDEFAULTWORKFLOW", true);

		            GaltaNiaWorkFlow diWorkflow = null;
					if (defaultWorkflowKeys != null)
					{
						// Only the first related default workflow is read.
						diWorkflow = new GaltaNiaWorkFlow(defaultWorkflowKeys[0]);
						diWorkflow.Application = m_App;
						bExists = diWorkflow.Exists;
					}
					if (bExists)
					{		
					    sWorkflow = "<WORKFLOW item_key=\"" + diWorkflow.ItemKey + "\">";
                        sWorkflow += "<TEXT1>"+DornenoGlobal.XmlEncode(DornenoGlobal.ConvertNullAndTrim(diWorkflow.ItemDataRow["TEXT1"]))+"</TEXT1>";
                        sWorkflow += "<TEXT2>" + DornenoGlobal.XmlEncode(DornenoGlobal.ConvertNullAndTrim(diWorkflow.ItemDataRow["TEXT2"])) + "</TEXT2>";

						XmlDocument xmlstate = null;
						if (diWorkflow.Memo.Length>0)
						{	
							xmlstate = new XmlDocument();
							xmlstate.LoadXml(diWorkflow.Memo);
							if (xmlstate.DocumentElement != null)
							{
								// Walks the memo's children backwards so that removing a deleted
								// workflow does not shift the nodes still to be visited; each
								// child's inner XML is used as a workflow key.
								for (int iNode = xmlstate.DocumentElement.ChildNodes.Count - 1; iNode >= 0; iNode--)
								{
									XmlNode xmlNode = xmlstate.DocumentElement.ChildNodes[iNode];
									if (new GaltaNiaWorkFlow(xmlNode.InnerXml, m_App).IsWorkflowDeleted)
									{
										xmlstate.DocumentElement.RemoveChild(xmlNode);
									}
								}
							    sWorkflow += xmlstate.InnerXml;
							}
						}
						
						// A missing date becomes DateTime.MinValue and is sent as an empty DATE1
						// element.
						DateTime tidate1 = DornenoGlobal.ConvertNullToDate(diWorkflow.ItemDataRow["DATE1"]);
                        if (tidate1 != DateTime.MinValue)
                            sWorkflow += "<DATE1>" + DornenoGlobal.TimestampString(tidate1) + "</DATE1>";
						else
							sWorkflow +="<DATE1></DATE1>";
					
						int iTINum2 = DornenoGlobal.ConvertNullToInt32(diWorkflow.ItemDataRow["NUM2"]);
                        sWorkflow += "<NUM2>" + iTINum2.ToString() + "</NUM2>";
                        sWorkflow += "</WORKFLOW>";
					}
					else
				    {                        				
				        return GetDefaultWorkflowSettngs();						
					}
					
					return sWorkflow;
				}
			}
			catch(Exception err)
			{
				Trace.WriteLine(err);
			}

            return GetDefaultWorkflowSettngs();

		}
        /// <summary>
        /// Same element shape as GetWorkFlowInformation with empty values and NUM2 of 0, so the
        /// client can parse either result the same way.
        /// </summary>
        private string GetDefaultWorkflowSettngs()
        {
            string sDefaultWorkflow = "<WORKFLOW item_key=\"\">";
            sDefaultWorkflow += "<TEXT1></TEXT1>";
            sDefaultWorkflow += "<TEXT2></TEXT2>";
            sDefaultWorkflow += "<MEMO></MEMO>";
            sDefaultWorkflow += "<DATE1></DATE1>";
            sDefaultWorkflow += "<NUM2>" + 0.ToString() + "</NUM2>";
            sDefaultWorkflow += "</WORKFLOW>";	

            return sDefaultWorkflow;
        }
        /// <summary>
        /// Links or unlinks per-field formulas from child nodes of the first root node; returns
        /// whether any link changed.
        /// </summary>
        private bool SaveBookFormulas(string sBookKey, string sXML)
        {
			bool bChanged = false;
			try
			{
                // Declared outside the loop, so a node that lacks one of the elements reuses the
                // value read from the previous node.
                string sItemFieldKey = "";
                string sFormula1 = "";
                string sFormula2 = "";
                string sSeparator_Value = "";

				XmlDocument oXmlDoc = new XmlDocument();
				oXmlDoc.LoadXml(sXML);
				XmlNode xmlRoot = oXmlDoc.ChildNodes[0];

				for (int iIndex = 0; iIndex < xmlRoot.ChildNodes.Count; iIndex++)
				{
					XmlNode oXmlNode = xmlRoot.ChildNodes[iIndex];

					if (oXmlNode.SelectSingleNode("ITEMFIELD_KEY") != null)
						sItemFieldKey = oXmlNode.SelectSingleNode("ITEMFIELD_KEY").InnerText;
                    if (oXmlNode.SelectSingleNode("FORMULA1") != null)
						sFormula1 = oXmlNode.SelectSingleNode("FORMULA1").InnerText;
                    if (oXmlNode.SelectSingleNode("FORMULA2") != null)
						sFormula2 = oXmlNode.SelectSingleNode("FORMULA2").InnerText;
					if (oXmlNode.SelectSingleNode("SEPARATOR_VALUE") != null)
						sSeparator_Value = oXmlNode.SelectSingleNode("SEPARATOR_VALUE").InnerText;
					
					//If formula string is empty then unlink the book formula
					if (sFormula1.Length == 0 && sFormula2.Length == 0 && sSeparator_Value.Length == 0)
						bChanged = m_diContainer.UnLinkBookFormula(sItemFieldKey) || bChanged;
					else
                        bChanged = m_diContainer.LinkBookFormula(sItemFieldKey, sFormula1, sSeparator_Value, sFormula2) || bChanged;
				}

			}
			catch(Exception err)
			{
				Trace.WriteLine(err);
			}
            return bChanged;
        }

		[WebMethod]
		public string[] GetFormulaSeparators(string sToken)
		{
			// Index 0 holds the default separator ","; index 1 holds an XML table of the extra
			// separator choices and stays empty when authorization fails.
			string[] _arSepatatorNodes = new string[2];
			_arSepatatorNodes[0] = ",";
			_arSepatatorNodes[1] = "";
			try
			{
				if (!InitAndAuthorizeApp(sToken))
					return _arSepatatorNodes;

				_arSepatatorNodes[1] = _arSepatatorNodes[1] + "<?xml version='1.0' encoding='utf-16'?>";
				_arSepatatorNodes[1] = _arSepatatorNodes[1] + "<SEPARATORS>";
				_arSepatatorNodes[1] = _arSepatatorNodes[1] + "<cols><col name='ITEM_KEY' type='String'/><col name='TEXT1' type='String'/></cols>";
				_arSepatatorNodes[1] = _arSepatatorNodes[1] + "<rows>";
				_arSepatatorNodes[1] = _arSepatatorNodes[1] + "<row><ITEM_KEY>/</ITEM_KEY><TEXT1>/</TEXT1></row>";
				_arSepatatorNodes[1] = _arSepatatorNodes[1] + "<row><ITEM_KEY>:</ITEM_KEY><TEXT1>:</TEXT1></row>";
				_arSepatatorNodes[1] = _arSepatatorNodes[1] + "<row><ITEM_KEY>-</ITEM_KEY><TEXT1>-</TEXT1></row>";
				_arSepatatorNodes[1] = _arSepatatorNodes[1] + "</rows>";
				_arSepatatorNodes[1] = _arSepatatorNodes[1] + "</SEPARATORS>";					
	
				return _arSepatatorNodes;
			}
			catch(Exception err)
			{
				Trace.WriteLine(err);
			}
			return _arSepatatorNodes;
		}

		/// <summary>
		/// Returns -1 on failed authorization or error, otherwise the container's highest sequence
		/// number.
		/// </summary>
		[WebMethod]
		public int GetMaximumSequenceNumber(string sToken, string sBookKey)
		{	
			int res = -1;
			try
			{
				if (InitAndAuthorizeApp(sToken))
				{
					m_diContainer = new GaltaNiaContainer(sBookKey);
					m_diContainer.Application = m_App;
					res = m_diContainer.GetMaximumSequenceNumber();
				}
			}
			catch(Exception err)
			{
				Trace.WriteLine(err);
			}
			return res;
		}
   
		[WebMethod]
		public int GetNextHighestSequenceNumber(string sToken, string sBookKey)
		{
			// Same -1 failure convention as GetMaximumSequenceNumber.
			int res = -1;
			try
			{
				if (InitAndAuthorizeApp(sToken))
				{
					m_diContainer = new GaltaNiaContainer(sBookKey);
					m_diContainer.Application = m_App;
					res = m_diContainer.GetNextHighestSequenceNumber();
				}
			}
			catch(Exception err)
			{
				Trace.WriteLine(err);
			}
			return res;
		}

		[WebMethod]
		public int SetNewSequenceNumber(string sToken, string sBookKey, int iPrevSequenceNumber, int iNewSequenceNumber)
		{
			// Result codes: -1 when the book does not exist, 1 when the sequence number moved, 0
			// when the move failed, authorization failed or an exception occurred.
			int res = 0;
			try
			{
				if (InitAndAuthorizeApp(sToken))
				{
					m_App.Audit.Data.StartAuditTransaction(sBookKey, "ITEM");
					m_diContainer = new GaltaNiaContainer(sBookKey);
					m_diContainer.Application = m_App;
					if (!m_diContainer.Exists)
						res = -1;
					else if (m_diContainer.SetNewSequenceNumber(iPrevSequenceNumber, iNewSequenceNumber))
						res = 1;
					else
						res = 0;
					m_App.Audit.Data.CommitAuditTransaction(null);
				}
			}
			catch(Exception err)
			{
				Trace.WriteLine(err);
			}
			return res;
		}

		/// <summary>
		/// Keeps at most one default-book link of the given relation type: a different existing
		/// first link is unlinked and audited, then the new key is linked and audited; an empty key
		/// only unlinks.
		/// </summary>
		void LinkUnlinkDefaultBook(string sDefaultBookKey, string sRelItemType, string sRelType, bool bIsParent)
		{
			bool bLinkIsNeeded = true;
			
			try
			{
				string[] xItemKeys = m_diContainer.GetRelItemKeys(sRelItemType, sRelType, bIsParent);
				if (xItemKeys != null)
				{
					if (String.Compare(sDefaultBookKey, xItemKeys[0]) == 0)
						bLinkIsNeeded = false;
					else
					{
						// Link and unlink use the reverse of bIsParent, while the lookup above
						// uses it as given.
						m_diContainer.UnlinkItemByKey(xItemKeys[0], sRelType, !bIsParent);
						m_App.Audit.Data.AddAuditData("BOOKKEY", xItemKeys[0], "UNLINKDEFAULTBOOK", sRelType);
					}
				}

				if (sDefaultBookKey.Length != 0 & bLinkIsNeeded)
				{
					m_diContainer.LinkItemByKey(sDefaultBookKey, sRelType, !bIsParent);
					m_App.Audit.Data.AddAuditData("BOOKKEY", sDefaultBookKey, "LINKDEFAULTBOOK", sRelType);
				}
			}
			catch(Exception err)
			{
				Trace.WriteLine(err);
			}
		}

		//Copies or Moves the container to another parent container
		[WebMethod]
		public bool CopyOrMoveContainer(string sToken, string sXML)
		{
            bool bSuccess = false;
			try
			{
                if (InitAndAuthorizeApp(sToken) && sXML != null && sXML.Length > 0)
				{
					// The posted XML is decoded first, then parsed; a root element with an item
					// child carrying the source, destination and action attributes is expected.
					XmlDocument oXmlDoc = DornenoGlobal.CreateXmlDocument(DornenoGlobal.XmlDecode(sXML), true, true);
					if (oXmlDoc != null)
					{
						string sSourceContainerKey = string.Empty;
						string sDestinationContainerKey = string.Empty;
						string sAction = string.Empty;
						XmlNode xmlItemNode = oXmlDoc.DocumentElement.SelectSingleNode("item");
						if (xmlItemNode != null)
						{
							if (xmlItemNode.Attributes["sourceContainerKey"] != null)
								sSourceContainerKey = xmlItemNode.Attributes["sourceContainerKey"].Value;
							if (xmlItemNode.Attributes["destinationContainerKey"] != null)
								sDestinationContainerKey = xmlItemNode.Attributes["destinationContainerKey"].Value;
							if (xmlItemNode.Attributes["action"] != null)
								sAction = xmlItemNode.Attributes["action"].Value;
						}

						//Do copy and move
						if (sSourceContainerKey.Length>0 && sDestinationContainerKey.Length>0 && sAction.Length>0)
						{
							IGaltaNiaContainer diSource = new GaltaNiaContainer(sSourceContainerKey, m_App);
							if (diSource != null)
							{
								m_App.Audit.Data.StartAuditTransaction(sSourceContainerKey, "ITEM");
								m_App.Audit.Data.AddAuditData("SourceBook|TargetBook", diSource.Title + "|" + sDestinationContainerKey, sAction, sSourceContainerKey);
								// MOVE, compared case-insensitively, moves the container; any
								// other non-empty action copies it.
								if (String.Compare(sAction, "MOVE", true) == 0)
								{
									bool bUsedFlag = false;
									bSuccess = diSource.MoveItem(sDestinationContainerKey, ref bUsedFlag);
									if (bSuccess)
									{
										// Called only after a successful move, on the source
										// container's application.
										diSource.Application.Item.GetAllContainersWithChildContainers(true);	
									}
								}
								else
								{
									bSuccess = diSource.CopyContainer(sDestinationContainerKey);
								}
								m_App.Audit.Data.CommitAuditTransaction(null);
							}
						}
					}
				}
			}
			catch(Exception err)
			{
				Trace.WriteLine(err);
			}
            return bSuccess;
		}

        /// <summary>
        /// Returns the books under the ONDERHOUDMENU parent whose key has a WORKFLOWINSTANCE
        /// relation type, as XML.
        /// </summary>
        [WebMethod]
        public string GetMainBooks(string sToken)
        {
		    string sData = string.Empty;
            try
            {
		        DataTable dtbooks;

                string sWhere = string.Empty;

                if (InitAndAuthorizeApp(sToken))
                {
                    dtbooks = this.GetBooksFromParent("ONDERHOUDMENU");

                    if (dtbooks != null && dtbooks.Rows.Count > 0)
                    {
                        string sKey = string.Empty;
                        foreach (DataRow dr in dtbooks.Rows)
                        {
                            sKey = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);
                            // Each qualifying key is added as an encoded "ITEM_KEY = key" term
                            // joined with OR, which becomes the view's row filter.
                            if (!string.IsNullOrEmpty(QuanoBexGlobal.Application.Item.GetRelType(sKey, "WORKFLOWINSTANCE")))
                                DornenoGlobal.AddStringToList(ref sWhere, "ITEM_KEY = " + m_App.DataConn.SqlEncode(sKey), " OR ");
                        }

                        dtbooks.DefaultView.RowFilter = sWhere;
                    }

                    sData = QuanoBexGlobal.DataTableToXml(dtbooks.DefaultView.ToTable());
                }
            }
            catch (Exception err)
            {
                Trace.WriteLine(err);
            }

            return sData;
        }
	}
}
