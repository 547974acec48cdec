/*
 * Adds display helpers and copy logic to the workflow link contract. The tooltip properties turn
 * blank text into null, SortAutomaticConditions orders an automatic decision link's conditions and
 * counts them, and CopyNonDisplayData takes metadata and settings from another link.
 */
namespace Dorneno.Workflow.Designer.Client.WFDesignerService
{
    public partial class WorkflowLink
    {
        /// <summary>
        /// Null when the text is null, empty or whitespace; otherwise the text unchanged.
        /// </summary>
        public string DesignerSubDescriptionToolTip
        {
            get { return (string.IsNullOrWhiteSpace(this.DesignerSubDescriptionField) ? null : this.DesignerSubDescriptionField); }
        }

        public string StatusTableValueToolTip
        {
            get { return (string.IsNullOrWhiteSpace(this.StatusTableValueField) ? null : this.StatusTableValueField); }
        }

        /// <summary>
        /// True only while the sort and count below run.
        /// </summary>
        public bool InsideSortAutomaticConditions = false;

        public void SortAutomaticConditions()
        {
            // Links of any other type are left unchanged.
            var awld = this as WorkflowAutomaticDecisionLink;
            if (awld != null)
            {
                this.InsideSortAutomaticConditions = true;
                Common.SortAutomaticConditions(awld.Conditions);
                this.AutomaticDecisions = Common.CountAutomaticDecisions(awld.Conditions);
                this.InsideSortAutomaticConditions = false;
            }
        }

        public void CopyNonDisplayData(WorkflowLink wl)
        {
            CopyData(wl);
        }

        private void CopyData(WorkflowLink wl)
        {
            // These are reference assignments, so both links then share the collections and the
            // LinkAction and LinkForwarding objects. Both links need non-null LinkHandling and
            // LinkProcessingTime.
            this.GridMetaData = wl.GridMetaData;
            this.LinkHandling.GridMetaData = wl.LinkHandling.GridMetaData;
            this.LinkProcessingTime.GridMetaData = wl.LinkProcessingTime.GridMetaData;
            this.LinkAction = wl.LinkAction;
            this.LinkForwarding = wl.LinkForwarding;

            // Properties metadata is copied only when both links are the same subtype.
            if (this is WorkflowWaitLink && wl is WorkflowWaitLink)
            {
                ((WorkflowWaitLink)this).Properties.GridMetaData = ((WorkflowWaitLink)wl).Properties.GridMetaData;
            }
            else if (this is WorkflowComputerActionLink && wl is WorkflowComputerActionLink)
            {
                ((WorkflowComputerActionLink)this).Properties.GridMetaData = ((WorkflowComputerActionLink)wl).Properties.GridMetaData;
            }
        }
    }
}
