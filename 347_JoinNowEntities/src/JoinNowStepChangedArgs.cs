/*
 * Event data for a wizard step change. It carries the book key, the new and previous JoinNowStep,
 * the title and action, item keys and type, optional new-item data, a max-file-count flag and
 * filter values keyed by field name.
 */
using System;
using System.Collections.Generic;

namespace JoinNow.Entities
{
    public class JoinNowStepChangedArgs : EventArgs
    {
        public string BookKey { get; set; }
        public JoinNowStep NewStep { get; set; }
        public JoinNowStep PreviousStep { get; set; }
        public string Title { get; set; }
        public string Action { get; set; }
        public string NewItemKey { get; set; }
        public string ItemType { get; set; }
        public string MetricId { get; set; }
        public JoinNowNewItemData NewItemData { get; set; }
        public string PendingItemContainerKey { get; set; }
        public bool bExceededMaxFileCount { get; set; }
        public string sParentKey { get; set; }
        public Dictionary<string, string> FilterFieldValues { get; set; }
    }
}
