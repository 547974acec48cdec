/*
 * Copies or moves each selected item of a report to a target key, as one bulk job that can resume.
 * ExecuteAction first calls GetParameters to fill the fields from Parameters. It then walks the
 * selected keys from BulkProgressData.NextKeyIndex, hands each key to CopyItems or MoveItems
 * according to the action type, and saves the next index after each key. Both helpers add to the
 * shared Succeeded, FailedRights and FailedValidation counters and set Status to ERROR on an
 * exception. BulkActionResult builds its result through GetCommonBulkResult under the action name
 * that ExecuteAction puts together.
 */
using System;
using System.Diagnostics;
 
using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
 
namespace Dorneno.EvdaBex
{
    internal class OPritaNorCopyAndMoveItems : OPritaNor, Dorneno.EvdaBex.IPritaNor
    {
        /// <summary>
        /// Status value written on any caught exception; the last progress call passes it on, so
        /// the job ends at 100 percent with this text.
        /// </summary>
        private const string ERROR_CODE = "ERROR";
        private string m_sItemKeyXml = string.Empty;
        private string m_sReportKey = string.Empty;
        private string m_sTargetKey = string.Empty;
        /// <summary>
        /// Item type used to create copies in CopyItems and, when it is DOCUMENT, to send moves
        /// onto a folder through an exclusive book.
        /// </summary>
        private string m_sItemType = string.Empty;
        /// <summary>
        /// Action text from Parameters[4]; it is compared without case to MOVERENUMBER and
        /// COPYRECORDS, and any other value moves.
        /// </summary>
        private string m_sActionType = string.Empty;
        /// <summary>
        /// Set to BULK_ACTION_ plus the action type; it is the key passed to Application.LoadString
        /// for Status and, stripped of its prefix, the result name.
        /// </summary>
        private string m_sBulkActionType = string.Empty;
 
        public OPritaNorCopyAndMoveItems(){}
 
        #region Public Functions
        #region Override Functions
 
