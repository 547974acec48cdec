/*
 * Turns the installer's answers, held in the shared Settings lookup, into per-component
 * configuration values. Each domain group has a top-level writer that calls one writer per
 * integration. Each of those writers first checks either that kcsLicenseManager licenses the
 * component or that an installer choice is "1", and then calls WriteSetting with a component name,
 * a key and a value. WriteHandlerState separately writes a HANDLERENABLED flag for each handler
 * from checkbox-style answers. Connection strings pass through Cryptographer.Encrypt before they
 * are written, and one URL goes through WriteWebAppConfigSetting instead of WriteSetting.
 */
using Dorneno.Kcs.Core;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Setup.Common;

namespace Dorneno.Kcs.Setup.Installer
{
    partial class Program
    {
        #region Faqs

        /// <summary>
        /// Writes the open-search URL for this FAQ component only when the licence manager reports
        /// it as licensed, and writes nothing for the key otherwise. Once the component is
        /// licensed, "integration_faq_sim_opensearchurl" is read by indexer with no ContainsKey
        /// check, so the installer must supply that answer.
        /// </summary>
        private static void WriteSimFaqSettings()
        {
            // The same component name string is passed to the licence check and as the
            // WriteSetting target, so both places must stay identical for the licence to gate the
            // right component.
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Faqs.SimSite"))
            {
                WriteSetting("Dorneno.Kcs.Faqs.SimSite", "OPENSEARCHURL", Settings["integration_faq_sim_opensearchurl"], false);
            }
        }

        /// <summary>
        /// Follows the same licence-gated pattern as the SimSite FAQ writer, reading
        /// "integration_faq_ixperion_opensearchurl" with no presence check once the component is
        /// licensed.
        /// </summary>
        private static void WriteIxperionFaqSettings()
        {
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Faqs.Ixperion"))
            {
                WriteSetting("Dorneno.Kcs.Faqs.Ixperion", "OPENSEARCHURL", Settings["integration_faq_ixperion_opensearchurl"], false);
            }
        }
        #endregion Faqs

        #region Cases

        /// <summary>
        /// Delegates to the VelviVia case writer, which is the only writer it calls.
        /// </summary>
        private static void WriteCaseSettings()
        {
            WriteVelviViaCaseSettings();
        }

        /// <summary>
        /// Writes the three VelviVia connection values under the case component. The same three
        /// answers are written unchanged under the document, task and prefill components by their
        /// own writers, so one installer choice configures four components.
        /// </summary>
        private static void WriteVelviViaCaseSettings()
        {
            // This is gated by the installer's "integration_velvivia" choice rather than by
            // kcsLicenseManager. The exact value "1" is required. Once it passes, the three detail
            // keys are read by indexer with no ContainsKey check of their own, so the installer
            // must supply them whenever the choice is "1".
            if (Settings.ContainsKey("integration_velvivia") && Settings["integration_velvivia"] == "1")
            {
                // All three values are copied as given, with no encryption and no emptiness test,
                // unlike the DSN values further down.
                WriteSetting("Dorneno.Kcs.Cases.VelviVia", "CONNECTURL", Settings["integration_velvivia_details_velviviaUrl"], false);
                WriteSetting("Dorneno.Kcs.Cases.VelviVia", "CONNECTSYSTEMCODE", Settings["integration_velvivia_details_velviviaSystemCode"], false);
                WriteSetting("Dorneno.Kcs.Cases.VelviVia", "CONNECTPASSWORD", Settings["integration_velvivia_details_velviviaPassword"], false);
            }
        }
        #endregion Cases

        #region Documents

        /// <summary>
        /// Delegates to the VelviVia document writer, which is the only writer it calls.
        /// </summary>
        private static void WriteDocumentSettings()
        {
            WriteVelviViaDocumentSettings();
        }

