using System;

namespace Dorneno.ActionableMessages.Model
{
    /// <summary>
    /// One answered property of a reply: the property's id and the value given.
    /// </summary>
    public class ReplyPropertyItem
    {
        public Guid Id { get; set; }

        public string Value { get; set; }
    }
}
