/*
 * Reads and updates documents, their linked citizens or companies and their files through an
 * injected repository factory, wrapping the raw entities in Bb types for callers. Public methods
 * validate their arguments first and raise business errors with fixed codes BE000001 to BE000004
 * or with codes derived from ERRORCODE. Updates follow a read, modify, write pattern: the entity
 * is fetched, named extended properties such as Feedback, SentOption or BBAccount are changed in
 * place and the entity is written back. CreateCopyDocument duplicates a document, and LinkFiles
 * copies one document's files onto another.
 */
using Dorneno.BB.BerichtenEntity;
using Dorneno.BB.ConnectServiceWrapper.ConnectEntityService;
using Dorneno.BB.Repositories.Interfaces;
using log4net;
using Dorneno.BB.Services.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.BB.ConfigurationSettings;
using System.IO;
using Dorneno.BB.Exceptions;
using Dorneno.BB.Utility;
using File = Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.File;

namespace Dorneno.BB.Services
{
  public class ConnectService : IConnectService
  {
    /// <summary>
    /// Supplies the address, file and document repositories that every operation here reads from
    /// and writes to.
    /// </summary>
    private IRepositoryFactory repositoryFactory;
    /// <summary>
    /// Base for the business error codes raised by LinkNonBBCitizens, LinkFiles and
    /// UploadStreamToFile, combined with suffixes 01 to 04 through Helper.
    /// </summary>
    private const string ERRORCODE = "BE100302";

    public ConnectService(IRepositoryFactory repositoryFactory)
    {
      this.repositoryFactory = repositoryFactory;
    }

    private static readonly ILog Logger = LogManager.GetLogger(typeof(ConnectService));


    /// <summary>
    /// Returns the citizens linked to the document, each wrapped in a BbCitizen. The order of
    /// checks decides the error: a null document gives BE000003, then an empty Identifier BE000002,
    /// then an empty CollectionIdentifier BE000001.
    /// </summary>
    public IEnumerable<BbCitizen> GetLinkedCitizens(BbDocument bbDocument)
    {
      Logger.Debug("GetLinkedCitizens: Start");
      if (bbDocument == null)
      {
        throw new BusinessException("BE000003");
      }

      if (string.IsNullOrEmpty(bbDocument.Identifier))
      {
        throw new BusinessException("BE000002");
      }

      if (string.IsNullOrEmpty(bbDocument.CollectionIdentifier))
      {
        throw new BusinessException("BE000001");
      }

      Logger.DebugFormat("ConnectDocument - Identifier: {0}", bbDocument.ConnectDocument.Identifier);
      Logger.DebugFormat("ConnectDocument - CollectionIdentifier: {0}", bbDocument.ConnectDocument.CollectionIdentifier);


      // The Select is deferred, so the BbCitizen wrappers are built only when the caller
      // enumerates the result, after the End message is logged, and anew on each enumeration.
      var bbCitizens = repositoryFactory.AddressRepository.GetLinkedCitizens(bbDocument.ConnectDocument).Select(cc => new BbCitizen(cc));
      Logger.Debug("GetLinkedCitizens: End");
      return bbCitizens;
    }

    /// <summary>
    /// Returns the document's files that pass the description whitelist, each downloaded as PDF
    /// bytes and named by its description, with the same argument checks and error codes as
    /// GetLinkedCitizens.
    /// </summary>
    public IEnumerable<BbFile> GetLinkedFiles(BbDocument bbDocument)
    {
      Logger.Debug("GetLinkedFiles: Start");

      if (bbDocument == null)
      {
        throw new BusinessException("BE000003");
      }

      if (string.IsNullOrEmpty(bbDocument.Identifier))
      {
        throw new BusinessException("BE000002");
      }

      if (string.IsNullOrEmpty(bbDocument.CollectionIdentifier))
      {
        throw new BusinessException("BE000001");
      }

      var lFiles = repositoryFactory.FileRepository.GetLinkedFiles(bbDocument.ConnectDocument);

      List<BbFile> berichtenFiles = new List<BbFile>();
      lFiles = FilterOnFileDescription(lFiles);
      foreach (var entity in lFiles)
      {
        var connectFile = entity as Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.File;
        var fileData = DownloadAsPdf(connectFile);
        // Files for which the repository returns no PDF bytes are left out of the result instead
        // of raising an error.
        if (fileData != null)
        {
          string fileExtension = connectFile.Description;

          // Client want to use filename without extenstion
          if (string.IsNullOrEmpty(fileExtension))
          {
            // For example, a file with no description and FileName rapport.docx is named rapport.
            fileExtension = Path.GetFileNameWithoutExtension(connectFile.FileName);
          }
          berichtenFiles.Add(new BbFile(fileData, fileExtension));
        }
      }
      Logger.DebugFormat("Total files found: '{0}'", berichtenFiles.Count);
      Logger.Debug("GetLinkedFiles: End");

      return berichtenFiles;
    }

