/*
 * Request and response shapes for actions: ActionRemarks carries handler, remarks, dates and flags
 * for a step, and ApprovalRoute lists key/value route pairs with the previously selected key.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace SydaFen.RestApi.Model
{
    public class ActionRemarks
    {
        public string Handler { get; set; }

        public string Remarks { get; set; }

        /// <summary>
        /// Non-nullable, so a value left out of the JSON arrives as DateTime.MinValue.
        /// </summary>
        public DateTime ExpectedEndDate { get; set; }

        public bool AutoResume { get; set; }

        public bool DoNotUpdateDueDate { get; set; }

        public string ApprovalRouteId { get; set; }

        public bool IsAllowEditProposal { get; set; }

        public DateTime ExtendUntilDate { get; set; }
    }

    public class ApprovalRoute : BaseHateoasObject
    {
        public string PreviousSelectedKey { get; set; }
        public List<KeyValuePair<string, string>> ApprovalRoutes { get; set; }
    }
}
