/*
 * Collects handling statistics for one user: ten per-channel EntityStatisticDto entries plus
 * overall totals and an average handling time.
 */
#region
using System;
#endregion

namespace Dorneno.Kcs.SystemComponents.Dtos
{
	public class EmployeeWiseEntityStatisticsDto
	{
		public String UserId { get; set; }
		public EntityStatisticDto PhoneStatisticDto { get; set; }
		public EntityStatisticDto CallbackNoteStatisticDto { get; set; }
		public EntityStatisticDto EmailStatisticDto { get; set; }
		public EntityStatisticDto FacebookStatisticDto { get; set; }
		public EntityStatisticDto TwitterStatisticDto { get; set; }
		public EntityStatisticDto WhatsAppStatisticDto { get; set; }
		public EntityStatisticDto TicketStatisticDto { get; set; }
		public EntityStatisticDto LettersStatisticDto { get; set; }
		public EntityStatisticDto CounterStatisticDto { get; set; }
		/// <summary>
		/// These object properties start as null, so readers must check each one before use.
		/// </summary>
		public EntityStatisticDto ChatStatisticDto { get; set; }

		/// <summary>
		/// Total Handled
		/// </summary>
		public Int32 TotalHandled { get; set; }
		/// <summary>
		/// Total Handling Time
		/// </summary>
		public TimeSpan TotalHandlingTime { get; set; }
		/// <summary>
		/// Average Handling Time
		/// </summary>
		public String AverageHandlingTime { get; set; }
	}
}
