// The item types that the object model names by constant, declared nowhere in the first commit; the values are
// the item types that ItemFactory creates the items for and that the items' queries name.
namespace Dorneno.GaltaNias
{
	public static class ItemTypes
	{
		public const string Activity = "ACTIVITY";
		public const string Address = "ADDRESS";
		public const string Blob = "BLOB";
		public const string Contact = "CONTACT";
		public const string Container = "CONTAINER";
		public const string Document = "DOCUMENT";
		public const string Folder = "FOLDER";
		public const string Item = "ITEM";
		public const string Table = "TABLE";
		public const string WorkflowInstance = "WORKFLOWINSTANCE";
		public const string WorkflowLinkInstance = "WORKFLOWLINKINSTANCE";
		/// <summary>The validation settings of a book (an item under the book, as the book service creates it).</summary>
		public const string ValidationSetting = "VALIDATIONSETTING";
		/// <summary>The relation type of a book to its validation settings.</summary>
		public const string BookValidation = "BOOKVALIDATION";
	}
}
