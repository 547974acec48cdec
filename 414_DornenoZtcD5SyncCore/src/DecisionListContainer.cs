// The book that the decision lists' documents are kept in: the synchronisation calls DecisionListContainer and no file
// declares it, so it is written from its caller and the decision-list document profile that CasesProfile makes: an
// exclusive document book of the root case type book with that profile, made once; the mapping's root case attributes
// keep its key (decisionlistrootbookkey).
using System;
using System.Diagnostics;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;

namespace Dorneno.Ztc.D5SyncCore
{
    internal class DecisionListContainer
    {
        private const string ROOTBOOKATTRIBUTE = "decisionlistrootbookkey";
        private readonly App m_App;

        internal DecisionListContainer(App app)
        {
            m_App = app;
        }

        internal void CreateRootDocumentBook()
        {
            try
            {
                string sBookKey;
                if (MappingField.RootCaseAttributeExists(ROOTBOOKATTRIBUTE, out sBookKey) && sBookKey.Length > 0)
                {
                    IGaltaNiaContainer dicExisting = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sBookKey, m_App, "CONTAINER") as IGaltaNiaContainer;
                    if (dicExisting != null && dicExisting.Exists)
                        return;
                }
                IGaltaNiaContainer dicRoot = Global.RootCaseTypeContainer;
                if (dicRoot == null)
                    return;
                string sProfileKey;
                MappingField.RootCaseAttributeExists("exclusivedocumentbookprofiledecisionlistkey", out sProfileKey);
                IGaltaNiaContainer dicBook = dicRoot.CreateExclusiveDocumentBook(Global.LoadString("ROOTCASEDOCUMENTPROFILEDECISIONLIST", "NL"), sProfileKey);
                if (dicBook != null)
                    MappingField.AddorUpdateRootCaseAttribute(ROOTBOOKATTRIBUTE, dicBook.ItemKey);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }
    }
}
