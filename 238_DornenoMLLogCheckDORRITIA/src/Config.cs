/*
 * Prepares what the log check needs at install time: the AUDIT_AGGREGATE table and the email
 * template files. Both steps read embedded resources from the executing assembly under one shared
 * name prefix, and both work through the App passed to the constructor. Each method catches and
 * traces any exception and reports failure through its return value (false or null) instead of
 * throwing. Dispose only drops the App reference, so neither method can be used after it.
 */
using Dorneno.DornenoApp;
using System;
using System.IO;
using System.Reflection;
namespace Dorneno.ML.LogCheck.DORRITIA
{
    public class Config : IDisposable
    {
        private App _app;
        private const string AUDIT_AGGREGATE = "AUDIT_AGGREGATE";
        const string RESOURCES_PREFIX = "Dorneno.ML.LogCheck.DORRITIA.Resources.";

        public Config(App app)
        {
            _app = app;
        }
        public void Dispose()
        {
            _app = null;
        }

        /// <summary>
        /// Returns true at once if the table already exists. Otherwise it runs the embedded SQL
        /// script and checks for the table again, so a missing script resource gives false rather
        /// than an error.
        /// </summary>
        public bool CreateAggregateTable()
        {
            try
            {
                if (!_app.DataConn.TableExists(AUDIT_AGGREGATE))
                {
                    using (Stream resourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(RESOURCES_PREFIX + "CreateAggregateTable.sql"))
                    {
                        if (resourceStream != null)
                        {
                            using (StreamReader sr = new StreamReader(resourceStream))
                            {
                                 _app.DataConn.ProcessSqlStream(sr);
                            }
                        }
                    }
                    return (_app.DataConn.TableExists(AUDIT_AGGREGATE));
                }
                return true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
            return false;
        }

        /// <summary>
        /// Returns the template directory on success, and null if the directory cannot be created
        /// or an exception is caught. It still returns the directory when some InstallFile calls
        /// return false.
        /// </summary>
        public string InstallEmailTemplates()
        {
            try
            {
                string dir = EmailTemplate.Directory(_app);
                if (!Directory.Exists(dir))
                    Directory.CreateDirectory(dir);
                if (Directory.Exists(dir))
                {
                    Assembly asm = Assembly.GetExecutingAssembly();
                    foreach (string s in asm.GetManifestResourceNames())
                    {
                        // The match ignores case. The file name keeps the "ALM-" part, for example
                        // resource "Dorneno.ML.LogCheck.DORRITIA.Resources.ALM-x.htm" becomes
                        // "ALM-x.htm".
                        if (s.StartsWith(RESOURCES_PREFIX + EmailTemplate.TemplateFilePrefix, StringComparison.InvariantCultureIgnoreCase))
                        {
                            string filename = s.Substring(RESOURCES_PREFIX.Length);
                            EmailTemplate.InstallFile(asm, s, dir, filename);
                        }
                    }
                    return dir;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
            return null;
        }
    }
}
