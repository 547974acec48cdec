using System;
using System.Xml.Serialization;
using System.Diagnostics;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using Dorneno.EvdaBex;


namespace Dorneno.GaltaNias
{
	/// <summary>
	///		This class extends the items by adding functions that need a link to DORNENO
	/// </summary>
	public partial class OGaltaNia : IGaltaNia
	{
		/// <summary>
		///		Find the main linked item for this item
		///		the item can be of type FOLDER/ADDRESS/CONTACT
		/// </summary>
		/// <param name="sLinkedItemType">The type of the linked item FOLDER, ADDRESS or CONTACT</param>
		/// <returns>The item key</returns>
		public string MainLinkedItemKey(string sLinkedItemType)
		{
			string		sLinkKey			= "";
			string		sLinkRel			= "";

			switch (sLinkedItemType)
			{
				case "FOLDER":
					// FolderTableField returns the column of this item that holds the folder key
					// and, through sTable, the folder field it is compared with. If either is
					// empty, no folder lookup is done.
					string	sLinkCol			= FolderTableField(out string sTable);

					if (sLinkCol.Length > 0 && sTable.Length > 0)
					{
						// For item types other than DOCUMENT and FOLDER, sLinkRel stays empty and
						// is passed on as is.
						switch(ItemType)
						{
							case "DOCUMENT":
								sLinkRel	= "FOLDERDOC1";
								break;
							case "FOLDER":
								sLinkRel	= "FOLDERFOLD";
								break;
						}

						// The stored column value is encoded before it is put into the filter
						// text, and an empty value skips the lookup.
						sLinkKey			= DornenoGlobal.ConvertNullAndTrim(ItemDataRow[sLinkCol]);
						if (sLinkKey.Length > 0)
							sLinkKey		= m_App.Item.FindParentItem(ItemKey, "FOLDER", sLinkRel, sTable + "=" + m_App.DataConn.SqlEncode(sLinkKey));
					}
					break;
				case "ADDRESS":
				case "CONTACT":
					// Have to do it in 2 steps. find address then find contact 
					// because the guaranteed index isn't surname but company + surname
					string		sCompany;

					sCompany				= DornenoGlobal.ConvertNullAndTrim(ItemDataRow["COMPANY"]);
					if (sCompany.Length > 0)
					{
						switch(ItemType)
						{
							case "DOCUMENT":
								sLinkRel	= "ADDRESSDOC1";
								break;
							case "FOLDER":
								sLinkRel	= "ADDRESSFOLD";
								break;
							case "DSPITEM":
								sLinkRel	= "DSPADDRESS";
								break;
						}
				
						// The trailing wildcard makes this a prefix match. A stored company "Acme"
						// also matches a parent "Acme Ltd".
						sLinkKey			= m_App.Item.FindParentItem(ItemKey, "ADDRESS", sLinkRel, "COMPANY LIKE " + m_App.DataConn.SqlEncode(sCompany + m_App.DataConn.SqlWildcard));
					
						// A contact is only searched under the address that was found. If SURNAME
						// is empty, no contact is picked, so the result is empty rather than the
						// address key.
						if (sLinkKey.Length > 0 && string.Compare(sLinkedItemType, "CONTACT") == 0)
						{
							string	sValue	= DornenoGlobal.ConvertNullAndTrim(ItemDataRow["SURNAME"]);
                        
							if(sValue.Length == 0)
								sLinkKey	= string.Empty;
							else
							    sLinkKey	= m_App.Item.FindChildItem(sLinkKey, "CONTACT", "SURNAME LIKE " + m_App.DataConn.SqlEncode(sValue + m_App.DataConn.SqlWildcard), false);
						}
					}

					// When the company step finds nothing, a contact is looked up directly through
					// a contact relation, but only if AllowMultiConBook is set. Otherwise the
					// result stays empty.
					if (sLinkKey.Length == 0 && string.Compare(sLinkedItemType, "CONTACT") == 0)
					{
						string	sValue	= DornenoGlobal.ConvertNullAndTrim(ItemDataRow["SURNAME"]);
						if(m_App.Config.AllowMultiConBook)
						{
							// CONTACTDOC2 is the default, so item types not listed below
							// (including DOCUMENT) use it.
							sLinkRel			= "CONTACTDOC2";

							switch(ItemType)
							{
								case "FOLDER":
									sLinkRel	= "CONTACTFOLD2";
									break;
								case "LBCATALOG":
									sLinkRel	= "CONTACTLBCAT";
									break;
								case "DSPITEM":
									sLinkRel	= "CONTACTDSP2";
									break;
							}
							sLinkKey			= m_App.Item.FindParentItem(ItemKey, "CONTACT", sLinkRel, "SURNAME LIKE " + m_App.DataConn.SqlEncode(sValue + m_App.DataConn.SqlWildcard));
						}
					}
					break;
			}
			
			return sLinkKey;
		}

