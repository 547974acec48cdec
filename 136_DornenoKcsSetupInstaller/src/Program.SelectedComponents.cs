/*
 * Turns the installer's selection settings into an ordered list of component executable paths. A
 * component counts as selected when its key exists in Settings with the value "1", and each
 * selected component adds one path built from ComponentsFolder. Components are checked area by
 * area in a fixed order. In most areas any selected source sets a local flag, and once that area's
 * checks are done the flag appends the area's coordinator a single time, so the coordinator always
 * comes after its own sources. The prefill coordinator is appended whatever the settings say. The
 * method reads only Settings and ComponentsFolder and returns a new list on each call.
 */
using System.Collections.Generic;
using System.IO;

namespace Dorneno.Kcs.Setup.Installer
{
    internal partial class Program
    {
        /// <summary>
        /// Settings and ComponentsFolder must be populated before this is called, and Path.Combine
        /// throws ArgumentNullException if ComponentsFolder is null. The method changes no shared
        /// state. The caller gets a fresh list whose order is the order of the checks below:
        /// persons, organizations, products, question/answer, cases, documents, locations, tasks,
        /// contact history, employees, availability, prefill, phone, theme, social media, tickets,
        /// chat, issues, news, domains, system. No path is checked for existence here. Every path
        /// is built from a literal folder name, so the list holds no duplicates.
        /// </summary>
        private static List<string> GetSelectedComponents()
        {
            // The list starts empty but is never returned empty, because the prefill coordinator
            // is appended unconditionally further down. An empty Settings therefore returns
            // exactly one entry.
            List<string> result = new List<string>();
            // There are eleven flags, one for each area that has a conditional coordinator, and
            // all start false. An area's coordinator is added only when at least one of its own
            // sources turned its flag on. Prefill has no flag because its coordinator is
            // unconditional. Tasks, contact history, employees, theme, tickets, chat, issues, news
            // and system have neither a flag nor a coordinator.
            bool useCoordinatorPersons = false, useCoordinatorOrganizations = false, useCoordinatorProducts = false, useCoordinatorQuestionAnswers = false, useCoordinatorCases = false, useCoordinatorDocuments = false, useCoordinatorAddressableObjectMarks = false, useCoordinatorAvailability = false, useCoordinatorPhone = false, useCoordinatorSocialMedia = false, useCoordinatorDomains = false;

            // Every check below follows this rule: the key must be present and its value must
            // equal "1". Any other value, such as "0", "true", "yes" or an empty value, leaves the
            // component out. The ContainsKey test comes first so the indexer is only read for keys
            // that exist. An absent key therefore means not selected rather than a lookup failure.
            if (Settings.ContainsKey("person_cdr") && Settings["person_cdr"] == "1")
            {
                // Each path has the form ComponentsFolder, then a folder F, then F + ".exe", and
                // the folder name and executable base name are identical in every entry. With
                // ComponentsFolder set to C:\Comp, a folder named X gives C:\Comp\X\X.exe.
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Persons.Cdr", "Dorneno.Kcs.Persons.Cdr.exe"));
                // The same flag may be set by several sources. It is a plain bool that is read
                // once, so ten selected person sources still produce a single persons coordinator
                // entry.
                useCoordinatorPersons = true;
            }

            if (Settings.ContainsKey("person_key2gbav") && Settings["person_key2gbav"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Persons.Key2GBAV", "Dorneno.Kcs.Persons.Key2GBAV.exe"));
                useCoordinatorPersons = true;
            }

            if (Settings.ContainsKey("person_key2gbav1") && Settings["person_key2gbav1"] == "1")
            {
                // Numbered keys are independent components, not options of the unnumbered one.
                // Selecting person_key2gbav1 alone adds only the folder ending in Key2GBAV1. The
                // unnumbered Key2GBAV entry is added only if its own key is "1".
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Persons.Key2GBAV1", "Dorneno.Kcs.Persons.Key2GBAV1.exe"));
                useCoordinatorPersons = true;
            }

            if (Settings.ContainsKey("person_key2gbav2") && Settings["person_key2gbav2"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Persons.Key2GBAV2", "Dorneno.Kcs.Persons.Key2GBAV2.exe"));
                useCoordinatorPersons = true;
            }

            if (Settings.ContainsKey("person_stuf0204") && Settings["person_stuf0204"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Persons.StUF0204", "Dorneno.Kcs.Persons.StUF0204.exe"));
                useCoordinatorPersons = true;
            }

            // The numbered StUF variants follow the same rule: each key's suffix is copied
            // verbatim into its own folder and executable name.
            if (Settings.ContainsKey("person_stuf02041") && Settings["person_stuf02041"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Persons.StUF02041", "Dorneno.Kcs.Persons.StUF02041.exe"));
                useCoordinatorPersons = true;
            }

            if (Settings.ContainsKey("person_stuf02042") && Settings["person_stuf02042"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Persons.StUF02042", "Dorneno.Kcs.Persons.StUF02042.exe"));
                useCoordinatorPersons = true;
            }

            if (Settings.ContainsKey("person_stuf02043") && Settings["person_stuf02043"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Persons.StUF02043", "Dorneno.Kcs.Persons.StUF02043.exe"));
                useCoordinatorPersons = true;
            }

            // The settings key uses "velvivia" while the folder and executable use
            // "VelviVia". The same pairing recurs for organizations, cases, documents,
            // tasks, contact history and prefill, so renaming either side alone would stop the
            // component from being found.
            if (Settings.ContainsKey("person_velvivia") && Settings["person_velvivia"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Persons.VelviVia", "Dorneno.Kcs.Persons.VelviVia.exe"));
                useCoordinatorPersons = true;
            }

            if (Settings.ContainsKey("person_eduarte") && Settings["person_eduarte"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Persons.Eduarte", "Dorneno.Kcs.Persons.Eduarte.exe"));
                useCoordinatorPersons = true;
            }

            // This check runs after every persons source, so the coordinator always follows its
            // sources. For example, with person_cdr and person_eduarte both "1", this area
            // contributes three entries in order: the Cdr source, the Eduarte source, then the
            // persons coordinator.
            if (useCoordinatorPersons)
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Persons.Coordinator", "Dorneno.Kcs.Persons.Coordinator.exe"));
            }


            // Organizations use their own flag. A persons selection alone never adds the
            // organizations coordinator, and the reverse also holds.
            if (Settings.ContainsKey("organization_cdr") && Settings["organization_cdr"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Organizations.Cdr", "Dorneno.Kcs.Organizations.Cdr.exe"));
                useCoordinatorOrganizations = true;
            }

            if (Settings.ContainsKey("organization_stuf0204") && Settings["organization_stuf0204"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Organizations.StUF0204", "Dorneno.Kcs.Organizations.StUF0204.exe"));
                useCoordinatorOrganizations = true;
            }

            if (Settings.ContainsKey("organization_stuf02041") && Settings["organization_stuf02041"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Organizations.StUF02041", "Dorneno.Kcs.Organizations.StUF02041.exe"));
                useCoordinatorOrganizations = true;
            }

            if (Settings.ContainsKey("organization_stuf02042") && Settings["organization_stuf02042"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Organizations.StUF02042", "Dorneno.Kcs.Organizations.StUF02042.exe"));
                useCoordinatorOrganizations = true;
            }

            if (Settings.ContainsKey("organization_stuf02043") && Settings["organization_stuf02043"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Organizations.StUF02043", "Dorneno.Kcs.Organizations.StUF02043.exe"));
                useCoordinatorOrganizations = true;
            }

            if (Settings.ContainsKey("organization_velvivia") && Settings["organization_velvivia"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Organizations.VelviVia", "Dorneno.Kcs.Organizations.VelviVia.exe"));
                useCoordinatorOrganizations = true;
            }

            // A new organizations source must go before the coordinator check below. A flag set
            // after that check has already been read would be ignored.
            if (Settings.ContainsKey("organization_kvk") && Settings["organization_kvk"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Organizations.Kvk", "Dorneno.Kcs.Organizations.Kvk.exe"));
                useCoordinatorOrganizations = true;
            }

            // This is the only read of useCoordinatorOrganizations. It appends the coordinator
            // after up to seven organization sources.
            if (useCoordinatorOrganizations)
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Organizations.Coordinator", "Dorneno.Kcs.Organizations.Coordinator.exe"));
            }


            // Products are the largest area, with twenty-two sources, and several of them are
            // numbered variants of a base name. Each one is checked separately and each can set
            // useCoordinatorProducts.
            if (Settings.ContainsKey("product_jaldetro") && Settings["product_jaldetro"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Products.Jaldetro", "Dorneno.Kcs.Products.Jaldetro.exe"));
                useCoordinatorProducts = true;
            }

            if (Settings.ContainsKey("product_simsite") && Settings["product_simsite"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Products.SimSite", "Dorneno.Kcs.Products.SimSite.exe"));
                useCoordinatorProducts = true;
            }

            if (Settings.ContainsKey("product_ixperion") && Settings["product_ixperion"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Products.Ixperion", "Dorneno.Kcs.Products.Ixperion.exe"));
                useCoordinatorProducts = true;
            }

            if (Settings.ContainsKey("product_sduvind") && Settings["product_sduvind"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Products.SduVind", "Dorneno.Kcs.Products.SduVind.exe"));
                useCoordinatorProducts = true;
            }

            if (Settings.ContainsKey("product_drupalcms") && Settings["product_drupalcms"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Products.DrupalCms", "Dorneno.Kcs.Products.DrupalCms.exe"));
                useCoordinatorProducts = true;
            }

            if (Settings.ContainsKey("product_drupalcms1") && Settings["product_drupalcms1"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Products.DrupalCms1", "Dorneno.Kcs.Products.DrupalCms1.exe"));
                useCoordinatorProducts = true;
            }

            if (Settings.ContainsKey("product_gxpublic") && Settings["product_gxpublic"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Products.GXPublic", "Dorneno.Kcs.Products.GXPublic.exe"));
                useCoordinatorProducts = true;
            }

            if (Settings.ContainsKey("product_samenwerkendecatalogi") && Settings["product_samenwerkendecatalogi"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Products.SamenwerkendeCatalogi", "Dorneno.Kcs.Products.SamenwerkendeCatalogi.exe"));
                useCoordinatorProducts = true;
            }

            if (Settings.ContainsKey("product_samenwerkendecatalogi1") && Settings["product_samenwerkendecatalogi1"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Products.SamenwerkendeCatalogi1", "Dorneno.Kcs.Products.SamenwerkendeCatalogi1.exe"));
                useCoordinatorProducts = true;
            }

            if (Settings.ContainsKey("product_samenwerkendecatalogi2") && Settings["product_samenwerkendecatalogi2"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Products.SamenwerkendeCatalogi2", "Dorneno.Kcs.Products.SamenwerkendeCatalogi2.exe"));
                useCoordinatorProducts = true;
            }

            if (Settings.ContainsKey("product_samenwerkendecatalogi3") && Settings["product_samenwerkendecatalogi3"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Products.SamenwerkendeCatalogi3", "Dorneno.Kcs.Products.SamenwerkendeCatalogi3.exe"));
                useCoordinatorProducts = true;
            }

            if (Settings.ContainsKey("product_samenwerkendecatalogi4") && Settings["product_samenwerkendecatalogi4"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Products.SamenwerkendeCatalogi4", "Dorneno.Kcs.Products.SamenwerkendeCatalogi4.exe"));
                useCoordinatorProducts = true;
            }

            if (Settings.ContainsKey("product_typo3") && Settings["product_typo3"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Products.Typo3", "Dorneno.Kcs.Products.Typo3.exe"));
                useCoordinatorProducts = true;
            }

            // The key suffix is copied verbatim into the folder name, so product_typo31 maps to a
            // folder ending in Typo31. It is a distinct component from product_typo3.
            if (Settings.ContainsKey("product_typo31") && Settings["product_typo31"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Products.Typo31", "Dorneno.Kcs.Products.Typo31.exe"));
                useCoordinatorProducts = true;
            }

            if (Settings.ContainsKey("product_typo32") && Settings["product_typo32"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Products.Typo32", "Dorneno.Kcs.Products.Typo32.exe"));
                useCoordinatorProducts = true;
            }

            if (Settings.ContainsKey("product_simsearch") && Settings["product_simsearch"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Products.SimSearch", "Dorneno.Kcs.Products.SimSearch.exe"));
                useCoordinatorProducts = true;
            }

            if (Settings.ContainsKey("product_simsearch1") && Settings["product_simsearch1"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Products.SimSearch1", "Dorneno.Kcs.Products.SimSearch1.exe"));
                useCoordinatorProducts = true;
            }

            if (Settings.ContainsKey("product_simsearch2") && Settings["product_simsearch2"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Products.SimSearch2", "Dorneno.Kcs.Products.SimSearch2.exe"));
                useCoordinatorProducts = true;
            }

            if (Settings.ContainsKey("product_simsearch3") && Settings["product_simsearch3"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Products.SimSearch3", "Dorneno.Kcs.Products.SimSearch3.exe"));
                useCoordinatorProducts = true;
            }

            if (Settings.ContainsKey("product_phpkb") && Settings["product_phpkb"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Products.PHPKB", "Dorneno.Kcs.Products.PHPKB.exe"));
                useCoordinatorProducts = true;
            }

            if (Settings.ContainsKey("product_redkiwi") && Settings["product_redkiwi"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Products.RedKiwi", "Dorneno.Kcs.Products.RedKiwi.exe"));
                useCoordinatorProducts = true;
            }

            if (Settings.ContainsKey("product_wordpress") && Settings["product_wordpress"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Products.WordPress", "Dorneno.Kcs.Products.WordPress.exe"));
                useCoordinatorProducts = true;
            }

            // The products coordinator is appended once after all twenty-two product checks,
            // whichever of them were selected.
            if (useCoordinatorProducts)
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Products.Coordinator", "Dorneno.Kcs.Products.Coordinator.exe"));
            }


            // Question/answer keys use the prefix "questionanswer_" while their folders use the
            // segment "Faqs". Looking for a component by its key prefix will not match its folder.
            // Some source suffixes also appear under products, but those are separate keys:
            // product_simsite being "1" does not add the question/answer component.
            if (Settings.ContainsKey("questionanswer_simsite") && Settings["questionanswer_simsite"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Faqs.SimSite", "Dorneno.Kcs.Faqs.SimSite.exe"));
                useCoordinatorQuestionAnswers = true;
            }

            if (Settings.ContainsKey("questionanswer_ixperion") && Settings["questionanswer_ixperion"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Faqs.Ixperion", "Dorneno.Kcs.Faqs.Ixperion.exe"));
                useCoordinatorQuestionAnswers = true;
            }

            if (Settings.ContainsKey("questionanswer_sduvind") && Settings["questionanswer_sduvind"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Faqs.SduVind", "Dorneno.Kcs.Faqs.SduVind.exe"));
                useCoordinatorQuestionAnswers = true;
            }

            if (Settings.ContainsKey("questionanswer_jaldetro") && Settings["questionanswer_jaldetro"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Faqs.Jaldetro", "Dorneno.Kcs.Faqs.Jaldetro.exe"));
                useCoordinatorQuestionAnswers = true;
            }

            if (Settings.ContainsKey("questionanswer_typo3") && Settings["questionanswer_typo3"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Faqs.Typo3", "Dorneno.Kcs.Faqs.Typo3.exe"));
                useCoordinatorQuestionAnswers = true;
            }

            if (Settings.ContainsKey("questionanswer_embrace") && Settings["questionanswer_embrace"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Faqs.Embrace", "Dorneno.Kcs.Faqs.Embrace.exe"));
                useCoordinatorQuestionAnswers = true;
            }

            // The question/answer coordinator is added only if one of the six question/answer keys
            // above was "1".
            if (useCoordinatorQuestionAnswers)
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Faqs.Coordinator", "Dorneno.Kcs.Faqs.Coordinator.exe"));
            }


            // Case keys use the prefix "caseentity_" but their folders use the segment "Cases".
            // There are three sources, and any one of them turns on useCoordinatorCases.
            if (Settings.ContainsKey("caseentity_velvivia") && Settings["caseentity_velvivia"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Cases.VelviVia", "Dorneno.Kcs.Cases.VelviVia.exe"));
                useCoordinatorCases = true;
            }

            if (Settings.ContainsKey("caseentity_stuf") && Settings["caseentity_stuf"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Cases.StUF", "Dorneno.Kcs.Cases.StUF.exe"));
                useCoordinatorCases = true;
            }

            if (Settings.ContainsKey("caseentity_inproces") && Settings["caseentity_inproces"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Cases.InProces", "Dorneno.Kcs.Cases.InProces.exe"));
                useCoordinatorCases = true;
            }

            // The cases coordinator goes directly after the case sources and before any documents
            // entries.
            if (useCoordinatorCases)
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Cases.Coordinator", "Dorneno.Kcs.Cases.Coordinator.exe"));
            }


            // There are five document sources. Some share suffixes with case sources, but each
            // area has its own keys and its own flag.
            if (Settings.ContainsKey("document_velvivia") && Settings["document_velvivia"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Documents.VelviVia", "Dorneno.Kcs.Documents.VelviVia.exe"));
                useCoordinatorDocuments = true;
            }

            if (Settings.ContainsKey("document_stuf") && Settings["document_stuf"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Documents.StUF", "Dorneno.Kcs.Documents.StUF.exe"));
                useCoordinatorDocuments = true;
            }

            if (Settings.ContainsKey("document_eduarte") && Settings["document_eduarte"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Documents.Eduarte", "Dorneno.Kcs.Documents.Eduarte.exe"));
                useCoordinatorDocuments = true;
            }

            if (Settings.ContainsKey("document_corsa") && Settings["document_corsa"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Documents.Corsa", "Dorneno.Kcs.Documents.Corsa.exe"));
                useCoordinatorDocuments = true;
            }

            if (Settings.ContainsKey("document_inproces") && Settings["document_inproces"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Documents.InProces", "Dorneno.Kcs.Documents.InProces.exe"));
                useCoordinatorDocuments = true;
            }

            // The documents coordinator is appended after up to five document sources.
            if (useCoordinatorDocuments)
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Documents.Coordinator", "Dorneno.Kcs.Documents.Coordinator.exe"));
            }


            // Location keys use the prefix "addressableobjectmark_" while their folders use the
            // segment "Locations". The flag keeps the longer key-style name.
            if (Settings.ContainsKey("addressableobjectmark_gml") && Settings["addressableobjectmark_gml"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Locations.Gml", "Dorneno.Kcs.Locations.Gml.exe"));
                useCoordinatorAddressableObjectMarks = true;
            }

            if (Settings.ContainsKey("addressableobjectmark_kadaster") && Settings["addressableobjectmark_kadaster"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Locations.Kadaster", "Dorneno.Kcs.Locations.Kadaster.exe"));
                useCoordinatorAddressableObjectMarks = true;
            }

            if (Settings.ContainsKey("addressableobjectmark_bag") && Settings["addressableobjectmark_bag"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Locations.Bag", "Dorneno.Kcs.Locations.Bag.exe"));
                useCoordinatorAddressableObjectMarks = true;
            }

            // addressableobjectmark_bag and addressableobjectmark_publicbag are different keys for
            // different folders. Both can be "1", and then both are added before the one locations
            // coordinator.
            if (Settings.ContainsKey("addressableobjectmark_publicbag") && Settings["addressableobjectmark_publicbag"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Locations.PublicBag", "Dorneno.Kcs.Locations.PublicBag.exe"));
                useCoordinatorAddressableObjectMarks = true;
            }

            if (Settings.ContainsKey("addressableobjectmark_nedgraphics") && Settings["addressableobjectmark_nedgraphics"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Locations.NedGraphics", "Dorneno.Kcs.Locations.NedGraphics.exe"));
                useCoordinatorAddressableObjectMarks = true;
            }

            // The locations coordinator is added once if any of the five location keys was "1".
            if (useCoordinatorAddressableObjectMarks)
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Locations.Coordinator", "Dorneno.Kcs.Locations.Coordinator.exe"));
            }


            // Tasks have no flag and no coordinator. Each selected task source is added alone, in
            // check order, directly after the locations entries.
            if (Settings.ContainsKey("task_exchange") && Settings["task_exchange"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Tasks.Exchange", "Dorneno.Kcs.Tasks.Exchange.exe"));
            }

            if (Settings.ContainsKey("task_velvivia") && Settings["task_velvivia"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Tasks.VelviVia", "Dorneno.Kcs.Tasks.VelviVia.exe"));
            }

            if (Settings.ContainsKey("task_jcc") && Settings["task_jcc"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Tasks.Jcc", "Dorneno.Kcs.Tasks.Jcc.exe"));
            }

            if (Settings.ContainsKey("task_qmatic") && Settings["task_qmatic"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Tasks.Qmatic", "Dorneno.Kcs.Tasks.Qmatic.exe"));
            }

            if (Settings.ContainsKey("task_smartcjm") && Settings["task_smartcjm"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Tasks.SmartCJM", "Dorneno.Kcs.Tasks.SmartCJM.exe"));
            }

            // The key prefix is "contactmoment_" but the folder segment is "ContactHistory". This
            // single component has no coordinator.
            if (Settings.ContainsKey("contactmoment_velvivia") && Settings["contactmoment_velvivia"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.ContactHistory.VelviVia", "Dorneno.Kcs.ContactHistory.VelviVia.exe"));
            }

            // There are ten employee sources and none of them sets a flag. No employees
            // coordinator is ever added, however many employee keys are "1".
            if (Settings.ContainsKey("employee_simsite") && Settings["employee_simsite"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Employees.SimSite", "Dorneno.Kcs.Employees.SimSite.exe"));
            }

            if (Settings.ContainsKey("employee_norrevia") && Settings["employee_norrevia"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Employees.Norrevia", "Dorneno.Kcs.Employees.Norrevia.exe"));
            }

            // The key says "beltalin" while the folder says "BeltaLin". The two names must stay
            // paired for this component to be found.
            if (Settings.ContainsKey("employee_beltalin") && Settings["employee_beltalin"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Employees.BeltaLin", "Dorneno.Kcs.Employees.BeltaLin.exe"));
            }

            if (Settings.ContainsKey("employee_atimo") && Settings["employee_atimo"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Employees.Atimo", "Dorneno.Kcs.Employees.Atimo.exe"));
            }

            if (Settings.ContainsKey("employee_lync") && Settings["employee_lync"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Employees.Lync", "Dorneno.Kcs.Employees.Lync.exe"));
            }

            // As with beltalin, the key is all lowercase while the folder uses the mixed-case
            // BraneRa. Both spellings must be kept as they are.
            if (Settings.ContainsKey("employee_branera") && Settings["employee_branera"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Employees.BraneRa", "Dorneno.Kcs.Employees.BraneRa.exe"));
            }

            if (Settings.ContainsKey("employee_simsearch") && Settings["employee_simsearch"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Employees.SimSearch", "Dorneno.Kcs.Employees.SimSearch.exe"));
            }

            if (Settings.ContainsKey("employee_plek") && Settings["employee_plek"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Employees.Plek", "Dorneno.Kcs.Employees.Plek.exe"));
            }

            if (Settings.ContainsKey("employee_delve") && Settings["employee_delve"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Employees.Delve", "Dorneno.Kcs.Employees.Delve.exe"));
            }

            if (Settings.ContainsKey("employee_embrace") && Settings["employee_embrace"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Employees.Embrace", "Dorneno.Kcs.Employees.Embrace.exe"));
            }


            // The availability area has eight sources. Only the first five, checked before the
            // existing note below, set useCoordinatorAvailability.
            if (Settings.ContainsKey("availability_norrevia") && Settings["availability_norrevia"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Availability.Norrevia", "Dorneno.Kcs.Availability.Norrevia.exe"));
                useCoordinatorAvailability = true;
            }

            // availability_exchange is a separate key from task_exchange. Selecting one does not
            // select the other, and each maps to its own folder.
            if (Settings.ContainsKey("availability_exchange") && Settings["availability_exchange"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Availability.Exchange", "Dorneno.Kcs.Availability.Exchange.exe"));
                useCoordinatorAvailability = true;
            }

            if (Settings.ContainsKey("availability_pctime") && Settings["availability_pctime"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Availability.PCTime", "Dorneno.Kcs.Availability.PCTime.exe"));
                useCoordinatorAvailability = true;
            }

            if (Settings.ContainsKey("availability_atimo") && Settings["availability_atimo"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Availability.Atimo", "Dorneno.Kcs.Availability.Atimo.exe"));
                useCoordinatorAvailability = true;
            }

            if (Settings.ContainsKey("availability_groupwise") && Settings["availability_groupwise"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Availability.GroupWise", "Dorneno.Kcs.Availability.GroupWise.exe"));
                useCoordinatorAvailability = true;
            }

            // Lync, Csta and AvayaAES add their own component but do not set
            // useCoordinatorAvailability. Selecting only these three adds no availability
            // coordinator. Only Norrevia, Exchange, PCTime, Atimo and GroupWise cause it to be added.
            if (Settings.ContainsKey("availability_lync") && Settings["availability_lync"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Availability.Lync", "Dorneno.Kcs.Availability.Lync.exe"));
            }

            if (Settings.ContainsKey("availability_csta") && Settings["availability_csta"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Availability.Csta", "Dorneno.Kcs.Availability.Csta.exe"));
            }

            if (Settings.ContainsKey("availability_avayaaes") && Settings["availability_avayaaes"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Availability.AvayaAES", "Dorneno.Kcs.Availability.AvayaAES.exe"));
            }

            // For example, availability_pctime as "1" gives the PCTime source and then this
            // coordinator. Selecting only availability_csta gives the Csta source and no
            // coordinator.
            if (useCoordinatorAvailability)
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Availability.Coordinator", "Dorneno.Kcs.Availability.Coordinator.exe"));
            }


            // The prefill sources set no flag because the prefill coordinator below does not
            // depend on them.
            if (Settings.ContainsKey("prefill_velvivia") && Settings["prefill_velvivia"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Prefill.VelviVia", "Dorneno.Kcs.Prefill.VelviVia.exe"));
            }

            if (Settings.ContainsKey("prefill_simoauth") && Settings["prefill_simoauth"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Prefill.SimOAuth", "Dorneno.Kcs.Prefill.SimOAuth.exe"));
            }

            // This is the only unconditional addition. It sits between the availability and phone
            // entries whatever the settings are, and it is why the returned list always has at
            // least one element.
            result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Prefill.Coordinator", "Dorneno.Kcs.Prefill.Coordinator.exe"));


            // In the phone blocks the flag is set before the Add rather than after. The order
            // inside a block has no effect, since useCoordinatorPhone is read only once, after all
            // nine phone checks.
            if (Settings.ContainsKey("phone_hps") && Settings["phone_hps"] == "1")
            {
                useCoordinatorPhone = true;
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Phone.Hps", "Dorneno.Kcs.Phone.Hps.exe"));
            }

            // phone_csta and availability_csta are separate keys with separate folders. If both
            // are "1" the list contains both components, and only the phone one brings in a
            // coordinator.
            if (Settings.ContainsKey("phone_csta") && Settings["phone_csta"] == "1")
            {
                useCoordinatorPhone = true;
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Phone.Csta", "Dorneno.Kcs.Phone.Csta.exe"));
            }

            if (Settings.ContainsKey("phone_cisco") && Settings["phone_cisco"] == "1")
            {
                useCoordinatorPhone = true;
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Phone.Cisco", "Dorneno.Kcs.Phone.Cisco.exe"));
            }

            if (Settings.ContainsKey("phone_mitel") && Settings["phone_mitel"] == "1")
            {
                useCoordinatorPhone = true;
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Phone.Mitel", "Dorneno.Kcs.Phone.Mitel.exe"));
            }

            if (Settings.ContainsKey("phone_avayaaes") && Settings["phone_avayaaes"] == "1")
            {
                useCoordinatorPhone = true;
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Phone.AvayaAES", "Dorneno.Kcs.Phone.AvayaAES.exe"));
            }

            if (Settings.ContainsKey("phone_tapi") && Settings["phone_tapi"] == "1")
            {
                useCoordinatorPhone = true;
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Phone.Tapi", "Dorneno.Kcs.Phone.Tapi.exe"));
            }

            if (Settings.ContainsKey("phone_anywhere365") && Settings["phone_anywhere365"] == "1")
            {
                useCoordinatorPhone = true;
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Phone.Anywhere365", "Dorneno.Kcs.Phone.Anywhere365.exe"));
            }

            if (Settings.ContainsKey("phone_basic") && Settings["phone_basic"] == "1")
            {
                useCoordinatorPhone = true;
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Phone.Basic", "Dorneno.Kcs.Phone.Basic.exe"));
            }

            if (Settings.ContainsKey("phone_unexus") && Settings["phone_unexus"] == "1")
            {
                useCoordinatorPhone = true;
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Phone.Unexus", "Dorneno.Kcs.Phone.Unexus.exe"));
            }

            // The phone coordinator is added once if any of the nine phone keys above was "1".
            if (useCoordinatorPhone)
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Phone.Coordinator", "Dorneno.Kcs.Phone.Coordinator.exe"));
            }


            // The theme is a single component with no coordinator.
            if (Settings.ContainsKey("theme_cdr") && Settings["theme_cdr"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Themes.Cdr", "Dorneno.Kcs.Themes.Cdr.exe"));
            }

            // Social media sources also set their flag before the Add. Any of the three keys is
            // enough to bring in the social media coordinator.
            if (Settings.ContainsKey("socialmedia_whatsapp") && Settings["socialmedia_whatsapp"] == "1")
            {
                useCoordinatorSocialMedia = true;
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.SocialMedia.WhatsApp", "Dorneno.Kcs.SocialMedia.WhatsApp.exe"));
            }

            if (Settings.ContainsKey("socialmedia_twitter") && Settings["socialmedia_twitter"] == "1")
            {
                useCoordinatorSocialMedia = true;
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.SocialMedia.Twitter", "Dorneno.Kcs.SocialMedia.Twitter.exe"));
            }

            if (Settings.ContainsKey("socialmedia_facebook") && Settings["socialmedia_facebook"] == "1")
            {
                useCoordinatorSocialMedia = true;
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.SocialMedia.Facebook", "Dorneno.Kcs.SocialMedia.Facebook.exe"));
            }

            // The social media coordinator is appended after the social media sources and before
            // the ticket, chat, issue and news entries.
            if (useCoordinatorSocialMedia)
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.SocialMedia.Coordinator", "Dorneno.Kcs.SocialMedia.Coordinator.exe"));
            }


            // Tickets, chat, issues and news are each a single independent component with no flag
            // or coordinator. Each is added only if its own key is "1".
            if (Settings.ContainsKey("ticket_cdr") && Settings["ticket_cdr"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Tickets.Cdr", "Dorneno.Kcs.Tickets.Cdr.exe"));
            }

            if (Settings.ContainsKey("chat_cdr") && Settings["chat_cdr"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Chat.Cdr", "Dorneno.Kcs.Chat.Cdr.exe"));
            }

            if (Settings.ContainsKey("issue_fixi") && Settings["issue_fixi"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Issues.Fixi", "Dorneno.Kcs.Issues.Fixi.exe"));
            }

            if (Settings.ContainsKey("news_wordpress") && Settings["news_wordpress"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.News.WordPress", "Dorneno.Kcs.News.WordPress.exe"));
            }

            if (Settings.ContainsKey("domain_eduarte") && Settings["domain_eduarte"] == "1")
            {
                // Domains have only this one source, which sets the flag and adds the path in a
                // single statement. The domains coordinator is therefore present exactly when
                // domain_eduarte is "1".
                useCoordinatorDomains = true; result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Domains.Eduarte", "Dorneno.Kcs.Domains.Eduarte.exe"));
            }

            // The domains coordinator follows its only source and comes before the system entry.
            if (useCoordinatorDomains)
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Domains.Coordinator", "Dorneno.Kcs.Domains.Coordinator.exe"));
            }

            // The system component is checked last and has no coordinator, so when selected it is
            // always the final entry in the list.
            if (Settings.ContainsKey("system_ai") && Settings["system_ai"] == "1")
            {
                result.Add(Path.Combine(ComponentsFolder, "Dorneno.Kcs.SystemComponents.AI", "Dorneno.Kcs.SystemComponents.AI.exe"));
            }

            // The size of the list is the number of keys equal to "1", plus one entry for each
            // area whose flag was set, plus the prefill coordinator. For example, Settings holding
            // person_cdr "1", phone_basic "1" and theme_cdr "0" returns five paths in this order:
            // the persons Cdr source, the persons coordinator, the prefill coordinator, the phone
            // Basic source, and the phone coordinator.
            return result;
        }
    }
}
