/*
 * Carries activation state: an optional activation date, an activated flag and a count of free
 * activation days.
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
	public class ActivationInfoDto : BaseDto
	{
		public DateTime? ActivationDate;
		public bool IsActivated;
		public int FreeActivationDays;
	}
}
