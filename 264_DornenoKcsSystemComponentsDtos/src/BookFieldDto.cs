/*
 * Describes one book field: a display name, a value and a flag for like-style matching.
 */
#region
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;
#endregion

namespace Dorneno.Kcs.SystemComponents.Dtos
{
	[Schema(ClassType.Dto)]
	[Serializable]
	public class BookFieldDto : BaseDto
	{
		#region Public Variables
		public string DisplayName;
		public string Value;
		public bool IsLikeSearch;
		#endregion Public Variables
	}
}