        /// <summary>
        /// Mirrors the case writer with the same gate and the same three detail answers, but
        /// targets the document component. The gate is evaluated again here rather than shared, so
        /// each VelviVia writer stands on its own whatever order they are called in.
        /// </summary>
        private static void WriteVelviViaDocumentSettings()
        {
            // The gate is an ordinal string comparison. A missing key makes ContainsKey false, and
            // the && then skips the indexer entirely. Values such as "0", "true" or "1 " all fail,
            // and only the exact "1" leads to the three writes.
            if (Settings.ContainsKey("integration_velvivia") && Settings["integration_velvivia"] == "1")
            {
                WriteSetting("Dorneno.Kcs.Documents.VelviVia", "CONNECTURL", Settings["integration_velvivia_details_velviviaUrl"], false);
                WriteSetting("Dorneno.Kcs.Documents.VelviVia", "CONNECTSYSTEMCODE", Settings["integration_velvivia_details_velviviaSystemCode"], false);
                WriteSetting("Dorneno.Kcs.Documents.VelviVia", "CONNECTPASSWORD", Settings["integration_velvivia_details_velviviaPassword"], false);
            }
        }
        #endregion Documents

        #region Locations

        /// <summary>
        /// Runs the BAG writer and then the NedGraphics writer. Each is gated on its own licence,
        /// so either, both or neither may write.
        /// </summary>
        private static void WriteLocationSettings()
        {
            WriteBagLocationSettings();
            WriteNedGraphicsSettings();
        }

        /// <summary>
        /// Writes the BAG connection string only when three conditions hold: the component is
        /// licensed, the DSN answer exists, and the DSN answer is non-empty.
        /// </summary>
        private static void WriteBagLocationSettings()
        {
            // The conditions are evaluated left to right with short-circuiting, so the indexer is
            // reached only after ContainsKey succeeds. An empty DSN leads to no write at all,
            // rather than an encrypted empty value.
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Locations.Bag") && Settings.ContainsKey("integration_location_bag_dsn") && !string.IsNullOrEmpty(Settings["integration_location_bag_dsn"]))
            {
                // The value stored under CONNECTIONSTRING is the output of Cryptographer.Encrypt,
                // not the plain DSN.
                WriteSetting("Dorneno.Kcs.Locations.Bag", "CONNECTIONSTRING", Cryptographer.Encrypt(Settings["integration_location_bag_dsn"]), false);
            }
        }

        /// <summary>
        /// Both NedGraphics values depend on the licence. GEOCODEURL is written whenever the
        /// component is licensed, while WmsUrl is written only if that answer is also present and
        /// non-empty.
        /// </summary>
        private static void WriteNedGraphicsSettings()
        {
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Locations.NedGraphics"))
            {
                // This answer is read by indexer without a presence check, and an empty string is
                // still written, unlike the WMS answer below.
                string geocodeServiceUrl = Settings["integration_location_nedgraphics_geocodeserviceurl"];
                WriteSetting("Dorneno.Kcs.Locations.NedGraphics", "GEOCODEURL", geocodeServiceUrl, false);
                // When the WMS answer is missing or empty, WriteWebAppConfigSetting is not called,
                // so the "WmsUrl" entry is not touched by this method.
                if (Settings.ContainsKey("integration_location_nedgraphics_wmsul") && !string.IsNullOrEmpty(Settings["integration_location_nedgraphics_wmsul"]))
                {
                    // This URL goes through WriteWebAppConfigSetting under the name "WmsUrl"
                    // instead of WriteSetting, so it is stored without a component name.
                    WriteWebAppConfigSetting("WmsUrl", Settings["integration_location_nedgraphics_wmsul"]);
                }
            }
        }
        #endregion Locations

        #region Tasks

        /// <summary>
        /// Runs the Exchange writer and then the VelviVia writer. Exchange is gated by licence and
        /// VelviVia by the installer choice, so either one can write without the other.
        /// </summary>
        private static void WriteTaskSettings()
        {
            WriteExchangeTaskSettings();
            WriteVelviViaTaskSettings();
        }

        /// <summary>
        /// Once the component is licensed, writes EXCHANGESERVER from
        /// "integration_task_exchange_exchangeserverurl", which is read with no presence check.
        /// </summary>
        private static void WriteExchangeTaskSettings()
        {
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Tasks.Exchange"))
            {
                WriteSetting("Dorneno.Kcs.Tasks.Exchange", "EXCHANGESERVER", Settings["integration_task_exchange_exchangeserverurl"], false);
            }
        }

