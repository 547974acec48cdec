/*
 * Holds the item type names as string constants, so callers use one spelling instead of repeating
 * literals.
 */
namespace Dorneno.Integrations.DSO.RequestProcessor.Constants
{
    public class ItemType
    {
        #region Constants
        public const string CASE = "Case";
        public const string FOLDER = "Folder";
        /// <summary>
        /// The value is "Document", so it differs from the constant's own name.
        /// </summary>
        public const string CASEDOCUMENT = "Document";
        public const string BLOB = "Blob";
        public const string BLOBCONTENT = "Content";
        public const string CONTAINERS = "Containers";
        public const string BOOKDATAS = "Bookdatas";
        public const string CITIZEN = "Citizen";
        public const string COMPANYNHR = "CompanyNHR";
        public const string ADDRESS = "Address";
        /// <summary>
        /// Unlike the other values, this one is all upper case and matches its constant name
        /// exactly.
        /// </summary>
        public const string ADDRESSFOLD = "ADDRESSFOLD";
        #endregion Constants
    }
}
