/*
 * Holds an Id and two string lists, DisplayValues and InternalValues, for the dropdowns listed on
 * ActionableMessage.
 */
using System.Collections.Generic;

namespace Dorneno.ActionableMessages.Model
{
    public class DropdownInput
    {
        public string Id { get; set; }
        public List<string> DisplayValues { get; set; }
        public List<string> InternalValues { get; set; }
    }
}
