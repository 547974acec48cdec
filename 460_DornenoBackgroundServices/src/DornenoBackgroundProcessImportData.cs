using System;
using System.Diagnostics;
using System.IO;

using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using Dorneno.EvdaBex;
using GaltaNiaGeneral = Dorneno.GaltaNias.OGaltaNia;


namespace Dorneno.BackgroundServices
{
    /// <summary>
    /// Background service to import files (in CSV or TXT format) into the system.
    /// </summary>
    public class DornenoBackgroundProcessImportData : DornenoBackgroundProcess
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public DornenoBackgroundProcessImportData()
            : base(false)
        {
        }


        /// <summary>
        /// The work done by this background service.
        /// </summary>
        public override void Work()
        {
            try
            {

                m_App = CreateDornenoApp(GetName());
                m_App.User.LoadUserData(User);


                StatusText = "BACKGROUNDSERVICE_IMPORTDATA";

                bool bValidateItems = false;
                string[] parameters = Parameters.Split('|');

                m_App.IsAdminApp = false;

                // Retrieve parameters.
                //
                if (parameters.Length > 4)
                {
                    bValidateItems = DornenoGlobal.ConvertNullToBool(parameters[4]);
                }

                int iResult = ImportFile(
                    DornenoGlobal.ConvertNullAndTrim(parameters[0]),
                    Convert.ToChar(parameters[1]),
                    DornenoGlobal.ConvertNullAndTrim(parameters[2]),
                    DornenoGlobal.ConvertNullAndTrim(parameters[3]),
                    bValidateItems);


                // When there's a log file available, output a link to this log file
                //
                if (m_sLogFileName.Length > 0 && DornenoFso.FileExists(m_sLogFileName))
                {
                    OutputAction = "OPENURL";
                    Output = "LogFile.aspx?LogFile=" +
                        Path.GetFileName(m_sLogFileName);
                }
                else
                {
                    OutputAction = "REFRESHPARENT";
                }


                StatusPercentage = 100;
                Done = true;

                if (iResult > 0)     // Success
                {
                    StatusText = "DONE";
                }
                else
                {
                    StatusText = "IMPORTFAILED";
                }


            }
            catch (Exception ex)
            {

                Trace.WriteLine(ex);

                StatusPercentage = 100;
                Done = true;
                StatusText = "IMPORTFAILED";

            }
        }

        public override string GetName()
        {
            return "BACKGROUNDSERVICE_IMPORTDATA";
        }


        /// <summary>
        /// Imports a file.
        /// </summary>
        /// <param name="sITParentKey">The item parent key to import in.</param>
        /// <param name="cDelim">The delimiter for CSV import, can be a character of any ASCII-code in the range 0..127.</param>
        /// <param name="sSourceFilePath">The file path of the file to import.</param>
        /// <param name="sBookType">The item type of the book, which the items imported take (the TYPE of the XML made from the file).</param>
        /// <param name="bValidateItems">Set to true when the import file contains validation field information.</param>
        /// <returns>The number of imported items in the XML file.</returns>
        private int ImportFile(string sITParentKey, char cDelim, string sSourceFilePath, string sBookType,
            bool bValidateItems)
        {
            int iRecordCount = -1;


            try
            {

                Trace.WriteLine("sITParentKey=" + sITParentKey + ", sSourceFilePath=" + sSourceFilePath +
                    ", sBookType=" + sBookType);

                GaltaNiaGeneral oITItemGeneral = new GaltaNiaGeneral(sITParentKey);
                oITItemGeneral.Application = m_App;

                if (oITItemGeneral.Xml.CreateXmlFromCSVOrText(sSourceFilePath, cDelim, sBookType, out m_sLogFileName, bValidateItems))
                {
                    string sTargetFile = Path.ChangeExtension(sSourceFilePath, "xml");

                    oITItemGeneral.Xml.StatusCallback += new Dorneno.GaltaNia.GaltaNiaXml.StatusCallbackHandler(Xml_StatusCallback);
                    iRecordCount = oITItemGeneral.Xml.ImportFile(sTargetFile);
                }
                else
                {
                    Trace.WriteLine("xml file was not created");
                }


                DornenoFSO.DeleteFile(sSourceFilePath);


            }
            catch (Exception ex)
            {

                Trace.WriteLine(ex);

            }

            return iRecordCount;
        }


        /// <summary>
        /// Event called when the status changes, when an item is added, etc.
        /// </summary>
        /// <param name="iPercentage">Percentage of the progress.</param>
        /// <param name="iRecordsDone">Records done.</param>
        /// <param name="iTotalRecords">Total amount of records.</param>
        private void Xml_StatusCallback(int iPercentage, int iRecordsDone, int iTotalRecords)
        {

            try
            {

                StatusPercentage = Convert.ToInt32(iPercentage);
                if (iPercentage == 100)
                {
                    StatusText = "BACKGROUNDSERVICE_IMPORTDATA_COMPLETED";
                }
                else
                {
                    StatusText = m_App.LoadString("PROGRESSTEXTRECORDS").Replace("%1", iRecordsDone.ToString());
                }

            }
            catch (Exception ex)
            {

                Trace.WriteLine(ex);

            }
        }


        /// <summary>
        /// Returns a description of the background process task.
        /// </summary>
        /// <returns>The description</returns>
        public override string ToString()
        {

            try
            {

                if (m_sReportDescription.Length == 0)
                {
                    string[] oParameters = Parameters.Split('|');

                    if (oParameters.Length >= 3)
                        m_sReportDescription = base.ToString() + " [file " + oParameters[2] + " into " + oParameters[0] + "]";
                }

                if (m_sReportDescription.Length > 0)
                    return m_sReportDescription;

            }
            catch (Exception ex)
            {

                Trace.Write(ex);

            }

            return base.ToString();
        }


        private string m_sLogFileName = String.Empty;
        private string m_sReportDescription = String.Empty;
    }
}
