/*
 * Enumerations for the contact records; without a string converter, Json.NET writes each member as
 * its position, so Note is 2.
 */
namespace Dorneno.Kcs.ContactHistory.Dtos
{
	public enum ContactHistoryType
	{
		ContactHistory,
		CallbackAttempt,
		Note
	}

	public enum ContactSourceOption
	{
		Manual,
		CallbackNote,
		Email,
		Appointment,
		ManualTransfer,
		InformationRequest,
		Assignment,
		ReportImprovement,
		InformationResponse,
		IncomingCall,
		KCOO,
		Klant,
		Overlegpartner,
		Collega,
		Instantie
	}

	public enum NotificationFrequency
	{
		Daily,
		Weekly,
		Monthly,
		Quarterly
	}

	public enum ReplyBy
	{
		User,
		Handler
	}
}
