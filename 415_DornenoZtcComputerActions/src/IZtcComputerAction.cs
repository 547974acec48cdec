using System;

namespace Dorneno.Ztc.ComputerActions
{
    /// <summary>The computer actions of the ZTC workflow steps, as the web service (303) calls them.</summary>
    public interface IZtcComputerAction
    {
        String UpdateStatusAndSendNotification(String sSourceKey, String sStatusId, String sNotificationCaseDocumentBookKey, String sComputerActionLinkInstanceKey);

        Boolean ProcessResult(String sSourceItemKey, String sResultId, String sResultTableItemKey, String sOutgoingCaseDocumentBookKey, String sComputerActionLinkInstanceKey);
    }
}