		/// <summary>
		///		This function builds the Itemreference for display
		/// </summary>
		/// <returns>
		///		The reference
		/// </returns>
		public string GetActItemReference()
		{
			return GetActItemReference(false);
		}

		/// <summary>
		///		This function builds the Itemreference for display
		/// </summary>
		/// <param name="bSeqOrMarkFirst">if the IT_SEQUENCE or MARK must be displayed first</param>
		/// <returns>
		///		The reference
		/// </returns>
		public  string GetActItemReference(bool bSeqOrMarkFirst)
		{
			// The cached reference is stored per value of bSeqOrMarkFirst, so the two orderings
			// never overwrite each other. An empty or missing context entry clears
			// m_sActItemReference so the reference is rebuilt below.
			if (DornenoGlobal.ConvertNullAndTrim(DisplayContext[string.Format("{0}-{1}", "ActItemReference", bSeqOrMarkFirst)]).Length == 0 && m_sActItemReference.Length > 0)
				m_sActItemReference = string.Empty;
			else
				m_sActItemReference		= DornenoGlobal.ConvertNullAndTrim(DisplayContext[string.Format("{0}-{1}", "ActItemReference", bSeqOrMarkFirst)]);

			if (m_sActItemReference.Length == 0)
			{
				string		sFormat		= "{0} - {1}";	// default
				if (bSeqOrMarkFirst)
					sFormat	= "{1} - {0}";
				string		sParent		= ParentItem;
				// While an item is being moved in a hierarchical book, the book name is taken from
				// IT_PARENT_KEY in the data row rather than from ParentItem.
				if (DornenoGlobal.ConvertNullToBool(DisplayContext["MOVEITEM"]))
				{
					if (Container.IsHierarchicalBook)
						sParent		= DornenoGlobal.ConvertNullAndTrim(ItemDataRow["IT_PARENT_KEY"]);
				}
				String sItemRef = GetActItemReferenceWithoutBookName();
				string		sReference	;
				string sBookName;
				// Books flagged NoItemReferences get only the plain book name, without the
				// item-specific part that FullBookName adds.
				if ((ParentBookProperties & App.BookProperty.NoItemReferences) == App.BookProperty.NoItemReferences)
				{
					sBookName	=  Application.Item.BookName(sParent);
				}
				else
				{
					sBookName =  Application.Item.FullBookName(sParent, ItemKey);
				}

				// With the default format, book "Letters" and sequence 42 give "Letters -    42".
				// With bSeqOrMarkFirst set, they give "   42 - Letters".
				sReference		=  string.Format (sFormat , sBookName, sItemRef);
				m_sActItemReference		= sReference;
				DisplayContext[string.Format("{0}-{1}", "ActItemReference", bSeqOrMarkFirst)] = sReference;
			}
			return m_sActItemReference;
		}