         public override void ExecuteAction()
        {
            try
            {            
                // When GetParameters fails, nothing runs and the job still reports 100 percent
                // with the current Status.
                if (GetParameters())
                {
                    // bReNumber goes by value into MoveItems, so whatever idi.MoveItem writes back
                    // through its ref argument stays inside that one call, and each key starts
                    // again from this value.
                    bool bReNumber = false;
                    if (string.Compare(m_sActionType, "MOVERENUMBER", true) == 0)
                    { 
                        bReNumber = true;
                        m_sBulkActionType = "BULK_ACTION_MOVERECORDS";
                    }
                    
                    m_sBulkActionType = "BULK_ACTION_" + m_sActionType;                    
                    Status = Application.LoadString(m_sBulkActionType);
 
                    SetProgressChanged(0, Status);
 
                    // Report.FromKey must succeed before any key is processed; a false result
                    // skips the loop without touching any counter.
                    if (Report.FromKey(m_sReportKey))
                    {
                        #region Lets Copy / Move The Records
                        string[] sSelItemKeys = GetSelectedItemKeysAndUpdateParameter(1, null);
                        // An empty key array ends the job with no counters changed.
                        if (sSelItemKeys.Length > 0)
                        {
                            // The target is looked up once, before the loop, and handed to every
                            // CopyItems call.
                            IGaltaNia diTargetItem = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(m_sTargetKey, Application);
 
                            float fPercent = 1;
                            // i follows index from the resume point, so progress counts keys done
                            // in an earlier run; e.g. with 10 keys and NextKeyIndex 4 the first
                            // report is (4+1)/10*100 = 50.
                            int i = this.BulkProgressData.NextKeyIndex;
                            this.BulkProgressData.TotalKeys = sSelItemKeys.Length;
                            // index advances only at the bottom of the body, and ShouldAbort is
                            // checked before each key, so an abort stops between keys and never
                            // inside one.
                            for (int index = this.BulkProgressData.NextKeyIndex; index < sSelItemKeys.Length && !ShouldAbort; )
                            {
                                string sFrom = sSelItemKeys[index];
                                try
                                {
                                    // Convert.ToInt32 rounds the float: with 3 keys the reports
                                    // are 33, 67 and 100.
                                    fPercent = ((float)(i + 1) / (float)sSelItemKeys.Length) * 100;
                                    SetProgressChanged(Convert.ToInt32(fPercent), Status);
                                    i++;
                                }
                                catch(Exception ex)
                                {
                                    Trace.WriteLine(ex);
                                }
                                       
                                // Only COPYRECORDS, in any case, copies; MOVERECORDS, MOVERENUMBER
                                // or any other action text moves.
                                if (string.Compare(m_sActionType, "COPYRECORDS", true) == 0)
                                    CopyItems(sFrom, m_sTargetKey, diTargetItem);
                                else
                                    MoveItems(sFrom, m_sTargetKey, bReNumber);
 
                                index++;
                                // Saving index after the key has finished means a resumed run
                                // starts at the next unprocessed key rather than repeating this
                                // one.
                                UpdateBulkProgress(index);//For Resume Operation 
                            }                        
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
            // Runs on every path, including after the outer catch.
            SetProgressChanged(100, Status);
        }
        #endregion
        #endregion
 
        public override string BulkActionResult
        {
            get
            {
                string sResult = string.Empty;
                try
                {                    
                    // E.g. BULK_ACTION_MOVERENUMBER becomes MOVERECORDS, so both move variants
                    // share one result name, and BULK_ACTION_COPYRECORDS becomes COPYRECORDS. An
                    // error is traced and an empty string returned.
                    sResult = GetCommonBulkResult(m_sBulkActionType.Replace("BULK_ACTION_", string.Empty).Replace("MOVERENUMBER", "MOVERECORDS"), null, null);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex);
                }
                return sResult;
            }
        }
 
        #region Private Functions
        /// <summary>
        /// Counts one outcome per key: FailedRights when the source may not be viewed, Succeeded or
        /// FailedValidation from NewItemFrom, and FailedValidation on any exception.
        /// </summary>
        private void CopyItems(string sSourceItemKey, string sTargetKey, IGaltaNia di)
        {
			try
			{
                if (GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sSourceItemKey, Application).Rights.MayView)
                {
                    // A fresh object of m_sItemType, given the Application, builds the new item
                    // from the source key under the target key.
                    IGaltaNia idi = GaltaNia.GaltaNia.GetIGaltaNiaFromType(m_sItemType);
                    idi.Application = Application;

                    if (idi.NewItemFrom(sSourceItemKey, sTargetKey, m_sItemType))
                        Succeeded += 1;
                    else
                        FailedValidation += 1;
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
        /// Requires delete rights on the source and a parent that is not an external content book;
        /// otherwise the key counts as FailedRights.
        /// </summary>
        private void MoveItems(string sSourceItemKey, string sTargetKey, bool bReNumber)
        {
			try
			{
                IGaltaNia idi = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sSourceItemKey, Application);
                if (idi.Rights.MayDelete && !IsExternalContentBook(idi.ParentItem))
                {
                    bool bMayAdd = false;
                    string sTargetItemType = Application.Item.GetItemType(sTargetKey);
                    IGaltaNiaFolder idiFolder = null;
                    IGaltaNiaContainer idiTarget;
                    // sTargetBook and bMayAdd are filled by reference in the folder branch.
                    string sTargetBook = sTargetKey;
                    // Both comparisons are case-sensitive, unlike the action checks in
                    // ExecuteAction. A document moved onto a folder goes into the book that
                    // GetExclusiveTargetBook returns, and that call also decides bMayAdd. The cast
                    // throws for a source that is not a document, and the catch counts that as
                    // FailedValidation.
                    if (string.Compare(sTargetItemType, "FOLDER") == 0 && string.Compare(m_sItemType, "DOCUMENT") == 0)
                    {
                        idiFolder = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sTargetKey, Application, "FOLDER") as IGaltaNiaFolder;
                        idiTarget = ((IGaltaNiaDocument)idi).GetExclusiveTargetBook(idiFolder, ref sTargetBook, ref bMayAdd);
                        // A null book leaves sTargetKey as the folder key.
                        if (idiTarget != null)
                            sTargetKey = idiTarget.ItemKey;
                    }
                    else
                    {
                        // Any other target must resolve as a container with add rights; a null
                        // lookup leaves bMayAdd false.
                        idiTarget = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sTargetKey, Application, "CONTAINER") as IGaltaNiaContainer;
                        bMayAdd = idiTarget != null && idiTarget.Rights.MayAdd;
                    }

                    if (bMayAdd)
                    {
                        //Now check if the file is exclusive, if the case remove the linkbetween exclusive folder and document
                        if (idi.Container != null && idi.Container.IsExclusiveDocumentBook && idi is IGaltaNiaDocument && ((IGaltaNiaDocument)idi).ExclusiveParentFolderItem != null)
                        {
                            // Runs before the same-parent check, so the folder link is dropped
                            // even when the item already sits in the target; the folder's MARK
                            // value goes into DisplayContext under MoveFrom.
                            IGaltaNiaFolder idiExclusiveParentFolder = ((IGaltaNiaDocument)idi).ExclusiveParentFolderItem;
                            idi.UnlinkItemByKey(idiExclusiveParentFolder.ItemKey, "FOLDERDOC1", true);
                            idi.DisplayContext["MoveFrom"] = DornenoGlobal.ConvertNullAndTrim(idiExclusiveParentFolder.ItemDataRow["MARK"]);
                        }                       

                        // An item whose parent already equals the target counts as a success
                        // without calling MoveItem.
                        if (string.Compare(idi.ParentItem, sTargetKey) == 0)
                            Succeeded += 1;
                        else if (idi.MoveItem(sTargetKey, ref bReNumber))
                            Succeeded += 1;
                        else
                            FailedValidation += 1;
                    }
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
        /// Reads Parameters 0 to 4 with no length check. Fewer entries throw, which is traced and
        /// gives false, as does a null Parameters. The GC.Collect in the finally runs on every
        /// path.
        /// </summary>
        private bool GetParameters()
        {
            try
            {
                if (Parameters != null)
                {
                    m_sReportKey = DornenoGlobal.ConvertNullAndTrim(Parameters[0]);
                    m_sItemKeyXml = DornenoGlobal.ConvertNullAndTrim(Parameters[1]);
                    m_sTargetKey = DornenoGlobal.ConvertNullAndTrim(Parameters[2]);
                    m_sItemType = DornenoGlobal.ConvertNullAndTrim(Parameters[3]);
                    m_sActionType = DornenoGlobal.ConvertNullAndTrim(Parameters[4]);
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
       
        #endregion
    }
}
