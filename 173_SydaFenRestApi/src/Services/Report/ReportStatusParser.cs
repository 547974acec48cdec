/*
 * Reads a status file of pipe-separated KEY=VALUE pairs and turns it into a ReportStatus, then
 * adds "self" and "status" links that the hateoas service builds from the report key. If the file
 * does not exist, the result still comes back, with only the two links set. Any exception during
 * reading or link building is written to the console, and the method returns null. An ITEMKEY
 * entry in the file replaces the key given to the constructor, so the links follow the file's key
 * when it has one.
 */
using Dorneno.EvdaBex;
using SydaFen.RestApi.Model;
using SydaFen.RestApi.Services.Hateoas;
using System;
using System.IO;
using System.Text;

namespace SydaFen.RestApi.Services.Report
{
    public class ReportStatusParser
    {
        private string m_sReportStatusFile = string.Empty;
        /// <summary>
        /// GetReportStatus can overwrite this from an ITEMKEY entry, so later calls on the same
        /// instance keep using that key.
        /// </summary>
        private string m_sReportKey = string.Empty;

        // Hateoas service
        private IHateoasService m_HateoasService;

        public ReportStatusParser(IHateoasService hateoasService, string sReportKey, string sStatusFile)
        {
            m_sReportStatusFile = sStatusFile;
            m_sReportKey = sReportKey;

            m_HateoasService = hateoasService;
        }

        public ReportStatus GetReportStatus()
        {
            try
            {
                ReportStatus oReportStatus = new ReportStatus();

                if (DornenoGlobal.FileSystem.File.Exists(m_sReportStatusFile))
                {
                    string sStatusFileContent = DornenoGlobal.FileSystem.File.ReadAllText(m_sReportStatusFile);

                    // Example: "STATUSPERCENTAGE=40|STATUSMESSAGE=Running" yields two segments,
                    // each parsed on its own.
                    string[] aStatusParams = sStatusFileContent.Split('|');

                    foreach (string aStatusParam in aStatusParams)
                    {
                        string[] aKeyVal = aStatusParam.Split('=');

                        // Segments with no '=' are dropped, and so are segments with more than one
                        // '=', so a value that contains '=' is skipped whole.
                        if (aKeyVal.Length != 2) continue;

                        string sKey = aKeyVal[0].Trim();
                        string sVal = aKeyVal[1].Trim();

                        switch (sKey)
                        {
                            case "STATUSMESSAGE":
                                oReportStatus.StatusMessage =
                                    DornenoGlobal.JSUnescape(sVal, Encoding.GetEncoding("ISO-8859-1"));

                                break;

                            case "STATUSPERCENTAGE":
                                // Here continue moves on to the next segment of the foreach, so an
                                // unparsable percentage leaves Progress unchanged.
                                if (!int.TryParse(sVal, out int percentage))
                                    continue;

                                // Only the upper bound is clamped: 130 becomes 100, while a
                                // negative value passes through as it is.
                                if (percentage > 100)
                                    percentage = 100;

                                oReportStatus.Progress = percentage;

                                break;

                            case "ADDITIONALINFO":
                                oReportStatus.AdditionalInfo = sVal;

                                break;
                            case "ITEMKEY":
                                m_sReportKey = sVal;
                                break;
                        }
                    }
                }

                // The links are built after the loop so that an ITEMKEY read from the file takes
                // effect.
                oReportStatus.Url = m_HateoasService.GetHateoasReference("self", "reports", m_sReportKey).Href;
                oReportStatus.Status = m_HateoasService.GetHateoasReference("status", "reports", m_sReportKey, "status").Href;

                return oReportStatus;
            }
            catch (Exception exc)
            {
                Console.WriteLine($"An error occurred while parsing the status file: {exc.Message}");
                return null;
            }
        }
    }
}
