// The status update and notification that both computer actions end in (UpdateStatusAndSendNotificationInternal):
// the first commit calls it and holds it in no file; written from its callers and the fields and helpers of the class.
using System;
using System.Collections;
using System.Diagnostics;
using System.Linq;
using System.Xml;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using GaltaNiaHtmlTemplate = Dorneno.GaltaNias.OGaltaNiaHtmlTemplate;

namespace Dorneno.Ztc.ComputerActions
{
    public partial class ZtcComputerAction
    {
        /// <summary>
        /// Writes the status's description into the case's status field, and when the status informs the initiator
        /// (its InformInitiator, and the case's notification flag: BOL1 for the first status, else BOL6) makes the
        /// notification document in the book given, links it to the case and its initiators and mails the status
        /// template to them. A step (computer action link instance) notifies once: its key is kept in the case.
        /// bCommit: the case is stored here (else the caller stores it). Returns an empty string, or what failed.
        /// </summary>
        private String UpdateStatusAndSendNotificationInternal(IGaltaNiaFolder itCase, XmlNode xnStatus, String sCaseDocumentBookKey,
                                                               Boolean bIsLatestStatus, Boolean bCommit, String sComputerActionLinkInstanceKey,
                                                               String sResultDescription, Boolean bIsFirstStatus)
        {
            String sStatusDescription = GetAttributeValue(xnStatus.Attributes, "Description");
            itCase.ItemDataRow[STATUSFIELD] = sStatusDescription;
            Trace.WriteLine(string.Format("Case [{0}] status set to '{1}'{2}", itCase.ItemKey, sStatusDescription, bIsLatestStatus ? " (last status)" : String.Empty));

            String sReturnValue = String.Empty;
            String sNotifiedStep = DornenoGlobal.ConvertNullAndTrim(itCase.ItemDataRow[PREVIOUSWFLINKINSTANCEKEYFIELD]);
            Boolean bAlreadyNotified = !String.IsNullOrEmpty(sComputerActionLinkInstanceKey) && String.Compare(sNotifiedStep, sComputerActionLinkInstanceKey, true) == 0;
            Boolean bInform = GetAttributeValue(xnStatus.Attributes, "InformInitiator") == "1"
                              && DornenoGlobal.ConvertNullToBool(itCase.ItemDataRow[bIsFirstStatus ? FIRSTSTATUSNOTIFICATIONFIELD : STATUSNOTIFICATIONFIELD]);

            if (bInform && !bAlreadyNotified && !String.IsNullOrEmpty(sCaseDocumentBookKey))
            {
                String sInitiatorRoleKey = GetInitiatorRoleKey();
                Hashtable htInitiators = this.DornenoApp.Item.GetSelectedRoleItems(itCase.GetRoleDataSet(), sInitiatorRoleKey);
                String[] asAddresses = htInitiators.Keys.Cast<Object>().Select(o => o.ToString()).ToArray();
                String sEmailAddress = asAddresses.Select(k => DornenoGlobal.ConvertNullAndTrim(this.DornenoApp.Item.QueryField("EMAIL1", k)))
                                                  .FirstOrDefault(s => s.Length > 0) ?? String.Empty;

                String sInformText = String.IsNullOrEmpty(sResultDescription) ? sStatusDescription : sStatusDescription + " - " + sResultDescription;
                IGaltaNiaDocument itCaseDocument = GetCaseDocument(sCaseDocumentBookKey, sInformText, sEmailAddress, sStatusDescription, sResultDescription);
                if (itCaseDocument != null)
                {
                    itCaseDocument.Commit();
                    LinkCaseDocumentWithEntities(itCaseDocument, itCase, sInitiatorRoleKey, asAddresses);
                    itCaseDocument.Commit();

                    if (m_bIncludeResultRemarks)
                    {
                        SetResultRemarksForCase(itCase);
                    }

                    String sTemplateKey = this.DornenoApp.Config.GetGlobalConfigVar(bIsFirstStatus ? "ZtcFirstStatusHtmlEmalingTemplateKey" : "ZtcStatusHtmlEmalingTemplateKey", String.Empty);
                    GaltaNiaHtmlTemplate diTemplate = sTemplateKey.Length > 0 ? new GaltaNiaHtmlTemplate(sTemplateKey, this.DornenoApp) : null;
                    if (!SendHtmlEmail(sStatusDescription, diTemplate != null && diTemplate.Exists ? diTemplate : null, String.Empty, itCaseDocument, itCase))
                    {
                        sReturnValue = string.Format("No notification sent for status '{0}' of case {1}", sStatusDescription, itCase.ItemKey);
                        Trace.WriteLine(sReturnValue);
                    }
                }
                else
                {
                    sReturnValue = string.Format("No notification document made in book {0}", sCaseDocumentBookKey);
                    Trace.WriteLine(sReturnValue);
                }
            }

            if (!String.IsNullOrEmpty(sComputerActionLinkInstanceKey))
            {
                itCase.ItemDataRow[PREVIOUSWFLINKINSTANCEKEYFIELD] = sComputerActionLinkInstanceKey;
            }

            if (bCommit)
            {
                itCase.Commit();
            }
            return sReturnValue;
        }
    }
}
