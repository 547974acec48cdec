// The item types and relation types that the sites (319, 012) name on GaltaNia, declared nowhere: the values are
// those the object model's items and relations carry (304's ItemTypes, the relation types of its queries).
namespace Dorneno.GaltaNia
{
	public partial class GaltaNia
	{
		public const string ADDRESS = "ADDRESS";
		public const string Address = ADDRESS;
		public const string BLOB = "BLOB";
		public const string Blob = BLOB;
		public const string CONTACT = "CONTACT";
		public const string CONTAINER = "CONTAINER";
		public const string DOCUMENT = "DOCUMENT";
		public const string Document = DOCUMENT;
		public const string FOLDER = "FOLDER";
		public const string Folder = FOLDER;
		public const string FOLDERTAB = "FOLDERTAB";
		public const string ADDRESSDOC1 = "ADDRESSDOC1";
		public const string CONTACTDOC1 = "CONTACTDOC1";
		public const string CONTACTDOC2 = "CONTACTDOC2";
		public const string FOLDERDOC1 = "FOLDERDOC1";

		/// <summary>The relation types by name.</summary>
		public static class RelationType
		{
			public const string FolderDoc1 = FOLDERDOC1;
		}
	}
}
