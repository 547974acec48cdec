/*
 * Serializable data object holding one session's id, revision, expiry, user and logon details,
 * tagged ClassType.Dto; it has no behaviour of its own.
 */
using System;

namespace Dorneno.Kcs.Core.Global
{
	[Serializable]
	[Schema(ClassType.Dto)]
	public class SessionToken
	{
		#region dynamic session values

		public string Id { get; set; }

		public string Rev { get; set; }

		public DateTime Expires { get; set; }

		public string UserId { get; set;}

		public string LogOnName { get; set; }

		public string EmailAddress { get; set; }

		public LogOnTypeOption LogOnType { get; set;}

		#endregion
	}
}
