using Dorneno.BB.BerichtenEntity;
using System.Collections.Generic;

namespace Dorneno.BB.Services.Interfaces
{
	public interface IConnectService
	{
		/// <summary>
		/// gets the linked citizens from the given document from berichten database
		/// </summary>
		/// <param name="bbDocument">document from Berichten</param>
		/// <returns>List of citizens</returns>
		IEnumerable<BbCitizen> GetLinkedCitizens(BbDocument bbDocument);

		/// <summary>
		/// gets the linked files from the given document from berichten database
		/// </summary>
		/// <param name="bbDocument">document from Berichten</param>
		/// <returns>List of files that are linked</returns>
		IEnumerable<BbFile> GetLinkedFiles(BbDocument bbDocument);

		/// <summary>
		/// Writes the document's status to the document store.
		/// </summary>
		void UpdateStatus(BbDocument bDocument);


        /// <summary>
        /// Updates the citizen's message box account flag and returns the citizen.
        /// </summary>
        BbCitizen UpdateBBAccountProperty(BbCitizen bCitizen);

		/// <summary>
		/// Makes a copy document of berichten document
		/// </summary>
		/// <param name="bbDocument">berichten document</param>
		/// <returns>new copy document</returns>
		BbDocument CreateCopyDocument(BbDocument bbDocument);

		/// <summary>
		/// Link all citizens in bbDocument Collection except for the citizens of type 'BB-gebruiker'.
		/// so first, unlink documet from all citizens.
		/// than link source document to non BB user citizens in target collection.
		/// </summary>
		void LinkNonBBCitizens(BbDocument document,  IEnumerable<BbCitizen> bbCitizens);

		/// <summary>
		/// Synchronize file object from source to target document. Delete the files that are not in the source file but in the target. Update or Insert the files that are in the source files.
		/// </summary>
		bool LinkFiles(BbDocument souceDocument, BbDocument targetDocument);

        /// <summary>
        /// Get The berichten document from aymindstaat and identifier
        /// </summary>
        BbDocument GetBerichtenDocument(string sIdentifier, string sCollectionIdentifier, string sDocumentType);


		/// <summary>
		/// Gets the linked companies.
		/// </summary>
		/// <param name="bbDocument">The bb document.</param>
		IEnumerable<BbCitizen> GetLinkedCompanyNHR(BbDocument bbDocument);

        /// <summary>
        /// Counterpart of the link calls; removes the links between the document and the given
        /// citizens.
        /// </summary>
        void UnLinkEntity(BbDocument document, IEnumerable<BbCitizen> bbCitizens);

        /// <summary>
        /// Resolves the type record for the given document.
        /// </summary>
        BbDocumentType GetDocumentType(BbDocument bbDocument);
    }
}
