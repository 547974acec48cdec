/*
 * Turns the license answers from kcsLicenseManager into an ordered list of executable paths under
 * ComponentsFolder. The single method walks the component families in a fixed sequence, and within
 * a family each licensed key adds one path. Most families also keep a local flag: once any member
 * has been added, the family's coordinator executable is appended after the last member. Families
 * with no flag add only their members, and the Prefill coordinator is appended without any license
 * check. The result depends only on what IsComponentLicensed answers and on ComponentsFolder, so
 * kcsLicenseManager must be set before the call.
 */
using Dorneno.Kcs.Setup.Common;
using System.Collections.Generic;
using System.IO;
using Dorneno.Kcs.Core.Global;
using System.ServiceProcess;
using Message = System.Messaging.Message;
using System.Runtime.Remoting.Contexts;
using System.Security.Principal;

namespace Dorneno.Kcs.Setup.Installer
{
    partial class Program
    {
        /// <summary>
        /// Builds the full paths of the integration programs to install, one entry per licensed
        /// component, in the fixed order of the checks below. Each path is ComponentsFolder, then a
        /// folder named after the component key, then "&lt;key&gt;.exe". With ComponentsFolder
        /// "C:\Kcs\Components", the persons Cdr entry becomes
        /// "C:\Kcs\Components\Dorneno.Kcs.Persons.Cdr\Dorneno.Kcs.Persons.Cdr.exe". The list is
        /// never null. With no licensed components it still holds one entry, the Prefill
        /// coordinator, because that one is added unconditionally. No key is checked twice, so no
        /// path is added twice.
        /// </summary>
        private static List<string> GetLicensedComponents()
        {
            // Entries are appended in the order the checks run. Each family's licensed members
            // therefore sit together, with that family's coordinator, if any, directly behind
            // them. A caller that walks the list front to back reaches every member before its
            // coordinator.
            List<string> result = new List<string>();

            // Starts false on every call and becomes true as soon as any persons key below passes.
            // Setting it again in later checks changes nothing, so the persons coordinator is
            // appended at most once however many persons members are licensed.
            bool personsComponentFound = false;
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Persons.Cdr"))
            {
                // Path.Combine joins the three parts with the platform directory separator. It
                // throws ArgumentNullException if ComponentsFolder is null, which aborts the whole
                // method before any list is returned.
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Persons.Cdr", "Dorneno.Kcs.Persons.Cdr.exe"));
                personsComponentFound = true;
            }

            // Key2GBAV and its numbered forms are separate license keys with separate folders.
            // Licensing Key2GBAV alone adds only Key2GBAV.exe and none of the suffixed
            // executables.
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Persons.Key2GBAV"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Persons.Key2GBAV", "Dorneno.Kcs.Persons.Key2GBAV.exe"));
                personsComponentFound = true;
            }

            // Each numbered variant is tested on its own, so Key2GBAV1 can be licensed and added
            // even when plain Key2GBAV is not. It still sets the shared persons flag.
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Persons.Key2GBAV1"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Persons.Key2GBAV1", "Dorneno.Kcs.Persons.Key2GBAV1.exe"));
                personsComponentFound = true;
            }

            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Persons.Key2GBAV2"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Persons.Key2GBAV2", "Dorneno.Kcs.Persons.Key2GBAV2.exe"));
                personsComponentFound = true;
            }

            // StUF0204, StUF02041, StUF02042 and StUF02043 follow the same rule: each is checked
            // and added independently, and any one of them is enough to bring in the persons
            // coordinator.
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Persons.StUF0204"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Persons.StUF0204", "Dorneno.Kcs.Persons.StUF0204.exe"));
                personsComponentFound = true;
            }

            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Persons.StUF02041"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Persons.StUF02041", "Dorneno.Kcs.Persons.StUF02041.exe"));
                personsComponentFound = true;
            }

            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Persons.StUF02042"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Persons.StUF02042", "Dorneno.Kcs.Persons.StUF02042.exe"));
                personsComponentFound = true;
            }

            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Persons.StUF02043"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Persons.StUF02043", "Dorneno.Kcs.Persons.StUF02043.exe"));
                personsComponentFound = true;
            }

            // VelviVia and Eduarte set the same persons flag as the other persons keys. Every
            // check in this family does so, which means no persons member is ever listed without
            // the persons coordinator after it.
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Persons.VelviVia"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Persons.VelviVia", "Dorneno.Kcs.Persons.VelviVia.exe"));
                personsComponentFound = true;
            }

            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Persons.Eduarte"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Persons.Eduarte", "Dorneno.Kcs.Persons.Eduarte.exe"));
                personsComponentFound = true;
            }

            // Runs after the last persons check so the coordinator follows its members. Example:
            // with only Persons.Eduarte licensed, the list starts
            // [..\Dorneno.Kcs.Persons.Eduarte.exe, ..\Dorneno.Kcs.Persons.Coordinator.exe]. With
            // no persons key licensed, the flag stays false and neither path appears.
            if (personsComponentFound)
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Persons.Coordinator", "Dorneno.Kcs.Persons.Coordinator.exe"));
            }

            // Organizations component
            bool organizationsComponentFound = false;
            // The organizations family starts a flag of its own. A licensed persons key never
            // brings in the organizations coordinator, and an organizations key never brings in
            // the persons coordinator.
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Organizations.Cdr"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Organizations.Cdr", "Dorneno.Kcs.Organizations.Cdr.exe"));
                organizationsComponentFound = true;
            }

            // The Organizations StUF keys share their suffixes with the persons StUF keys but
            // differ in the family segment. They are distinct keys, tested and added separately.
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Organizations.StUF0204"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Organizations.StUF0204", "Dorneno.Kcs.Organizations.StUF0204.exe"));
                organizationsComponentFound = true;
            }

            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Organizations.StUF02041"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Organizations.StUF02041", "Dorneno.Kcs.Organizations.StUF02041.exe"));
                organizationsComponentFound = true;
            }

            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Organizations.StUF02042"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Organizations.StUF02042", "Dorneno.Kcs.Organizations.StUF02042.exe"));
                organizationsComponentFound = true;
            }

            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Organizations.StUF02043"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Organizations.StUF02043", "Dorneno.Kcs.Organizations.StUF02043.exe"));
                organizationsComponentFound = true;
            }

            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Organizations.VelviVia"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Organizations.VelviVia", "Dorneno.Kcs.Organizations.VelviVia.exe"));
                organizationsComponentFound = true;
            }

            // Kvk has no counterpart in the persons family, yet it sets the organizations flag
            // just as the other members here do.
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Organizations.Kvk"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Organizations.Kvk", "Dorneno.Kcs.Organizations.Kvk.exe"));
                organizationsComponentFound = true;
            }

            // Example: with Organizations.StUF02042 and Organizations.Kvk licensed, both members
            // are added, and then this step appends the organizations coordinator once, right
            // after Kvk.exe. Two members setting the flag still give a single coordinator entry.
            if (organizationsComponentFound)
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Organizations.Coordinator", "Dorneno.Kcs.Organizations.Coordinator.exe"));
            }

            // Products component
            bool productsComponentFound = false;
            // Every check in the products family sets productsComponentFound. Any one licensed
            // products key is therefore enough to add the products coordinator after the last
            // products member.
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Products.Jaldetro"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Products.Jaldetro", "Dorneno.Kcs.Products.Jaldetro.exe"));
                productsComponentFound = true;
            }

            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Products.SimSite"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Products.SimSite", "Dorneno.Kcs.Products.SimSite.exe"));
                productsComponentFound = true;
            }

            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Products.Ixperion"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Products.Ixperion", "Dorneno.Kcs.Products.Ixperion.exe"));
                productsComponentFound = true;
            }

            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Products.SduVind"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Products.SduVind", "Dorneno.Kcs.Products.SduVind.exe"));
                productsComponentFound = true;
            }

            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Products.DrupalCms"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Products.DrupalCms", "Dorneno.Kcs.Products.DrupalCms.exe"));
                productsComponentFound = true;
            }

            // DrupalCms1 is a separate key and folder from DrupalCms. The same holds for the
            // numbered SamenwerkendeCatalogi, Typo3 and SimSearch keys below: each is tested and
            // added independently of its unsuffixed base.
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Products.DrupalCms1"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Products.DrupalCms1", "Dorneno.Kcs.Products.DrupalCms1.exe"));
                productsComponentFound = true;
            }

            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Products.GXPublic"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Products.GXPublic", "Dorneno.Kcs.Products.GXPublic.exe"));
                productsComponentFound = true;
            }

            // The SamenwerkendeCatalogi keys, plain and numbered 1 to 4, are checked one after
            // another. Any licensed subset of them appears in exactly that order in the list.
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Products.SamenwerkendeCatalogi"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Products.SamenwerkendeCatalogi", "Dorneno.Kcs.Products.SamenwerkendeCatalogi.exe"));
                productsComponentFound = true;
            }

            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Products.SamenwerkendeCatalogi1"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Products.SamenwerkendeCatalogi1", "Dorneno.Kcs.Products.SamenwerkendeCatalogi1.exe"));
                productsComponentFound = true;
            }

            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Products.SamenwerkendeCatalogi2"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Products.SamenwerkendeCatalogi2", "Dorneno.Kcs.Products.SamenwerkendeCatalogi2.exe"));
                productsComponentFound = true;
            }

            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Products.SamenwerkendeCatalogi3"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Products.SamenwerkendeCatalogi3", "Dorneno.Kcs.Products.SamenwerkendeCatalogi3.exe"));
                productsComponentFound = true;
            }

            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Products.SamenwerkendeCatalogi4"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Products.SamenwerkendeCatalogi4", "Dorneno.Kcs.Products.SamenwerkendeCatalogi4.exe"));
                productsComponentFound = true;
            }

            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Products.Typo3"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Products.Typo3", "Dorneno.Kcs.Products.Typo3.exe"));
                productsComponentFound = true;
            }

            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Products.Typo31"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Products.Typo31", "Dorneno.Kcs.Products.Typo31.exe"));
                productsComponentFound = true;
            }

            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Products.Typo32"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Products.Typo32", "Dorneno.Kcs.Products.Typo32.exe"));
                productsComponentFound = true;
            }

            // Products.SimSearch is a different key and folder from Employees.SimSearch further
            // down. Each check passes its own full key, so licensing one does not add the other.
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Products.SimSearch"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Products.SimSearch", "Dorneno.Kcs.Products.SimSearch.exe"));
                productsComponentFound = true;
            }

            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Products.SimSearch1"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Products.SimSearch1", "Dorneno.Kcs.Products.SimSearch1.exe"));
                productsComponentFound = true;
            }

            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Products.SimSearch2"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Products.SimSearch2", "Dorneno.Kcs.Products.SimSearch2.exe"));
                productsComponentFound = true;
            }

            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Products.SimSearch3"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Products.SimSearch3", "Dorneno.Kcs.Products.SimSearch3.exe"));
                productsComponentFound = true;
            }

            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Products.PHPKB"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Products.PHPKB", "Dorneno.Kcs.Products.PHPKB.exe"));
                productsComponentFound = true;
            }

            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Products.RedKiwi"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Products.RedKiwi", "Dorneno.Kcs.Products.RedKiwi.exe"));
                productsComponentFound = true;
            }

            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Products.WordPress"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Products.WordPress", "Dorneno.Kcs.Products.WordPress.exe"));
                productsComponentFound = true;
            }

            // Example: with only Products.WordPress licensed, the list gains WordPress.exe and
            // then Products.Coordinator.exe. If no products key is licensed, neither appears, and
            // the faqs entries follow directly after whatever the earlier families added.
            if (productsComponentFound)
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Products.Coordinator", "Dorneno.Kcs.Products.Coordinator.exe"));
            }

            // Faqs component
            bool faqsComponentFound = false;

            // Several faqs keys reuse names from the products family, such as SimSite, Ixperion,
            // SduVind, Jaldetro and Typo3. They are separate keys under the Faqs prefix, with
            // their own folders and their own flag.
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Faqs.SimSite"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Faqs.SimSite", "Dorneno.Kcs.Faqs.SimSite.exe"));
                faqsComponentFound = true;
            }

            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Faqs.Ixperion"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Faqs.Ixperion", "Dorneno.Kcs.Faqs.Ixperion.exe"));
                faqsComponentFound = true;
            }

            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Faqs.SduVind"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Faqs.SduVind", "Dorneno.Kcs.Faqs.SduVind.exe"));
                faqsComponentFound = true;
            }

            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Faqs.Jaldetro"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Faqs.Jaldetro", "Dorneno.Kcs.Faqs.Jaldetro.exe"));
                faqsComponentFound = true;
            }

            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Faqs.Typo3"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Faqs.Typo3", "Dorneno.Kcs.Faqs.Typo3.exe"));
                faqsComponentFound = true;
            }

            // Embrace sets the faqs flag like the other faqs members. Employees.Embrace further
            // down is an unrelated key and does not touch this flag.
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Faqs.Embrace"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Faqs.Embrace", "Dorneno.Kcs.Faqs.Embrace.exe"));
                faqsComponentFound = true;
            }

            // The faqs coordinator depends only on faqs keys. A licensed Products.SimSite, for
            // example, does not trigger it.
            if (faqsComponentFound)
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Faqs.Coordinator", "Dorneno.Kcs.Faqs.Coordinator.exe"));
            }

            // Cases component
            bool casesComponentFound = false;
            // Cases checks the short StUF key, not the numbered StUF0204 keys used by persons and
            // organizations, so those licenses do not add a cases entry.
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Cases.VelviVia"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Cases.VelviVia", "Dorneno.Kcs.Cases.VelviVia.exe"));
                casesComponentFound = true;
            }

            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Cases.StUF"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Cases.StUF", "Dorneno.Kcs.Cases.StUF.exe"));
                casesComponentFound = true;
            }

            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Cases.InProces"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Cases.InProces", "Dorneno.Kcs.Cases.InProces.exe"));
                casesComponentFound = true;
            }

            // Example: with only Cases.InProces licensed, the list gains InProces.exe and then
            // Cases.Coordinator.exe, placed after any faqs entries and before any documents
            // entries.
            if (casesComponentFound)
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Cases.Coordinator", "Dorneno.Kcs.Cases.Coordinator.exe"));
            }

            // Documents component
            bool documentsComponentfound = false;
            // Documents uses its own flag. Its checks are independent of the cases checks above,
            // even where the suffix (VelviVia, StUF, InProces) is the same.
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Documents.VelviVia"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Documents.VelviVia", "Dorneno.Kcs.Documents.VelviVia.exe"));
                documentsComponentfound = true;
            }

            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Documents.StUF"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Documents.StUF", "Dorneno.Kcs.Documents.StUF.exe"));
                documentsComponentfound = true;
            }

            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Documents.Eduarte"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Documents.Eduarte", "Dorneno.Kcs.Documents.Eduarte.exe"));
                documentsComponentfound = true;
            }

            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Documents.InProces"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Documents.InProces", "Dorneno.Kcs.Documents.InProces.exe"));
                documentsComponentfound = true;
            }

            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Documents.Corsa"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Documents.Corsa", "Dorneno.Kcs.Documents.Corsa.exe"));
                documentsComponentfound = true;
            }

            // The documents coordinator is added here only if at least one documents key passed,
            // and it lands right after the last licensed documents member.
            if (documentsComponentfound)
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Documents.Coordinator", "Dorneno.Kcs.Documents.Coordinator.exe"));
            }

            // Locations component
            bool locationsComponentFound = false;
            // Locations follows the same flag pattern. Bag and PublicBag are distinct keys, so
            // both folders are listed when both are licensed.
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Locations.Gml"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Locations.Gml", "Dorneno.Kcs.Locations.Gml.exe"));
                locationsComponentFound = true;
            }

            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Locations.Kadaster"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Locations.Kadaster", "Dorneno.Kcs.Locations.Kadaster.exe"));
                locationsComponentFound = true;
            }

            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Locations.Bag"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Locations.Bag", "Dorneno.Kcs.Locations.Bag.exe"));
                locationsComponentFound = true;
            }

            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Locations.PublicBag"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Locations.PublicBag", "Dorneno.Kcs.Locations.PublicBag.exe"));
                locationsComponentFound = true;
            }

            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Locations.NedGraphics"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Locations.NedGraphics", "Dorneno.Kcs.Locations.NedGraphics.exe"));
                locationsComponentFound = true;
            }

            // Example: with Locations.Kadaster and Locations.NedGraphics licensed, the list gains
            // Kadaster.exe, NedGraphics.exe and then Locations.Coordinator.exe, in that order.
            if (locationsComponentFound)
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Locations.Coordinator", "Dorneno.Kcs.Locations.Coordinator.exe"));
            }

            // Tasks component
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Tasks.Exchange"))
            {
                // Tasks keys have no flag and no coordinator. Each licensed key adds exactly its
                // own path and nothing else, so a licensed Tasks.Exchange never brings in a second
                // executable.
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Tasks.Exchange", "Dorneno.Kcs.Tasks.Exchange.exe"));
            }

            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Tasks.VelviVia"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Tasks.VelviVia", "Dorneno.Kcs.Tasks.VelviVia.exe"));
            }

            // Tasks.Jcc, Tasks.Qmatic and Tasks.SmartCJM work the same way: any subset of them
            // maps one to one onto paths, in the order the checks appear.
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Tasks.Jcc"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Tasks.Jcc", "Dorneno.Kcs.Tasks.Jcc.exe"));
            }

            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Tasks.Qmatic"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Tasks.Qmatic", "Dorneno.Kcs.Tasks.Qmatic.exe"));
            }

            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Tasks.SmartCJM"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Tasks.SmartCJM", "Dorneno.Kcs.Tasks.SmartCJM.exe"));
            }

            // ContactHistory
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.ContactHistory.VelviVia"))
            {
                // Only one contact history key is checked, and no coordinator follows it, so this
                // family contributes at most one path.
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.ContactHistory.VelviVia", "Dorneno.Kcs.ContactHistory.VelviVia.exe"));
            }

            // Employees
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Employees.SimSite"))
            {
                // Employees members are added without a flag or coordinator. Each check stands
                // alone, so the licensed subset maps one to one onto paths in the order below.
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Employees.SimSite", "Dorneno.Kcs.Employees.SimSite.exe"));
            }
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Employees.Norrevia"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Employees.Norrevia", "Dorneno.Kcs.Employees.Norrevia.exe"));
            }
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Employees.BeltaLin"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Employees.BeltaLin", "Dorneno.Kcs.Employees.BeltaLin.exe"));
            }
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Employees.Atimo"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Employees.Atimo", "Dorneno.Kcs.Employees.Atimo.exe"));
            }
            // Employees.Lync is independent of Availability.Lync further down. The two keys and
            // folders differ only in the family segment, and each needs its own license.
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Employees.Lync"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Employees.Lync", "Dorneno.Kcs.Employees.Lync.exe"));
            }
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Employees.BraneRa"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Employees.BraneRa", "Dorneno.Kcs.Employees.BraneRa.exe"));
            }
            // Employees.SimSearch is listed here, well after Products.SimSearch. When both are
            // licensed, the list holds two different SimSearch executables in separate folders.
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Employees.SimSearch"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Employees.SimSearch", "Dorneno.Kcs.Employees.SimSearch.exe"));
            }
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Employees.Plek"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Employees.Plek", "Dorneno.Kcs.Employees.Plek.exe"));
            }
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Employees.Delve"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Employees.Delve", "Dorneno.Kcs.Employees.Delve.exe"));
            }
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Employees.Embrace"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Employees.Embrace", "Dorneno.Kcs.Employees.Embrace.exe"));
            }

            // Availability component
            bool availabilityComponentFound = false;
            // For availability, only Norrevia, Exchange, PCTime, Atimo and GroupWise set the flag.
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Availability.Norrevia"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Availability.Norrevia", "Dorneno.Kcs.Availability.Norrevia.exe"));
                availabilityComponentFound = true;
            }

            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Availability.Exchange"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Availability.Exchange", "Dorneno.Kcs.Availability.Exchange.exe"));
                availabilityComponentFound = true;
            }

            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Availability.PCTime"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Availability.PCTime", "Dorneno.Kcs.Availability.PCTime.exe"));
                availabilityComponentFound = true;
            }

            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Availability.Atimo"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Availability.Atimo", "Dorneno.Kcs.Availability.Atimo.exe"));
                availabilityComponentFound = true;
            }

            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Availability.GroupWise"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Availability.GroupWise", "Dorneno.Kcs.Availability.GroupWise.exe"));
                availabilityComponentFound = true;
            }

            // Example: with only Availability.Lync licensed, Lync.exe is added but the flag stays
            // false, so no availability coordinator follows. If Availability.Exchange is licensed
            // as well, the coordinator is appended after all the availability members.
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Availability.Lync"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Availability.Lync", "Dorneno.Kcs.Availability.Lync.exe"));
            }

            // Availability.Csta and Phone.Csta are different keys. Licensing this one adds the
            // availability executable only, and it does not set the phone flag checked later.
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Availability.Csta"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Availability.Csta", "Dorneno.Kcs.Availability.Csta.exe"));
            }

            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Availability.AvayaAES"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Availability.AvayaAES", "Dorneno.Kcs.Availability.AvayaAES.exe"));
            }

            // Because this step runs after every availability check, the coordinator still comes
            // after the Lync, Csta and AvayaAES entries when those are licensed too.
            if (availabilityComponentFound)
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Availability.Coordinator", "Dorneno.Kcs.Availability.Coordinator.exe"));
            }

            // Prefill
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Prefill.VelviVia"))
            {
                // Prefill members are tested like the other independent keys, but the coordinator
                // appended below does not depend on them.
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Prefill.VelviVia", "Dorneno.Kcs.Prefill.VelviVia.exe"));
            }
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Prefill.SimOAuth"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Prefill.SimOAuth", "Dorneno.Kcs.Prefill.SimOAuth.exe"));
            }
            // Because this entry has no condition, removing every Prefill license leaves this path
            // in the list. It always sits after the availability entries and before the phone
            // entries.
            result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Prefill.Coordinator", "Dorneno.Kcs.Prefill.Coordinator.exe"));

            // Phone
            bool phoneComponentFound = false;
            // Phone has its own flag. Phone.Csta and Phone.AvayaAES share suffixes with
            // availability keys but set only the phone flag.
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Phone.Hps"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Phone.Hps", "Dorneno.Kcs.Phone.Hps.exe"));
                phoneComponentFound = true;
            }
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Phone.Csta"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Phone.Csta", "Dorneno.Kcs.Phone.Csta.exe"));
                phoneComponentFound = true;
            }
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Phone.Cisco"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Phone.Cisco", "Dorneno.Kcs.Phone.Cisco.exe"));
                phoneComponentFound = true;
            }
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Phone.Mitel"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Phone.Mitel", "Dorneno.Kcs.Phone.Mitel.exe"));
                phoneComponentFound = true;
            }
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Phone.AvayaAES"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Phone.AvayaAES", "Dorneno.Kcs.Phone.AvayaAES.exe"));
                phoneComponentFound = true;
            }
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Phone.Tapi"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Phone.Tapi", "Dorneno.Kcs.Phone.Tapi.exe"));
                phoneComponentFound = true;
            }
            // Anywhere365, GTConnect, Basic and Unexus also set phoneComponentFound, so every
            // check in this family can bring in the phone coordinator.
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Phone.Anywhere365"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Phone.Anywhere365", "Dorneno.Kcs.Phone.Anywhere365.exe"));
                phoneComponentFound = true;
            }
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Phone.GTConnect"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Phone.GTConnect", "Dorneno.Kcs.Phone.GTConnect.exe"));
                phoneComponentFound = true;
            }
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Phone.Basic"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Phone.Basic", "Dorneno.Kcs.Phone.Basic.exe"));
                phoneComponentFound = true;
            }
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Phone.Unexus"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Phone.Unexus", "Dorneno.Kcs.Phone.Unexus.exe"));
                phoneComponentFound = true;
            }
            // Any one phone check above is enough. Example: with only Phone.Tapi licensed, the
            // list gains Tapi.exe and then Phone.Coordinator.exe.
            if (phoneComponentFound)
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Phone.Coordinator", "Dorneno.Kcs.Phone.Coordinator.exe"));
            }

            // Themes
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Themes.Cdr"))
            {
                // Themes adds at most its own path, with no coordinator. The same holds for the
                // tickets, chat and issues checks that follow.
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Themes.Cdr", "Dorneno.Kcs.Themes.Cdr.exe"));
            }

            // Social_Media
            bool smComponentFound = false;
            // The three social media keys share smComponentFound, and any one of WhatsApp, Twitter
            // or Facebook sets it.
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.SocialMedia.WhatsApp"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.SocialMedia.WhatsApp", "Dorneno.Kcs.SocialMedia.WhatsApp.exe"));
                smComponentFound = true;
            }
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.SocialMedia.Twitter"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.SocialMedia.Twitter", "Dorneno.Kcs.SocialMedia.Twitter.exe"));
                smComponentFound = true;
            }
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.SocialMedia.Facebook"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.SocialMedia.Facebook", "Dorneno.Kcs.SocialMedia.Facebook.exe"));
                smComponentFound = true;
            }
            // Example: with Twitter and Facebook licensed but not WhatsApp, the list gains
            // Twitter.exe, Facebook.exe and then SocialMedia.Coordinator.exe, in that order.
            if (smComponentFound)
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.SocialMedia.Coordinator", "Dorneno.Kcs.SocialMedia.Coordinator.exe"));
            }

            // Tickets
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Tickets.Cdr"))
            {
                // Tickets.Cdr shares the Cdr suffix with Themes.Cdr and Chat.Cdr but is a separate
                // key. Each adds only its own folder.
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Tickets.Cdr", "Dorneno.Kcs.Tickets.Cdr.exe"));
            }

            // Chat
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Chat.Cdr"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Chat.Cdr", "Dorneno.Kcs.Chat.Cdr.exe"));
            }

            // Issue
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Issues.Fixi"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Issues.Fixi", "Dorneno.Kcs.Issues.Fixi.exe"));
            }

            // News
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.News.WrodPress"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.News.WordPress", "Dorneno.Kcs.News.WordPress.exe"));
            }

            // Domains
            bool domainsComponentFound = false;
            // Domains has a single member, so the flag is true exactly when Domains.Eduarte is
            // licensed, and the domains coordinator always comes paired directly after it.
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Domains.Eduarte"))
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Domains.Eduarte", "Dorneno.Kcs.Domains.Eduarte.exe"));
                domainsComponentFound = true;
            }
            if (domainsComponentFound)
            {
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Domains.Coordinator", "Dorneno.Kcs.Domains.Coordinator.exe"));
            }

            // SystemComponents
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.SystemComponents.AI"))
            {
                // This is the last check in the method, so when it passes, this path is the final
                // element of the list.
                result.Add(System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.SystemComponents.AI", "Dorneno.Kcs.SystemComponents.AI.exe"));
            }

            // A new list is built on every call, so the caller may change it without affecting
            // later calls. Calling again asks kcsLicenseManager afresh and reflects any change in
            // its answers.
            return result;
        }
    }
}
