/*
 * Builds decision and document metadata for a case by finding its folder through the case's unique
 * ID and matching a name against the descriptions in the folder's case type. Both methods follow
 * the same path: the first entry whose trimmed description equals the book name, ignoring case,
 * has its fields copied into a new metadata object. When the case, its ID or the name is missing,
 * or nothing matches, the caller gets an object with no fields set rather than null.
 */
namespace VelviVia.Entities.Library
{
 using System;
    using System.Diagnostics;
 using Dorneno.DornenoApp;
    using VelviVia.Entities;
   using VelviVia.Entities.CaseMetaData;
   using Dorneno.EvdaBex;
   using Dorneno.GaltaNia;
    using VelviVia.Exceptions;
  

   public class AppCaseMetaData
   {
       /// <summary>
       /// Business exceptions are rethrown. Any other failure is traced and the empty object is
       /// returned; this includes a null book name reaching the Length check.
       /// </summary>
       public static CaseDecisionMetaData GetCaseDecisionMetaData(string sBookName, Case oCase, App oApp)
       {
         CaseDecisionMetaData oMetaData = new CaseDecisionMetaData();
           try
           {
             if (oCase != null && !String.IsNullOrEmpty(oCase.DornenoUniqueID) && sBookName.Length > 0)
             {
                 Dorneno.EvdaBex.Ztc.CaseTypeDecisionData oData = null;
                 IGaltaNiaFolder oIGaltaNiaFolder = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(oCase.DornenoUniqueID, oApp, "FOLDER") as IGaltaNiaFolder;

                 if (oIGaltaNiaFolder != null && oIGaltaNiaFolder.CaseType != null && oIGaltaNiaFolder.CaseType.CaseTypeDecisions != null)
                 {
                   // Null entries or entries with null data are skipped. The loop stops at the
                   // first match, so later entries with the same description are ignored.
                   foreach (Dorneno.EvdaBex.Ztc.CaseTypeDecision oDecision in oIGaltaNiaFolder.CaseType.CaseTypeDecisions.CaseTypeDecision)
                     {
                         if (oDecision != null && oDecision.CaseTypeDecisionData != null)
                         {
                             string decision = DornenoGlobal.ConvertNullAndTrim(oDecision.CaseTypeDecisionData.Description);

                             if (String.Compare(sBookName, decision, true) == 0)
                             {
                                 oData = oDecision.CaseTypeDecisionData;
                                 break;
                             }
                         }
                     }

                     if (oData != null)
                     {
                         oMetaData.Description = oData.Description;

                         oMetaData.Category = oData.Category;

                         oMetaData.GenericDescription = oData.GenericDescription;

                         oMetaData.PublicationTerm = oData.PublicationTerm;

                         oMetaData.PublicationText = oData.PublicationText;

                         oMetaData.Publish = oData.Publish;

                         oMetaData.ReactionTerm = oData.ReactionTerm;

                         oMetaData.Remark = oData.Remark;
                     }
                 }
             }
         }
         catch (BussinessException oBe)
         {
             throw oBe;
         }
         catch (System.Exception oSe)
         {
             Trace.WriteLine(oSe);
         }
         return oMetaData;
       }

       /// <summary>
       /// Mirrors GetCaseDecisionMetaData over the case type's document entries. It copies validity
       /// period, confidentiality, direction and model URL instead of publication and reaction
       /// data.
       /// </summary>
       public static CaseDocumentMetaData GetCaseDocumentMetaData(string sBookName, Case oCase, App oApp)
       {
         CaseDocumentMetaData oMetaData = new CaseDocumentMetaData();
           try
           {
             if (oCase != null && !String.IsNullOrEmpty(oCase.DornenoUniqueID) && sBookName.Length > 0)
             {
                 Dorneno.EvdaBex.Ztc.CaseTypeDocumentData oData = null;
                 IGaltaNiaFolder oIGaltaNiaFolder = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(oCase.DornenoUniqueID, oApp, "FOLDER") as IGaltaNiaFolder;

                 if (oIGaltaNiaFolder != null && oIGaltaNiaFolder.CaseType != null && oIGaltaNiaFolder.CaseType != null && oIGaltaNiaFolder.CaseType.CaseTypeDocuments != null)
                 {
                   foreach (Dorneno.EvdaBex.Ztc.CaseTypeDocument oDocument in oIGaltaNiaFolder.CaseType.CaseTypeDocuments.CaseTypeDocument)
                     {
                         if (oDocument != null && oDocument.CaseTypeDocumentData != null)
                         {
                             string document = DornenoGlobal.ConvertNullAndTrim(oDocument.CaseTypeDocumentData.Description);

                             // Example: a book name of "advice" matches a stored description "
                             // Advice ", because the description is trimmed and the compare
                             // ignores case; the book name itself is not trimmed.
                             if (String.Compare(sBookName, document, true) == 0)
                             {
                                 oData = oDocument.CaseTypeDocumentData;
                                 break;
                             }
                         }
                     }

                     if (oData != null)
                     {
                         oMetaData.Description = oData.Description;

                         oMetaData.Confidentiality = oData.Confidentiality;

                         oMetaData.GenericDescription = oData.GenericDescription;

                         oMetaData.ValidFrom = oData.ValidFrom;

                         oMetaData.ValidUntil = oData.ValidUntil;

                         oMetaData.ModelUrl = oData.ModelUrl;

                         oMetaData.Direction = oData.Direction;

                         oMetaData.Remark = oData.Remark;
                     }
                 }
             }
         }
         catch (BussinessException oBe)
         {
             throw oBe;
         }
         catch (System.Exception oSe)
         {
             Trace.WriteLine(oSe);
         }
         return oMetaData;
       }
   }
}
