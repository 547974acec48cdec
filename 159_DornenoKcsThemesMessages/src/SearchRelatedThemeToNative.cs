/*
 * Message carrying one main SearchRelatedObject together with a list of further
 * SearchRelatedObject items.
 */
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Dtos;
using System.Collections.Generic;
namespace Dorneno.Kcs.Themes.Messages
{
    public class SearchRelatedThemeToNative : Message
    {
        public SearchRelatedObject MainItem { get; set; }
        public List<SearchRelatedObject> SearchRelatedObjectList { get; set; }

        /// <summary>
        /// Both MainItem and SearchRelatedObjectList stay null until a caller sets them.
        /// </summary>
        public SearchRelatedThemeToNative()
        {
        }
    }
}
