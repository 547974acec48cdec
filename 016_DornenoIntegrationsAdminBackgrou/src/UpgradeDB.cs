/*
 * Brings the database up to the newest script version, but only when the configuration reports
 * container mode. It reads the current version from the database and the latest version from the
 * script folder. If the latest is greater, it collects the scripts above the current version and
 * hands them, with the latest version, to UpdateScriptVersion. Each step is skipped without
 * logging when the folder has no SQL file, either version is blank or no scripts are found. Any
 * exception is logged rather than rethrown.
 */
using Dorneno.Integrations.Admin.Services;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorneno.Integrations.Admin.Background
{
    internal  class UpgradeDB
    {
        private const string ScriptFolderPath = "C:\\Integrations\\JIA\\AKS Scripts";

        private static readonly ILog logger = LogManager.GetLogger(typeof(UpgradeDB));

        public UpgradeDB()
        {

        }
        public void UpgradeDatabase()
        {
            try
            {
                // Both services share this one context, and it is disposed when the block ends,
                // including when an exception is thrown.
                using (ServiceContext context = new ServiceContext())
                {
                    ConfigurationService configurationService = new ConfigurationService(context);

                    if (configurationService.IsContainerMode())
                    {
                        UpgradeDBService upgradeDBService = new UpgradeDBService(context);

                        string scriptFolderPath = ScriptFolderPath;
                        if (!string.IsNullOrWhiteSpace(scriptFolderPath) && upgradeDBService.IsSqlFilePresentInFolder(scriptFolderPath))
                        {
                            string dbVersion = upgradeDBService.GetCurrentDBVersion();
                            string latestDbVersion = upgradeDBService.GetLatestDbVersion(scriptFolderPath);
                            if (!string.IsNullOrWhiteSpace(dbVersion) && !string.IsNullOrWhiteSpace(latestDbVersion))
                            {
                                // The latest version is passed first and the current version
                                // second.
                                if (upgradeDBService.IsVersionGreater(latestDbVersion, dbVersion))
                                {
                                    logger.Debug("CurrentDBVersion : " + dbVersion + " , LatestDbVersion : " + latestDbVersion);
                                    logger.Debug("Current db is not on latest db version. Starting upgrade process");
                                    List<string> scriptFilePaths = upgradeDBService.GetScriptsGreaterThanVersion(scriptFolderPath, dbVersion);
                                    if (scriptFilePaths != null && scriptFilePaths.Any())
                                    {
                                        upgradeDBService.UpdateScriptVersion(scriptFilePaths, latestDbVersion);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

       
    }
}
