/*
 * Pairs an Fqdn value and its text with a LicenseAuthenticationResult for a handler.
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
	public class HandlerAuthenticationInfoDto : BaseDto
	{
		#region Public Variables
		public string Fqdn;
		public string FqdnText;
		public LicenseAuthenticationResult Result;
		#endregion
	}
}
