namespace Dorneno.Ztc.D5SyncCore
{
    using System;
    using System.Diagnostics;
    using System.Xml;
    using Dorneno.DornenoApp;

    /// <summary>
    /// Copies metadata sets from the case-type XML into the DecisionMaking container's profile,
    /// then marks sets that were removed as deleted.
    /// </summary>
    internal class MetadataSet
    {
        private App m_App;

        /// <param name="app"></param>
        public MetadataSet(App app)
        {
            this.m_App = app;
        }

        /// <summary>
        /// This method updates metadataset created in CaseType Admin to ZTC_metadataset profile in DecisionMaking Container.
        /// </summary>
        /// <param name="sMetadataSetXml"></param>
        internal void LoadMetadataSets(string sMetadataSetXml)
        {
            try
            {
                // Null or empty XML, or no application, skips both the update and the marking of
                // deletions.
                if (this.m_App != null && sMetadataSetXml != null && sMetadataSetXml.Length > 0)
                {
                    XmlDocument xdMetadataSet = new XmlDocument();
                    xdMetadataSet.LoadXml(sMetadataSetXml);
                    XmlNodeList xnlMetadataList = xdMetadataSet.SelectNodes("/MetadataSets/MetadataSet");

                    if (xnlMetadataList != null)
                    {
                        CasesProfile casesProfile = new CasesProfile(this.m_App);
                        foreach (XmlNode xnMetadataSet in xnlMetadataList)
                        {
                            // A set that fails is traced; the later sets are still updated and
                            // the deletions still marked.
                            try
                            {
                                // Added for Defect #12337 as in Manager we need to display metadataset o place name
                                casesProfile.UpdateMetadataSets(xnMetadataSet, "DecisionMaking");
                            }
                            catch (Exception ex)
                            {
                                Trace.WriteLine(ex);
                            }
                        }

                        // Deletion of items
                        MappingField.MarkDeletedItemsAsDeleted("metadataset", xdMetadataSet);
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
