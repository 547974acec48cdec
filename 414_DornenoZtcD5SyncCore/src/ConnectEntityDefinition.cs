// The Connect entity definition of a case type whose documents ask questions (its value lists), made on 444's
// EntityDefinition: the synchronisation calls ConnectEntityDefinition and no file declares it, so it is written from its
// caller. The definition is the case type book's FOLDER items under the case type's name as collection identifier; its
// key is kept in the case type's mapping (entitydefinitionkey). No file names the entity type of such a definition:
// it is ZTCCASETYPE.
using System;
using System.Diagnostics;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using VelviVia.Mapping;

namespace Dorneno.Ztc.D5SyncCore
{
    internal class ConnectEntityDefinition
    {
        private const string ENTITYTYPE = "ZTCCASETYPE";
        private readonly App m_App;
        private readonly string m_sCollectionIdentifier;
        private readonly string m_sDescription;
        private readonly string m_sBookKey;
        private readonly string m_sCaseTypeVersionId;

        internal ConnectEntityDefinition(App app, string sCollectionIdentifier, string sDescription, string sBookKey, string sCaseTypeVersionId)
        {
            m_App = app;
            m_sCollectionIdentifier = sCollectionIdentifier;
            m_sDescription = sDescription;
            m_sBookKey = sBookKey;
            m_sCaseTypeVersionId = sCaseTypeVersionId;
        }

        /// <summary>Makes the definition, or updates the one the case type's mapping names, for the book and the profile.</summary>
        internal void CreateOrUpdateEntityDefinition(DornenoProfile dpCaseType)
        {
            try
            {
                string sKey = string.Empty;
                MappingField.CaseTypeEntityDefinitionExists(m_sCaseTypeVersionId, ref sKey);
                bool bExists = sKey.Length > 0;
                EntityDefinition ed = bExists ? new EntityDefinition(m_App, sKey, false) : new EntityDefinition(m_App, m_sCollectionIdentifier, ENTITYTYPE, null);
                ed.Description = m_sDescription;
                ed.DornenoBookKey = m_sBookKey;
                ed.GaltaNiaType = "FOLDER";
                if (bExists ? ed.Update() : ed.Insert(false))
                    MappingField.UpdateCaseTypeEntityDefinition(m_sCaseTypeVersionId, ed.EntityDefinitionKey);
                else
                    Trace.WriteLine("Entity definition of case type " + m_sCaseTypeVersionId + " (profile " + (dpCaseType == null ? string.Empty : dpCaseType.ProfileKey) + ") not stored", "WARNING");
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }
    }
}