    /// <summary>
    /// Writes the caller's Feedback and SentOption values into the stored document's extended
    /// properties and saves it. Whitespace-only identifiers are rejected here, and a document that
    /// cannot be found raises BE000003.
    /// </summary>
    public void UpdateStatus(BbDocument bDocument)
    {
      Logger.Debug("UpdateStatus: Start");

      if (bDocument == null)
      {
        throw new BusinessException("BE000003");
      }

      if (string.IsNullOrWhiteSpace(bDocument.Identifier))
      {
        throw new BusinessException("BE000002");
      }

      if (string.IsNullOrWhiteSpace(bDocument.CollectionIdentifier))
      {
        throw new BusinessException("BE000001");
      }

      var document = GetDocument(bDocument.Identifier, bDocument.CollectionIdentifier, bDocument.Type);
      if (document == null)
      {
        throw new BusinessException("BE000003");
      }
      List<ExtendedPropertyValue> extendedPropList = null;
      if (document.ExtendedProperties != null)
      {
        extendedPropList = document.ExtendedProperties.ToList();

        // SingleOrDefault throws if two properties share the name; the as cast yields null when
        // the property is not a string property, which is then left untouched, and a null Feedback
        // on the input also keeps the stored value.
        var statusProp = extendedPropList.SingleOrDefault(e => e.Name == "Feedback") as ExtendedPropertyStringValue;
        if (statusProp != null)
        {
          if (bDocument.Feedback != null)
            statusProp.Value = bDocument.Feedback;
        }

        statusProp = extendedPropList.SingleOrDefault(e => e.Name == "SentOption") as ExtendedPropertyStringValue;
        if (statusProp != null)
        {
          if (bDocument.SentOption != null)
            statusProp.Value = bDocument.SentOption;
        }

        // The modified list is assigned back so the entity sent to UpdateDocument carries the
        // changes; when ExtendedProperties is null the document is saved unchanged.
        document.ExtendedProperties = extendedPropList.ToArray();
      }

      repositoryFactory.DocumentRepository.UpdateDocument(document);
      Logger.Debug("UpdateStatus: End");
    }

    /// <summary>
    /// Copies the citizen's HasBBAccount flag into the BBAccount boolean property of its underlying
    /// entity, saves that entity and returns a fresh BbCitizen built from it. Only an existing
    /// BBAccount property is changed; none is added.
    /// </summary>
    public BbCitizen UpdateBBAccountProperty(BbCitizen bCitizen)
    {
      Logger.Debug("UpdateBBAccountProperty: Start");

      if (bCitizen == null)
      {
        throw new BusinessException("BE000004");
      }

      var citizenBeforeUpdate = bCitizen.ConnectEntity;

      List<ExtendedPropertyValue> extendedPropList = null;

      if (citizenBeforeUpdate.ExtendedProperties != null)
      {
        extendedPropList = citizenBeforeUpdate.ExtendedProperties.ToList();

        var statusProp = extendedPropList.SingleOrDefault(e => e.Name == "BBAccount") as ExtendedPropertyBooleanValue;
        if (statusProp != null)
        {
          statusProp.Value = bCitizen.HasBBAccount;
        }

        citizenBeforeUpdate.ExtendedProperties = extendedPropList.ToArray();
      }

      repositoryFactory.AddressRepository.UpdateCitizen(citizenBeforeUpdate);

      var citizen = new BbCitizen(citizenBeforeUpdate);
      Logger.Debug("UpdateBBAccountProperty: End");
      return citizen;
    }

