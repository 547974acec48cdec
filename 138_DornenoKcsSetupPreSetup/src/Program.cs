/*
 * Generates the Checklists executable's config file in an Output folder under the current
 * directory, from a template embedded in this assembly. Main sets the target folder first, then
 * the template is copied line by line, with the %newVersion% placeholder filled by the version of
 * the Oracle.DataAccess assembly when that assembly can be loaded.
 */
using log4net;
using System;
using System.IO;
using System.Reflection;

namespace Dorneno.Kcs.Setup.PreSetup
{
    public class Program
    {
        private static ILog logger = LogManager.GetLogger(
            MethodBase.GetCurrentMethod().DeclaringType);

        private static string localFolder;

        private static void Main(string[] args)
        {

            logger.Debug("In Dorneno.Kcs.Setup.PreSetup Main method.");
            // AddCheckListConfig needs this set first, and the Output folder must already exist,
            // or the writer throws and the error is only logged.
            localFolder = Path.Combine(Environment.CurrentDirectory, "Output");
            AddCheckListConfig();
        }

        private static void AddCheckListConfig()
        {
            logger.DebugFormat("Dorneno.Kcs.Setup.Checklists.exe.config to [{0}]", localFolder);

            #region Setup Checklists database connection

            try
            {
                // This stays empty when Oracle.DataAccess cannot be loaded, so the placeholder is
                // then removed rather than filled.
                string newVersion = "";
                using (var sr = new StreamReader(typeof(Program).Assembly.GetManifestResourceStream("Dorneno.Kcs.Setup.PreSetup.template_Checklists.config")))
                {
                    using (var sw = new StreamWriter(Path.Combine(localFolder, "Dorneno.Kcs.Setup.Checklists.exe.config")))
                    {
                        var assembly = Assembly.LoadWithPartialName("Oracle.DataAccess");
                        if (assembly != null)
                            newVersion = assembly.GetName().Version.ToString();

                        while (!sr.EndOfStream)
                        {                            
                            string line =  sr.ReadLine();
                            line = line.Replace("%newVersion%", newVersion);
                            sw.WriteLine(line);                            
                        }

                        logger.Debug("Dorneno.Kcs.Setup.Checklists.exe.config written succesfully");
                    }
                }
            }
            catch (Exception e)
            {
                // Failures are logged and not rethrown, so Main still returns normally.
                logger.Error(e);
            }

            #endregion
        }
    }
}
