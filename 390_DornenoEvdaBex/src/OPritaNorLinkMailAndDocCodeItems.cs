/*
 * Links every item selected in a report to one target item, using a fixed relation type chosen by
 * the target's item type. GetParameters takes the report key, target key and item type from
 * parameters 0, 2 and 4, and the selected keys from parameter 1. ExecuteAction loads the target
 * once, asks whether it may act as parent, and links each key from the stored next index.
 * BulkActionResult summarises the inherited counters under a key with a _DOCUMENT suffix for
 * documents.
 */
using System;
using System.Diagnostics;

namespace Dorneno.EvdaBex
{
    class OPritaNorLinkMailAndDocCodeItems : OPritaNor, IPritaNor
    {
        string m_sReportKey = string.Empty;
        /// <summary>
        /// Key of the item that every selected item is linked to.
        /// </summary>
        string m_sTargetkey = string.Empty;
        /// <summary>
        /// Item type of the target. Compared ignoring case, it picks the relation type, the status
        /// text and the result key.
        /// </summary>
        string m_sItemType = string.Empty;

        private const string ERROR_CODE = "ERROR";

        public OPritaNorLinkMailAndDocCodeItems()
        { }

        public override void ExecuteAction()
        {
            try
            {
                if (GetParameters())
                {
                    // Status is not set to Completed here. It stays Ready unless an exception sets
                    // ERROR, and that value is sent with the final 100% report.
                    Status = "Ready";

                    if (this.BulkProgressData.NextKeyIndex == 0)
                        SetProgressChanged(0, "Start");

                    if (Report.FromKey(m_sReportKey))
                    {
                        string[] sItemKeys = GetSelectedItemKeysAndUpdateParameter(1);

                        if (sItemKeys.Length > 0)
                        {
                            float fPercentage = 1;

                            GaltaNia.IGaltaNia di = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(m_sTargetkey, Application, m_sItemType);
                            // Computed once for all keys: whether the target's type may act as
                            // parent, which decides the link direction.
                            bool bIsParent = Application.MayUseAsParent(di.ItemType2, m_sItemType);
                            
                            string sStatusMessageKey = "BULK_ACTION_LINKMAILINGCODES";

                            if (string.Compare(m_sItemType, "DOCUMENT", true) == 0)
                                sStatusMessageKey += "_DOCUMENT";

                            // iStartingIndex advances with i and drives the percentage. With 10
                            // keys and a run resuming at index 3, the first report is 40%.
                            int iStartingIndex = this.BulkProgressData.NextKeyIndex;

                            this.BulkProgressData.TotalKeys = sItemKeys.Length;

                            for (int i = this.BulkProgressData.NextKeyIndex; i < sItemKeys.Length && !this.ShouldAbort; )
                            {
                                string sItemKey = sItemKeys[i];

                                try
                                {
                                    fPercentage = (((float)(iStartingIndex + 1) / (float)sItemKeys.Length) * 100);

                                    SetProgressChanged(Convert.ToInt32(fPercentage), Application.LoadString(sStatusMessageKey));

                                    ++iStartingIndex;
                                }
                                catch (Exception ex)
                                { System.Diagnostics.Trace.WriteLine(ex); }

                                LinkContactAndDocumentMailingCode(sItemKey, bIsParent);

                                ++i;

                                UpdateBulkProgress(i);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Status = ERROR_CODE;
                System.Diagnostics.Trace.WriteLine(e);
            }
            SetProgressChanged(100, Status);
        }

        public override string BulkActionResult
        {
            get
            {
                string sResult = string.Empty;

                string sResultKey = "LINKMAILINGCODES";

                if (string.Compare(m_sItemType, "DOCUMENT", true) == 0)
                    sResultKey += "_DOCUMENT";

                try
                {
                    sResult = GetCommonBulkResult(sResultKey, null);
                }
                catch (Exception e)
                { Trace.WriteLine(e); }

                return sResult;
            }
        }

        /// <summary>
        /// Links one item to the target. Any exception counts as FailedValidation and sets Status
        /// to ERROR, while the loop carries on with the next key.
        /// </summary>
        private void LinkContactAndDocumentMailingCode(string sItemKey, bool bIsParent)
        {
            try
            {
                GaltaNia.IGaltaNia di = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, Application);

                if (di.Rights.MayEdit)
                {
                    string sRelType = string.Empty;

                    // Any other target type leaves the relation type empty, and the item counts as
                    // a validation failure without a link.
                    switch(m_sItemType.ToUpperInvariant())
                    {
                        case "DOCUMENT":
                            sRelType = "DOCMAIL1";
                            break;
                        case "ADDRESS":
                            sRelType = "ADDRESSMAIL1";
                            break;
                        case "CONTACT":
                            sRelType = "CONTACTMAIL2";
                            break;
                        default:
                            ++FailedValidation;
                            return;
                    }

                    // No check for an existing relation runs first, so every editable item with a
                    // known target type is linked and counted as Succeeded.
                    di.LinkItemByKey(m_sTargetkey, sRelType, bIsParent, "TABLECON");

                    ++Succeeded;
                }
                else
                {
                    ++FailedRights;
                }
            }
            catch (Exception e)
            {
                ++FailedValidation;

                Status = ERROR_CODE;

                System.Diagnostics.Trace.WriteLine(e);
            }
        }

        /// <summary>
        /// Only a null array is rejected. The indices read are 0, 1, 2 and 4; an array too short
        /// for them throws, the exception is traced, and the method returns false.
        /// </summary>
        private bool GetParameters()
        {
            try
            {
                if (null != Parameters)
                {
                    m_sReportKey = Parameters[0].ConvertNullAndTrim();
                    m_sTargetkey = Parameters[2].ConvertNullAndTrim();
                    m_sItemType = Parameters[4].ConvertNullAndTrim();
                    SelectedItemKeys = GetPipeSeparatedItemKeysFromXml(1);

                    return true;
                }
            }
            catch (Exception e)
            { Trace.WriteLine(e); }
            finally
            { System.GC.Collect(); }

            return false;
        }
    }
}