        /// <summary>
        /// Writes the same VelviVia connection values under the task component, using the same
        /// "integration_velvivia" gate as the case, document and prefill writers.
        /// </summary>
        private static void WriteVelviViaTaskSettings()
        {
            if (Settings.ContainsKey("integration_velvivia") && Settings["integration_velvivia"] == "1")
            {
                WriteSetting("Dorneno.Kcs.Tasks.VelviVia", "CONNECTURL", Settings["integration_velvivia_details_velviviaUrl"], false);
                WriteSetting("Dorneno.Kcs.Tasks.VelviVia", "CONNECTSYSTEMCODE", Settings["integration_velvivia_details_velviviaSystemCode"], false);
                WriteSetting("Dorneno.Kcs.Tasks.VelviVia", "CONNECTPASSWORD", Settings["integration_velvivia_details_velviviaPassword"], false);
            }
        }
        #endregion Tasks
        #region Employees

        /// <summary>
        /// Calls five employee writers. Each applies its own licence check, so any subset of them
        /// may write.
        /// </summary>
        private static void WriteEmployeeSettings()
        {
            WriteNorreviaEmployeeSettings();
            WritePCTimeEmployeeSettings();
            WriteInterFlexEmployeeSettings();
            WriteSimSiteEmployeeSettings();
            WriteBeltaLinEmployeeSettings();
        }

        /// <summary>
        /// Uses the same three-part gate as the BAG writer: licence, presence of the DSN answer,
        /// and a non-empty DSN.
        /// </summary>
        private static void WriteNorreviaEmployeeSettings()
        {
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Employees.Norrevia") && Settings.ContainsKey("integration_employee_norrevia_dsn") && !string.IsNullOrEmpty(Settings["integration_employee_norrevia_dsn"]))
            {
                // The key here is "CONNECTION.CONNECTION_STRING", not the "CONNECTIONSTRING" used
                // by the PCTime and InterFlex writers, so key names are specific to each component
                // and cannot be swapped.
                WriteSetting("Dorneno.Kcs.Employees.Norrevia", "CONNECTION.CONNECTION_STRING", Cryptographer.Encrypt(Settings["integration_employee_norrevia_dsn"]), false);
            }
        }

        /// <summary>
        /// Writes the encrypted DSN under CONNECTIONSTRING only when the component is licensed and
        /// "integration_employee_pctime_dsn" exists and is non-empty.
        /// </summary>
        private static void WritePCTimeEmployeeSettings()
        {
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Employees.PCTime") && Settings.ContainsKey("integration_employee_pctime_dsn") && !string.IsNullOrEmpty(Settings["integration_employee_pctime_dsn"]))
            {
                WriteSetting("Dorneno.Kcs.Employees.PCTime", "CONNECTIONSTRING", Cryptographer.Encrypt(Settings["integration_employee_pctime_dsn"]), false);
            }
        }

        /// <summary>
        /// Gated by licence only, and writes SIMURL from the web-service URL answer with no
        /// presence check.
        /// </summary>
        private static void WriteSimSiteEmployeeSettings()
        {
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Employees.SimSite"))
            {
                WriteSetting("Dorneno.Kcs.Employees.SimSite", "SIMURL", Settings["integration_employee_simsite_webserviceurl"], false);
            }
        }

        /// <summary>
        /// Gated by licence only, and writes EMPLOYEEPICTUREURL from
        /// "integration_employee_beltalin_pictureurl" with no presence check.
        /// </summary>
        private static void WriteBeltaLinEmployeeSettings()
        {
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Employees.BeltaLin"))
            {
                WriteSetting("Dorneno.Kcs.Employees.BeltaLin", "EMPLOYEEPICTUREURL", Settings["integration_employee_beltalin_pictureurl"], false);
            }
        }

        /// <summary>
        /// Checks the licence only. Unlike the Norrevia and PCTime writers, it does not test that
        /// the DSN exists or is non-empty before encrypting, so the answer must be supplied
        /// whenever InterFlex is licensed. Whatever Encrypt returns for an empty DSN is written as
        /// is.
        /// </summary>
        private static void WriteInterFlexEmployeeSettings()
        {
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Employees.InterFlex"))
            {
                WriteSetting("Dorneno.Kcs.Employees.InterFlex", "CONNECTIONSTRING", Cryptographer.Encrypt(Settings["integration_employee_interflex_dsn"]), false);
            }
        }
        #endregion Employees
        #region Prefill

