using System;
using System.Diagnostics;
using System.Xml;
using Dorneno.DornenoApp;

namespace Dorneno.Ztc.D5SyncCore
{
    /// <summary>
    /// Copies document metadata sets into the Project container's profile and marks removed entries
    /// as deleted.
    /// </summary>
    public class NonDMDocumentMetadataset
    {
        private App m_App;

        /// <param name="app"></param>
        public NonDMDocumentMetadataset(App app)
        {
            this.m_App = app;
        }

        /// <summary>
        /// This method updates document metadataset created in CaseTypeAdmin to ZTC_metadataset profile in Project container.
        /// </summary>
        /// <param name="sMetadataSetXml"></param> 
        internal void LoadDocumentMetadatasets(string sMetadataSetXml)
        {
            try
            {
                // Null or empty input skips everything, including deletion marking. Parse errors
                // are traced and swallowed.
                if (this.m_App != null && sMetadataSetXml != null && sMetadataSetXml.Length > 0)
                {
                    XmlDocument xdMetadataSet = new XmlDocument();
                    xdMetadataSet.LoadXml(sMetadataSetXml);
                    XmlNodeList xnlMetadataList = xdMetadataSet.SelectNodes("/documentmetadatasets/PropertyTableValue");

                    if (xnlMetadataList != null)
                    {
                        CasesProfile casesProfile = new CasesProfile(this.m_App);
                        foreach (XmlNode xnMetadataSet in xnlMetadataList)
                        {
                            // A set that fails is traced; the later sets are still updated and
                            // the deletions still marked.
                            try
                            {
                                casesProfile.UpdateDocumentMetadatasets(xnMetadataSet);
                            }
                            catch (Exception ex)
                            {
                                Trace.WriteLine(ex);
                            }
                        }

                        // Deletion of items
                        MappingField.MarkDeletedItemsAsDeleted("documentmetadataset", xdMetadataSet);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

    }
}