    /// <summary>
    /// Inserts a duplicate of the stored document and links the original to it, returning the
    /// duplicate wrapped in a BbDocument. The CASEDOCUMENT type, in any letter case, selects the
    /// case document lookup; an unknown document raises BE000003.
    /// </summary>
    public BbDocument CreateCopyDocument(BbDocument bbDocument)
    {
      Logger.Debug("CreateCopyDocument: Start");

      if (bbDocument == null)
      {
        throw new BusinessException("BE000003");
      }

      Document document = null;
      if (string.Compare(bbDocument.Type, "CASEDOCUMENT", StringComparison.OrdinalIgnoreCase) == 0)
      {
        document = repositoryFactory.DocumentRepository.GetCaseDocument(bbDocument.Identifier, bbDocument.CollectionIdentifier);
      }
      else
      {
        document = repositoryFactory.DocumentRepository.GetDocument(bbDocument.Identifier, bbDocument.CollectionIdentifier);
      }

      if (document == null)
      {
        throw new BusinessException("BE000003");
      }

      //keep original document
      var originalDocument = document.Identifier;

      //set document to empty for copy of duplicate document
      document.Identifier = string.Empty;
      // Identifier, DornenoUniqueID and IsProcessed are reset before Insert, so the duplicate is
      // sent without the original's identity or processed state.
      document.DornenoUniqueID = string.Empty;
      document.IsProcessed = false;

      List<ExtendedPropertyValue> extendedPropList = null;

      if (document.ExtendedProperties != null)
      {
        extendedPropList = document.ExtendedProperties.ToList();

        // The duplicate starts with an empty Feedback and SentOption Anders; missing or non-string
        // properties are skipped.
        var statusProp = extendedPropList.SingleOrDefault(e => e.Name == "Feedback") as ExtendedPropertyStringValue;
        if (statusProp != null)
        {
          statusProp.Value = string.Empty;
        }

        statusProp = extendedPropList.SingleOrDefault(e => e.Name == "SentOption") as ExtendedPropertyStringValue;
        if (statusProp != null)
        {
          //duplicate document is handled as Anders phase
          statusProp.Value = "Anders";
        }

        document.ExtendedProperties = extendedPropList.ToArray();
      }

      //insert the document
      var connectDocument = repositoryFactory.DocumentRepository.Insert(document);

      //new berichten document
      var berichtenDocument = new BbDocument(connectDocument);
      // Type is copied from the input because GetDocument uses it to choose the case-document
      // lookup in later calls on the duplicate. The original Identifier is then restored so
      // LinkEntity links the original entity, not the cleared one, to the inserted copy.
      berichtenDocument.Type = bbDocument.Type;

      //set back the document id
      document.Identifier = originalDocument;

      //link the document
      repositoryFactory.DocumentRepository.LinkEntity(document, connectDocument);
      Logger.Debug("CreateCopyDocument: End");
      return berichtenDocument;
    }

    /// <summary>
    /// Removes the links between the document and the given citizens in one repository call; an
    /// empty citizen list is passed on as an empty array.
    /// </summary>
    public void UnLinkEntity(BbDocument document, IEnumerable<BbCitizen> bbCitizens)
    {
      if (document == null)
      {
        throw new BusinessException("BE000003");
      }

      if (bbCitizens == null)
      {
        throw new BusinessException("BE000004");
      }

      var connectEntities = bbCitizens.Select(x => x.ConnectEntity).ToArray();

      repositoryFactory.DocumentRepository.UnLinkEntity(document.ConnectDocument, connectEntities);
    }

    /// <summary>
    /// Links each given citizen to the document with one repository call each. A false return or an
    /// exception for one citizen is logged and does not stop the loop; after all are tried, any
    /// failure raises one business error with suffix 04, and the links that succeeded remain.
    /// </summary>
    public void LinkNonBBCitizens(BbDocument document, IEnumerable<BbCitizen> bbCitizens)
    {
      Logger.Debug("LinkNonBBCitizens: Start");
      if (document == null)
      {
        throw new BusinessException("BE000003");
      }

      if (bbCitizens == null)
      {
        throw new BusinessException("BE000004");
      }

      bool citizenNotLinked = false;
      foreach (var citizen in bbCitizens)
      {
        try{
            if (!repositoryFactory.DocumentRepository.LinkEntity(document.ConnectDocument, citizen.ConnectEntity))
            {
            citizenNotLinked = true;
              Logger.DebugFormat("Failed to link citizen: {0}", citizen.Identifier);
            }
          }
          catch (Exception ex)
          {
            citizenNotLinked = true;
            Logger.DebugFormat("Failed to link citizen: {0}", citizen.Identifier);
            Logger.Error(ex);
          }
      }
      Logger.Debug("LinkNonBBCitizens: End");

      if (citizenNotLinked)
      {
        throw new BusinessException(Helper.CreateBusinessExceptionCode(ERRORCODE, "04"));
      }
    }

