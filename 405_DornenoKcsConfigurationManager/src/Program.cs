using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Dorneno.Kcs.Configuration.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;

namespace Dorneno.Kcs.Configuration.Manager
{
    /// <summary>
    /// Start of the configuration manager. Without arguments it shows the login screen; the setup
    /// and the startup tool run it as "Import" &lt;provider&gt; &lt;connection string&gt; &lt;type&gt;
    /// &lt;components folder&gt;, "UpdateConfiguration" &lt;provider&gt; &lt;connection string&gt;
    /// &lt;settings file&gt; or "ExportConfiguration" &lt;provider&gt; &lt;connection string&gt;
    /// &lt;backup folder&gt;. Exit code 0 on success, 1 on a failure, 2 on arguments it does not know.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new frmLogin());
                return 0;
            }
            return Run(args);
        }

        public static int Run(string[] args)
        {
            if (args.Length < 4 || (args[0] != "Import" && args[0] != "UpdateConfiguration" && args[0] != "ExportConfiguration"))
            {
                Console.Error.WriteLine("Usage: Import <SqlServer|MySql|Oracle> <connection string> <type> <components folder>");
                Console.Error.WriteLine("       UpdateConfiguration <SqlServer|MySql|Oracle> <connection string> <settings file>");
                Console.Error.WriteLine("       ExportConfiguration <SqlServer|MySql|Oracle> <connection string> <backup folder>");
                return 2;
            }
            try
            {
                using (var persistenceManager = OpenDatabase(args[1], args[2]))
                {
                    bool done = args[0] == "Import"
                        ? Import(persistenceManager, args[3], args.Length > 4 ? args[4] : string.Empty)
                        : args[0] == "ExportConfiguration"
                        ? ExportConfiguration(persistenceManager, args[3])
                        : UpdateConfiguration(persistenceManager, args[3]);
                    Console.WriteLine("{0} {1}: {2}", args[0], args[3], done ? "done" : "failed");
                    return done ? 0 : 1;
                }
            }
            catch (Exception exception)
            {
                Console.Error.WriteLine(exception);
                return 1;
            }
        }

        private static bool Import(IPersistenceManager persistenceManager, string type, string location)
        {
            switch (type)
            {
                case "ApplicationSettings":
                    return new ImportDefaultApplicationSettings(persistenceManager).Import(location);
                case "HandlerSettings":
                    return new ImportDefaultHandlerSettings(persistenceManager, ImportLocationPath.NewBuildInstall).Import(location);
                case "UpdateApplicationSettingsXml":
                    return new ImportUpdatedXmlApplicationSettings(persistenceManager).ImportXml();
                case "SchemaData":
                    return new ImportSchemaData(persistenceManager).Import();
                case "MasterPrivileges":
                    return new ImportDefaultMasterPrivileges(persistenceManager).Import(location);
                case "CultureString":
                    return new ImportDefaultCultureStringSettings(persistenceManager).Import();
                case "ReportDetail":
                    return new ImportDefaultReportDetail(persistenceManager).Import();
                case "FullPrivilegeSet":
                    return new ImportDefaultPrivilegeSets(persistenceManager).Import();
                default:
                    Console.Error.WriteLine("Unknown import type " + type);
                    return false;
            }
        }

        /// <summary>
        /// Sets the values of the settings file: each Setting element (fqdn, name, value) on the
        /// handler setting of that namespace and name, each ApplicationSetting element on the
        /// application setting of that key. Settings that are not stored are left alone.
        /// </summary>
        private static bool UpdateConfiguration(IPersistenceManager persistenceManager, string file)
        {
            var document = new XmlDocument();
            document.Load(file);
            if (document.DocumentElement == null)
            {
                return true;
            }
            foreach (XmlElement element in document.DocumentElement.ChildNodes.OfType<XmlElement>())
            {
                string fqdn = element.GetAttribute("fqdn"), name = element.GetAttribute("name"), value = element.GetAttribute("value");
                if (element.Name == "ApplicationSetting")
                {
                    var query = persistenceManager.Session.CreateQuery("select a from Dorneno.Kcs.Configuration.Entities.ApplicationSetting a where upper(a.Key) = :name");
                    query.SetParameter("name", name.ToUpperInvariant());
                    foreach (var setting in query.List<ApplicationSetting>())
                    {
                        setting.Value = value;
                        persistenceManager.Save(setting);
                    }
                }
                else
                {
                    var query = persistenceManager.Session.CreateQuery("select c from Dorneno.Kcs.Configuration.Entities.ConfigurationVariable c where upper(c.NamespaceFqdn) = :fqdn and upper(c.Name) = :name");
                    query.SetParameter("fqdn", fqdn.ToUpperInvariant());
                    query.SetParameter("name", name.ToUpperInvariant());
                    foreach (var variable in query.List<ConfigurationVariable>())
                    {
                        variable.Value = variable.IsEncrypted ? Cryptographer.Encrypt(value) : value;
                        persistenceManager.Save(variable);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Writes every handler setting and application setting, in the form UpdateConfiguration
        /// reads (encrypted values in plain text), to Configuration.xml in the backup folder.
        /// </summary>
        private static bool ExportConfiguration(IPersistenceManager persistenceManager, string folder)
        {
            var document = new XmlDocument();
            var root = (XmlElement)document.AppendChild(document.CreateElement("Settings"));
            foreach (var variable in persistenceManager.Session.CreateQuery("select c from Dorneno.Kcs.Configuration.Entities.ConfigurationVariable c order by c.NamespaceFqdn, c.Name").List<ConfigurationVariable>())
            {
                var element = (XmlElement)root.AppendChild(document.CreateElement("Setting"));
                element.SetAttribute("fqdn", variable.NamespaceFqdn);
                element.SetAttribute("name", variable.Name);
                element.SetAttribute("value", variable.IsEncrypted && !string.IsNullOrEmpty(variable.Value) ? Cryptographer.Decrypt(variable.Value) : variable.Value ?? string.Empty);
            }
            foreach (var setting in persistenceManager.Session.CreateQuery("select a from Dorneno.Kcs.Configuration.Entities.ApplicationSetting a order by a.Key").List<ApplicationSetting>())
            {
                var element = (XmlElement)root.AppendChild(document.CreateElement("ApplicationSetting"));
                element.SetAttribute("name", setting.Key);
                element.SetAttribute("value", setting.Value ?? string.Empty);
            }
            System.IO.Directory.CreateDirectory(folder);
            document.Save(System.IO.Path.Combine(folder, "Configuration.xml"));
            return true;
        }

        /// <summary>
        /// The Native database of the connection string, through the installation's database type
        /// (ALDEVIK_DatabaseType) where it is set, else the provider named: the startup tool names
        /// SqlServer whatever the database is.
        /// </summary>
        private static IPersistenceManager OpenDatabase(string provider, string connectionString)
        {
            if (string.IsNullOrEmpty(provider) || !string.IsNullOrEmpty(Environment.GetEnvironmentVariable("ALDEVIK_DatabaseType")))
            {
                provider = Global.GetDatabaseType().ToString();
            }
            var settings = Global.GetDefaultConnectionString(provider);
            settings["connection.connection_string"] = connectionString;
            return new PersistenceManager(settings);
        }
    }
}
