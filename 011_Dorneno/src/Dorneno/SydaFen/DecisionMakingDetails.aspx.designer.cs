using System.Web;
namespace Dorneno.SydaFen
{
    /// <summary>
    /// DecisionMakingDetails class.
    /// </summary>
    /// <remarks>
    /// Auto-generated class.
    /// </remarks>
    public partial class DecisionMakingDetails
    {
        /// <summary>
        /// smDecisionMakingDetail control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Dorneno.TorraDex.DornenoScriptManager smDecisionMakingDetail;
        
        /// <summary>
        /// wpDornenoSubTitle control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Dorneno.TorraDex.DornenoSubTitle wpDornenoSubTitle;
        
        /// <summary>
        /// divSubTitleMargin control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divSubTitleMargin;
        
        /// <summary>
        /// wpDornenoPendingItemSummary control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Dorneno.TorraDex.DornenoPendingItemSummary wpDornenoPendingItemSummary;
        
        /// <summary>
        /// hdnCurStepIdx control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.HiddenField hdnCurStepIdx;
        
        /// <summary>
        /// hdnPendingItemKey control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.HiddenField hdnPendingItemKey;
        
        /// <summary>
        /// upDMD control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.UpdatePanel upDMD;
        
        /// <summary>
        /// btnPostback control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Button btnPostback;
        
        /// <summary>
        /// wz control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Wizard wz;
        
        /// <summary>
        /// wzsConcept control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.WizardStep wzsConcept;
        
        /// <summary>
        /// wpConceptTab control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Dorneno.TorraDex.DornenoDecisionMakingConcept wpConceptTab;
        
        /// <summary>
        /// wzsApprove control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.WizardStep wzsApprove;
        
        /// <summary>
        /// wpApprovalTab control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Dorneno.TorraDex.DornenoDecisionMakingApproval wpApprovalTab;
        
        /// <summary>
        /// wzsCollect control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.WizardStep wzsCollect;
        
        /// <summary>
        /// wpMeetingTab control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Dorneno.TorraDex.DornenoDecisionMakingMeeting wpMeetingTab;
        
        /// <summary>
        /// wzsProcess control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.WizardStep wzsProcess;
        
        /// <summary>
        /// wpProcessTab control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Dorneno.TorraDex.DornenoDecisionMakingProcess wpProcessTab;
        
        /// <summary>
        /// wzsDecision control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.WizardStep wzsDecision;
        
        /// <summary>
        /// wpDecisionTab control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Dorneno.TorraDex.DornenoDecisionMakingConcept wpDecisionTab;
        
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl spanCommentsHeader;
        
        protected global::Dorneno.TorraDex.WfItemNotes wpIcActivityPane;
    }
}
