using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Core.Entities
{
	/// <summary>
	/// Pending session tokens
	/// </summary>
	[Schema(ClassType.Entity)]
	public class ExternalSessionToken : BaseEntity
	{
		/// <summary>
		/// Token expires at
		/// </summary>
		public DateTime? ExpiredOn
		{
			get;
			set;
		}
		/// <summary>
		/// User id.
		/// </summary>
		public string UserId
		{
			get;
			set;
		}
        /// <summary>
        /// External session token
        /// </summary>
		public string ExternalToken
		{
			get;
			set;
		}
	}

	/// <summary>
	/// This class defines a session token.
	/// </summary>
	[Schema(ClassType.Entity)]
	public class SessionToken : BaseEntity
	{
		/// <summary>
		/// Expires at 
		/// </summary>
		public DateTime Expires
		{
			get;
			set;
		}
		/// <summary>
		/// User id
		/// </summary>
		public string UserId
		{
			get;
			set;
		}
		/// <summary>
		/// Logon name
		/// </summary>
		public string LogOnName
		{
			get;
			set;
		}
        /// <summary>
        /// Session token id
        /// </summary>
		public string SessionTokenId
		{
			get;
			set;
		}

       
        /// <summary>
        /// EmailAddress
        /// </summary>
        public string EmailAddress
		{
			get;
            set;
		}

		#region Converters

		/// <summary>
		/// Convert dto to entity
		/// </summary>
		/// <param name="sessionTokenDto"></param>
		/// <returns></returns>
        public static SessionToken FromDto(Dorneno.Kcs.Core.Global.SessionToken sessionTokenDto)
		{
			SessionToken sessionToken = null;
            // A null dto gives null. Id, Expires, UserId, LogOnName and EmailAddress are copied;
            // SessionTokenId is not.
            if (sessionTokenDto != null)
			{
                sessionToken = new SessionToken();
                sessionToken.Id = sessionTokenDto.Id;
                sessionToken.Expires = sessionTokenDto.Expires;
                sessionToken.UserId = sessionTokenDto.UserId;
                sessionToken.LogOnName = sessionTokenDto.LogOnName;
                sessionToken.EmailAddress = sessionTokenDto.EmailAddress;
			}
            return sessionToken;
		}

		/// <summary>
		/// Convert dto list to entity list
		/// </summary>
		/// <param name="sessionTokenDtoList"></param>
		/// <returns></returns>
        public static List<SessionToken> FromDto(IList<Dorneno.Kcs.Core.Global.SessionToken> sessionTokenDtoList)
		{
			List<SessionToken> sessionTokenList = null;
            // A null list gives null, not an empty list. Null elements become null entries, and
            // the same holds for the ToDto list overload.
            if (sessionTokenDtoList != null)
			{
				sessionTokenList = new List<SessionToken>();
                foreach (Dorneno.Kcs.Core.Global.SessionToken sessionTokenDto in sessionTokenDtoList)
				{
					sessionTokenList.Add(FromDto(sessionTokenDto));
				}
			}
			return sessionTokenList;
		}

		/// <summary>
		/// Convert entity to dto
		/// </summary>
		/// <param name="sessionToken"></param>
		/// <returns></returns>
        public static Dorneno.Kcs.Core.Global.SessionToken ToDto(SessionToken sessionToken)
		{
            Dorneno.Kcs.Core.Global.SessionToken sessionTokenDto = null;
            // A null entity gives null. This copies the same five fields as FromDto.
            if (sessionToken != null)
			{
                sessionTokenDto = new Dorneno.Kcs.Core.Global.SessionToken();
                sessionTokenDto.Id = sessionToken.Id;
                sessionTokenDto.Expires = sessionToken.Expires;
                sessionTokenDto.UserId = sessionToken.UserId;
                sessionTokenDto.LogOnName = sessionToken.LogOnName;
                sessionTokenDto.EmailAddress = sessionToken.EmailAddress;
			}
            return sessionTokenDto;
		}

		/// <summary>
		/// Convert entity to dto
		/// </summary>
		/// <param name="sessionTokenList"></param>
		/// <returns></returns>
        public static List<Dorneno.Kcs.Core.Global.SessionToken> ToDto(IList<SessionToken> sessionTokenList)
		{
            List<Dorneno.Kcs.Core.Global.SessionToken> sessionTokenDtoList = null;
            if (sessionTokenList != null)
			{
                sessionTokenDtoList = new List<Dorneno.Kcs.Core.Global.SessionToken>();
                foreach (SessionToken sessionToken in sessionTokenList)
				{
                    sessionTokenDtoList.Add(ToDto(sessionToken));
				}
			}
            return sessionTokenDtoList;
		}

		#endregion

	}
}