    /// <summary>
    /// Copies each file of the source document onto the target: the file is downloaded, its entity
    /// re-pointed to the target, inserted as a new file and filled with the downloaded stream.
    /// </summary>
    public bool LinkFiles(BbDocument sourceDocument, BbDocument targetDocument)
    {
      Logger.Debug("LinkFiles: Start");
      if (sourceDocument == null)
      {
        throw new BusinessException(Helper.CreateBusinessExceptionCode(ERRORCODE, "01"));
      }

      if (targetDocument == null)
      {
        throw new BusinessException(Helper.CreateBusinessExceptionCode(ERRORCODE, "02"));
      }

      var lFiles = repositoryFactory.FileRepository.GetLinkedFiles(sourceDocument.ConnectDocument);

      Stream fileStream = null;
      foreach (File file in lFiles)
      {
        try{
            fileStream = repositoryFactory.FileRepository.DownloadFile(file);

          //continue if stream found
          if (fileStream != null)
          {
            // The source File entity is modified in place and then inserted; the target's
            // Identifier becomes the file's collection and its CollectionIdentifier the parent
            // collection.
            file.CollectionIdentifier = targetDocument.Identifier;
            file.ParentCollectionIdentifier = targetDocument.CollectionIdentifier;

            var copyOfFile = repositoryFactory.FileRepository.InsertFile(file);

            //upload file
            UploadStreamToFile(copyOfFile, fileStream);
          }
        }
        catch(Exception ex)
        {
          // Any failure, including the upload error with suffix 03, is logged and only that file
          // is skipped, so the method returns true even when no file was copied.
          Logger.DebugFormat("Failed to process file {0} for duplicate document", file.Identifier);
          Logger.Error(ex);
          continue;
        }
        finally
        {
          // The stream is disposed and cleared after each file, whether or not it was copied, so
          // no stream stays open into the next iteration.
          if (fileStream != null)
          {
            fileStream.Dispose();
          }
          fileStream = null;
        }
      }
      Logger.Debug("LinkFiles: End");
      return true;
    }

    /// <summary>
    /// Uploads the stream as the content of an already inserted file entity and raises a business
    /// error with suffix 03 when the repository reports that nothing was stored.
    /// </summary>
    private void UploadStreamToFile(File file, Stream fileData)
    {
      Logger.Debug("UploadStreamToFile: Start");
      if (file == null)
      {
        throw new System.ArgumentNullException("file");
      }

      if (fileData == null)
      {
        throw new System.ArgumentNullException("FileData");
      }

      var uploadFile = new FileMessage()
      {
        FileEntity = file,
        FileData = fileData
      };

      uploadFile = repositoryFactory.FileRepository.UploadFile(uploadFile);

      if (!uploadFile.Uploaded)
      {
        // The new file has not been stored in the BB Document Repository.
        throw new BusinessException(Helper.CreateBusinessExceptionCode(ERRORCODE, "03"));
      }
      Logger.Debug("UploadStreamToFile: End");
    }

    /// <summary>
    /// This method will download file and convert to PDF format
    /// </summary>
    private byte[] DownloadAsPdf(File file)
    {
      // The conversion is left to the file repository; GetLinkedFiles treats a null result as no
      // file.
      return repositoryFactory.FileRepository.DownloadFileAsPdf(file);
    }

    /// <summary>
    /// Looks up a document and wraps it in a BbDocument, returning null when none is found; an
    /// empty identifier raises BE000002.
    /// </summary>
    public BbDocument GetBerichtenDocument(string sIdentifier, string sCollectionIdentifier, string sDocumentType)
    {
      BbDocument bbDocument = null;

      var document = GetDocument(sIdentifier, sCollectionIdentifier, sDocumentType);
      if (document != null)
      {
        bbDocument = new BbDocument(document);
      }

      return bbDocument;
    }

