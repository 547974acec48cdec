using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using System;

namespace Dorneno.TorraDex {
    public partial class DornenoDecisionMakingApproval : System.Web.UI.UserControl {
        /// <summary>
        /// Get or Set the property ReadOnlyConcept
        /// </summary>
        public bool ReadOnlyConcept { get; set; }
        /// <summary>
        /// Get or Set the property PendingItem
        /// </summary>
        public IGaltaNiaWFLinkInstance PendingItem { get; set; }

        /// <summary>
        /// a page_load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, System.EventArgs e) {
            // Child controls read these values in their own Page_Load, which runs after this one,
            // so they must be set here before returning.
            dmaAppovalRoute.PendingItem = PendingItem;
            dmaConceptTab.ReadOnlyConcept = ReadOnlyConcept;
            // PendingItem is dereferenced below without a null check, so the host must set it
            // before load.
            dmaConceptTab.PendingItem = PendingItem;
            // Hide the separator if the item is not an approval item
            if (string.Compare(PendingItem.MainItem.ItemDataRow["TEXT5"].ConvertNullAndTrim(), "ACCORDEREN", true) != 0)
                divSeparataor.Visible = false;
        }
    }
}
