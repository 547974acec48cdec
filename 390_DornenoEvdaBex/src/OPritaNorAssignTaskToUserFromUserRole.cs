/*
 * Reassigns workflow activities that are currently assigned to a user role to the handler named in
 * the fields XML, one selected key at a time. GetParameters reads the report key, the action, the
 * ITEMS XML and the fields XML from the first four parameters. ExecuteAction then loads the
 * report, fixes the key list into parameter 2, and loops from the saved NextKeyIndex, saving
 * progress after each key. BulkActionResult turns the Succeeded and Failed counts into the result
 * text.
 */
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using Dorneno.EvdaBex;
using System;
using System.Diagnostics;
using System.Xml;

namespace Dorneno.EvdaBex
{
    public class OPritaNorAssignTaskToUserFromUserRole : OPritaNor, IPritaNor
    {
        const string ERROR_CODE = "ERROR";

        string m_sBulkAction = string.Empty;
        string m_sFieldsXml = string.Empty;
        string m_sUserRoleSelected = string.Empty;
        string m_sRemarkText = string.Empty;

        public OPritaNorAssignTaskToUserFromUserRole()
        {
        }
        public override void ExecuteAction()
        {
            try
            {
                if (GetParameters())
                {
                    Status = "Ready";
                    // Start is reported only on a fresh run, not when resuming saved progress.
                    if (BulkProgressData.NextKeyIndex == 0)
                    {
                    	SetProgressChanged(0, "Start");
                    }
                    if (Report.FromKey(ReportKey))
                    {
                        string[] asSelectedItemKeys = GetSelectedItemKeysAndUpdateParameter(2);

                        if (asSelectedItemKeys.Length > 0)
                        {
	                  			float fProgress = 1;
	
	                  			XmlDocument oXmlFieldsDocument = new XmlDocument();
	                  			oXmlFieldsDocument.LoadXml(m_sFieldsXml);
	                
	                  			// LoadXml throws on malformed fields XML, which ends the run with
	                  			// Status ERROR.
	                  			string sNewHandler = DornenoGlobal.GetXmlNodeValue(oXmlFieldsDocument, "BulkAction/TEXT6");
	                  			string sRemark = DornenoGlobal.GetXmlNodeValue(oXmlFieldsDocument, "BulkAction/REMARKS");
	                
	                  			int iPreviousNextKeyIndex = BulkProgressData.NextKeyIndex;
								BulkProgressData.TotalKeys = asSelectedItemKeys.Length;
								
								for (int x = BulkProgressData.NextKeyIndex; x < asSelectedItemKeys.Length && !ShouldAbort; x++)
			            		{
			            			string sItemKey = asSelectedItemKeys[x];
			            			try
			            			{
			            				// The percentage counts from the resume point: resuming at
			            				// index 4 of 10 first reports (4+1)/10*100 = 50.
			            				fProgress = (((float)(iPreviousNextKeyIndex + 1)) / ((float)asSelectedItemKeys.Length)) * 100;
			            				SetProgressChanged(Convert.ToInt32(fProgress), Application.LoadString("BULK_ACTION_ASSIGNACTIVITIES"));
			            				iPreviousNextKeyIndex++;
			            			}
			            			catch (Exception ex)
			            			{
			            				Trace.WriteLine(ex);
			            			}

			            			AssignActivityWithinUserRoleToUser(sItemKey, sNewHandler, sRemark);
			            			// Saving x+1 after each key means a restart continues with the
			            			// following key.
			            			UpdateBulkProgress(x + 1);
			            		}
	                    }
                    }
                }

            }
            catch (Exception ex)
            {
                Status = ERROR_CODE;
                Trace.WriteLine(ex);
            }

            // Runs after both success and failure; an exception caught above has set Status to
            // ERROR.
            SetProgressChanged(100, Status);
        }

        /// <summary>
        /// Counts Succeeded only when the instance is handled by a user role, is assigned to it,
        /// and AssignActivity returns no error text. Any other loaded instance counts as Failed,
        /// and a key that loads no instance or data row is not counted. An exception counts as
        /// Failed and sets Status to ERROR while the loop goes on.
        /// </summary>
        void AssignActivityWithinUserRoleToUser(string sItemKey, string sNewHandler, string sRemark)
        {
            try
            {
                IGaltaNiaWFLinkInstance oWFLinkInstance = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, Application, "WORKFLOWLINKINSTANCE") as IGaltaNiaWFLinkInstance;
                if (oWFLinkInstance != null && oWFLinkInstance.ItemDataRow != null)
                {
                    string sError = string.Empty;
                    bool bAssigned = false;

                    if (oWFLinkInstance.ActionHandlerType == WFActionHandlerType.UserRole && oWFLinkInstance.AssignedToUserRole)
                    {
                        Application.WorkFlow.AssignActivity(oWFLinkInstance, sRemark, sNewHandler, out sError);
                        bAssigned = string.IsNullOrEmpty(sError);
                    }

                    if (bAssigned)
                        Succeeded++;
                    else
                        Failed++;
                }
            }
            catch (Exception ex)
            {
                Status = ERROR_CODE;
                Failed++;

                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Needs at least four parameters. SelectedItemKeys stays empty when the ITEMS XML has no
        /// keys or has ALL set, and the keys then come from the report.
        /// </summary>
        bool GetParameters()
        {
            bool bExec = false;

            try
            {
                if (Parameters != null && Parameters.Length >= (4))
                {
                    ReportKey = DornenoGlobal.ConvertNullAndTrim(Parameters[0]);
                    m_sBulkAction = DornenoGlobal.ConvertNullAndTrim(Parameters[1]);
                    SelectedItemKeys = GetPipeSeparatedItemKeysFromXml(2);
                    m_sFieldsXml = DornenoGlobal.ConvertNullAndTrim(Parameters[3]);

                    bExec = true;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            finally
            { GC.Collect(); }

            return bExec;
        }

        /// <summary>
        /// Each part appears only for a positive count, and the fail part is prefixed with "%LF% ";
        /// when both counts are zero the result is empty.
        /// </summary>
        public override string BulkActionResult
        {
            get
            {
                string sBulkActionResult = string.Empty;

                try
                {
                    if (Succeeded > 0)
                    {
                        sBulkActionResult = Application.LoadString("BULK_ACTION_ASSIGNACTIVITIES_STATUS");
                        sBulkActionResult = sBulkActionResult.Replace("%1", DornenoGlobal.ConvertNumToStr(Succeeded));
                    }

                    if (Failed > 0)
                    {
                        sBulkActionResult += "%LF% " + Application.LoadString("BULK_ACTION_ASSIGNACTIVITIES_STATUS_FAIL");
                        sBulkActionResult = sBulkActionResult.Replace("%1", DornenoGlobal.ConvertNumToStr(Failed));
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex);
                }
                return sBulkActionResult;
            }
        }
    }
}
