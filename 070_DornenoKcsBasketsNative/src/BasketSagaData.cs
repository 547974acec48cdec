namespace Dorneno.Kcs.Baskets.Native
{
	using System;

	using Rebus.Sagas;

	/// <summary>
	/// Implements ISagaData interface for Email Basket Sammple request saga.
	/// IMPORTANT: This needs to be in the same assembly as the saga itself.
	/// </summary>
	public class BasketSagaData : ISagaData
	{
		/// <summary>
		/// Correlation key for both the request and the email response.
		/// </summary>
		public Guid Id { get; set; }

		public string SessionId { get; set; }

		public string OriginalMessageId { get; set; }

		public string ReturnAddress { get; set; }

		/// <summary>
		/// Revision is kept by Rebus for optimistic concurrency on saga updates.
		/// </summary>
		public int Revision { get; set; }

		public string EmailId { get; set; }
	}
}
