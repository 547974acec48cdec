/*
 * Carries a Label and Value string pair plus an IsSeparator flag, listed by ActionableMessage.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Dorneno.ActionableMessages.Model
{
    public class LabelValue
    {
        public bool IsSeparator { get; set; }

        public string Label { get; set; }

        public string Value { get; set; }
    }
}
