using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.Common;
using BusinessException = Dorneno.Integrations.Messaging.Exception.BusinessException;
using Dorneno.Integrations.Common.IO;
using Dorneno.Integrations.Common.Util;
using Dorneno.Integrations.StUF.ZKN.v0310;
using Dorneno.Integrations.StUFZKN.Common.BusinessExceptions;
using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Dorneno.Integrations.StUFZKN.Common
{
    public static class FileDownloader
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(FileDownloader));
        /// <summary>
        /// Used when the "DisallowedFileExtensions" setting is absent. The list is pipe-separated
        /// and compared in lower case.
        /// </summary>
        private const string DEFAULT_DISALLOWED_FILE_EXTENSIONS = "exe|com|bat|htm|html|js|reg|vbs";
        /// <summary>
        /// Six characters, which matches the six-byte check in CreateFileAndClearContent.
        /// </summary>
        private const string TEMPDMSPREFIX = "dcs://";

        public static string CreateFileAndClearContent(EDCbasis[] documents,
            Configuration.IConfigurationSettingManager configurationSettingManager)
        {
            if (documents == null || !documents.Any())
            {
                return string.Empty;
            }

            // Nulls are filtered out first, so an array holding only nulls yields a null
            // lastDocument and the single overload returns "".
            List<EDCbasis> availableDocuments = documents.Where(x => x != null).ToList();
            EDCbasis lastDocument = availableDocuments.LastOrDefault();

            // Only the last document gets a file; the byte content of the earlier ones is
            // discarded.
            if (availableDocuments.Count > 1)
            {
                // Set to null to avoid large memory consumption.
                availableDocuments.Take(availableDocuments.Count - 1)
                    .Where(x => x?.inhoud?.Value != null)
                    .ToList()
                    .ForEach(x => x.inhoud.Value = null);
            }

            return CreateFileAndClearContent(lastDocument, configurationSettingManager);
        }

        public static string CreateFileAndClearContent(EDCbasis document,
            Configuration.IConfigurationSettingManager configurationSettingManager)
        {
            string filePath = string.Empty;

            try
            {
                // Without content, no file is made, FilePath is left unset and "" is returned.
                if (document?.inhoud?.Value == null)
                {
                    return filePath;
                }

                if (string.IsNullOrWhiteSpace(document.inhoud.bestandsnaam))
                {
                    throw new StUFZKNBusinessException("BE120411");
                }

                // "Report.PDF" gives "pdf", "a.tar.gz" gives "gz", and "README" gives "", which
                // raises BE120412.
                string fileExtension = Path.GetExtension(document.inhoud.bestandsnaam).TrimStart('.').ToLower();
                if (string.IsNullOrWhiteSpace(fileExtension))
                {
                    throw new StUFZKNBusinessException("BE120412");
                }

                // Empty entries are dropped, so "exe||js" yields exe and js. A match must be
                // exact, so "exe" does not block "exe1".
                var disallowedExtensions = configurationSettingManager.GetStringValue("DisallowedFileExtensions", DEFAULT_DISALLOWED_FILE_EXTENSIONS).ToLower().Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                if (disallowedExtensions.Any(x => x.Equals(fileExtension)))
                {
                    throw new StUFZKNBusinessException("BE120413", null, fileExtension);
                }

                string fileName = document.inhoud.bestandsnaam;
                var fileContent = document.inhoud.Value;

                if (fileContent.Length >= 6 && fileContent.Length <= 512 && Encoding.UTF8.GetString(fileContent, 0, 6) == TEMPDMSPREFIX)
                {
                    filePath = Encoding.UTF8.GetString(fileContent, 0, fileContent.Length).Replace(TEMPDMSPREFIX, string.Empty);
                    // The trailing separator keeps "C:\temp" from accepting "C:\temp2\x", because
                    // the root compared is "C:\temp\".
                    string tempRoot = Path.GetFullPath(configurationSettingManager.GetStringValue("TempFilePath", null, true)).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                    if (!Path.GetFullPath(filePath).StartsWith(tempRoot, StringComparison.OrdinalIgnoreCase))
                    {
                        throw new InvalidOperationException("Document path is outside the temporary file location.");
                    }
                }

                if (string.IsNullOrEmpty(filePath))
                {
                    filePath = IOUtil.CreateFileWithGuid(configurationSettingManager.GetStringValue("TempFilePath", null, true), fileName, fileContent);
                }

                document.FilePath = filePath;

                // Set to null to avoid large memory consumption.
                fileContent = null;
            }
            catch (BusinessException ex)
            {
                logger.Error(ex, ex);
                throw; // Throw busines exception as it is.
            }
            catch (System.Exception e)
            {
                logger.Error(e, e);
                // Only the message is carried here; the original exception is available in the log
                // entry above.
                throw new System.Exception("Failed to create a file.");
            }
            finally
            {
                // Set to null to avoid large memory consumption.
                if (document?.inhoud?.Value != null)
                {
                    document.inhoud.Value = null;
                }
                GCUtil.Collect();
            }

            return filePath;
        }
    }
}
