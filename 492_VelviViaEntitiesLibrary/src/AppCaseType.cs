/*
 * Loads case types and adds case type information read from the item when its type is BOOKDATA.
 * Both Retrieve overloads fill statuses, results, the workflow flag and whether a handler role is
 * set. The document type methods expose the case type's document entries as DocumentType objects.
 * The information object is loaded once per instance and shared by all three paths. Failures are
 * traced and give partial or empty results rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dorneno.DornenoApp;

namespace VelviVia.Entities.Library
{
	public class AppCaseType : AppEntity
	{
		/// <summary>
		/// Typed view of Entity, cached lazily; the Retrieve overloads replace it with their
		/// result.
		/// </summary>
		private CaseType m_CaseTypeEntity;
		/// <summary>
		/// Case type information for the current Item, loaded on first need by InitialiseZTCObject
		/// and reused afterwards. It stays null after a failed load, so the next call retries.
		/// </summary>
		private Dorneno.EvdaBex.Ztc.ZtcInfo m_Zi;

		public AppCaseType(App oApp) : base(oApp, null, false) { }

		public AppCaseType(App oApp,Entity oEntity):base(oApp,oEntity,false) { }

		private CaseType CaseTypeEntity
		{
			get
			{
				if (m_CaseTypeEntity == null)
				{			
					m_CaseTypeEntity = (CaseType)this.Entity;
				}
				return m_CaseTypeEntity;
			}
			set
			{
				m_CaseTypeEntity = value;
			}
		}

		public override Entity Retrieve(bool bAllowDeleted)
		{
			CaseTypeEntity = (CaseType)base.Retrieve(bAllowDeleted);
			if (CaseTypeEntity != null)
			{ 
				FillZtcData();
			}
			return CaseTypeEntity;
		}

		public override Entity Retrieve(DataRow drItemDataRow)
		{
			CaseTypeEntity = (CaseType)base.Retrieve(drItemDataRow);
			if (CaseTypeEntity != null)
			{ 
				FillZtcData();
			}
			return CaseTypeEntity;
		}

		/// <summary>
		/// Skipped for items other than BOOKDATA. Statuses are listed in Sequence order and results
		/// in source order. HandlerRoleSpecified looks at the second status by Sequence: with
		/// sequences 3, 1 and 2 the order is 1, 2, 3, so the status with sequence 2 needs a
		/// non-empty HandlingRoleId. With a single status the flag is false. An exception part way
		/// through leaves the properties already set in place.
		/// </summary>
		private void FillZtcData()
		{

            try
            {
                if (Item != null && string.Compare(Item.ItemType, "BOOKDATA", true) == 0)
                {
                    m_Zi = InitialiseZTCObject();
                    if (m_Zi != null)
                    {
                        CaseTypeEntity.Statusses =
                            (from status in m_Zi.CaseType.CaseTypeStatusses.Statusses
                                orderby status.Sequence
                                select status.Description).ToArray();

                        CaseTypeEntity.Results = (from results in m_Zi.CaseType.CaseTypeResults.Results
                            select results.Description).ToArray();

                        CaseTypeEntity.ManualWorkflow = m_Zi.CaseType.SkipWorkflow;

                        CaseTypeEntity.HandlerRoleSpecified = m_Zi.CaseType.CaseTypeStatusses.Statusses.Length > 1
                                                              && !String.IsNullOrEmpty(
                                                                 m_Zi.CaseType.CaseTypeStatusses.Statusses.OrderBy(s => s.Sequence).ElementAt(1)
                                                                     .HandlingRoleId);
                    }
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.Write(e);
            }
		}

        private Dorneno.EvdaBex.Ztc.ZtcInfo InitialiseZTCObject()
        {
            try
            {
                if (m_Zi == null)
                {
                    m_Zi = Dorneno.EvdaBex.Ztc.ZtcCommon.GetZtcCaseTypeInfo(this.Item);
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.Write(e);
            }
            return m_Zi;
        }

        /// <summary>
        /// Returns one DocumentType per document entry that has data. Non-BOOKDATA items, a missing
        /// document list or a failure give an empty list.
        /// </summary>
        public List<DocumentType>GetDocumentTypes()
        {
            List<DocumentType> documentTypes = new List<DocumentType>();
            DocumentType documentType=null;
            try
            {
                if (Item != null && string.Compare(Item.ItemType, "BOOKDATA", true) == 0)
                {
                    m_Zi = InitialiseZTCObject();

                    if (m_Zi != null && m_Zi.CaseType.CaseTypeDocuments != null)
                    {
                        foreach (Dorneno.EvdaBex.Ztc.CaseTypeDocument oDocTypes in m_Zi.CaseType.CaseTypeDocuments.CaseTypeDocument)
                        {
                            // A new object is made for every entry but added only when the entry
                            // has data.
                            documentType = new DocumentType();
                            if (oDocTypes != null && oDocTypes.CaseTypeDocumentData != null)
                            {

                                documentType.DocumentId = oDocTypes.CaseTypeDocumentData.DocumentId;
                                documentType.Category = oDocTypes.CaseTypeDocumentData.Category;
                                documentType.Catchword = oDocTypes.CaseTypeDocumentData.Catchword;
                                documentType.Description = oDocTypes.CaseTypeDocumentData.Description;
                                documentType.GenericDescription = oDocTypes.CaseTypeDocumentData.GenericDescription;
                                documentType.ModelUrl = oDocTypes.CaseTypeDocumentData.ModelUrl;
                                documentType.Direction = oDocTypes.CaseTypeDocumentData.Direction;
                                documentType.Confidentiality = oDocTypes.CaseTypeDocumentData.Confidentiality;
                                documentType.ModelUrl = oDocTypes.CaseTypeDocumentData.ModelUrl;
                                documentType.Remark = oDocTypes.CaseTypeDocumentData.Remark;
                                documentType.ValidFrom = oDocTypes.CaseTypeDocumentData.ValidFrom;
                                documentType.ValidUntil = oDocTypes.CaseTypeDocumentData.ValidUntil;
                                documentTypes.Add(documentType);
                            }

                        }
                    }
                }
            }
            catch (Exception oEx)
            {
                System.Diagnostics.Trace.Write(oEx);
            }
           return documentTypes;
       }

        /// <summary>
        /// Matches the description exactly, with case mattering, unlike the metadata lookups. It
        /// also copies the message fields that GetDocumentTypes leaves out. The match count is
        /// traced and the first match is used. With no match, or for non-BOOKDATA items, an empty
        /// DocumentType is returned rather than null.
        /// </summary>
        public DocumentType GetDocumentType(string sDocumentType)
        {

            DocumentType documentTypes = new DocumentType();
            try
            {

                if (Item != null && string.Compare(Item.ItemType, "BOOKDATA", true) == 0 )
                {

                    m_Zi = InitialiseZTCObject();
                    if (m_Zi != null)
                    {
                        int resultCount = m_Zi.CaseType.CaseTypeDocuments.CaseTypeDocument
                        .Where(rs => rs.CaseTypeDocumentData.Description == sDocumentType)
                        .Count();
                        if (resultCount > 0)
                        {
                            System.Diagnostics.Trace.Write("Information : Total " + resultCount.ToString() + "Document Type(s) Found in casetype " + m_Zi.CaseType.Description);

                            Dorneno.EvdaBex.Ztc.CaseTypeDocument docType = m_Zi.CaseType.CaseTypeDocuments.CaseTypeDocument
                                .Where(rs => rs.CaseTypeDocumentData.Description == sDocumentType)
                                .First();

                            if (docType != null && docType.CaseTypeDocumentData != null)
                            {
                             
                                documentTypes.DocumentId = docType.CaseTypeDocumentData.DocumentId;
                                documentTypes.Category = docType.CaseTypeDocumentData.Category;
                                documentTypes.Catchword = docType.CaseTypeDocumentData.Catchword;
                                documentTypes.Description = docType.CaseTypeDocumentData.Description;
                                documentTypes.GenericDescription = docType.CaseTypeDocumentData.GenericDescription;
                                documentTypes.ModelUrl = docType.CaseTypeDocumentData.ModelUrl;
                                documentTypes.Direction = docType.CaseTypeDocumentData.Direction;
                                documentTypes.Confidentiality = docType.CaseTypeDocumentData.Confidentiality;
                                documentTypes.ModelUrl = docType.CaseTypeDocumentData.ModelUrl;
                                documentTypes.Remark = docType.CaseTypeDocumentData.Remark;
                                documentTypes.ValidFrom = docType.CaseTypeDocumentData.ValidFrom;
                                documentTypes.ValidUntil = docType.CaseTypeDocumentData.ValidUntil;
                                documentTypes.MessageTypeCode = docType.CaseTypeDocumentData.MessageTypeCode;
                                documentTypes.MessageText = docType.CaseTypeDocumentData.MessageText;
                      
                            }
                        }
                    }
                }
            }
            catch (Exception oEx)
            {
                System.Diagnostics.Trace.Write(oEx);
            }
            return documentTypes;
        }
	}
}
