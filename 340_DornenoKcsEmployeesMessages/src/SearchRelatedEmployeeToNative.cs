/*
 * Message holding one SearchRelatedObject as MainItem plus a list of further SearchRelatedObject
 * entries.
 */
using Dorneno.Kcs.Core.Messages;


namespace Dorneno.Kcs.Employees.Messages
{
	public class SearchRelatedEmployeeToNative : Message
	{
		public Dorneno.Kcs.Core.Dtos.SearchRelatedObject MainItem { get; set; }

		/// <summary>
		/// Not created by the constructor, so it is null until assigned.
		/// </summary>
		public System.Collections.Generic.List<Dorneno.Kcs.Core.Dtos.SearchRelatedObject> SearchRelatedObjectList { get; set; }

		public SearchRelatedEmployeeToNative()
		{
		}
	}
}
