/*
 * Deletes a batch of objects named in the pipe-separated Parameters string: the first token
 * chooses how every token is handled (user profiles, catchwords, destruction lists, item profiles,
 * connect systems, entity definitions, event or EDI subscriptions, or by default generic
 * containers). Work creates its own app instance and subscribes m_App_OnEvent to it, so that
 * delete events raised during a container deletion drive StatusPercentage. Most branches wrap the
 * delete in an audit transaction. The display name of each deleted object is appended to
 * ActionDetail, and refused ones to m_sItemDeletionSkipped. The job ends marked Done with
 * REMOVEPROCESS so the host can drop it.
 */
using System;
using System.Diagnostics;
using Dorneno;
using Dorneno.DornenoApp;
using VelviVia.Mapping;
using Dorneno.GaltaNia;
using Dorneno.EvdaBex;

namespace Dorneno.BackgroundServices
{
	public class DornenoBackgroundProcessDeleteContainer : DornenoBackgroundProcess
    {
		/// <summary>
		/// Item-mode progress is only recalculated on every 50th item delete event, which throttles
		/// status writes during large deletions.
		/// </summary>
		private const int ITEM_DATA_SIZE = 50;

		/// <summary>
		/// Denominator for progress: the child count of the current container plus one for the
		/// container itself. It is set only in the default branch of Work.
		/// </summary>
		private int nTotalPercentValue;
		private int nBookDeleted;
		private int nItemDeleted;

		/// <summary>
		/// True means progress counts container deletions, and false means it counts item
		/// deletions. Once Work switches it to false it stays false for any later keys in the same
		/// run.
		/// </summary>
		private bool bShowProgressForBooks = true;
		private string m_sItemDeletionSkipped = string.Empty;

		public DornenoBackgroundProcessDeleteContainer() : base(false) { }

		/* This function receives global events */
		public void m_App_OnEvent(string sEventName, object oEvent)
		{
			try
			{
				float fValue = 0;
				// Events are expected as string arrays with the action at index 0 and the item
				// type at index 3. A wrong type or a short array throws, and the catch below only
				// traces it.
				var oTemp = (string[])oEvent;

				if (sEventName == "ItemEvent")
				{
					if (bShowProgressForBooks)
					{
						if ((oTemp[3] == "CONTAINER" && oTemp[0] == "DELETE"))
						{
							nBookDeleted++;
							// Example: with 4 child containers, nTotalPercentValue is 5, so the
							// second container delete gives 100 * 2 / 5 = 40 percent.
							fValue = 100 * ((float)nBookDeleted / (float)nTotalPercentValue);
							this.StatusPercentage = Convert.ToInt32(fValue);
							this.StatusText = "BACKGROUNDSERVICE_DELETECHILDCONTAINER";
						}
					}
					else
					{
						if (oTemp[0] == "DELETE")
						{
							nItemDeleted++;

							// Example: with 200 children (total 201), the 100th delete gives 100 *
							// 100 / 201 = 49.75, which Convert.ToInt32 rounds to 50.
							if (nItemDeleted % ITEM_DATA_SIZE == 0)
							{
								fValue = 100 * ((float)nItemDeleted / (float)nTotalPercentValue);
								this.StatusPercentage = Convert.ToInt32(fValue);
								this.StatusText = "BACKGROUNDSERVICE_DELETECONTAINER";
							}
						}
					}
				}
			}
			catch (Exception oException)
			{
				Trace.WriteLine(oException);
			}
		}