		/// <summary>
		///		This function builds the Itemreference for display
		/// </summary>
		/// <returns>
		///		The reference
		/// </returns>
		public string GetActItemReferenceWithoutBookName()
		{
			try
			{
				// The value is computed once and then reused. It is not cleared here, so later
				// changes to the data row are not picked up.
				if (m_sActItemReferenceWithoutBook.Length == 0)
				{
					// Folders show MARK instead of the sequence only when UseMark is configured.
					// The comparison is case-sensitive, while the switch below uses upper case.
					if (string.Compare(ItemType, "FOLDER") == 0 && Application.Config.UseMark)
					{
						m_sActItemReferenceWithoutBook  = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["MARK"]);
					}
					else
					{
						switch(ItemType.ToUpper())
						{
							case "BLOB":
								m_sActItemReferenceWithoutBook	= DornenoGlobal.ConvertNullAndTrim(ItemDataRow["SUBJECT2"]);
								break;
							case "ADDRESS":
								m_sActItemReferenceWithoutBook	= DornenoGlobal.ConvertNullAndTrim(ItemDataRow["COMPANY"]);
								break;
							case "CONTACT":
								m_sActItemReferenceWithoutBook	= DornenoGlobal.ConvertNullAndTrim(ItemDataRow["SURNAME"]);
								break;
							default:
								m_sActItemReferenceWithoutBook	= DornenoGlobal.ConvertNullAndTrim(ItemDataRow["IT_SEQUENCE"]);
								// The sequence is right-aligned to five characters so references
								// line up. For example, "42" becomes "   42". Longer values are
								// left as they are.
								m_sActItemReferenceWithoutBook  = m_sActItemReferenceWithoutBook.PadLeft(5);
								break;
						}
					}
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			
			return m_sActItemReferenceWithoutBook;
		}

		/// <summary>
		///		Sets The ItemList to the items of the selected type that are direct children
		///		of the actual item.
		/// </summary>
		public virtual void SetItemFromParent(string sChildType)
		{
			SetItemFromParent(sChildType, "", -1, -1);
		}

		/// <summary>
		///		Sets The ItemList to the items of the selected type that are direct children
		///		of the actual item.
		/// </summary>
		/// <param name="iStartRecord">The record to start the list (first=0), -1=start with the first record</param>
		/// <param name="iMaxRecords">The maximum number of records to load, -1=no limit</param>
		public virtual void SetItemFromParent(string sChildType, int iStartRecord, int iMaxRecords)
		{
			SetItemFromParent(sChildType, "", iStartRecord, iMaxRecords);
		}

		/// <summary>
		///		Sets The ItemList to the items of the selected type that are direct children
		///		of the actual item.
		/// </summary>
		public virtual void SetItemFromParent(string sChildType, string sRelType)
		{
			SetItemFromParent(sChildType, sRelType, -1, -1);
		}

		/// <summary>
		///		Sets The ItemList to the items of the selected type that are direct children
		///		of the actual item.
		/// </summary>
		public virtual void SetItemFromParent(string sChildType, string sRelType, Dorneno.GaltaNia.GaltaNia.ItemIncludeDeletedRecords idrIncludeDeleted)
		{
			SetItemFromParent(sChildType, sRelType, -1, -1, idrIncludeDeleted);
		}

		/// <summary>
		///		Sets The ItemList to the items of the selected type that are direct children
		///		of the actual item.
		/// </summary>
		/// <param name="iStartRecord">The record to start the list (first=0), -1=start with the first record</param>
		/// <param name="iMaxRecords">The maximum number of records to load, -1=no limit</param>
		public virtual void SetItemFromParent(string sChildType, string sRelType, int iStartRecord, int iMaxRecords)
		{
			// Overloads that take no flag include deleted records.
			SetItemFromParent(sChildType, sRelType, iStartRecord, iMaxRecords, Dorneno.GaltaNia.GaltaNia.ItemIncludeDeletedRecords.IncludeDeletedRecords);
		}

		/// <summary>
		///		Sets The ItemList to the items of the selected type that are direct children
		///		of the actual item.
		/// </summary>
		/// <param name="iStartRecord">The record to start the list (first=0), -1=start with the first record</param>
		/// <param name="iMaxRecords">The maximum number of records to load, -1=no limit</param>
		public virtual void SetItemFromParent(string sChildType, string sRelType, int iStartRecord, int iMaxRecords , Dorneno.GaltaNia.GaltaNia.ItemIncludeDeletedRecords idrIncludeDeleted)
		{
			// The relation is always read with the current item as parent.
			SetItemFromRel(sChildType, sRelType, true, iStartRecord, iMaxRecords, idrIncludeDeleted);
		}

		/// <summary>
		///		Sets The ItemList to the items of the selected type that are direct children
		///		of the actual item. The relation is executed via the table defined in the docstucture.rel using the alias given in sTabelAlias
		/// </summary>
		/// <param name="iStartRecord">The record to start the list (first=0), -1=start with the first record</param>
		/// <param name="iMaxRecords">The maximum number of records to load, -1=no limit</param>
		public virtual void SetItemFromParent(string sChildType, string sRelType, int iStartRecord, int iMaxRecords , Dorneno.GaltaNia.GaltaNia.ItemIncludeDeletedRecords idrIncludeDeleted, string sTableAlias)
		{
			SetItemFromRel(sChildType, sRelType, true, iStartRecord, iMaxRecords, idrIncludeDeleted, sTableAlias);
		}

		/// <summary>
		///		Sets The ItemList to the items of the selected type that are linked
		///		to current item.
		/// </summary>
		/// <param name="sRelItemType">The itemtype of the related items to load</param>
		/// <param name="sItemRelType">The relation type to use</param>
		/// <param name="bRelItemIsChild">Are the related items children of the current item</param>
		/// <param name="iStartRecord">The record to start the list (first=0), -1=start with the first record</param>
		/// <param name="iMaxRecords">The maximum number of records to load, -1=no limit</param>
		public virtual void SetItemFromRel(string sRelItemType, string sItemRelType, bool bRelItemIsChild, int iStartRecord, int iMaxRecords)
		{
			SetItemFromRel(sRelItemType, sItemRelType, bRelItemIsChild, iStartRecord, iMaxRecords, Dorneno.GaltaNia.GaltaNia.ItemIncludeDeletedRecords.IncludeDeletedRecords, "");
		}
	}

	
}
