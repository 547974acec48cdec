/*
 * Counts entities of one contact type that were created, opened, handled and transferred.
 */
#region
using Dorneno.Kcs.Core.Global;
using System;
#endregion

namespace Dorneno.Kcs.SystemComponents.Dtos
{
	public class EntityStatisticDto
	{
		public ContactTypeOption ContactType { get; set; }
		public Int32 Created { get; set; }
		public Int32 Opened { get; set; }
		public Int32 Handled { get; set; }
		public Int32 Transferred { get; set; }
	}
}