		/* This function actually deletes the container item */
		public override void Work()
		{
			try
			{
				SetStartTime();

				// The app is created under this process's own name, and the handler is attached
				// before any delete so that progress events from the deletes reach it.
				m_App = CreateDornenoApp(GetName());
				m_App.User.LoadUserData(this.User);
				m_App.OnEvent += new Dorneno.DornenoApp.App.AppEventHandler(m_App_OnEvent);

                // Example: "USERPROFILES|K1|K2" selects the user profile branch for each token in
                // turn. A Parameters value without '|' yields a single token used both as selector
                // and key.
                string[] sSkipString = Parameters.Split('|');
                string sFirstDeleteObject = sSkipString[0];

                for (var i = 0; i < sSkipString.Length; i++ )
                {
                    // The switch is on the first token, not on the current one, so every key in
                    // one run goes through the same branch.
                    switch(sFirstDeleteObject)
                    {
                        case "USERPROFILES":
                            m_App.Audit.Data.StartAuditTransaction(sSkipString[i], "USERPROFILE");
                            DornenoUserProfile oUserProfile = new DornenoUserProfile(sSkipString[i], m_App);
                            m_App.Audit.Data.SetTransactionItemKey(sSkipString[i]);
                            ActionDetail = ActionDetail + ", " + oUserProfile.ProfileName;
                            oUserProfile.Delete();
                            m_App.Audit.Data.CommitAuditTransaction();
                            break;

                        case "CATCHWORD":
                            m_App.Audit.Data.StartAuditTransaction("DeleteCatchword", "CATCHWORD");
                            DornenoCatchwordTerm dornenoCatchwordTerm = new DornenoCatchwordTerm(m_App);
                            m_App.Audit.Data.SetTransactionItemKey(sSkipString[i]);
                            ActionDetail = ActionDetail + ", " + dornenoCatchwordTerm.Description;
                            dornenoCatchwordTerm.DeleteMultipleCatchwords(sSkipString[i]);
                            m_App.Audit.Data.CommitAuditTransaction();
                            break;
                        case "DISPOSALLIST":
                        case "DESTRUCTIONLIST":
                            // The pattern match skips the key silently when the lookup does not
                            // yield a destruction list; nothing is added to ActionDetail or to the
                            // skipped list.
                            if (GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sSkipString[i], m_App, "DESTRUCTIONLIST") is IGaltaNiaDestructionList oDestructionList)
                            {
                                m_App.Audit.Data.StartAuditTransaction(sSkipString[i], "ITEM");
                                m_App.Audit.Data.SetTransactionItemKey(sSkipString[i]);
                                oDestructionList.DeleteItem();
                                ActionDetail = ActionDetail + ", " + oDestructionList.ListName;
                                m_App.Audit.Data.CommitAuditTransaction();
                            }
                            break;

                        case "ITEMPROFILES":
                            m_App.Audit.Data.StartAuditTransaction(sSkipString[i], "ITEMPROFILE");
                            var itemProfile = new DornenoProfile(m_App, sSkipString[i], DornenoProfile.ProfileType.ITEMPROFILE);
                            m_App.Audit.Data.SetTransactionItemKey(sSkipString[i]);

                            // A false return means the profile was refused. Its name is then
                            // reported in the NOT_ALLOWED_TO_DELETE message rather than in
                            // ActionDetail.
                            if (!itemProfile.DeleteItemProfile(sSkipString[i]))
                            {
                                m_sItemDeletionSkipped = m_sItemDeletionSkipped + ", " + itemProfile.ProfileName;
                            }
                            else
                            {
                                ActionDetail = ActionDetail + ", " + itemProfile.ProfileName;
                            }

                            // The cache files are cleared only when the key itself equals
                            // WORKFLOWLINKINSTANCE or ACTIVITY, compared ignoring case.
                            if (string.Compare(sSkipString[i], "WORKFLOWLINKINSTANCE", true) ==  0 || string.Compare(sSkipString[i], "ACTIVITY", true) == 0)
                            {
                                DeleteCacheFiles();
                            }
                            m_App.Audit.Data.CommitAuditTransaction();
                            break;
						case "SYSTEMCONFIGURATION":
							m_App.Audit.Data.StartAuditTransaction("DELETECONNECTSYSTEM", "CONNECTSYSTEMS");
							var oSystem = new ConnectSystem(m_App, sSkipString[i]);
							m_App.Audit.Data.SetTransactionItemKey(sSkipString[i]);

							if (!oSystem.Delete())
							{
								m_sItemDeletionSkipped = m_sItemDeletionSkipped + ", " + oSystem.SystemCode;
							}
							else
							{
								ActionDetail = ActionDetail + ", " + oSystem.SystemCode;
							}
                            m_App.Audit.Data.CommitAuditTransaction();
							break;
						case "ENTITYDEFINITION":
							var oEntityDefinition = new EntityDefinition(m_App, sSkipString[i], false);
							m_App.Audit.Data.SetTransactionItemKey(sSkipString[i]);

							if (oEntityDefinition.Delete(false) == false)
							{
                                m_sItemDeletionSkipped = m_sItemDeletionSkipped + ", " + oEntityDefinition.Description;
							}
							else
							{
                                ActionDetail = ActionDetail + ", " + oEntityDefinition.Description;
							}
							break;
						case "EVENTSUBSCRIPTION":
							m_App.Audit.Data.StartAuditTransaction("DELETEEVENTSUBSCRIPTION", "EVENTSUBSCRIPTION");
							var oEventSubscription = new VelviVia.Events.Subscription.EventSubscription(sSkipString[i], m_App);
							m_App.Audit.Data.SetTransactionItemKey(sSkipString[i]);

							if (oEventSubscription.Delete() == false)
							{
                                m_sItemDeletionSkipped = m_sItemDeletionSkipped + ", " + oEventSubscription.Description;
							}
							else
							{
                                ActionDetail = ActionDetail + ", " + oEventSubscription.Description;
							}
                            m_App.Audit.Data.CommitAuditTransaction();
							break;
						case "EDISUBSCRIPTION":
							m_App.Audit.Data.StartAuditTransaction("DELETEEDISUBSCRIPTION", "EDISUBSCRIPTION");
							var oEDISubscription = new VelviVia.EDI.Subscription.EDISubscription(m_App, sSkipString[i]);
							m_App.Audit.Data.SetTransactionItemKey(sSkipString[i]);

							if (oEDISubscription.Delete() == false)
							{
                                m_sItemDeletionSkipped = m_sItemDeletionSkipped + ", " + oEDISubscription.Description;
							}
							else
							{
                                ActionDetail = ActionDetail + ", " + oEDISubscription.Description;
							}
                            m_App.Audit.Data.CommitAuditTransaction();

							break;
                        default:
                            string sContainerKey = sSkipString[i].ToString();
                            // Keys that resolve to an item without a data row are skipped without
                            // any status or audit change.
                            IGaltaNia oContainer = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sContainerKey, App);
                            m_App.Audit.Data.SetTransactionItemKey(sSkipString[i]);
                            oContainer.Application = m_App;
                            if (oContainer.ItemDataRow != null)
                            {
                                m_App.Audit.Data.StartAuditTransaction(oContainer.ItemKey, "ITEM");

                                // The first token is passed as the item type, so USERS and
                                // WORKFLOW runs read a data column, while other runs use a
                                // container title or the token itself.
                                ActionDetail = ActionDetail + ", " + GetActionDetails(oContainer, sFirstDeleteObject);	// Action Detail

                                if (oContainer is IGaltaNiaContainer)
                                {
                                    nTotalPercentValue = ((IGaltaNiaContainer)oContainer).CountChildContainers() + 1;
                                }
                                else
                                {
                                    nTotalPercentValue = oContainer.CountChildren(oContainer.ItemType) + 1;
                                }

                                // A total of 1 means there are no children of ItemType. Progress
                                // then counts children of ItemType2 and switches the event handler
                                // to item mode.
                                if (nTotalPercentValue == 1)
                                {
                                    nTotalPercentValue = oContainer.CountChildren(oContainer.ItemType2) + 1;
                                    bShowProgressForBooks = false;
                                }

                                // When deletion is refused, the audit transaction opened above is
                                // not committed, and the refusal is traced as a warning.
                                if (MayDeleteContainer(oContainer))
                                {
                                    m_App.Audit.Data.SetTransactionItemKey(sSkipString[i]);
                                    oContainer.DeleteItem();
                                    m_App.Audit.Data.CommitAuditTransaction();
                                    this.StatusText = "CONTAINER_DELETED";
                                }
                                else
                                {
                                    Trace.WriteLine(string.Format("The container {0} [{1}] may not be deleted.", sFirstDeleteObject, oContainer.ItemKey), "WARNING");
                                    this.StatusText = "CONTAINER_NOT_DELETED";
                                }
                            }
                            break;
                    }

                    // These are set after every key, so the state after the last key is what the
                    // host finally sees.
                    this.StatusPercentage = 100;
					this.Done = true;
					this.OutputAction = "REMOVEPROCESS";
				}

