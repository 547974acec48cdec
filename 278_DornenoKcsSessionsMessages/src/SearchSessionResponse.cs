/*
 * Serializable Message that returns search results as a list of SessionEntityDto.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Sessions.Dtos;

namespace Dorneno.Kcs.Sessions.Messages
{
    [Serializable]
	public class SearchSessionResponse : Message
    {
	    public List<SessionEntityDto> SessionDtoList { get; set; }

        public SearchSessionResponse() { }

        /// <summary>
        /// Keeps the caller's list object itself rather than a copy, so later changes to it show
        /// through; the empty constructor leaves SessionDtoList null.
        /// </summary>
        public SearchSessionResponse(List<SessionEntityDto> sessionDtoList)
        {
            SessionDtoList = sessionDtoList;
        }
    }
}
