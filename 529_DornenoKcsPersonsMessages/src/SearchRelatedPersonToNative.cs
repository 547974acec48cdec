/*
 * Carries a main SearchRelatedObject and a list of further ones for a related-person search, and
 * has no serialization or schema attributes.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Dtos;
using System.Collections.Generic;

namespace Dorneno.Kcs.Persons.Messages
{
    public class SearchRelatedPersonToNative :Message
    {

        public SearchRelatedPersonToNative()
        {

        }

        public SearchRelatedObject MainItem { get; set; }
        public List<SearchRelatedObject> SearchRelatedObjectList { get; set; }
    }
}
