/*
 * Rewrites a fully qualified name from the old Handlers namespaces to its current namespace by
 * exact lookup in a fixed table, and returns any other name unchanged. The table lives in a static
 * field and is filled by the private Sources getter the first time it is read. It is then reused
 * for the rest of the process. ConvertToNewFqdn is the only member that reads it, so every call
 * after the first is one dictionary lookup plus the indexer.
 */
using System.Collections.Generic;

namespace Dorneno.Kcs.License.Manager
{
    /// <summary>
    /// Static and internal, so one mapping is shared by every caller in the assembly and there is
    /// no per-instance state.
    /// </summary>
    internal static class LicenseCommon
    {
        /// <summary>
        /// Stays null until Sources is first read and afterwards holds the filled table; the null
        /// check in the getter is what limits the filling to a single run.
        /// </summary>
        private static IDictionary<string, string> sources;

        /// <summary>
        /// Returns the mapped name when the whole string is a key, otherwise the input itself. The
        /// Dictionary uses the default string comparer, which is ordinal and case-sensitive, so
        /// only exact matches count. A name that merely starts with a key, or differs in letter
        /// case, comes back unchanged. A null argument makes ContainsKey throw
        /// ArgumentNullException. An empty string is simply not found and is returned as is.
        /// </summary>
        internal static string ConvertToNewFqdn(string fqdn)
        {
            // The indexer below is reached only after ContainsKey has confirmed the key, so it
            // cannot throw KeyNotFoundException here.
            if (Sources.ContainsKey(fqdn))
            {
                // Example: the name ending in Handlers.ConfigurationHandlers.Native becomes the
                // one ending in Configuration.Native. Reassigning the parameter lets the single
                // return serve both the mapped and the unmapped path.
                fqdn = Sources[fqdn];
            }
            return fqdn;
        }
        /// <summary>
        /// Builds the table lazily. Because it is private, outside code can neither read nor change
        /// the mapping, and all access goes through ConvertToNewFqdn.
        /// </summary>
        private static IDictionary<string, string> Sources
        {
            get
            {
                // The field is assigned before the Add calls run, so the entries go into the same
                // instance that is later returned and cached.
                if (sources == null)
                {
                    // Dictionary.Add throws ArgumentException on a repeated key, so each old name
                    // below may appear only once, or the first read of Sources fails.
                    sources = new Dictionary<string, string>();
                    // Old names follow Handlers.<Category>Handlers.<Name>, and new ones swap the
                    // first two parts for a category namespace. Each pair is still listed
                    // explicitly rather than derived from that pattern, so a handler missing from
                    // this block is not renamed at all.
                    sources.Add("Dorneno.Kcs.Handlers.AddressesAndBuildingsHandlers.Bag", "Dorneno.Kcs.Locations.Bag");
                    sources.Add("Dorneno.Kcs.Handlers.AddressesAndBuildingsHandlers.GML", "Dorneno.Kcs.Locations.GML");
                    sources.Add("Dorneno.Kcs.Handlers.AddressesAndBuildingsHandlers.Kadaster", "Dorneno.Kcs.Locations.Kadaster");
                    sources.Add("Dorneno.Kcs.Handlers.AddressesAndBuildingsHandlers.NedGraphics", "Dorneno.Kcs.Locations.NedGraphics");
                    sources.Add("Dorneno.Kcs.Handlers.AddressesAndBuildingsHandlers.PublicBag", "Dorneno.Kcs.Locations.PublicBag");
                    sources.Add("Dorneno.Kcs.Handlers.AddressesAndBuildingsHandlers.Pdok", "Dorneno.Kcs.Locations.Pdok");
                    sources.Add("Dorneno.Kcs.Handlers.AddressesAndBuildingsHandlers.Layer", "Dorneno.Kcs.Locations.Layer");
                    // The category segment, not the last segment, decides the target.
                    // AuthenticationHandlers.Ldap, EmployeeHandlers.Ldap and UserHandlers.Ldap map
                    // to three different names, so a new entry must be keyed on the complete old
                    // name.
                    sources.Add("Dorneno.Kcs.Handlers.AuthenticationHandlers.Ldap", "Dorneno.Kcs.Users.Authentication.Ldap");
                    sources.Add("Dorneno.Kcs.Handlers.AuthenticationHandlers.Novell", "Dorneno.Kcs.Users.Authentication.Novell");
                    sources.Add("Dorneno.Kcs.Handlers.AuthenticationHandlers.Adfs", "Dorneno.Kcs.Users.Authentication.Adfs");
                    sources.Add("Dorneno.Kcs.Handlers.AuthenticationHandlers.Oidc", "Dorneno.Kcs.Users.Authentication.Oidc");
                    sources.Add("Dorneno.Kcs.Handlers.AuthenticationHandlers.Saml2", "Dorneno.Kcs.Users.Authentication.Saml2");
                    // Every key ending in Native keeps Native as the last segment of its target,
                    // for example BasketHandlers.Native to Baskets.Native.
                    sources.Add("Dorneno.Kcs.Handlers.BasketHandlers.Native", "Dorneno.Kcs.Baskets.Native");
                    sources.Add("Dorneno.Kcs.Handlers.CaseHandlers.VelviVia", "Dorneno.Kcs.Cases.VelviVia");
                    sources.Add("Dorneno.Kcs.Handlers.CaseHandlers.StUF", "Dorneno.Kcs.Cases.StUF");
                    sources.Add("Dorneno.Kcs.Handlers.CaseHandlers.InProces", "Dorneno.Kcs.Cases.InProces");
                    sources.Add("Dorneno.Kcs.Handlers.ConfigurationHandlers.Native", "Dorneno.Kcs.Configuration.Native");
                    sources.Add("Dorneno.Kcs.Handlers.ContactHistoryHandlers.Cdr", "Dorneno.Kcs.ContactHistory.Cdr");
                    sources.Add("Dorneno.Kcs.Handlers.ContactHistoryHandlers.VelviVia", "Dorneno.Kcs.ContactHistory.VelviVia");
                    sources.Add("Dorneno.Kcs.Handlers.DocumentHandlers.VelviVia", "Dorneno.Kcs.Documents.VelviVia");
                    sources.Add("Dorneno.Kcs.Handlers.DocumentHandlers.StUF", "Dorneno.Kcs.Documents.StUF");
                    sources.Add("Dorneno.Kcs.Handlers.DocumentHandlers.Eduarte", "Dorneno.Kcs.Documents.Eduarte");
                    sources.Add("Dorneno.Kcs.Handlers.DocumentHandlers.InProces", "Dorneno.Kcs.Documents.InProces");
                    sources.Add("Dorneno.Kcs.Handlers.DocumentHandlers.Corsa", "Dorneno.Kcs.Documents.Corsa");
                    sources.Add("Dorneno.Kcs.Handlers.EmailHandlers.EWS", "Dorneno.Kcs.Email.EWS");
                    // These two keys are whole namespaces with no trailing handler name. Because
                    // matching is exact, a longer name that starts with them, such as one with a
                    // class name appended, is not rewritten.
                    sources.Add("Dorneno.Kcs.Handlers.EmailReceiveHandlers", "Dorneno.Kcs.Email.Receive");
                    sources.Add("Dorneno.Kcs.Handlers.EmailSendHandlers", "Dorneno.Kcs.Email.Send");
                    sources.Add("Dorneno.Kcs.Handlers.EmailHandlers.Secure", "Dorneno.Kcs.Email.Secure");
                    // Employee and availability entries are interleaved in this block. Order has
                    // no effect on a Dictionary lookup; only the uniqueness of keys matters.
                    sources.Add("Dorneno.Kcs.Handlers.EmployeeHandlers.Atimo", "Dorneno.Kcs.Employees.Atimo");
                    sources.Add("Dorneno.Kcs.Handlers.AvailabilityHandlers.Atimo", "Dorneno.Kcs.Availability.Atimo");
                    sources.Add("Dorneno.Kcs.Handlers.EmployeeHandlers.Norrevia", "Dorneno.Kcs.Employees.Norrevia");
                    sources.Add("Dorneno.Kcs.Handlers.AvailabilityHandlers.Norrevia", "Dorneno.Kcs.Availability.Norrevia");
                    sources.Add("Dorneno.Kcs.Handlers.EmployeeHandlers.Native", "Dorneno.Kcs.Employees.Native");
                    // Not every target repeats the old last segment. This entry, the two keyed on
                    // Saga and the PopularHandlers entry below all end in a different name, so new
                    // names cannot be produced by swapping the namespace prefix alone.
                    sources.Add("Dorneno.Kcs.Handlers.EmployeeHandlers.D5Picture", "Dorneno.Kcs.Employees.BeltaLin");
                    sources.Add("Dorneno.Kcs.Handlers.AvailabilityHandlers.Exchange", "Dorneno.Kcs.Availability.Exchange");
                    sources.Add("Dorneno.Kcs.Handlers.AvailabilityHandlers.GroupWise", "Dorneno.Kcs.Availability.GroupWise");
                    sources.Add("Dorneno.Kcs.Handlers.EmployeeHandlers.BraneRa", "Dorneno.Kcs.Employees.BraneRa");
                    sources.Add("Dorneno.Kcs.Handlers.EmployeeHandlers.Ldap", "Dorneno.Kcs.Employees.Ldap");
                    sources.Add("Dorneno.Kcs.Handlers.EmployeeHandlers.Lync", "Dorneno.Kcs.Employees.Lync");
                    sources.Add("Dorneno.Kcs.Handlers.AvailabilityHandlers.Lync", "Dorneno.Kcs.Availability.Lync");
                    sources.Add("Dorneno.Kcs.Handlers.AvailabilityHandlers.PCTime", "Dorneno.Kcs.Availability.PCTime");
                    // Pairs with PrefillHandlers.Saga further down: both old names end in Saga and
                    // both new ones end in Coordinator.
                    sources.Add("Dorneno.Kcs.Handlers.EmployeeHandlers.Saga", "Dorneno.Kcs.Employees.Coordinator");
                    sources.Add("Dorneno.Kcs.Handlers.EmployeeHandlers.SimSite", "Dorneno.Kcs.Employees.SimSite");
                    sources.Add("Dorneno.Kcs.Handlers.AvailabilityHandlers.AvayaAES", "Dorneno.Kcs.Availability.AvayaAES");
                    sources.Add("Dorneno.Kcs.Handlers.AvailabilityHandlers.Csta", "Dorneno.Kcs.Availability.Csta");
                    sources.Add("Dorneno.Kcs.Handlers.EmployeeHandlers.SimSearch", "Dorneno.Kcs.Employees.SimSearch");
                    sources.Add("Dorneno.Kcs.Handlers.AvailabilityHandlers.Cdr", "Dorneno.Kcs.Availability.Cdr");
                    sources.Add("Dorneno.Kcs.Handlers.EmployeeHandlers.Adfs", "Dorneno.Kcs.Employees.Adfs");
                    sources.Add("Dorneno.Kcs.Handlers.EmployeeHandlers.Plek", "Dorneno.Kcs.Employees.Plek");
                    sources.Add("Dorneno.Kcs.Handlers.EmployeeHandlers.Delve", "Dorneno.Kcs.Employees.Delve");
                    sources.Add("Dorneno.Kcs.Handlers.EmployeeHandlers.Embrace", "Dorneno.Kcs.Employees.Embrace");
                    sources.Add("Dorneno.Kcs.Handlers.FaqHandlers.Jaldetro", "Dorneno.Kcs.Faqs.Jaldetro");
                    sources.Add("Dorneno.Kcs.Handlers.FaqHandlers.Ixperion", "Dorneno.Kcs.Faqs.Ixperion");
                    sources.Add("Dorneno.Kcs.Handlers.FaqHandlers.SduVind", "Dorneno.Kcs.Faqs.SduVind");
                    sources.Add("Dorneno.Kcs.Handlers.FaqHandlers.SimSite", "Dorneno.Kcs.Faqs.SimSite");
                    sources.Add("Dorneno.Kcs.Handlers.FaqHandlers.Typo3", "Dorneno.Kcs.Faqs.Typo3");
                    sources.Add("Dorneno.Kcs.Handlers.FaqHandlers.Embrace", "Dorneno.Kcs.Faqs.Embrace");
                    sources.Add("Dorneno.Kcs.Handlers.NewsHandlers.Rss", "Dorneno.Kcs.News.Rss");
                    sources.Add("Dorneno.Kcs.Handlers.NewsHandlers.WordPress", "Dorneno.Kcs.News.WordPress");
                    sources.Add("Dorneno.Kcs.Handlers.NoteHandlers.Cdr", "Dorneno.Kcs.Notes.Cdr");
                    sources.Add("Dorneno.Kcs.Handlers.NoteHandlers.VelviVia", "Dorneno.Kcs.Notes.VelviVia");
                    sources.Add("Dorneno.Kcs.Handlers.OrganizationHandlers.VelviVia", "Dorneno.Kcs.Organizations.VelviVia");
                    // Names that differ only by a trailing number are separate keys with their own
                    // targets. A numbered name without its own entry is returned unchanged; it
                    // does not fall back to the unnumbered one.
                    sources.Add("Dorneno.Kcs.Handlers.OrganizationHandlers.StUF0204", "Dorneno.Kcs.Organizations.StUF0204");
                    sources.Add("Dorneno.Kcs.Handlers.OrganizationHandlers.StUF02041", "Dorneno.Kcs.Organizations.StUF02041");
                    sources.Add("Dorneno.Kcs.Handlers.OrganizationHandlers.StUF02042", "Dorneno.Kcs.Organizations.StUF02042");
                    sources.Add("Dorneno.Kcs.Handlers.OrganizationHandlers.StUF02043", "Dorneno.Kcs.Organizations.StUF02043");
                    sources.Add("Dorneno.Kcs.Handlers.OrganizationHandlers.Cdr", "Dorneno.Kcs.Organizations.Cdr");
                    sources.Add("Dorneno.Kcs.Handlers.OrganizationHandlers.Kvk", "Dorneno.Kcs.Organizations.Kvk");
                    sources.Add("Dorneno.Kcs.Handlers.PersonHandlers.Cdr", "Dorneno.Kcs.Persons.Cdr");
                    sources.Add("Dorneno.Kcs.Handlers.PersonHandlers.VelviVia", "Dorneno.Kcs.Persons.VelviVia");
                    sources.Add("Dorneno.Kcs.Handlers.PersonHandlers.Key2GBAV", "Dorneno.Kcs.Persons.Key2GBAV");
                    sources.Add("Dorneno.Kcs.Handlers.PersonHandlers.Key2GBAV1", "Dorneno.Kcs.Persons.Key2GBAV1");
                    sources.Add("Dorneno.Kcs.Handlers.PersonHandlers.Key2GBAV2", "Dorneno.Kcs.Persons.Key2GBAV2");
                    sources.Add("Dorneno.Kcs.Handlers.PersonHandlers.StUF0204", "Dorneno.Kcs.Persons.StUF0204");
                    sources.Add("Dorneno.Kcs.Handlers.PersonHandlers.StUF02041", "Dorneno.Kcs.Persons.StUF02041");
                    sources.Add("Dorneno.Kcs.Handlers.PersonHandlers.StUF02042", "Dorneno.Kcs.Persons.StUF02042");
                    sources.Add("Dorneno.Kcs.Handlers.PersonHandlers.StUF02043", "Dorneno.Kcs.Persons.StUF02043");
                    sources.Add("Dorneno.Kcs.Handlers.PersonHandlers.PinkGBAV", "Dorneno.Kcs.Persons.PinkGBAV");
                    sources.Add("Dorneno.Kcs.Handlers.PersonHandlers.Eduarte", "Dorneno.Kcs.Persons.Eduarte");
                    sources.Add("Dorneno.Kcs.Handlers.PersonHandlers.Deeplink", "Dorneno.Kcs.Persons.Deeplink");
                    sources.Add("Dorneno.Kcs.Handlers.PhoneHandlers.Cisco", "Dorneno.Kcs.Phone.Cisco");
                    sources.Add("Dorneno.Kcs.Handlers.PhoneHandlers.Csta", "Dorneno.Kcs.Phone.Csta");
                    sources.Add("Dorneno.Kcs.Handlers.PhoneHandlers.Hps", "Dorneno.Kcs.Phone.Hps");
                    sources.Add("Dorneno.Kcs.Handlers.PhoneHandlers.Mitel", "Dorneno.Kcs.Phone.Mitel");
                    sources.Add("Dorneno.Kcs.Handlers.PhoneHandlers.AvayaAES", "Dorneno.Kcs.Phone.AvayaAES");
                    sources.Add("Dorneno.Kcs.Handlers.PhoneHandlers.Tapi", "Dorneno.Kcs.Phone.Tapi");
                    sources.Add("Dorneno.Kcs.Handlers.PhoneHandlers.ForwardSession", "Dorneno.Kcs.Phone.ForwardSession");
                    sources.Add("Dorneno.Kcs.Handlers.PhoneHandlers.Anywhere365", "Dorneno.Kcs.Phone.Anywhere365");
                    sources.Add("Dorneno.Kcs.Handlers.PhoneHandlers.GTConnect", "Dorneno.Kcs.Phone.GTConnect");
                    sources.Add("Dorneno.Kcs.Handlers.PhoneHandlers.CallerRecentActivity", "Dorneno.Kcs.Phone.CallerRecentActivity");
                    sources.Add("Dorneno.Kcs.Handlers.PhoneHandlers.Basic", "Dorneno.Kcs.Phone.Basic");
                    sources.Add("Dorneno.Kcs.Handlers.PhoneHandlers.Unexus", "Dorneno.Kcs.Phone.Unexus");
                    // This entry crosses categories: a PopularHandlers key maps into
                    // SystemComponents, the namespace the SystemHandlers entries further down also
                    // map into.
                    sources.Add("Dorneno.Kcs.Handlers.PopularHandlers.Cdr", "Dorneno.Kcs.SystemComponents.Cache");
                    sources.Add("Dorneno.Kcs.Handlers.PrefillHandlers.VelviVia", "Dorneno.Kcs.Prefill.VelviVia");
                    sources.Add("Dorneno.Kcs.Handlers.PrefillHandlers.Saga", "Dorneno.Kcs.Prefill.Coordinator");
                    sources.Add("Dorneno.Kcs.Handlers.PrefillHandlers.SimOAuth", "Dorneno.Kcs.Prefill.SimOAuth");
                    sources.Add("Dorneno.Kcs.Handlers.PrivilegeHandlers.Native", "Dorneno.Kcs.Privileges.Native");
                    sources.Add("Dorneno.Kcs.Handlers.ProductHandlers.DrupalCms", "Dorneno.Kcs.Products.DrupalCms");
                    sources.Add("Dorneno.Kcs.Handlers.ProductHandlers.DrupalCms1", "Dorneno.Kcs.Products.DrupalCms1");
                    sources.Add("Dorneno.Kcs.Handlers.ProductHandlers.GXPublic", "Dorneno.Kcs.Products.GXPublic");
                    sources.Add("Dorneno.Kcs.Handlers.ProductHandlers.Jaldetro", "Dorneno.Kcs.Products.Jaldetro");
                    sources.Add("Dorneno.Kcs.Handlers.ProductHandlers.Ixperion", "Dorneno.Kcs.Products.Ixperion");
                    sources.Add("Dorneno.Kcs.Handlers.ProductHandlers.SamenwerkendeCatalogi", "Dorneno.Kcs.Products.SamenwerkendeCatalogi");
                    sources.Add("Dorneno.Kcs.Handlers.ProductHandlers.SamenwerkendeCatalogi1", "Dorneno.Kcs.Products.SamenwerkendeCatalogi1");
                    sources.Add("Dorneno.Kcs.Handlers.ProductHandlers.SamenwerkendeCatalogi2", "Dorneno.Kcs.Products.SamenwerkendeCatalogi2");
                    sources.Add("Dorneno.Kcs.Handlers.ProductHandlers.SamenwerkendeCatalogi3", "Dorneno.Kcs.Products.SamenwerkendeCatalogi3");
                    sources.Add("Dorneno.Kcs.Handlers.ProductHandlers.SamenwerkendeCatalogi4", "Dorneno.Kcs.Products.SamenwerkendeCatalogi4");
                    sources.Add("Dorneno.Kcs.Handlers.ProductHandlers.SduVind", "Dorneno.Kcs.Products.SduVind");
                    sources.Add("Dorneno.Kcs.Handlers.ProductHandlers.SimSearch", "Dorneno.Kcs.Products.SimSearch");
                    sources.Add("Dorneno.Kcs.Handlers.ProductHandlers.SimSearch1", "Dorneno.Kcs.Products.SimSearch1");
                    sources.Add("Dorneno.Kcs.Handlers.ProductHandlers.SimSearch2", "Dorneno.Kcs.Products.SimSearch2");
                    sources.Add("Dorneno.Kcs.Handlers.ProductHandlers.SimSearch3", "Dorneno.Kcs.Products.SimSearch3");
                    sources.Add("Dorneno.Kcs.Handlers.ProductHandlers.SimSite", "Dorneno.Kcs.Products.SimSite");
                    sources.Add("Dorneno.Kcs.Handlers.ProductHandlers.Typo3", "Dorneno.Kcs.Products.Typo3");
                    sources.Add("Dorneno.Kcs.Handlers.ProductHandlers.Typo31", "Dorneno.Kcs.Products.Typo31");
                    sources.Add("Dorneno.Kcs.Handlers.ProductHandlers.Typo32", "Dorneno.Kcs.Products.Typo32");
                    sources.Add("Dorneno.Kcs.Handlers.ProductHandlers.PHPKB", "Dorneno.Kcs.Products.PHPKB");
                    sources.Add("Dorneno.Kcs.Handlers.ProductHandlers.RedKiwi", "Dorneno.Kcs.Products.RedKiwi");
                    sources.Add("Dorneno.Kcs.Handlers.ProductHandlers.WordPress", "Dorneno.Kcs.Products.WordPress");
                    sources.Add("Dorneno.Kcs.Handlers.ReportHandlers.DatabaseExport", "Dorneno.Kcs.Reports.DatabaseExport");
                    sources.Add("Dorneno.Kcs.Handlers.ReportHandlers.Native", "Dorneno.Kcs.Reports.Native");
                    sources.Add("Dorneno.Kcs.Handlers.ReportHandlers.ExportContact", "Dorneno.Kcs.Reports.ExportContact");
                    sources.Add("Dorneno.Kcs.Handlers.ReportHandlers.Api", "Dorneno.Kcs.Reports.Api");
                    sources.Add("Dorneno.Kcs.Handlers.SessionHandlers.Native", "Dorneno.Kcs.Sessions.Native");
                    // All SystemHandlers keys map into SystemComponents; only the namespace
                    // changes and the last segment stays the same.
                    sources.Add("Dorneno.Kcs.Handlers.SystemHandlers.Native", "Dorneno.Kcs.SystemComponents.Native");
                    sources.Add("Dorneno.Kcs.Handlers.SystemHandlers.Avg", "Dorneno.Kcs.SystemComponents.Avg");
                    sources.Add("Dorneno.Kcs.Handlers.SystemHandlers.Wallboard", "Dorneno.Kcs.SystemComponents.Wallboard");
                    sources.Add("Dorneno.Kcs.Handlers.SystemHandlers.LocalGroup", "Dorneno.Kcs.SystemComponents.LocalGroup");
                    sources.Add("Dorneno.Kcs.Handlers.SystemHandlers.Suggestion", "Dorneno.Kcs.SystemComponents.Suggestion");
                    sources.Add("Dorneno.Kcs.Handlers.SystemHandlers.Viewer", "Dorneno.Kcs.SystemComponents.Viewer");
                    sources.Add("Dorneno.Kcs.Handlers.SystemHandlers.Role", "Dorneno.Kcs.SystemComponents.Role");
                    sources.Add("Dorneno.Kcs.Handlers.SystemHandlers.AI", "Dorneno.Kcs.SystemComponents.AI");
                    sources.Add("Dorneno.Kcs.Handlers.TaskHandlers.Cdr", "Dorneno.Kcs.Tasks.Cdr");
                    sources.Add("Dorneno.Kcs.Handlers.TaskHandlers.VelviVia", "Dorneno.Kcs.Tasks.VelviVia");
                    sources.Add("Dorneno.Kcs.Handlers.TaskHandlers.Exchange", "Dorneno.Kcs.Tasks.Exchange");
                    sources.Add("Dorneno.Kcs.Handlers.TaskHandlers.Jcc", "Dorneno.Kcs.Tasks.Jcc");
                    sources.Add("Dorneno.Kcs.Handlers.TaskHandlers.Qmatic", "Dorneno.Kcs.Tasks.Qmatic");
                    sources.Add("Dorneno.Kcs.Handlers.TaskHandlers.SmartCJM", "Dorneno.Kcs.Tasks.SmartCJM");
                    // UserHandlers targets sit directly under Users, while AuthenticationHandlers
                    // targets go one level deeper under Users.Authentication.
                    sources.Add("Dorneno.Kcs.Handlers.UserHandlers.Ldap", "Dorneno.Kcs.Users.Ldap");
                    sources.Add("Dorneno.Kcs.Handlers.UserHandlers.Novell", "Dorneno.Kcs.Users.Novell");
                    sources.Add("Dorneno.Kcs.Handlers.UserHandlers.Adfs", "Dorneno.Kcs.Users.Adfs");
                    sources.Add("Dorneno.Kcs.Handlers.ThemeHandlers.Cdr", "Dorneno.Kcs.Themes.Cdr");
                    sources.Add("Dorneno.Kcs.Handlers.SocialMediaHandlers.WhatsApp", "Dorneno.Kcs.SocialMedia.WhatsApp");
                    sources.Add("Dorneno.Kcs.Handlers.SocialMediaHandlers.Twitter", "Dorneno.Kcs.SocialMedia.Twitter");
                    sources.Add("Dorneno.Kcs.Handlers.SocialMediaHandlers.Facebook", "Dorneno.Kcs.SocialMedia.Facebook");
                    sources.Add("Dorneno.Kcs.Handlers.TicketHandlers.Cdr", "Dorneno.Kcs.Tickets.Cdr");
                    sources.Add("Dorneno.Kcs.Handlers.ChatHandlers.Cdr", "Dorneno.Kcs.Chat.Cdr");
                    sources.Add("Dorneno.Kcs.Handlers.IssueHandlers.Fixi", "Dorneno.Kcs.Issues.Fixi");
                    // New pairs can go anywhere in this block, because position has no effect on
                    // lookup, provided the old name is not already a key.
                    sources.Add("Dorneno.Kcs.Handlers.DomainHandlers.Eduarte", "Dorneno.Kcs.Domains.Eduarte");
                }
                // The same cached instance is returned on every read. It is not wrapped read-only,
                // but the getter is private, so only this class can change it.
                return sources;
            }
        }
    }
}
