/*
 * A serializable response message that carries a list of custom context menu content DTOs; the
 * parameterless constructor leaves that list null.
 */
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Messages;
using System.Collections.Generic;

namespace Dorneno.Kcs.Configuration.Messages
{
    [System.Serializable]
    public partial class GetCustomContextMenuItemsResponse : Message
    {
        public List<CustomContextMenuContentDto> CustomContextMenuContentList { get; set; }

        public GetCustomContextMenuItemsResponse()
        {
        }

        /// <summary>
        /// Keeps the caller's list itself rather than a copy, and a null argument stays null.
        /// </summary>
        public GetCustomContextMenuItemsResponse(List<CustomContextMenuContentDto> customContextMenuContentList)
        {
            CustomContextMenuContentList = customContextMenuContentList;
        }
    }
}
