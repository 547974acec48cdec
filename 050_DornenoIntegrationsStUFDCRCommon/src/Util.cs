/*
 * Writes byte content under the system temp path via IOUtil.CreateFileWithGuid and returns what
 * that call returns. If anything throws, it logs the exception and returns an empty string.
 */
using System;

using log4net;

using Dorneno.Integrations.Common.IO;

namespace Dorneno.Integrations.StUFDCR.Common
{
    public class Util
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(Util));

        public static string CreateFile(string name, byte[] content)
        {
            string tempFilename = string.Empty;

            try
            {
                // A null name becomes 32 hex digits with no hyphens ("N" format) followed by
                // ".tmp".
                if (name == null)
                {
                    name = Guid.NewGuid().ToString("N") + ".tmp";
                }
                tempFilename = IOUtil.CreateFileWithGuid(System.IO.Path.GetTempPath(), name, content);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }

            return tempFilename;
        }
    }
}
