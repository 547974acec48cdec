namespace Dorneno.GaltaNias {
	using System;
	using System.Data;
	using System.Threading;
	using Dorneno.EvdaBex;
	using Dorneno.EvdaBex.Db;
	using Dorneno.EvdaBex.Orm.Model;
	using Item = Dorneno.EvdaBex.Orm.Model.Item;
	using Dorneno.DornenoApp;
	using Dorneno.GaltaNia;

	using Dorneno.EvdaBex.PerformanceCounters;

	/// <summary>
	/// This is the base class for all generic GaltaNia classes with the
	/// prefix "O". 
	/// </summary>
	public partial class OGaltaNia : IGaltaNia {

		/// <summary>
		/// Append the default columns in a table to a comma separated string list
		/// </summary>
		/// <param name="dslFieldList"></param>
		/// <param name="sItemType"></param>
		/// <param name="sTablePrefix"></param>
		public void AddDefaultFields(DornenoStringList dslFieldList, string sItemType, string sTablePrefix) {
			dslFieldList.AddStringToList(sTablePrefix + "ITEM_TIMESTAMP");
			dslFieldList.AddStringToList(sTablePrefix + "ITEM_CREATED");
			dslFieldList.AddStringToList(sTablePrefix + "ITEMTYPE_KEY");
			dslFieldList.AddStringToList(sTablePrefix + "IT_PARENT_KEY");

			switch (sItemType) {
				case "ACTIVITY":
					dslFieldList.AddStringToList(sTablePrefix + "URL");
					dslFieldList.AddStringToList(sTablePrefix + "BOL1");
					
					// Blob Required
					dslFieldList.AddStringToList(sTablePrefix + "BOL3");

					// Date of Receipt
					dslFieldList.AddStringToList(sTablePrefix + "DATE4");
					break;
				case "USRINFO":

					// User ID
					dslFieldList.AddStringToList(sTablePrefix + "BOL3");
					// Is Active
					dslFieldList.AddStringToList(sTablePrefix + "BOL4");
					// Is Administrator
					dslFieldList.AddStringToList(sTablePrefix + "BOL5");
					// Max No of Sessions
					dslFieldList.AddStringToList(sTablePrefix + "NUM1");
					// Inactivity Timeout
					dslFieldList.AddStringToList(sTablePrefix + "NUM2");
					// Session Days to Disable
					dslFieldList.AddStringToList(sTablePrefix + "NUM3");
					// Exchange User Mailbox Delegate
					dslFieldList.AddStringToList(sTablePrefix + "NUM4");
					// Credentials
					dslFieldList.AddStringToList(sTablePrefix + "NUM5");
					// Last Name
					dslFieldList.AddStringToList(sTablePrefix + "TEXT2");
					// First Name
					dslFieldList.AddStringToList(sTablePrefix + "TEXT7");
					// Initials
					dslFieldList.AddStringToList(sTablePrefix + "TEXT8");
					// Password
					dslFieldList.AddStringToList(sTablePrefix + "TEXT9");
					// EMail
					dslFieldList.AddStringToList(sTablePrefix + "ITEMPROFILE_KEY2");
					dslFieldList.AddStringToList(sTablePrefix + "BOL1");
					// User group
					dslFieldList.AddStringToList(sTablePrefix + "ITEMPROFILE_KEY");
					// Only logged use
					dslFieldList.AddStringToList(sTablePrefix + "BOL7");
					break;
				case "BLOB":
					dslFieldList.AddStringToList(sTablePrefix + "SUBJECT1");
					dslFieldList.AddStringToList(sTablePrefix + "SUBJECT2");
					dslFieldList.AddStringToList(sTablePrefix + "NUM4");
					// is active revision
					dslFieldList.AddStringToList(sTablePrefix + "BOL8");
					// mime type
					dslFieldList.AddStringToList(sTablePrefix + "TEXT6");
					// Content type
					dslFieldList.AddStringToList(sTablePrefix + "ITEMTYPE_KEY2");
					dslFieldList.AddStringToList(sTablePrefix + "BOL7");
					break;
				case "SCAN":
					dslFieldList.AddStringToList(sTablePrefix + "TEXT8");
					dslFieldList.AddStringToList(sTablePrefix + "TEXT2");
					dslFieldList.AddStringToList(sTablePrefix + "BOL2");
					dslFieldList.AddStringToList(sTablePrefix + "IT_SEQUENCE");
					dslFieldList.AddStringToList(sTablePrefix + "NUM1");
					dslFieldList.AddStringToList(sTablePrefix + "NUM4");
					dslFieldList.AddStringToList(sTablePrefix + "NUM5");
					dslFieldList.AddStringToList(sTablePrefix + "SUBJECT2");
					break;
				case "DECISION":
					dslFieldList.AddStringToList(sTablePrefix + "BOL1");
					break;
				case "ADMINLEVEL":
					dslFieldList.AddStringToList(sTablePrefix + "TEXT1");
					break;
				case "FASTMENUBLOCK":
					dslFieldList.AddStringToList(sTablePrefix + "TEXT1");
					dslFieldList.AddStringToList(sTablePrefix + "TEXT2");
					dslFieldList.AddStringToList(sTablePrefix + "TEXT3");
					dslFieldList.AddStringToList(sTablePrefix + "TEXT4");
					dslFieldList.AddStringToList(sTablePrefix + "BOL1");
					dslFieldList.AddStringToList(sTablePrefix + "BOL2");
					dslFieldList.AddStringToList(sTablePrefix + "NUM1");
					dslFieldList.AddStringToList(sTablePrefix + "NUM2");
					dslFieldList.AddStringToList(sTablePrefix + "NUM3");
					break;
				case "WORKFLOWLINK":
					dslFieldList.AddStringToList(sTablePrefix + "NUM1");
					dslFieldList.AddStringToList(sTablePrefix + "NUM2");
					dslFieldList.AddStringToList(sTablePrefix + "NUM3");
					dslFieldList.AddStringToList(sTablePrefix + "BOL1");
					dslFieldList.AddStringToList(sTablePrefix + "NUM5");
					break;
				case "USRAGENDA":
					dslFieldList.AddStringToList(sTablePrefix + "DATE1");
					break;
				case "WORKFLOW":
					dslFieldList.AddStringToList(sTablePrefix + "SUBJECT1");
					dslFieldList.AddStringToList(sTablePrefix + "BOL1");
					dslFieldList.AddStringToList(sTablePrefix + "BOL3");
					break;
				case "ADDRESSTYPE":
					dslFieldList.AddStringToList(sTablePrefix + "SUBJECT1");
					break;
				case "CONTAINER":
					dslFieldList.AddStringToList(sTablePrefix + "ITEMPROFILE_KEY");
					dslFieldList.AddStringToList(sTablePrefix + "ITEMPROFILE_KEY2");
					dslFieldList.AddStringToList(sTablePrefix + "ITEMTYPE_KEY2");
					dslFieldList.AddStringToList(sTablePrefix + "TEXT1");
					// Active archived files
					dslFieldList.AddStringToList(sTablePrefix + "BOL9");
					// Rename file when copy to rec-level
					dslFieldList.AddStringToList(sTablePrefix + "BOL8");
					// Max No of Versions
					dslFieldList.AddStringToList(sTablePrefix + "NUM1");
					// Use seqency
					dslFieldList.AddStringToList(sTablePrefix + "IT_SEQUENCE");
					if (m_App.IsAdminApp) {
						// Require Reason
						dslFieldList.AddStringToList(sTablePrefix + "BOL7");
						dslFieldList.AddStringToList(sTablePrefix + "URL");
						// Active
						dslFieldList.AddStringToList(sTablePrefix + "BOL2");
						dslFieldList.AddStringToList(sTablePrefix + "BOL3");
					}
					break;
				case "DOCUMENT":
					dslFieldList.AddStringToList(sTablePrefix + "SUBJECT1");
					break;
				case "WORKFLOWLINKINSTANCE":
					dslFieldList.AddStringToList(sTablePrefix + "DATE1");
					dslFieldList.AddStringToList(sTablePrefix + "DATE2");
					dslFieldList.AddStringToList(sTablePrefix + "TEXT3");
					dslFieldList.AddStringToList(sTablePrefix + "TEXT5");
					dslFieldList.AddStringToList(sTablePrefix + "MARK");
					dslFieldList.AddStringToList(sTablePrefix + "TEXT7");
					dslFieldList.AddStringToList(sTablePrefix + "TEXT9");
					dslFieldList.AddStringToList(sTablePrefix + "BOL8");
					dslFieldList.AddStringToList(sTablePrefix + "URL");
					dslFieldList.AddStringToList(sTablePrefix + "IT_SEQUENCE");
					break;
				case "USRROLE":
					dslFieldList.AddStringToList(sTablePrefix + "SUBJECT1");
					break;
				case "LETTERTEMPLATEPROFILE":
					dslFieldList.AddStringToList(sTablePrefix + "NUM1");
					dslFieldList.AddStringToList(sTablePrefix + "NUM2");
					dslFieldList.AddStringToList(sTablePrefix + "NUM3");
					dslFieldList.AddStringToList(sTablePrefix + "NUM4");
					break;
				case "DEFAULTWORKFLOWSETTING":
					dslFieldList.AddStringToList(sTablePrefix + "TEXT1");
					dslFieldList.AddStringToList(sTablePrefix + "TEXT2");
					break;
				case "ADMINCONTAINER":
					dslFieldList.AddStringToList(sTablePrefix + "TEXT1");
					break;
				case "WORKFLOWINSTANCE":
					dslFieldList.AddStringToList(sTablePrefix + "SUBJECT1");
					dslFieldList.AddStringToList(sTablePrefix + "BOL1");
					dslFieldList.AddStringToList(sTablePrefix + "BOL3");
					break;
			}
		}

		/// <summary>
		///  Base NewItem method. This method should be called by the inheriting classes.
		/// </summary>
		/// <param name="sParentKey"></param>
		/// <param name="sItemType"></param>
		public virtual bool NewItem(string sParentKey, string sItemType) {
			var sItemKey = DornenoGlobal.DornenoGetUID(); // generate a new unique key for this item
			return NewItem(sParentKey, sItemType, sItemKey, false, false);
		}

		/// <summary>
		/// Create a new item.
		/// </summary>
		/// <param name="sParentKey">Parent in which the new item will be created.</param>
		/// <param name="sItemType">Item type of the new item.</param>
		/// <param name="sItemKey">Given key value of the new item.</param>
		/// <returns><c>true</c> if the new item was created successfully, otherwise <c>false</c> </returns>
		public virtual bool NewItem(string sParentKey, string sItemType, string sItemKey) {
			return NewItem(sParentKey, sItemType, sItemKey, false);
		}

		protected bool NewItem(string sParentKey, string sItemType, string sItemKey, bool bCalledFromInheritedClass) {
			return NewItem(sParentKey, sItemType, sItemKey, bCalledFromInheritedClass, true);
		}

		protected bool NewItem(string sParentKey, string sItemType, string sItemKey, bool bCalledFromInheritedClass, bool bCheckPrimaryKey) {
			return NewItem(sParentKey, sItemType, sItemKey, bCalledFromInheritedClass, bCheckPrimaryKey, false);
		}

		/// <summary>
		/// Creates a new Item, optionally copies fields from source if necessary, 
		/// and specifies the order of relation.
		/// </summary>
		/// <param name="sParentKey">The item key of the new item's parent container.</param>
		/// <param name="sItemType">The item type of the new item.</param>
		/// <param name="sItemKey">The item key of the new item.</param>
		/// <param name="bCalledFromInheritedClass">If this item is construction by an inheriting class, false if constructed by Base NewItem.</param>
		/// <param name="bCheckPrimaryKey">V5 API choices for creating a new or copying an item - the user will check the primary key constraint and create a new item key accordingly.V3 and V4 behavior - The primary key constraint is check by the API every time a new item is created.( This check will be the old NewItem1. Yet if this turn out to be a performance issue, we can keep the Old NewItem1 API while the new API can not check the primary key constraint each time</param>
		/// <param name="bCopyFrom">True if this call is from CopyFrom(), this prevents the copying attributes of source item to new item</param>
		protected bool NewItem(string sParentKey, string sItemType, string sItemKey, bool bCalledFromInheritedClass, bool bCheckPrimaryKey, bool bCopyFrom) {
			long lSeq;
			string sInsertRelSQL = string.Empty;
			Dorneno.GaltaNia.GaltaNia.RelTypeInfo relInfo;
			string sFieldsNotTobeCopied = "";
			string sUser = string.Empty;
			// Scan items stored as reminders get neither default rights nor default fields further
			// down.
			bool bIsReminderInstance = (this is IGaltaNiaScan && DornenoGlobal.ConvertNullToBool(DisplayContext["StoreScan"]));
			bool bItemAdded = false;

			try {
				// sItemKey is mandatory
				if (sItemKey == null || sItemKey.Length == 0) {
					throw new Exception("sItemKey must be a non-empty string");
				}

				// primary key constraint check
				if (bCheckPrimaryKey && m_App.Item.ItemExistsOrDeleted(sItemKey)) {
					// Handle PERSONALBOOKS in sItemKey where personalbooks now acts and can be accessed as a hierarchical bookstructure
					if (string.Compare(sParentKey, "PERSONALBOOKS", true) == 0) {
						// Primary key exist now use the sItemKey to get the uniqueidenifier out to undelete it.
						this.ItemKey = sItemKey;
						UndeleteItem(false);
					}
					else {
						// return false when primary key constraint is violated
						System.Diagnostics.Trace.WriteLine("Primary key violation (NewItem will return false): " + sItemKey);
						return false;
					}
				}

				// USRINFO items can only be created through an inheriting class that passes true
				// here. Every public overload in this class passes false.
				if (!bCalledFromInheritedClass && sItemType == "USRINFO") {
					throw new Exception("GaltaNia.NewItem may not be called for type USRINFO, use GaltaNiaUser.NewItem instead.");
				}

				// Set item group of sItemType:
				var diParent = m_diParent;

				//support a new rel option via the display context
				//this is needed for daisy chained calls like newItemFrom
				//the submitted reltype will be re-used for this reletion
				//and the relation will then be reset to the default 
				//for subsequent relations
				//the system will also not check if the relation 
				//reverses an older reltype during this call
				string submittedRelTypeCallForUse = DisplayContext["relType"] as string;
				if (!string.IsNullOrEmpty(submittedRelTypeCallForUse)) {
                    // The rel type is taken from the display context as given. GetRelTypeInfo is
                    // not consulted, so no reversal check against an older relation is made.
                    relInfo = new Dorneno.GaltaNia.GaltaNia.RelTypeInfo() {
                        ParentKey = sParentKey,
                        ChildKey = sItemKey,
                        ParentType = this.m_App.Item.GetItemType(sParentKey),
                        ChildType = sItemType,
                        RelTypeKey = submittedRelTypeCallForUse,
                        PrimaryRel = 1
                    };
                    // A relation type passed through the display context skips sequence
                    // generation, so the relation and the item are stored with sequence 0.
                    lSeq = 0;
				}
				else {
					// Determine rel-type of this new item - get info on the rel type needed to add the item
					relInfo = GetRelTypeInfo(sParentKey, sItemType);
					relInfo.ChildKey = sItemKey;

					relInfo.PrimaryRel = 1;
					string relParentKey = sParentKey;
					string relItemType = sItemType;

					// MainItemTypes is pipe-delimited, so the type is wrapped in pipes to match
					// whole entries only. For example "|DOC|" would not match inside "|DOCUMENT|".
					if (this.m_App.MainItemTypes.IndexOf("|" + sItemType.ToUpper() + "|") >= 0) {
						if (diParent == null) {
							// When no parent object is cached, the parent container is loaded by
							// key so its hierarchical-book state can be checked.
							diParent = new OGaltaNiaContainer(sParentKey, Application);
						}

						if (diParent.IsHierarchicalBook) {
							//We are adding a item to a hierarchical book
							//We want that the seq is unique per hierarchcial book and type. Because GetNewSequence is atomic by
							//DB and works per parent and type, a sequence is also taken for the parent itself and the
							//sequence of the new item is taken as a global number of the hierarchical root book.
							relParentKey = diParent.HierarchicalRootBookKey;
							// Besides the root-book sequence, a sequence is also drawn for the
							// direct parent and this item type. Its value is discarded; only the
							// call itself is kept.
							this.Application.Lock.GetNewSequence(sParentKey, relItemType, string.Empty, this.Application.User.UserName, sItemKey);
							relItemType = "GLOBALNUM";
						}
					}

					lSeq = this.Application.Lock.GetNewSequence(relParentKey, relItemType, string.Empty, this.Application.User.UserName, sItemKey);

					// A sequence of zero or less aborts creation before any row is written.
					// WORKFLOWLINKINSTANCE is the only type that may still be created with such a
					// value.
					if (lSeq <= 0 && string.Compare(relItemType, "WORKFLOWLINKINSTANCE", true) != 0) {
						System.Diagnostics.Trace.WriteLine($"Skip item creation for {sParentKey}, item type {relItemType}. No proper sequence number generated.", "ERROR");
						return false;
					}
				}

				// Items created by the COMPUTERACTION app are recorded under that app id instead
				// of a user name.
				if (string.Compare(this.Application.AppId, "COMPUTERACTION", true) == 0) {
					sUser = "COMPUTERACTION";
				}
				else {
					sUser = m_App.User.UserName;
				}

				// The parent key is trimmed only after the relation info and sequence were taken
				// with the untrimmed value. From here on, the rows and fields store the trimmed
				// key.
				sParentKey = sParentKey.TrimEnd();
				string sDateTimeNow = DornenoGlobal.TimestampString();

				// insert new item into ITEM table
				bool isNewWay = m_App.Config.FeatureEnabled(Feature.EFCoreCompatibility);
				bool itemAdded = false;

				bool createDeletedRel = DornenoGlobal.ConvertNullToBool(DisplayContext["CreateDeletedItemRel"]);
				// The relation key is generated up front so the BLOB link audit can reference the
				// ITEMREL row by key.
				string relKey = DornenoGlobal.DornenoGetUID();
				if (sParentKey.Length > 0) {
					string sDeletedFields = string.Empty;
					string sDeletedFieldValues = string.Empty;
					if (createDeletedRel) {
						sDeletedFields = ",ITEMREL_DELETED";
						// Only when CreateDeletedItemRel is set is the relation written with a
						// deleted timestamp. That same flag also defers indexing below.
						sDeletedFieldValues = "," + m_App.DataConn.SqlEncode(DateTime.Now);
					}
					// This SQL is only built here. It runs after the item insert, so the parent
					// relation never refers to an item row that has not been attempted yet.
					sInsertRelSQL = "INSERT INTO ITEMREL(" +
						"ITEMREL_KEY, PARENT_KEY, CHILD_KEY, PARENT_TYPE, CHILD_TYPE, PRIMARY_REL, RELTYPE_KEY, SEQUENCE" + sDeletedFields +
							") VALUES ('" +
						relKey + "'," +
										m_App.DataConn.SqlEncode(sParentKey) + "," +
										m_App.DataConn.SqlEncode(relInfo.ChildKey) + "," +
										m_App.DataConn.SqlEncode(relInfo.ParentType) + "," +
										m_App.DataConn.SqlEncode(relInfo.ChildType) + ", '" +
										relInfo.PrimaryRel.ToString() +
										"'," + m_App.DataConn.SqlEncode(relInfo.RelTypeKey) + ", " +
										(lSeq).ToString() +
										sDeletedFieldValues +
										")";
				}
				if (isNewWay) {
					var item = new Item();
					item.ItemKey = sItemKey;
					item.ItemTypeKey = sItemType;
					item.ItemTimestamp = sDateTimeNow;
					item.Sequence = DornenoGlobal.ConvertNullToInt32(lSeq);
					item.ParentKey = sParentKey;
					item.ItemCreatedBy = sUser;
					m_App.DataConn.Orm.Item.Add(item);
				} else {
                    string strSQL = String.Concat("INSERT INTO ITEM(",
                        "ITEM_KEY, ITEMTYPE_KEY, ITEM_TIMESTAMP, IT_SEQUENCE, IT_PARENT_KEY, ITEM_CREATED_BY",
                        ") VALUES (", m_App.DataConn.SqlEncode(sItemKey), ",",
                        m_App.DataConn.SqlEncode(sItemType), ",'", sDateTimeNow, "',", lSeq, ",",
                        m_App.DataConn.SqlEncode(sParentKey), ",", m_App.DataConn.SqlEncode(sUser), ")");

                    itemAdded = (m_App.DataConn.SqlExec(strSQL) > 0);
                }

				// In the ORM path the row is only added to the ORM context, so success is assumed
				// here. The SQL path counts as added only when the insert affects at least one
				// row.
				if (isNewWay || itemAdded) {
					// Admin apps write admin audit data, except the barcode background service,
					// which falls through to the normal ShouldAudit path.
					if (m_App.IsAdminApp && string.Compare(m_App.AppId, "CONTINUOUSBACKGROUNDSERVICE_BARCODE", true) != 0) {
						m_App.Audit.Data.AddAuditData("ITEMTYPE_KEY|PARENT_KEY", sItemType + "|" + sParentKey, "NEWITEM", sItemKey);
					} else if (ShouldAudit) {
						m_App.AuditRecord("ITEM", sItemKey, App.AuditType.CreateItem);
						if(string.Compare(sItemType, "BLOB", true) == 0) {
							m_App.AuditRecord("ITEMREL", relKey, App.AuditType.CreateItem, string.Empty,
								DornenoApp.Db.Index.RelationshipParentKeyCreateItemType, m_App.Audit.AuditLinkUnlinkItemAttempts(sItemKey, sItemType, "Link"));
						}
					}

					m_iExistsOrDeleted = 1;
					m_iExists = 1;
					bItemAdded = true;
				}

				// The relation row is written even when the item insert affected no rows. Its
				// result is not checked.
				if (sInsertRelSQL.Length > 0) {
					m_App.DataConn.SqlExec(sInsertRelSQL);
				}

				// These display context values are read before the item data is fetched and
				// written back afterwards, so they survive into the new item's context.
				bool bIsAnswerWindow = DornenoGlobal.ConvertNullToBool(DisplayContext["ANSWERWINDOW"]);

				bool bIsjoinNowCreateCopyOfItem = DornenoGlobal.ConvertNullToBool(DisplayContext["JOINNOWCREATECOPYOFITEM"]);

				string sSelectedRoleItemInput = string.Empty;
				if (bIsAnswerWindow) {
					sSelectedRoleItemInput = DornenoGlobal.ConvertNullAndTrim(DisplayContext["SelectedRoleItemInput"]);
				}

				var providedExtId = DornenoGlobal.ConvertNullAndTrim(DisplayContext["ProvidedExtId"]);

				// Indexing is deferred when the relation is created as deleted or DONOTINDEX is
				// set. In that case only the search timestamp is updated after success.
				bool bIndexlater = createDeletedRel || DornenoGlobal.ConvertNullToBool(DisplayContext["DONOTINDEX"]);

				// New item added to database, fetch its row from ITEM
                ItemKey = sItemKey;
				if (bItemAdded) {
					// Force exists property to true value.
					m_iExistsOrDeleted = 1;
					m_iExists = 1;
					m_diParent = diParent;
					FetchNewItemDataRow(sItemKey, sItemType, sDateTimeNow, lSeq, sParentKey, sUser);
				}

				if (!bIndexlater) {
					AddOrUpdateExternalSearchIndex();
				}

				if (m_App.Config.ExternalIdColumnExists && string.Compare(this.ItemType, "USRINFO", true) != 0) {
					// A provided external id takes priority. A generated prefix plus GUID is used
					// only for main types and BLOB, and USRINFO never gets one.
					if (providedExtId.Length > 0) {
						// set external_id with parameter, no trailing or leading spaces
						this.ItemDataRow["IT_EXTID"] = providedExtId;
					}else if (m_App.Config.DefaultExternalIdentifierPrefix.Length > 0 && (m_App.MainItemTypes + "|BLOB|").IndexOf("|" + sItemType + "|") >= 0) {
						// no parameter passed, is config and is MAIN item type -> generate default external id
						this.ItemDataRow["IT_EXTID"] = m_App.Config.DefaultExternalIdentifierPrefix + System.Guid.NewGuid().ToString("D");
					}
				}
				
				// place values in newly created record
				DisplayContext["ANSWERWINDOW"] = bIsAnswerWindow;
				DisplayContext["JOINNOWCREATECOPYOFITEM"] = bIsjoinNowCreateCopyOfItem;
				if (!string.IsNullOrEmpty(sSelectedRoleItemInput)) {
					DisplayContext["SelectedRoleItemInput"] = sSelectedRoleItemInput;
				}

				m_sParentItem = sParentKey;
				if (!bIsReminderInstance) {
					// Make user owner of new item.
					SetDefaultUserRights();
				}
				m_sFieldsNotTobeCopied = string.Empty;
				// The comparison here is case-sensitive, unlike most type checks in this method.
				if (string.Compare(sItemType, "DEFAULTWORKFLOWSETTING") == 0) {
					DisableMathMacros = true;
				}
				if (!WorkflowInternalItemType(sItemType) && !bIsReminderInstance) {
					UpdateDefaultFields(ref sFieldsNotTobeCopied, "", bCopyFrom);
					m_sFieldsNotTobeCopied = sFieldsNotTobeCopied;
				}

				// True is returned only when the item exists. An item whose insert failed still
				// went through the steps above, but returns false.
				if (this.Exists) {
					m_App.ItemEvent("NEW", this);

					if (string.Compare(ChildType, "BOOK", true) == 0) {
						CacheReset();
					}

					m_App.Performance.IncrementPerformanceCounter(DornenoPerformanceCounterType.NewItem);
					if (bIndexlater) {
						SearchTimestamp.UpdateOnSuccess(m_App, ItemDataRow);
					}

					return true;
				}
				return false;
			}
			catch (Exception e) {
				System.Diagnostics.Trace.WriteLine(e);
				return false;
			}
		}

		private void FetchNewItemDataRow(string sItemKey, string sItemType, string sTimestamp, long lSeq,
			string sParentKey, string sItemCreatedBy) {
			try {
				DataTable ItemTable = m_App.Item.ItemDataTable;
				m_dsItem = ItemTable.DataSet;
				// The new row is built from the values already written, not re-read from the
				// database. AcceptChanges marks it unchanged so it is not inserted a second time.
				m_drItem = ItemTable.NewRow();

				m_drItem["ITEM_KEY"] = sItemKey;
				m_drItem["ITEMTYPE_KEY"] = sItemType;
				m_drItem["ITEM_TIMESTAMP"] = sTimestamp;
				m_drItem["IT_SEQUENCE"] = lSeq;
				m_drItem["IT_PARENT_KEY"] = sParentKey;
				m_drItem["ITEM_CREATED_BY"] = sItemCreatedBy;
				ItemTable.Rows.Add(m_drItem);
				m_drItem.AcceptChanges();

				m_sParentItem = sParentKey;
				m_sItemType = sItemType;
			}
			catch (Exception e) {
				System.Diagnostics.Trace.Write(e);
			}
		}

		/// <summary>
		/// make user inserting a document template the owner of the template only if CanSetRightOnNewTemplate
		/// is set, or if a non-admin user inserts the template
		/// </summary>
		private void SetDefaultUserRights() {
			// Rights are granted only to items under DOCUMENTTEMPLATE with a logged-in user.
			// Outside the admin app this always applies; inside it, only if
			// CanSetRightOnNewTemplate is on.
			bool makeOwnerAndGrantInitialGroupRights = false;

			try {
				if (String.Compare(ParentItem, "DOCUMENTTEMPLATE", true) == 0) {
					if (m_App.User.UserName.Length > 0) {
						makeOwnerAndGrantInitialGroupRights = !m_App.IsAdminApp
									|| (m_App.IsAdminApp && m_App.Config.CanSetRightOnNewTemplate);
					}

					if (makeOwnerAndGrantInitialGroupRights) {
						// This grants the creating user a rights value of 15 on the new item.
						new DornenoRights(m_App).SetUserItemRights(m_App.User.UserName, ItemKey, 15);
					}
				}
			}
			catch (Exception e) {
				System.Diagnostics.Trace.WriteLine(e);
			}
		}

		public bool NewItemFrom(string sSourceItemkey, string sParentKey, string sItemType) {
			bool bSuccess = false;
			IGaltaNia Source = null;

			try {
				if (sSourceItemkey != null && sSourceItemkey.Length > 0) {
					Source = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(sSourceItemkey, Application);

					// The flag is the inverse of OWNINITIATIVE and is passed as bCopyFrom. When
					// OWNINITIATIVE is unset, default fields are applied as for a copy.
					bool bOwnInitiative = !DornenoGlobal.ConvertNullToBool(DisplayContext["OWNINITIATIVE"]);
					bool bComputerAction = DornenoGlobal.ConvertNullToBool(DisplayContext["FromComputerAction"]);

					if (!NewItem(sParentKey, sItemType, DornenoGlobal.DornenoGetUID(), false, false, bOwnInitiative)) {
						return false;
					}

					System.Diagnostics.Trace.WriteLine($"New copy item {ItemKey}");
					// If the source cannot be loaded from the cache, this line throws. The catch
					// then returns false, and no commit has happened.
					if (Source.Exists && Exists) {
						// NewItem could have failed, so the object might not exist
						System.Diagnostics.Trace.WriteLine("Source and target exist");

						DornenoReferenceCopyItem rcItem = null;

						if (bComputerAction && HasValidRefCopySelectedRole("ADDRESS")) {
							rcItem = DetermineReferenceCopyItem(Source);

							DisplayContext["ANSWERWINDOW"] = true;

							CopyFieldsFromSource(Source, rcItem);
						}
						else if (String.Compare(Source.ItemType, ItemType, true) != 0) {
							// source and target are of different itemtypes, copy only some fields
							CopyLinkFields(Source.ItemKey);
						}
						else {
							rcItem = DetermineReferenceCopyItem(Source);

							CopyFieldsFromSource(Source, rcItem);
						}

						if (rcItem != null) {
							bSuccess = CopyRelatedItems(Source, rcItem);

							if (rcItem.CanCopyOriginalDocuments && !Config.IsJoinNow) {
								if (String.Compare(Source.ItemType, "DOCUMENT") == 0 && String.Compare(ItemType, "DOCUMENT") == 0) {
									LinkItemByKey(sSourceItemkey, "DOCCOPY", true);
								}
								else
								if (String.Compare(Source.ItemType, "FOLDER", true) == 0 && String.Compare(ItemType, "FOLDER", true) == 0) {
									LinkItemByKey(sSourceItemkey, "FOLDERFOLD", true);
								}
							}
						}
					}
					// Commit and success are reached even when the copy did not take place because
					// the source did not exist. Only a failed NewItem or an exception yields false.
					Commit();
					bSuccess = true;
				}
			}
			catch (Exception e) {
				System.Diagnostics.Trace.Write(e);
			}

			return bSuccess;
		}

		private bool CopyRelatedItems(IGaltaNia Source, DornenoReferenceCopyItem rcItem) {
			bool bSuccess = false;

			// The contact copy mode is an instance field read by CopyRelatedItem, so it is set
			// before each contact copy.
			CopyContactType = ContactTypeToCopy.None;   // Reset the value for the subitem copy

			if (rcItem.CanCopy("CONTACT")) {
				if (rcItem.CanCopyAddresses) {
					// since this is a link from a contact, the contacts to be copied are direct contacts plus
					// the contacts of the addresses
					CopyContactType = ContactTypeToCopy.CopyAllContacts;
				}
				else {
					CopyContactType = ContactTypeToCopy.CopyDirectContacts;
				}

				CopyRelatedItem(Source, "CONTACT");
			}

			if (rcItem.CanCopyAddresses) {
				CopyRelatedItem(Source, "ADDRESS");

				// These comparisons are case-sensitive. When all contacts were already copied,
				// indirect contacts are not copied again.
				if (String.Compare(ItemType, "CONTACT") != 0 && String.Compare(ItemType, "ADDRESS") != 0
					&& CopyContactType != ContactTypeToCopy.CopyAllContacts) {
					// the contacts to be copied are indirect contacts
					CopyContactType = ContactTypeToCopy.CopyIndirectContacts;
					CopyRelatedItem(Source, "CONTACT");
				}
			}

			if (rcItem.CanCopyFolders && RefCopySkipItemTypes.IndexOf("|FOLDER|") < 0) {
				// do not copy existing relations if the copy is from subfolder or workflow 
				// to prevent that it will be in multiple containers and we have ambigous situation
				if (String.Compare(Source.ItemType, "FOLDER", true) != 0 || RefCopySkipItemTypes.IndexOf("|WORKFLOWINSTANCE|") < 0) {
					bSuccess = CopyRelatedItem(Source, "FOLDER");

					if (bSuccess && String.Compare(ItemType, "DOCUMENT", true) == 0) {
						bSuccess = CopyRelatedItem(Source, "TABS");
					}
				}
			}

			// The result reflects only the last copy attempted. An earlier failure is overwritten
			// by a later success.
			foreach (string sItemType in Application.Item.RootItemTypes.Split('|')) {
				if (Application.Item.IsCustomItemType(sItemType) && rcItem.CanCopy(sItemType)) {
					// copy the custom item
					bSuccess = CopyRelatedItem(Source, sItemType);
				}
			}
			string sLinkType = Application.Config.UseWorkflow ? "WORKFLOWINSTANCE" : "ACTIVITY";

			if (rcItem.CanCopyDocuments) {
				bSuccess = CopyRelatedItem(Source, "DOCUMENT");
			}
			if (RefCopySkipItemTypes.IndexOf("|" + sLinkType + "|") == -1 && rcItem.CanCopyActivities) {
				bSuccess = CopyRelatedItem(Source, sLinkType);
			}
			if (RefCopySkipItemTypes.IndexOf("|BLOB|") == -1 && rcItem.CanCopyAttachments && Application.FileMainItemTypes.IndexOf("|" + Source.ItemType + "|") >= 0) {
				bSuccess = CopyRelatedItem(Source, "BLOB");
			}
			if (rcItem.CanCopyCatchwords) {
				bSuccess = CopyRelatedItem(Source, "CATCHWORD");
			}
			if (rcItem.CanCopyMailingCodes) {
				bSuccess = CopyRelatedItem(Source, "TABLECON");
			}
			if (rcItem.CanCopyLBCatalog) {
				bSuccess = CopyRelatedItem(Source, "LBCATALOG");
			}

			return bSuccess;
		}

		private void CopyFieldsFromSource(IGaltaNia Source, DornenoReferenceCopyItem rcItem) {
			if (rcItem != null && !rcItem.CanCopyFolders) {
				// The folder field is excluded by appending to a pipe-separated list, so the same
				// format has to be kept.
				m_sFieldsNotTobeCopied += FolderTableField() + "|";
			}

			CopyFieldsFromSource(Source);

			if (rcItem != null && rcItem.CanCopyNotes) {
				Memo = Source.Memo;
				StoreNotesInMemo(Source.ItemNotes);
			}
		}

		private DornenoReferenceCopyItem DetermineReferenceCopyItem(IGaltaNia Source) {
			DornenoReferenceCopyItem rcItem = null;
			ReferenceCopyItems itemType = ReferenceCopyItems.None;
			switch (Source.ItemType.ToUpper()) {
				case "DOCUMENT":
					itemType = ReferenceCopyItems.Document;
					break;
				case "FOLDER":
					itemType = ReferenceCopyItems.Folder;
					break;
				case "ADDRESS":
					itemType = ReferenceCopyItems.Address;
					break;
				case "CONTACT":
					itemType = ReferenceCopyItems.Contact;
					break;
				case "LBCATALOG":
					itemType = ReferenceCopyItems.LbCatalog;
					break;
				case "ACTIVITY":
					// There are no reference copy settings for step, so we'll use this to set a workaround
					ItemDataRow["TEXT7"] = DBNull.Value; // Autoreminder Template Key
					ItemDataRow["DATE1"] = DBNull.Value; // Previous Reminder
					ItemDataRow["DATE2"] = DBNull.Value; // Current Reminder
					ItemDataRow["DATE3"] = DBNull.Value; // Next Reminder
					ItemDataRow["DATE4"] = DBNull.Value; // Reminder Done
					ItemDataRow["TEXT8"] = DBNull.Value; // Maintenance Schedule Key
					break;
			}
			// An EMAILDOC profile overrides the type mapping, so email settings apply whatever the
			// source type is. This comparison is case-sensitive.
			if (string.Compare(Source.ItemProfileKey, "EMAILDOC") == 0) {
				itemType = ReferenceCopyItems.Email;
			}

			// Known types use the fixed settings. Custom types are looked up by name, and any
			// other type returns null, which means nothing related is copied.
			if (itemType != ReferenceCopyItems.None) {
				rcItem = Application.Config.ReferenceCopy[itemType];
			}
			else if (Application.Item.IsCustomItemType(Source.ItemType)) {
				rcItem = Application.Config.ReferenceCopy.GetReferenceCopyItem(Source.ItemType);
			}
			return rcItem;
		}

	}
}
