using System;

namespace Dorneno.EvdaBex
{
	/// <summary>What a user's notification tells (NOTIFICATIONS.NOTIFICATIONTYPE). The values are bits: a user's
	/// unsubscribed types (UNSUBSCRIBEDNOTIFICATIONS.UNSUBSCRIBEDNOTIFICATIONTYPE) are OR-ed of them, and the
	/// management page lists every non-zero member with its label NOTIFICATIONTYPE_&lt;NAME&gt;.</summary>
	[Flags]
	public enum NotificationType
	{
		None = 0,
		/// <summary>The user is informed of an activity (the "Inform" activity of the notification control).</summary>
		Inform = 1,
		/// <summary>An activity was forwarded to the user.</summary>
		Forward = 2,
		/// <summary>An item was made visible to the user (or to a user role).</summary>
		MakeVisible = 4
	}
}