        /// <summary>
        /// Delegates to the VelviVia prefill writer, which is the only writer it calls.
        /// </summary>
        private static void WritePrefillSettings()
        {
            WriteVelviViaPrefillSettings();
        }

        /// <summary>
        /// Writes the same VelviVia connection values under the prefill component, using the same
        /// "integration_velvivia" gate as the other three VelviVia writers.
        /// </summary>
        private static void WriteVelviViaPrefillSettings()
        {
            if (Settings.ContainsKey("integration_velvivia") && Settings["integration_velvivia"] == "1")
            {
                WriteSetting("Dorneno.Kcs.Prefill.VelviVia", "CONNECTURL", Settings["integration_velvivia_details_velviviaUrl"], false);
                WriteSetting("Dorneno.Kcs.Prefill.VelviVia", "CONNECTSYSTEMCODE", Settings["integration_velvivia_details_velviviaSystemCode"], false);
                WriteSetting("Dorneno.Kcs.Prefill.VelviVia", "CONNECTPASSWORD", Settings["integration_velvivia_details_velviviaPassword"], false);
            }
        }
        #endregion Prefill

        #region Handlers
        /// <summary>
        /// Writes a HANDLERENABLED flag for each listed handler without consulting
        /// kcsLicenseManager. Each flag comes from bool.ToString, so it is "True" only when its
        /// answer key exists and equals "1" exactly, and "False" otherwise. An answer that is
        /// absent therefore writes "False" rather than leaving the flag alone.
        /// </summary>
        private static void WriteHandlerState()
        {
            // For example, with "contactmoment_velvivia" set to "1" the expression is true and
            // "True" is written. If the key is "yes" or missing, "False" is written, and a missing
            // key never reaches the indexer because of the && short-circuit.
            WriteSetting("Dorneno.Kcs.ContactHistory.VelviVia", "HANDLERENABLED", (Settings.ContainsKey("contactmoment_velvivia") && Settings["contactmoment_velvivia"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Persons.Cdr", "HANDLERENABLED", (Settings.ContainsKey("person_cdr") && Settings["person_cdr"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Persons.Key2GBAV", "HANDLERENABLED", (Settings.ContainsKey("person_key2gbav") && Settings["person_key2gbav"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Persons.Key2GBAV1", "HANDLERENABLED", (Settings.ContainsKey("person_key2gbav1") && Settings["person_key2gbav1"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Persons.Key2GBAV2", "HANDLERENABLED", (Settings.ContainsKey("person_key2gbav2") && Settings["person_key2gbav2"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Persons.StUF0204", "HANDLERENABLED", (Settings.ContainsKey("person_stuf0204") && Settings["person_stuf0204"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Persons.StUF02041", "HANDLERENABLED", (Settings.ContainsKey("person_stuf02041") && Settings["person_stuf02041"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Persons.StUF02042", "HANDLERENABLED", (Settings.ContainsKey("person_stuf02042") && Settings["person_stuf02042"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Persons.StUF02043", "HANDLERENABLED", (Settings.ContainsKey("person_stuf02043") && Settings["person_stuf02043"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Persons.VelviVia", "HANDLERENABLED", (Settings.ContainsKey("person_velvivia") && Settings["person_velvivia"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Persons.Eduarte", "HANDLERENABLED", (Settings.ContainsKey("person_eduarte") && Settings["person_eduarte"] == "1").ToString(), false);
            // Each numbered variant, such as StUF02041, has its own answer key and component name,
            // so enabling one variant leaves the others "False" unless their own answers are "1".
            WriteSetting("Dorneno.Kcs.Organizations.StUF0204", "HANDLERENABLED", (Settings.ContainsKey("organization_stuf0204") && Settings["organization_stuf0204"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Organizations.StUF02041", "HANDLERENABLED", (Settings.ContainsKey("organization_stuf02041") && Settings["organization_stuf02041"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Organizations.StUF02042", "HANDLERENABLED", (Settings.ContainsKey("organization_stuf02042") && Settings["organization_stuf02042"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Organizations.StUF02043", "HANDLERENABLED", (Settings.ContainsKey("organization_stuf02043") && Settings["organization_stuf02043"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Organizations.VelviVia", "HANDLERENABLED", (Settings.ContainsKey("organization_velvivia") && Settings["organization_velvivia"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Organizations.Cdr", "HANDLERENABLED", (Settings.ContainsKey("organization_cdr") && Settings["organization_cdr"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Organizations.Kvk", "HANDLERENABLED", (Settings.ContainsKey("organization_kvk") && Settings["organization_kvk"] == "1").ToString(), false);
            // Product handler flags come only from "product_*" answers, and none of the product
            // components has a connection writer in this file.
            WriteSetting("Dorneno.Kcs.Products.Jaldetro", "HANDLERENABLED", (Settings.ContainsKey("product_jaldetro") && Settings["product_jaldetro"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Products.SimSite", "HANDLERENABLED", (Settings.ContainsKey("product_simsite") && Settings["product_simsite"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Products.SduVind", "HANDLERENABLED", (Settings.ContainsKey("product_sduvind") && Settings["product_sduvind"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Products.Ixperion", "HANDLERENABLED", (Settings.ContainsKey("product_ixperion") && Settings["product_ixperion"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Products.DrupalCms", "HANDLERENABLED", (Settings.ContainsKey("product_drupalcms") && Settings["product_drupalcms"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Products.DrupalCms1", "HANDLERENABLED", (Settings.ContainsKey("product_drupalcms1") && Settings["product_drupalcms1"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Products.GXPublic", "HANDLERENABLED", (Settings.ContainsKey("product_gxpublic") && Settings["product_gxpublic"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Products.SamenwerkendeCatalogi", "HANDLERENABLED", (Settings.ContainsKey("product_samenwerkendecatalogi") && Settings["product_samenwerkendecatalogi"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Products.SamenwerkendeCatalogi1", "HANDLERENABLED", (Settings.ContainsKey("product_samenwerkendecatalogi1") && Settings["product_samenwerkendecatalogi1"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Products.SamenwerkendeCatalogi2", "HANDLERENABLED", (Settings.ContainsKey("product_samenwerkendecatalogi2") && Settings["product_samenwerkendecatalogi2"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Products.SamenwerkendeCatalogi3", "HANDLERENABLED", (Settings.ContainsKey("product_samenwerkendecatalogi3") && Settings["product_samenwerkendecatalogi3"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Products.SamenwerkendeCatalogi4", "HANDLERENABLED", (Settings.ContainsKey("product_samenwerkendecatalogi4") && Settings["product_samenwerkendecatalogi4"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Products.Typo3", "HANDLERENABLED", (Settings.ContainsKey("product_typo3") && Settings["product_typo3"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Products.Typo31", "HANDLERENABLED", (Settings.ContainsKey("product_typo31") && Settings["product_typo31"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Products.Typo32", "HANDLERENABLED", (Settings.ContainsKey("product_typo32") && Settings["product_typo32"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Products.SimSearch", "HANDLERENABLED", (Settings.ContainsKey("product_simsearch") && Settings["product_simsearch"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Products.SimSearch1", "HANDLERENABLED", (Settings.ContainsKey("product_simsearch1") && Settings["product_simsearch1"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Products.SimSearch2", "HANDLERENABLED", (Settings.ContainsKey("product_simsearch2") && Settings["product_simsearch2"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Products.SimSearch3", "HANDLERENABLED", (Settings.ContainsKey("product_simsearch3") && Settings["product_simsearch3"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Products.PHPKB", "HANDLERENABLED", (Settings.ContainsKey("product_phpkb") && Settings["product_phpkb"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Products.RedKiwi", "HANDLERENABLED", (Settings.ContainsKey("product_redkiwi") && Settings["product_redkiwi"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Products.WordPress", "HANDLERENABLED", (Settings.ContainsKey("product_wordpress") && Settings["product_wordpress"] == "1").ToString(), false);
            // FAQ handler flags come from "questionanswer_*" answers, independently of the licence
            // check that controls OPENSEARCHURL. A component that is licensed but unchecked gets
            // its URL written and its handler set to "False".
            WriteSetting("Dorneno.Kcs.Faqs.SimSite", "HANDLERENABLED", (Settings.ContainsKey("questionanswer_simsite") && Settings["questionanswer_simsite"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Faqs.Ixperion", "HANDLERENABLED", (Settings.ContainsKey("questionanswer_ixperion") && Settings["questionanswer_ixperion"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Faqs.SduVind", "HANDLERENABLED", (Settings.ContainsKey("questionanswer_sduvind") && Settings["questionanswer_sduvind"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Faqs.Jaldetro", "HANDLERENABLED", (Settings.ContainsKey("questionanswer_jaldetro") && Settings["questionanswer_jaldetro"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Faqs.Typo3", "HANDLERENABLED", (Settings.ContainsKey("questionanswer_typo3") && Settings["questionanswer_typo3"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Faqs.Embrace", "HANDLERENABLED", (Settings.ContainsKey("questionanswer_embrace") && Settings["questionanswer_embrace"] == "1").ToString(), false);
            // This flag is independent of the connection settings. A handler can be enabled with
            // no URL written when "integration_velvivia" is not "1", and the reverse is also
            // possible.
            WriteSetting("Dorneno.Kcs.Cases.VelviVia", "HANDLERENABLED", (Settings.ContainsKey("caseentity_velvivia") && Settings["caseentity_velvivia"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Cases.StUF", "HANDLERENABLED", (Settings.ContainsKey("caseentity_stuf") && Settings["caseentity_stuf"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Cases.InProces", "HANDLERENABLED", (Settings.ContainsKey("caseentity_inproces") && Settings["caseentity_inproces"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Documents.VelviVia", "HANDLERENABLED", (Settings.ContainsKey("document_velvivia") && Settings["document_velvivia"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Documents.StUF", "HANDLERENABLED", (Settings.ContainsKey("document_stuf") && Settings["document_stuf"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Documents.Eduarte", "HANDLERENABLED", (Settings.ContainsKey("document_eduarte") && Settings["document_eduarte"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Documents.Corsa", "HANDLERENABLED", (Settings.ContainsKey("document_corsa") && Settings["document_corsa"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Documents.InProces", "HANDLERENABLED", (Settings.ContainsKey("document_inproces") && Settings["document_inproces"] == "1").ToString(), false);
            // The Exchange task handler is enabled from "task_exchange", while EXCHANGESERVER
            // depends on the licence, so the two settings can disagree.
            WriteSetting("Dorneno.Kcs.Tasks.Exchange", "HANDLERENABLED", (Settings.ContainsKey("task_exchange") && Settings["task_exchange"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Tasks.VelviVia", "HANDLERENABLED", (Settings.ContainsKey("task_velvivia") && Settings["task_velvivia"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Tasks.Jcc", "HANDLERENABLED", (Settings.ContainsKey("task_jcc") && Settings["task_jcc"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Tasks.Qmatic", "HANDLERENABLED", (Settings.ContainsKey("task_qmatic") && Settings["task_qmatic"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Tasks.SmartCJM", "HANDLERENABLED", (Settings.ContainsKey("task_smartcjm") && Settings["task_smartcjm"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Employees.Norrevia", "HANDLERENABLED", (Settings.ContainsKey("employee_norrevia") && Settings["employee_norrevia"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Employees.Atimo", "HANDLERENABLED", (Settings.ContainsKey("employee_atimo") && Settings["employee_atimo"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Employees.BeltaLin", "HANDLERENABLED", (Settings.ContainsKey("employee_beltalin") && Settings["employee_beltalin"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Employees.BraneRa", "HANDLERENABLED", (Settings.ContainsKey("employee_branera") && Settings["employee_branera"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Employees.Lync", "HANDLERENABLED", (Settings.ContainsKey("employee_lync") && Settings["employee_lync"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Employees.SimSite", "HANDLERENABLED", (Settings.ContainsKey("employee_simsite") && Settings["employee_simsite"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Employees.SimSearch", "HANDLERENABLED", (Settings.ContainsKey("employee_simsearch") && Settings["employee_simsearch"] == "1").ToString(), false);
            // The Native employee handler is always enabled and does not read Settings. It is
            // written as the lowercase literal "true", whereas the computed flags read "True" or
            // "False".
            WriteSetting("Dorneno.Kcs.Employees.Native", "HANDLERENABLED", "true", false);
            WriteSetting("Dorneno.Kcs.Employees.Plek", "HANDLERENABLED", (Settings.ContainsKey("employee_plek") && Settings["employee_plek"] == "1").ToString(), false);        
            WriteSetting("Dorneno.Kcs.Employees.Delve", "HANDLERENABLED", (Settings.ContainsKey("employee_delve") && Settings["employee_delve"] == "1").ToString(), false);        
            WriteSetting("Dorneno.Kcs.Employees.Embrace", "HANDLERENABLED", (Settings.ContainsKey("employee_embrace") && Settings["employee_embrace"] == "1").ToString(), false);        
            // Availability handlers use their own "availability_*" answers, separate from the
            // employee and phone answers for components with similar names, such as Atimo, Lync or
            // Csta.
            WriteSetting("Dorneno.Kcs.Availability.Atimo", "HANDLERENABLED", (Settings.ContainsKey("availability_atimo") && Settings["availability_atimo"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Availability.Norrevia", "HANDLERENABLED", (Settings.ContainsKey("availability_norrevia") && Settings["availability_norrevia"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Availability.Exchange", "HANDLERENABLED", (Settings.ContainsKey("availability_exchange") && Settings["availability_exchange"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Availability.GroupWise", "HANDLERENABLED", (Settings.ContainsKey("availability_groupwise") && Settings["availability_groupwise"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Availability.Lync", "HANDLERENABLED", (Settings.ContainsKey("availability_lync") && Settings["availability_lync"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Availability.PCTime", "HANDLERENABLED", (Settings.ContainsKey("availability_pctime") && Settings["availability_pctime"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Availability.AvayaAES", "HANDLERENABLED", (Settings.ContainsKey("availability_avayaaes") && Settings["availability_avayaaes"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Availability.Csta", "HANDLERENABLED", (Settings.ContainsKey("availability_csta") && Settings["availability_csta"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Availability.Cdr", "HANDLERENABLED", (Settings.ContainsKey("availability_cdr") && Settings["availability_cdr"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Prefill.VelviVia", "HANDLERENABLED", (Settings.ContainsKey("prefill_velvivia") && Settings["prefill_velvivia"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Prefill.SimOAuth", "HANDLERENABLED", (Settings.ContainsKey("prefill_simoauth") && Settings["prefill_simoauth"] == "1").ToString(), false);
            // Each phone handler is set on its own, and nothing here limits how many phone
            // integrations are enabled at once.
            WriteSetting("Dorneno.Kcs.Phone.Hps", "HANDLERENABLED", (Settings.ContainsKey("phone_hps") && Settings["phone_hps"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Phone.Csta", "HANDLERENABLED", (Settings.ContainsKey("phone_csta") && Settings["phone_csta"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Phone.Cisco", "HANDLERENABLED", (Settings.ContainsKey("phone_cisco") && Settings["phone_cisco"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Phone.Mitel", "HANDLERENABLED", (Settings.ContainsKey("phone_mitel") && Settings["phone_mitel"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Phone.AvayaAES", "HANDLERENABLED", (Settings.ContainsKey("phone_avayaaes") && Settings["phone_avayaaes"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Phone.Tapi", "HANDLERENABLED", (Settings.ContainsKey("phone_tapi") && Settings["phone_tapi"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Phone.Anywhere365", "HANDLERENABLED", (Settings.ContainsKey("phone_anywhere365") && Settings["phone_anywhere365"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Phone.GTConnect", "HANDLERENABLED", (Settings.ContainsKey("phone_gtconnect") && Settings["phone_gtconnect"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Phone.Basic", "HANDLERENABLED", (Settings.ContainsKey("phone_basic") && Settings["phone_basic"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Phone.Unexus", "HANDLERENABLED", (Settings.ContainsKey("phone_unexus") && Settings["phone_unexus"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Themes.Cdr", "HANDLERENABLED", (Settings.ContainsKey("theme_cdr") && Settings["theme_cdr"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.SocialMedia.WhatsApp", "HANDLERENABLED", (Settings.ContainsKey("socialmedia_whatsapp") && Settings["socialmedia_whatsapp"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.SocialMedia.Twitter", "HANDLERENABLED", (Settings.ContainsKey("socialmedia_twitter") && Settings["socialmedia_twitter"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.SocialMedia.Facebook", "HANDLERENABLED", (Settings.ContainsKey("socialmedia_facebook") && Settings["socialmedia_facebook"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Tickets.Cdr", "HANDLERENABLED", (Settings.ContainsKey("ticket_cdr") && Settings["ticket_cdr"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Chat.Cdr", "HANDLERENABLED", (Settings.ContainsKey("chat_cdr") && Settings["chat_cdr"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Issues.Fixi", "HANDLERENABLED", (Settings.ContainsKey("issue_fixi") && Settings["issue_fixi"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.News.WordPress", "HANDLERENABLED", (Settings.ContainsKey("news_wordpress") && Settings["news_wordpress"] == "1").ToString(), false);
            WriteSetting("Dorneno.Kcs.Domains.Eduarte", "HANDLERENABLED", (Settings.ContainsKey("domain_eduarte") && Settings["domain_eduarte"] == "1").ToString(), false);
            // This is the last flag written unconditionally, before the upgrade-only email block.
            WriteSetting("Dorneno.Kcs.SystemComponents.AI", "HANDLERENABLED", (Settings.ContainsKey("system_ai") && Settings["system_ai"] == "1").ToString(), false);

            // The three email handler flags are written only when IsUpgrade() returns true, and on
            // other runs this method does not touch any of them. When they are written, the
            // branches keep EWS exclusive with Receive and Send: either EWS is "True" or both of
            // the others are.
            if (IsUpgrade())
            {
                // If "email_ews" is "1", EWS becomes "True" and Receive and Send become "False".
                // Any other state, including a missing key, leads to the opposite, so an upgrade
                // with no answer enables Receive and Send.
                if (Settings.ContainsKey("email_ews") && Settings["email_ews"] == "1")
                {
                    // These literals match the casing of the bool.ToString output ("True" and
                    // "False") used by the computed flags.
                    WriteSetting("Dorneno.Kcs.Email.EWS", "HANDLERENABLED", "True", false);
                    WriteSetting("Dorneno.Kcs.Email.Receive", "HANDLERENABLED", "False", false);
                    WriteSetting("Dorneno.Kcs.Email.Send", "HANDLERENABLED", "False", false);
                }
                else
                {
                    WriteSetting("Dorneno.Kcs.Email.EWS", "HANDLERENABLED", "False", false);
                    WriteSetting("Dorneno.Kcs.Email.Receive", "HANDLERENABLED", "True", false);
                    WriteSetting("Dorneno.Kcs.Email.Send", "HANDLERENABLED", "True", false);
                }
            }

            // This flag lies outside the upgrade check, so it is written on every call, unlike the
            // three email flags above.
            WriteSetting("Dorneno.Kcs.Email.Schedule", "HANDLERENABLED", (Settings.ContainsKey("email_schedule") && Settings["email_schedule"] == "1").ToString(), false);


            // Authentication handlers are each computed on their own, so LDAP, ADFS, OIDC and
            // SAML2 can all be "True" at once, and nothing here forces a single choice.
            WriteSetting("Dorneno.Kcs.Users.Authentication.Ldap", "HANDLERENABLED", (Settings.ContainsKey("authentication_ldap") && Settings["authentication_ldap"] == "1").ToString(), false);

            // Storing the flag in a local first gives the same value as the inline form used
            // above, namely "True" only for an exact "1".
            string authenticationAdfsValue = (Settings.ContainsKey("authentication_adfs") && Settings["authentication_adfs"] == "1").ToString();
            WriteSetting("Dorneno.Kcs.Users.Authentication.Adfs", "HANDLERENABLED", authenticationAdfsValue, false);

            string authenticationOidcValue = (Settings.ContainsKey("authentication_oidc") && Settings["authentication_oidc"] == "1").ToString();
            WriteSetting("Dorneno.Kcs.Users.Authentication.Oidc", "HANDLERENABLED", authenticationOidcValue, false);

            string authenticationSaml2Value = (Settings.ContainsKey("authentication_saml2") && Settings["authentication_saml2"] == "1").ToString();
            WriteSetting("Dorneno.Kcs.Users.Authentication.Saml2", "HANDLERENABLED", authenticationSaml2Value, false);
        }
        #endregion Handlers
    }
}
