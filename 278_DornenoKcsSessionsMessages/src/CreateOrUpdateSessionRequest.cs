/*
 * Serializable Message that wraps a single SessionEntityDto, with no other fields of its own.
 */
using System;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Sessions.Dtos;

namespace Dorneno.Kcs.Sessions.Messages
{
    [Serializable]
	public class CreateOrUpdateSessionRequest :  Message
    {
        public SessionEntityDto SessionDto { get; set; }

        public CreateOrUpdateSessionRequest()
        {
        }

        /// <summary>
        /// Stores the argument as given with no check, while the parameterless constructor leaves
        /// SessionDto at its default.
        /// </summary>
        public CreateOrUpdateSessionRequest(SessionEntityDto sessionDto)
		{
			SessionDto = sessionDto;
		}
    }
}