				// The skipped-items message is used only when nothing else set StatusText. That
				// excludes container runs and runs where progress events fired. TrimStart removes
				// only the leading comma, so ", A, B" becomes " A, B".
				if (string.IsNullOrEmpty(this.StatusText) && !string.IsNullOrEmpty(m_sItemDeletionSkipped))
				{
					this.StatusText = m_App.LoadString("NOT_ALLOWED_TO_DELETE").Replace("%1", m_sItemDeletionSkipped.TrimStart(new char[] { ',' }).ToString());
				}

				ActionDetail = ActionDetail.TrimStart(new char[] { ',' });
			}
            catch (Exception oException)
            {
                Trace.WriteLine(oException);
            }
		}

		/// <summary>
		/// Returns the display text recorded in ActionDetail for a container: a trimmed field of
		/// its data row for USERS (TEXT7) and WORKFLOW (SUBJECT1), otherwise as described below.
		/// </summary>
		private string GetActionDetails(IGaltaNia diContainer, string sItemType)
		{
			string sFieldNames;

			switch (sItemType)
			{
				case "USERS":
					sFieldNames = "TEXT7";
					break;
				case "WORKFLOW":
					sFieldNames = "SUBJECT1";
					break;
				default:
					// Only an exact GaltaNiaContainer type yields its Title; subclasses and
					// other items fall back to the type name passed in.
					if (diContainer.GetType() == typeof(GaltaNias.OGaltaNiaContainer))
						return ((GaltaNias.OGaltaNiaContainer)diContainer).Title;
					else
						return sItemType;
			}

			return DornenoGlobal.ConvertNullAndTrim(diContainer.ItemDataRow[sFieldNames]);
		}

		/// <summary>
		/// Refuses special containers, admin menus, the root item whose key equals its own item
		/// type, and the key TEMPLATEBLOCKS (case-sensitive). Example: a key "WORKFLOW" with item
		/// type "WORKFLOW" is refused.
		/// </summary>
		private bool MayDeleteContainer(IGaltaNia diContainer)
		{
			return
				!GaltaNias.OGaltaNiaContainer.IsSpecialContainer(diContainer.ItemKey, diContainer.Application)
				&& !GaltaNias.OGaltaNiaContainer.IsAdminMenu(diContainer.ItemKey)
				&& diContainer.ItemKey != diContainer.ItemType
				&& string.Compare(diContainer.ItemKey, "TEMPLATEBLOCKS") != 0;
		}

		/* This function returns the name of the background process (fill out the constant in language resource) */
		public override string GetName()
		{
			// Also used in Work as the name of the app instance this process creates.
			return "BACKGROUNDSERVICE_DELETEBOOK";
		}

        /// <summary>
        /// Deletes the cached activity profile files in the temp folder.
        /// </summary>
        /// <returns>If success "true" else "false"</returns>
        private bool DeleteCacheFiles()
        {
            bool bReturn = false;

            try
            {
                // Matches every file in the configured temp folder whose name contains
                // _ACTPROFILES_ and ends in .xml.
                string[] sFiles = EvdaBex.DornenoFSO.GetFiles(m_App.Config.TempPath, "*_ACTPROFILES_*.xml");

                if (sFiles != null && sFiles.Length > 0)
                {
                    for (int i = 0; i < sFiles.Length; i++)
                    {
                        EvdaBex.DornenoFSO.DeleteFile(sFiles[i]);
                    }
                }

                // True is returned even when no files matched. Any failure while listing or
                // deleting stops the loop, is traced, and yields false.
                bReturn = true;
            }
            catch (Exception oException)
            {
                Trace.WriteLine(oException);
            }

            return bReturn;
        }
	}
}