    private Document GetDocument(string sIdentifier, string sCollectionIdentifier, string sDocumentType)
    {
      Logger.Debug("GetDocument: Start");
      if (string.IsNullOrEmpty(sIdentifier))
      {
        throw new BusinessException("BE000002");
      }

      Document document = null;

      // The comparison ignores case, and a null type falls through to the plain document lookup.
      if (string.Compare(sDocumentType, "CASEDOCUMENT", true) == 0)
      {
        document = repositoryFactory.DocumentRepository.GetCaseDocument(sIdentifier, sCollectionIdentifier);
      }
      else
      {
        document = repositoryFactory.DocumentRepository.GetDocument(sIdentifier, sCollectionIdentifier);
      }
      Logger.Debug("GetDocument: End");
      return document;
    }

    /// <summary>
    /// Same checks and lazy wrapping as GetLinkedCitizens, but for the companies linked to the
    /// document.
    /// </summary>
    public IEnumerable<BbCitizen> GetLinkedCompanyNHR(BbDocument bbDocument)
    {
      Logger.Debug("GetLinkedCompanyNHR: Start");
      if (bbDocument == null)
      {
        throw new BusinessException("BE000003");
      }

      if (string.IsNullOrEmpty(bbDocument.Identifier))
      {
        throw new BusinessException("BE000002");
      }

      if (string.IsNullOrEmpty(bbDocument.CollectionIdentifier))
      {
        throw new BusinessException("BE000001");
      }

      var bbCitizens = repositoryFactory.AddressRepository.GetLinkedCompanyNHR(bbDocument.ConnectDocument).Select(cc => new BbCitizen(cc));
      Logger.Debug("GetLinkedCompanyNHR: End");
      return bbCitizens;
    }

    /// <summary>
    /// This method will perform the Where filter on File description 
    /// </summary>
    private IEnumerable<Entity> FilterOnFileDescription(IEnumerable<Entity> dFiles)
    {

      // The whitelist is a pipe-separated list of descriptions; a blank setting disables
      // filtering, so every file is kept.
      string fileWhitelist = Settings.FileWhitelist;
      Logger.DebugFormat("FileWhitelist: '{0}'", fileWhitelist);

      List<string> lstDesc = null;
      if (!string.IsNullOrWhiteSpace(fileWhitelist))
      {

        lstDesc = fileWhitelist.Split('|').ToList();
        Logger.DebugFormat("File count before white listing: '{0}'", Convert.ToString(dFiles.ToList().Count));
        if (dFiles.Any())
        {
          // A file is kept when its Description equals an entry ignoring case, e.g. whitelist
          // Report|Letter keeps descriptions report and LETTER; a null Description never matches.
          // Every element must be a File, since each is cast to one.
          dFiles = dFiles.Where(df => lstDesc.Any(filter => filter.Equals(((File)df).Description, StringComparison.OrdinalIgnoreCase))).ToList();
        }
        Logger.DebugFormat("File count after white listing: '{0}'", Convert.ToString(dFiles.ToList().Count));
      }
      return dFiles;
    }

    /// <summary>
    /// Returns the document type defined for a case document's case type, or null when the document
    /// is not a case document or has no case or case type. Argument checks match GetLinkedCitizens.
    /// </summary>
    public BbDocumentType GetDocumentType(BbDocument bbDocument)
    {
      Logger.Debug("GetDocumentType: Start");
      if (bbDocument == null)
      {
        throw new BusinessException("BE000003");
      }

      if (string.IsNullOrEmpty(bbDocument.Identifier))
      {
        throw new BusinessException("BE000002");
      }

      if (string.IsNullOrEmpty(bbDocument.CollectionIdentifier))
      {
        throw new BusinessException("BE000001");
      }

      var document = GetDocument(bbDocument.Identifier, bbDocument.CollectionIdentifier, bbDocument.Type) as CaseDocument;
      
      BbDocumentType bbDocumentType = null;
      if (document != null && document.Case != null && document.Case.CaseType != null)
      {
        bbDocumentType = new BbDocumentType(repositoryFactory.DocumentRepository.GetDocumentType(document.Case.CaseType, document.DocumentType));
      }
      Logger.Debug("GetDocumentType: End");
      return bbDocumentType;
    }
  }

}
