/*
 * Holds an expiry span as a start date, an end date and a total day count.
 */
#region Using Directives
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;
#endregion
namespace Dorneno.Kcs.SystemComponents.Dtos
{
	[Schema(ClassType.Dto)]
	[Serializable]
	public class ExpiryInfoDto : BaseDto
	{
		#region Public Variables
		/// <summary>
		/// Nothing here keeps TotalDays in step with the two dates.
		/// </summary>
		public int TotalDays;
		public DateTime StartDate;
		public DateTime EndDate;
		#endregion
	}
}
