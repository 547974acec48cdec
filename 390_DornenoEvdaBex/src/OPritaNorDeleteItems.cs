/*
 * Deletes each selected item of a report as a bulk job that can resume, then handles the parents
 * of the deleted items. ExecuteAction saves two Application.Config settings, sets the postponed
 * index deletion minutes to 0 and message queuing off for the run, and restores both in its
 * finally. After GetParameters fills the report key, the loop starts at
 * BulkProgressData.NextKeyIndex and hands each key to DeleteItems. DeleteItems records the item's
 * parent in BulkProgressData.ParentKeys before deleting it, and ProcessParentKeys runs over those
 * parents once the loop ends.
 */
using System;
using System.Diagnostics;
 
using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
 
namespace Dorneno.EvdaBex
{
	internal class OPritaNorDeleteItems : OPritaNor, Dorneno.EvdaBex.IPritaNor
	{
		private const string ERROR_CODE = "ERROR";

        private string m_sItemKeyXml = string.Empty;
        private string m_sReportKey = string.Empty;
        public OPritaNorDeleteItems()
        {
        }

        #region Public Functions
        #region Override Functions

        public override void ExecuteAction()
        {
            #region Config Properties Store
            // Both values are read before anything else and written back in the finally, so a
            // failure during the run still restores them.
            int iSearchIndexEnabled = Application.Config.SearchPostponeIndexDeletionMinutes;
            bool bMsgQEnabled = Application.Config.MessageQueuingEnabled;

            Application.Config.SearchPostponeIndexDeletionMinutes = 0;
            Application.Config.MessageQueuingEnabled = false;
            #endregion
            try
            {                
                if (GetParameters())
                {
                    Status = Application.LoadString("BULK_ACTION_DELETERECORDS");
                    // The 0 percent report is sent only on a fresh run, not when resuming from a
                    // saved index.
                    if (this.BulkProgressData.NextKeyIndex == 0)
                    {
                        SetProgressChanged(0, Status);
                    }

                    if (Report.FromKey(m_sReportKey))
                    {
                        #region Lets Delete Records Records
                        string[] sSelItemKeys = GetSelectedItemKeysAndUpdateParameter(1, null);
                        if (sSelItemKeys.Length > 0)
                        {
                            // The parent list sits on BulkProgressData next to the resume index
                            // and is created only when absent, so a resumed run adds to the
                            // parents gathered earlier.
                            if (BulkProgressData.ParentKeys == null)
                            {
                                BulkProgressData.ParentKeys = new System.Collections.Generic.List<string>();
                            }
                            float fPercent = 1;
                            int i = this.BulkProgressData.NextKeyIndex;
                            this.BulkProgressData.TotalKeys = sSelItemKeys.Length;
                            // An abort stops between keys, and ProcessParentKeys below still runs
                            // for the parents gathered so far.
                            for (int index = this.BulkProgressData.NextKeyIndex; index < sSelItemKeys.Length && !ShouldAbort; )
                            {
                                string sFrom = sSelItemKeys[index];
                                try
                                {
                                    // i follows index from the resume point; e.g. with 4 keys and
                                    // NextKeyIndex 2 the reports are 75 and 100.
                                    fPercent = ((float)(i + 1) / (float)sSelItemKeys.Length) * 100;
                                    SetProgressChanged(Convert.ToInt32(fPercent), Status);
                                    i++;
                                }
                                catch(Exception ex)
                                {
                                    Trace.WriteLine(ex);
                                }
                                        
                                #region Delete The Records
                                DeleteItems(sFrom);
                                #endregion

                                index++;

                                //For Resume Operation
                                UpdateBulkProgress(index);
                            }

                            // Runs only when there were selected keys.
                            ProcessParentKeys();
                        }
                        #endregion    
                    }
                }
            }
            catch(Exception ex)
            {
                Status = ERROR_CODE;
                Trace.WriteLine(ex);
            }
            finally
            {
                //restore
                Application.Config.SearchPostponeIndexDeletionMinutes = iSearchIndexEnabled;
                Application.Config.MessageQueuingEnabled = bMsgQEnabled;
            }

            SetProgressChanged(100, Status);
        }
        #endregion
		#endregion

        /// <summary>
        /// For each recorded parent whose item type is found, calls Lock.LockExists with that key
        /// and type; a failure on one key is traced and the remaining keys still run. Afterwards a
        /// non-empty ParentKeysList is passed to KeysList.Remove.
        /// </summary>
        private void ProcessParentKeys()
        {
            try
            {
                if (this.BulkProgressData.ParentKeys.Count > 0)
                {
                    foreach(string strKey in BulkProgressData.ParentKeys)
                    {
                        try
                        {
                            string type = Application.Item.GetItemType2(strKey);

                            if (!string.IsNullOrEmpty(type))
                            {
                                Application.Lock.LockExists(strKey, type, null);
                            }


                        }
                        catch (Exception ex)
                        {
                            Trace.Write(ex);
                        }
                        
                    }
                }

                
                if (!string.IsNullOrEmpty(BulkProgressData.ParentKeysList))
                {
                    Dorneno.GaltaNia.KeysList.Remove(Application, BulkProgressData.ParentKeysList);
                }

               
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        
		/// <summary>
		/// Needs delete rights and a parent that is not an external content book, else the key
		/// counts as FailedRights. The parent is added once, before DeleteItem, so it is kept even
		/// when the delete throws; that case counts as FailedValidation and sets Status to ERROR.
		/// </summary>
		private void DeleteItems(string sItemKey)
		{
			try
			{
                IGaltaNia di = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, Application);
                if (di.Rights.MayDelete && !IsExternalContentBook(di.ParentItem))
                {

                    if (!BulkProgressData.ParentKeys.Contains(di.ParentItem) )
                    {
                        BulkProgressData.ParentKeys.Add(di.ParentItem);
                    }

                    di.DeleteItem();
                    Succeeded += 1;
                }
                else
                    FailedRights += 1;
			}
            catch(Exception ex)
            {
                FailedValidation += 1;
                Status = ERROR_CODE;
                Trace.WriteLine(ex);
            }
		}

        /// <summary>
        /// The result is always named DELETERECORDS; an error is traced and an empty string
        /// returned.
        /// </summary>
        public override string BulkActionResult
        {
            get
            {
                string sResult = string.Empty;
                try
                {
                    sResult = GetCommonBulkResult("DELETERECORDS", null, null);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex);
                }
                return sResult;
            }
        }
        
        /// <summary>
        /// Reads Parameters 0 and 1 with no length check. A null Parameters or an exception gives
        /// false, and GC.Collect runs on every path.
        /// </summary>
        private bool GetParameters()
        {
            try
            {
                if (Parameters != null)
                {
                    m_sReportKey = DornenoGlobal.ConvertNullAndTrim(Parameters[0]);
                    m_sItemKeyXml = DornenoGlobal.ConvertNullAndTrim(Parameters[1]);
                    SelectedItemKeys = GetPipeSeparatedItemKeysFromXml(1);
                    
                    return true;
                }                
            }
            catch(Exception ex) 
            {
                Trace.WriteLine(ex);
            }
            finally
            {
                GC.Collect();
            }
            return false;
        }
	}
}
