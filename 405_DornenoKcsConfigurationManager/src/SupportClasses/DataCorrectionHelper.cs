/*
 * Runs a fixed set of data-repair routines against the Cdr, Native and Report stores, each made of
 * a Check method and a Fix method. A Check method queries through a fresh PersistenceManager and
 * returns the rows it objects to, grouped under EntityFqdn keys. The matching Fix method rewrites,
 * creates or deletes rows. CheckData and FixData pick the routine by the Area of a
 * DataCorrectionCheck from DataCorrectionCheckList. The caller runs CheckData first and passes its
 * result to FixData, because fixes read entity lists or required keys from that result. Product
 * names are fetched from remote feeds, and progress and errors go out through UpdatedLog.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using System.Xml.Linq;
using Dorneno.Kcs.Configuration.Entities;
using Dorneno.Kcs.ContactHistory.Entities;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Serialization;
using Dorneno.Kcs.Notes.Entities;
using Dorneno.Kcs.Phone.Entities;
using Dorneno.Kcs.Reports.Entities;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Dorneno.Kcs.Tasks.Entities;
using Dorneno.Kcs.Themes.Entities;
using HtmlAgilityPack;
using Dorneno.Kcs.Links.Entities;
using Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService;
using PhoneNumbers;
using Dorneno.Kcs.SupportClasses.Jaldetro;
using NHibernate.Criterion;
using NHibernate.SqlCommand;
using BaseDto = Dorneno.Kcs.Core.Dtos.BaseDto;
using BaseEntity = Dorneno.Kcs.Core.Entities.BaseEntity;
using KcsWebClient = Dorneno.Kcs.SupportClasses.AllHandlers.KcsWebClient;
using NotificationMessageEntity = Dorneno.Kcs.Notes.Entities.NotificationMessageEntity;

#endregion

namespace Dorneno.Kcs.Configuration.Manager.SupportClasses
{
    /// <summary>
    /// Summary description for DataCorrectionHelper.
    /// </summary>
    internal class DataCorrectionHelper : IDisposable
    {
        /// <summary>
        /// Inclusive bounds of the period to inspect. Only CheckCorrectContentTypeTask, which
        /// compares them with the task's CreatedDate, and CheckCorrectRequiredCallbackDateTask,
        /// which compares them with the contact moment's StartDate and EndDate, read them. Every
        /// other check scans the whole table whatever range was given.
        /// </summary>
        private readonly DateTime _startDate;
        private readonly DateTime _endDate;
        /// <summary>
        /// Lazily built map from handler namespace strings to the namespace strings that replace
        /// them. Being static, it is shared by every instance and built once per process.
        /// FixCorrectManualLinkUnlink is its only reader; it uses the map to rewrite the
        /// ObjectSource stored in link details.
        /// </summary>
        private static IDictionary<string, string> _sources;
        /// <summary>
        /// Static backing list for DataCorrectionCheckList. It is created on first access and then
        /// reused, so the same DataCorrectionCheck objects, including any Status a caller changes,
        /// live for the whole process.
        /// </summary>
        private static List<DataCorrectionCheck> _dataCorrectionList;

        /// <summary>
        /// Receives every log line the helper writes, with a type of "ERROR" or "INFO" followed by
        /// the text. With no subscriber the messages are dropped, because WriteLog tests for null
        /// before raising the event.
        /// </summary>
        public event UpdateLog UpdatedLog;
        /// <summary>
        /// Placeholder tokens used only by FixConvertQuickLinkToLink. Each '&amp;', '=' and '+' in
        /// the stored quick link text is swapped for one of these before the text is parsed as XML,
        /// and swapped back in each Url afterwards.
        /// </summary>
        const string XML_SYMBOL_AND = "XML_SYMBOL_AND";
        const string XML_SYMBOL_EQUAL = "XML_SYMBOL_EQUAL";
        const string XML_SYMBOL_PLUS = "XML_SYMBOL_PLUS";
        /// <summary>
        /// Per-instance cache of product id to title, filled on the first lookup for the DrupalCms
        /// source. It stays null if that first download or parse throws, so the next lookup tries
        /// again. An empty dictionary, for example when BASEURL is missing, is cached and stops
        /// further downloads for this instance.
        /// </summary>
        Dictionary<string, string> _drupalProducts;

        /// <summary>
        /// Only stores the period; no database is touched until a check or fix runs.
        /// </summary>
        internal DataCorrectionHelper(DateTime startDate, DateTime endDate)
        {
            _startDate = startDate;
            _endDate = endDate;
        }

        #region Properties

        /// <summary>
        /// Old-to-new handler source names used to upgrade serialized link data. A key that is
        /// absent here leaves the stored ObjectSource unchanged in FixCorrectManualLinkUnlink.
        /// </summary>
        private static IDictionary<string, string> Sources
        {
            get
            {
                // Built on the first read only. Each later read returns the same dictionary
                // instance.
                if ((object)_sources == null)
                {
                    _sources = new Dictionary<string, string>();
                    _sources.Add("Dorneno.Kcs.Handlers.AddressesAndBuildingsHandlers.Bag", "Dorneno.Kcs.Locations.Bag");
                    _sources.Add("Dorneno.Kcs.Handlers.AddressesAndBuildingsHandlers.GML", "Dorneno.Kcs.Locations.GML");
                    _sources.Add("Dorneno.Kcs.Handlers.AddressesAndBuildingsHandlers.Kadaster", "Dorneno.Kcs.Locations.Kadaster");
                    _sources.Add("Dorneno.Kcs.Handlers.AddressesAndBuildingsHandlers.NedGraphics", "Dorneno.Kcs.Locations.NedGraphics");
                    _sources.Add("Dorneno.Kcs.Handlers.AddressesAndBuildingsHandlers.internalBag", "Dorneno.Kcs.Locations.internalBag");
                    _sources.Add("Dorneno.Kcs.Handlers.Authentication.Ldap", "Dorneno.Kcs.Users.Authentication.Ldap");
                    _sources.Add("Dorneno.Kcs.Handlers.Authentication.Novell", "Dorneno.Kcs.Users.Authentication.Novell");
                    _sources.Add("Dorneno.Kcs.Handlers.BasketHandlers.Native", "Dorneno.Kcs.Baskets.Native");
                    _sources.Add("Dorneno.Kcs.Handlers.CaseHandlers.VelviVia", "Dorneno.Kcs.Cases.VelviVia");
                    _sources.Add("Dorneno.Kcs.Handlers.CaseHandlers.StUF", "Dorneno.Kcs.Cases.StUF");
                    _sources.Add("Dorneno.Kcs.Handlers.CaseHandlers.InProces", "Dorneno.Kcs.Cases.InProces");
                    _sources.Add("Dorneno.Kcs.Handlers.ConfigurationHandlers.Native", "Dorneno.Kcs.Configuration.Native");
                    _sources.Add("Dorneno.Kcs.Handlers.ContactHistoryHandlers.Cdr", "Dorneno.Kcs.ContactHistory.Cdr");
                    _sources.Add("Dorneno.Kcs.Handlers.ContactHistoryHandlers.VelviVia", "Dorneno.Kcs.ContactHistory.VelviVia");
                    _sources.Add("Dorneno.Kcs.Handlers.DocumentHandlers.VelviVia", "Dorneno.Kcs.Documents.VelviVia");
                    _sources.Add("Dorneno.Kcs.Handlers.DocumentHandlers.StUF", "Dorneno.Kcs.Documents.StUF");
                    _sources.Add("Dorneno.Kcs.Handlers.DocumentHandlers.Eduarte", "Dorneno.Kcs.Documents.Eduarte");
                    _sources.Add("Dorneno.Kcs.Handlers.DocumentHandlers.InProces", "Dorneno.Kcs.Documents.InProces");
                    _sources.Add("Dorneno.Kcs.Handlers.DocumentHandlers.Corsa", "Dorneno.Kcs.Documents.Corsa");
                    _sources.Add("Dorneno.Kcs.Handlers.EmailHandlers.EWS", "Dorneno.Kcs.Email.EWS");
                    _sources.Add("Dorneno.Kcs.Handlers.EmailReceiveHandlers", "Dorneno.Kcs.Email.Receive");
                    _sources.Add("Dorneno.Kcs.Handlers.EmailSendHandlers", "Dorneno.Kcs.Email.Send");
                    _sources.Add("Dorneno.Kcs.Handlers.EmployeeHandlers.Atimo", "Dorneno.Kcs.Employees.Atimo");
                    _sources.Add("Dorneno.Kcs.Handlers.EmployeeHandlers.Norrevia", "Dorneno.Kcs.Employees.Norrevia");
                    _sources.Add("Dorneno.Kcs.Handlers.EmployeeHandlers.Cdr", "Dorneno.Kcs.Employees.Cdr");
                    _sources.Add("Dorneno.Kcs.Handlers.EmployeeHandlers.D5Picture", "Dorneno.Kcs.Employees.BeltaLin");
                    _sources.Add("Dorneno.Kcs.Handlers.EmployeeHandlers.Exchange", "Dorneno.Kcs.Availability.Exchange");
                    _sources.Add("Dorneno.Kcs.Handlers.EmployeeHandlers.GroupWise", "Dorneno.Kcs.Availability.GroupWise");
                    _sources.Add("Dorneno.Kcs.Handlers.EmployeeHandlers.BraneRa", "Dorneno.Kcs.Employees.BraneRa");
                    _sources.Add("Dorneno.Kcs.Handlers.EmployeeHandlers.Ldap", "Dorneno.Kcs.Employees.Ldap");
                    _sources.Add("Dorneno.Kcs.Handlers.EmployeeHandlers.Lync", "Dorneno.Kcs.Employees.Lync");
                    _sources.Add("Dorneno.Kcs.Handlers.EmployeeHandlers.PCTime", "Dorneno.Kcs.Availability.PCTime");
                    _sources.Add("Dorneno.Kcs.Handlers.EmployeeHandlers.Saga", "Dorneno.Kcs.Employees.Coordinator");
                    _sources.Add("Dorneno.Kcs.Handlers.EmployeeHandlers.SimSite", "Dorneno.Kcs.Employees.SimSite");
                    _sources.Add("Dorneno.Kcs.Handlers.EmployeeHandlers.SimSearch", "Dorneno.Kcs.Employees.SimSearch");
                    _sources.Add("Dorneno.Kcs.Handlers.FaqHandlers.Jaldetro", "Dorneno.Kcs.Faqs.Jaldetro");
                    _sources.Add("Dorneno.Kcs.Handlers.FaqHandlers.Ixperion", "Dorneno.Kcs.Faqs.Ixperion");
                    _sources.Add("Dorneno.Kcs.Handlers.FaqHandlers.SduVind", "Dorneno.Kcs.Faqs.SduVind");
                    _sources.Add("Dorneno.Kcs.Handlers.FaqHandlers.SimSite", "Dorneno.Kcs.Faqs.SimSite");
                    _sources.Add("Dorneno.Kcs.Handlers.FaqHandlers.Typo3", "Dorneno.Kcs.Faqs.Typo3");
                    _sources.Add("Dorneno.Kcs.Handlers.FaqHandlers.Embrace", "Dorneno.Kcs.Faqs.Embrace");
                    _sources.Add("Dorneno.Kcs.Handlers.NewsHandlers.Rss", "Dorneno.Kcs.News.Rss");
                    _sources.Add("Dorneno.Kcs.Handlers.NewsHandlers.WordPress", "Dorneno.Kcs.News.WordPress");
                    _sources.Add("Dorneno.Kcs.Handlers.NoteHandlers.Cdr", "Dorneno.Kcs.Notes.Cdr");
                    _sources.Add("Dorneno.Kcs.Handlers.NoteHandlers.VelviVia", "Dorneno.Kcs.Notes.VelviVia");
                    _sources.Add("Dorneno.Kcs.Handlers.OrganizationHandlers.VelviVia", "Dorneno.Kcs.Organizations.VelviVia");
                    _sources.Add("Dorneno.Kcs.Handlers.OrganizationHandlers.StUF0204", "Dorneno.Kcs.Organizations.StUF0204");
                    _sources.Add("Dorneno.Kcs.Handlers.OrganizationHandlers.StUF02041", "Dorneno.Kcs.Organizations.StUF02041");
                    _sources.Add("Dorneno.Kcs.Handlers.OrganizationHandlers.StUF02042", "Dorneno.Kcs.Organizations.StUF02042");
                    _sources.Add("Dorneno.Kcs.Handlers.OrganizationHandlers.StUF02043", "Dorneno.Kcs.Organizations.StUF02043");
                    _sources.Add("Dorneno.Kcs.Handlers.OrganizationHandlers.Cdr", "Dorneno.Kcs.Organizations.Cdr");
                    _sources.Add("Dorneno.Kcs.Handlers.PersonHandlers.Cdr", "Dorneno.Kcs.Persons.Cdr");
                    _sources.Add("Dorneno.Kcs.Handlers.PersonHandlers.VelviVia", "Dorneno.Kcs.Persons.VelviVia");
                    _sources.Add("Dorneno.Kcs.Handlers.PersonHandlers.Key2GBAV", "Dorneno.Kcs.Persons.Key2GBAV");
                    _sources.Add("Dorneno.Kcs.Handlers.PersonHandlers.StUF0204", "Dorneno.Kcs.Persons.StUF0204");
                    _sources.Add("Dorneno.Kcs.Handlers.PersonHandlers.StUF02041", "Dorneno.Kcs.Persons.StUF02041");
                    _sources.Add("Dorneno.Kcs.Handlers.PersonHandlers.StUF02042", "Dorneno.Kcs.Persons.StUF02042");
                    _sources.Add("Dorneno.Kcs.Handlers.PersonHandlers.StUF02043", "Dorneno.Kcs.Persons.StUF02043");
                    _sources.Add("Dorneno.Kcs.Handlers.PhoneHandlers.Cisco", "Dorneno.Kcs.Phone.Cisco");
                    _sources.Add("Dorneno.Kcs.Handlers.PhoneHandlers.Csta", "Dorneno.Kcs.Phone.Csta");
                    _sources.Add("Dorneno.Kcs.Handlers.PhoneHandlers.Hps", "Dorneno.Kcs.Phone.Hps");
                    _sources.Add("Dorneno.Kcs.Handlers.PhoneHandlers.Mitel", "Dorneno.Kcs.Phone.Mitel");
                    _sources.Add("Dorneno.Kcs.Handlers.PopularHandlers.Cdr", "Dorneno.Kcs.SystemComponents.Cache");
                    _sources.Add("Dorneno.Kcs.Handlers.PrefillHandlers.VelviVia", "Dorneno.Kcs.Prefill.VelviVia");
                    _sources.Add("Dorneno.Kcs.Handlers.PrefillHandlers.Saga", "Dorneno.Kcs.Prefill.Coordinator");
                    _sources.Add("Dorneno.Kcs.Handlers.PrefillHandlers.SimOAuth", "Dorneno.Kcs.Prefill.SimOAuth");
                    _sources.Add("Dorneno.Kcs.Handlers.PrivilegeHandlers.Native", "Dorneno.Kcs.Privileges.Native");
                    _sources.Add("Dorneno.Kcs.Handlers.ProductHandlers.Cdr", "Dorneno.Kcs.Products.Cdr");
                    _sources.Add("Dorneno.Kcs.Handlers.ProductHandlers.DrupalCms", "Dorneno.Kcs.Products.DrupalCms");
                    _sources.Add("Dorneno.Kcs.Handlers.ProductHandlers.DrupalCms1", "Dorneno.Kcs.Products.DrupalCms1");
                    _sources.Add("Dorneno.Kcs.Handlers.ProductHandlers.GXinternal", "Dorneno.Kcs.Products.GXinternal");
                    _sources.Add("Dorneno.Kcs.Handlers.ProductHandlers.Jaldetro", "Dorneno.Kcs.Products.Jaldetro");
                    _sources.Add("Dorneno.Kcs.Handlers.ProductHandlers.Ixperion", "Dorneno.Kcs.Products.Ixperion");
                    _sources.Add("Dorneno.Kcs.Handlers.ProductHandlers.SamenwerkendeCatalogi", "Dorneno.Kcs.Products.SamenwerkendeCatalogi");
                    _sources.Add("Dorneno.Kcs.Handlers.ProductHandlers.SduVind", "Dorneno.Kcs.Products.SduVind");
                    _sources.Add("Dorneno.Kcs.Handlers.ProductHandlers.SimSearch", "Dorneno.Kcs.Products.SimSearch");
                    _sources.Add("Dorneno.Kcs.Handlers.ProductHandlers.SimSearch1", "Dorneno.Kcs.Products.SimSearch1");
                    _sources.Add("Dorneno.Kcs.Handlers.ProductHandlers.SimSearch2", "Dorneno.Kcs.Products.SimSearch2");
                    _sources.Add("Dorneno.Kcs.Handlers.ProductHandlers.SimSearch3", "Dorneno.Kcs.Products.SimSearch3");
                    _sources.Add("Dorneno.Kcs.Handlers.ProductHandlers.SimSite", "Dorneno.Kcs.Products.SimSite");
                    _sources.Add("Dorneno.Kcs.Handlers.ProductHandlers.Typo3", "Dorneno.Kcs.Products.Typo3");
                    _sources.Add("Dorneno.Kcs.Handlers.ProductHandlers.Typo31", "Dorneno.Kcs.Products.Typo31");
                    _sources.Add("Dorneno.Kcs.Handlers.ProductHandlers.Typo32", "Dorneno.Kcs.Products.Typo32");
                    _sources.Add("Dorneno.Kcs.Handlers.ProductHandlers.RedKiwi", "Dorneno.Kcs.Products.RedKiwi");
                    _sources.Add("Dorneno.Kcs.Handlers.ProductHandlers.WordPress", "Dorneno.Kcs.Products.WordPress");
                    _sources.Add("Dorneno.Kcs.Handlers.ReportHandlers.DatabaseExport", "Dorneno.Kcs.Reports.DatabaseExport");
                    _sources.Add("Dorneno.Kcs.Handlers.ReportHandlers.Native", "Dorneno.Kcs.Reports.Native");
                    _sources.Add("Dorneno.Kcs.Handlers.SessionHandlers.Native", "Dorneno.Kcs.Sessions.Native");
                    _sources.Add("Dorneno.Kcs.Handlers.SystemHandlers", "Dorneno.Kcs.SystemComponents.Native");
                    if (!_sources.ContainsKey("Dorneno.Kcs.Handlers.SystemHandlers"))
                        _sources.Add("Dorneno.Kcs.Handlers.SystemHandlers", "Dorneno.Kcs.SystemComponents.AI");
                    _sources.Add("Dorneno.Kcs.Handlers.TaskHandlers.Cdr", "Dorneno.Kcs.Tasks.Cdr");
                    _sources.Add("Dorneno.Kcs.Handlers.TaskHandlers.VelviVia", "Dorneno.Kcs.Tasks.VelviVia");
                    _sources.Add("Dorneno.Kcs.Handlers.TaskHandlers.Exchange", "Dorneno.Kcs.Tasks.Exchange");
                    _sources.Add("Dorneno.Kcs.Handlers.TaskHandlers.Jcc", "Dorneno.Kcs.Tasks.Jcc");
                    _sources.Add("Dorneno.Kcs.Handlers.TaskHandlers.Qmatic", "Dorneno.Kcs.Tasks.Qmatic");
                    _sources.Add("Dorneno.Kcs.Handlers.UserHandlers.Ldap", "Dorneno.Kcs.Users.Ldap");
                    _sources.Add("Dorneno.Kcs.Handlers.UserHandlers.Novell", "Dorneno.Kcs.Users.Novell");
                }
                return _sources;
            }
        }

        /// <summary>
        /// The checks offered by the tool. Each Area here must have a case in both CheckData and
        /// FixData, otherwise the switch falls through and the check reports Success while the fix
        /// does nothing.
        /// </summary>
        internal static List<DataCorrectionCheck> DataCorrectionCheckList
        {
            get
            {
                // The list is created once and holds one entry per DataCorrectionArea that
                // CheckData and FixData handle, in the order shown. Every entry starts with Status
                // false.
                if ((object)_dataCorrectionList == null)
                {
                    _dataCorrectionList = new List<DataCorrectionCheck>();

                    // Database and Table are plain descriptive text for the entry. Within this
                    // class only Area is read, and it selects the routine in CheckData and
                    // FixData.
                    _dataCorrectionList.Add(new DataCorrectionCheck()
                                           { 
                                               Area = DataCorrectionArea.CorrectContentTypeTask,
                                               Message = "Correct data for linked task CONTENT TYPE in Contact History/Task/Note",
                                               Database = "Cdr",
                                               Table = "ContactObject/TaskRelatedEntity/NoteRelatedEntity",
                                               Status = false
                                           });

                    _dataCorrectionList.Add(new DataCorrectionCheck()
                                           {
                                               Area = DataCorrectionArea.CorrectAutoSaveContactHistory,
                                               Message = "Correct date issues for saved auto contact history",
                                               Database = "Cdr",
                                               Table = "ContactMoment",
                                               Status = false
                                           });

                    _dataCorrectionList.Add(new DataCorrectionCheck()
                                           {
                                               Area = DataCorrectionArea.CorrectPhoneNumberRecognition,
                                               Message = "Correct data phone number recognition",
                                               Database = "Cdr",
                                               Table = "CallerId",
                                               Status = false
                                           });

                    _dataCorrectionList.Add(new DataCorrectionCheck()
                                           {
                                               Area = DataCorrectionArea.CorrectRequiredCallbackDateTask,
                                               Message = "Correct required callbackdate for auto saved contact history against handled task",
                                               Database = "Cdr",
                                               Table = "Task",
                                               Status = false
                                           });

                    // Checking this entry already deletes Report products and FAQs that have no
                    // id, before anything is shown to the user.
                    _dataCorrectionList.Add(new DataCorrectionCheck()
                                           {
                                               Area = DataCorrectionArea.CorrectNameProductFAQ,
                                               Message = "Correct Products and FAQs data",
                                               Database = "Report",
                                               Table = "Report_Product/Report_Faq",
                                               Status = false
                                           });

                    // The manual link check looks for old-format link details first and looks for
                    // duplicate links only when none are found. The fix always handles both.
                    _dataCorrectionList.Add(new DataCorrectionCheck()
                                           {
                                               Area = DataCorrectionArea.CorrectManualLinkUnlink,
                                               Message = "Correct Manual Link/Unlink data",
                                               Database = "Native",
                                               Table = "EntityLink/EntityLinkDetail",
                                               Status = false
                                           });

                    _dataCorrectionList.Add(new DataCorrectionCheck()
                                            {
                                                Area = DataCorrectionArea.CorrectMessageNotification,
                                                Message = "Correct Message Notification",
                                                Database = "Cdr",
                                                Table = "NotificationMessage",
                                                Status = false
                                            });

                    // Converting quick links touches two stores: the Link rows are written to Cdr
                    // and the emptied setting to Native.
                    _dataCorrectionList.Add(new DataCorrectionCheck()
                                            {
                                                Area = DataCorrectionArea.ConvertQuickLinkToLink,
                                                Message = "Convert Quick Link into Links",
                                                Database = "Native/Cdr",
                                                Table = "ApplicationSettings/Link",
                                                Status = false
                                            });

                    _dataCorrectionList.Add(new DataCorrectionCheck()
                                            {
                                                Area = DataCorrectionArea.ConvertQuestionAnswerToXml,
                                                Message = "Convert text Question/Answser into Xml Question/Answer",
                                                Database = "Native",
                                                Table = "ConfigurationVariable",
                                                Status = false
                                            });

                    _dataCorrectionList.Add(new DataCorrectionCheck()
                    {
                        Area = DataCorrectionArea.CorrectPropertyFQDN,
                        Message = "Correct property FQDN like PHONENUBMERS to PHONENUMBER",
                        Database = "Native/Cdr",
                        Table = "ApplicationSettings/ExternalProperty",
                        Status = false
                    });

                    // This is the only entry whose check and fix take the find and replace strings
                    // passed to CheckData and FixData.
                    _dataCorrectionList.Add(new DataCorrectionCheck()
                                            {
                                                Area = DataCorrectionArea.CorrectThemeImagePath,
                                                Message = "Correct theme page image path (images/themes to assets/images/theme)",
                                                Database = "Cdr",
                                                Table = "Theme",
                                                Status = false
                                            });
                }

                return _dataCorrectionList;
            }
        }

        #endregion

        #region APublic methods

        /// <summary>
        /// Runs the check routine for the given Area and wraps its dictionary in a
        /// DataCorrectionCheckResult. The find argument reaches only the theme image path check. An
        /// exception from any check gives an Error result that carries the exception message, and
        /// the message is also logged. The dictionary then stays empty, so a later FixData does
        /// nothing. Any deletes a check performed before the exception, such as those in
        /// CheckCorrectNameProductFAQ, are not reverted.
        /// </summary>
        internal DataCorrectionCheckResult CheckData(DataCorrectionCheck dataCorrectionCheck, string find = "")
        {
            var dataCorrectionCheckResult = new DataCorrectionCheckResult();
            dataCorrectionCheckResult.Area = dataCorrectionCheck.Area;
            // Starts as an empty dictionary, so an Area with no matching case ends up as Success
            // rather than null.
            dataCorrectionCheckResult.CorrectionDataList = new Dictionary<EntityFqdn, List<BaseEntity>>();

            try
            {
                switch (dataCorrectionCheck.Area)
                {
                    case (DataCorrectionArea.CorrectContentTypeTask):
                        dataCorrectionCheckResult.CorrectionDataList = CheckCorrectContentTypeTask();
                        break;
                    case (DataCorrectionArea.CorrectAutoSaveContactHistory):
                        dataCorrectionCheckResult.CorrectionDataList = CheckCorrectAutoSaveContactHistory();
                        break;
                    case (DataCorrectionArea.CorrectPhoneNumberRecognition):
                        dataCorrectionCheckResult.CorrectionDataList = CheckCorrectPhoneNumberRecognition();
                        break;
                    case (DataCorrectionArea.CorrectRequiredCallbackDateTask):
                        dataCorrectionCheckResult.CorrectionDataList = CheckCorrectRequiredCallbackDateTask();
                        break;
                    case (DataCorrectionArea.CorrectNameProductFAQ):
                        dataCorrectionCheckResult.CorrectionDataList = CheckCorrectNameProductFAQ();
                        break;
                    case (DataCorrectionArea.CorrectManualLinkUnlink):
                        dataCorrectionCheckResult.CorrectionDataList = CheckCorrectManualLinkUnlink();
                        break;
                    case (DataCorrectionArea.CorrectMessageNotification):
                        dataCorrectionCheckResult.CorrectionDataList = CheckCorrectMessageNotification();
                        break;
                    case (DataCorrectionArea.ConvertQuickLinkToLink):
                        dataCorrectionCheckResult.CorrectionDataList = CheckConvertQuickLinkToLink();
                        break;
                    case (DataCorrectionArea.ConvertQuestionAnswerToXml):
                        dataCorrectionCheckResult.CorrectionDataList = CheckConvertQuestionAnswerToXml();
                        break;
                    case (DataCorrectionArea.CorrectPropertyFQDN):
                        dataCorrectionCheckResult.CorrectionDataList = CheckCorrectPropertyFQDN();
                        break;
                    case (DataCorrectionArea.CorrectThemeImagePath):
                        dataCorrectionCheckResult.CorrectionDataList = CheckCorrectThemeImagePath(find);
                        break;
                }

                // Failed here means "something was found that needs fixing", which the tool offers
                // to fix. An empty dictionary means Success. Several checks add a key with an
                // empty list, and that still counts as found, because Any() tests the keys.
                dataCorrectionCheckResult.Result = dataCorrectionCheckResult.CorrectionDataList.Any() ? DataCorrectionResult.Failed : DataCorrectionResult.Success;
            }
            catch (Exception e)
            {
                dataCorrectionCheckResult.Result = DataCorrectionResult.Error;
                dataCorrectionCheckResult.ResultInfo = e.Message;
                WriteLog("ERROR", e.Message);
            }

            return dataCorrectionCheckResult;
        }

        /// <summary>
        /// Calls the fix routine for the result's Area. Unlike CheckData it catches nothing, so
        /// database, XML parsing and web errors reach the caller. A null result throws at the
        /// switch, before any fix's own null test. Each fix returns without changes when
        /// CorrectionDataList is null or empty, so passing a Success or Error result is harmless.
        /// The find and replace values matter only for the theme fix, which falls back to its own
        /// defaults when they are empty.
        /// </summary>
        internal void FixData(DataCorrectionCheckResult dataCorrectionCheckResult, string find = "", string replace = "")
        {
            switch (dataCorrectionCheckResult.Area)
            {
                case (DataCorrectionArea.CorrectContentTypeTask):
                    FixCorrectContentTypeTask(dataCorrectionCheckResult);
                    break;
                case (DataCorrectionArea.CorrectAutoSaveContactHistory):
                    FixCorrectAutoSaveContactHistory(dataCorrectionCheckResult);
                    break;
                case (DataCorrectionArea.CorrectPhoneNumberRecognition):
                    FixCorrectPhoneNumberRecognition(dataCorrectionCheckResult);
                    break;
                case (DataCorrectionArea.CorrectRequiredCallbackDateTask):
                    FixCorrectRequiredCallbackDateTask(dataCorrectionCheckResult);
                    break;
                case (DataCorrectionArea.CorrectNameProductFAQ):
                    FixCorrectNameProductFAQ(dataCorrectionCheckResult);
                    break;
                case (DataCorrectionArea.CorrectManualLinkUnlink):
                    FixCorrectManualLinkUnlink(dataCorrectionCheckResult);
                    break;
                case (DataCorrectionArea.CorrectMessageNotification):
                    FixCorrectMessageNotification(dataCorrectionCheckResult);
                    break;
                case (DataCorrectionArea.ConvertQuickLinkToLink):
                    FixConvertQuickLinkToLink(dataCorrectionCheckResult);
                    break;
                case (DataCorrectionArea.ConvertQuestionAnswerToXml):
                    FixConvertQuestionAnswerToXml(dataCorrectionCheckResult);
                    break;
                case (DataCorrectionArea.CorrectPropertyFQDN):
                    FixCorrectPropertyFQDN(dataCorrectionCheckResult);
                    break;
                case (DataCorrectionArea.CorrectThemeImagePath):
                    FixCorrectThemeImagePath(dataCorrectionCheckResult, find, replace);
                    break;
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Nothing to release: every check and fix opens its own PersistenceManager in a using
        /// block and disposes it before returning.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Single exit for log output. Callers pass "ERROR" with an exception message or "INFO"
        /// with a progress line.
        /// </summary>
        private void WriteLog(string logType, string logInfo)
        {
            if ((object)UpdatedLog != null)
                UpdatedLog(logType, logInfo);
        }

        /// <summary>
        /// Finds references to tasks that store the generic Task type instead of the task's
        /// concrete kind. It looks in three places: contact history objects, note relations and
        /// task relations. A row is listed when its source is null or starts with the Tasks.Cdr
        /// prefix and the referenced task was created inside the instance's period. Each non-empty
        /// result goes under its own key: ContactHistory, Note or the task RelatedEntity key.
        /// </summary>
        private Dictionary<EntityFqdn, List<BaseEntity>> CheckCorrectContentTypeTask()
        {
            Dictionary<EntityFqdn, List<BaseEntity>> correctionDataList = new Dictionary<EntityFqdn, List<BaseEntity>>();
            using (var persistenceManager = new PersistenceManager())
            {
                using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                {
                    //Contact History
                    var queryString = "SELECT c FROM Dorneno.Kcs.ContactHistory.Entities.ContactObject c, Dorneno.Kcs.Tasks.Entities.Task t " +
                                      "WHERE c.ObjectId = t.Id AND c.ObjectType = 'Dorneno.Kcs.Tasks.Entities.Task' AND (c.ObjectSource LIKE 'Dorneno.Kcs.Tasks.Cdr%' OR c.ObjectSource = NULL) AND " +
                                      "(t.CreatedDate >= :StartDate AND t.CreatedDate <= :EndDate)";
                    // The join to Task serves only to apply the CreatedDate window; only the
                    // ContactObject is selected.
                    var query = cdrPersistenceManager.Session.CreateQuery(queryString);
                    query.SetParameter("StartDate", _startDate);
                    query.SetParameter("EndDate", _endDate);
                    query.SetTimeout(-1);
                    var contactHistoryList = query.List<ContactObject>();

                    // Empty lists are not added, so a period with no matches in any of the three
                    // queries gives an empty dictionary and a Success result.
                    if ((object)contactHistoryList != null && contactHistoryList.Count > 0)
                    {
                        correctionDataList.Add(EntityFqdn.ContactHistory, contactHistoryList.ToList<BaseEntity>());
                    }

                    //Note
                    queryString = "SELECT n FROM Dorneno.Kcs.Notes.Entities.NoteRelatedEntity n, Dorneno.Kcs.Tasks.Entities.Task t " +
                                  "WHERE n.RelatedEntityId = t.Id AND n.ContentType = 'Dorneno.Kcs.Tasks.Entities.Task' AND (n.ObjectSource LIKE 'Dorneno.Kcs.Tasks.Cdr%' OR n.ObjectSource = NULL) AND " +
                                  "(t.CreatedDate >= :StartDate AND t.CreatedDate <= :EndDate)";
                    // Same filter as the contact history query, applied to the note's
                    // RelatedEntityId and ContentType columns.
                    query = cdrPersistenceManager.Session.CreateQuery(queryString);
                    query.SetParameter("StartDate", _startDate);
                    query.SetParameter("EndDate", _endDate);
                    query.SetTimeout(-1);
                    var noteRelatedEntityList = query.List<NoteRelatedEntity>();

                    if ((object)noteRelatedEntityList != null && noteRelatedEntityList.Count > 0)
                    {
                        correctionDataList.Add(EntityFqdn.Note, noteRelatedEntityList.ToList<BaseEntity>());
                    }

                    //Task
                    queryString = "SELECT tre FROM Dorneno.Kcs.Tasks.Entities.RelatedEntity tre, Dorneno.Kcs.Tasks.Entities.Task t " +
                                  "WHERE tre.RelatedEntityId = t.Id AND tre.EntityType = 11 AND (tre.ObjectSource LIKE 'Dorneno.Kcs.Tasks.Cdr%' OR tre.ObjectSource = NULL) AND " +
                                  "(t.CreatedDate >= :StartDate AND t.CreatedDate <= :EndDate)";
                    // Task relations store the kind as an EntityType enum rather than a string, so
                    // this query matches rows whose EntityType equals 11.
                    query = cdrPersistenceManager.Session.CreateQuery(queryString);
                    query.SetParameter("StartDate", _startDate);
                    query.SetParameter("EndDate", _endDate);
                    query.SetTimeout(-1);
                    var relatedEntityList = query.List<RelatedEntity>();

                    if ((object)relatedEntityList != null && relatedEntityList.Count > 0)
                    {
                        correctionDataList.Add(EntityFqdn.Dorneno_Kcs_Tasks_Entities_RelatedEntity, relatedEntityList.ToList<BaseEntity>());
                    }
                }
            }

            return correctionDataList;
        }

        /// <summary>
        /// Replaces the generic type with the task's concrete kind for every entity the check
        /// returned, saving each one through a single Cdr manager. Every entity costs an extra
        /// session and task query, because the lookup helpers open their own PersistenceManager. A
        /// task missing since the check leaves an empty ObjectType or ContentType, and a task
        /// relation gets the RelatedEntity fallback value.
        /// </summary>
        private void FixCorrectContentTypeTask(DataCorrectionCheckResult dataCorrectionCheckResult)
        {
            if ((object)dataCorrectionCheckResult != null && (object)dataCorrectionCheckResult.CorrectionDataList != null && dataCorrectionCheckResult.CorrectionDataList.Any())
            {
                using (var persistenceManager = new PersistenceManager())
                {
                    using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                    {
                        // Each key is handled only by its matching case. A key without a case,
                        // which this check never produces, is skipped.
                        foreach (var correctionDataList in dataCorrectionCheckResult.CorrectionDataList)
                        {
                            var entityFqdn = correctionDataList.Key;

                            switch (entityFqdn)
                            {
                                case EntityFqdn.ContactHistory:
                                    foreach (var entity in correctionDataList.Value)
                                    {
                                        var contactObject = (ContactObject)entity;
                                        // GetTaskTypeFqdnString rethrows query errors, so one
                                        // failing lookup stops the whole fix at this entity.
                                        contactObject.ObjectType = GetTaskTypeFqdnString(contactObject.ObjectId);

                                        cdrPersistenceManager.Save(contactObject);
                                    }
                                    break;
                                case EntityFqdn.Note:
                                    foreach (var entity in correctionDataList.Value)
                                    {
                                        var noteRelatedEntity = (NoteRelatedEntity)entity;
                                        noteRelatedEntity.ContentType = GetTaskTypeFqdnString(noteRelatedEntity.RelatedEntityId);

                                        cdrPersistenceManager.Save(noteRelatedEntity);
                                    }
                                    break;
                                case EntityFqdn.Dorneno_Kcs_Tasks_Entities_RelatedEntity:
                                    foreach (var entity in correctionDataList.Value)
                                    {
                                        var relatedEntity = (RelatedEntity)entity;
                                        // The enum lookup logs its errors instead of rethrowing,
                                        // so a failing lookup writes the fallback value and the
                                        // loop goes on.
                                        relatedEntity.EntityType = GetTaskTypeFqdnEnum(relatedEntity.RelatedEntityId);

                                        cdrPersistenceManager.Save(relatedEntity);
                                    }
                                    break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the entity type name for a task's TaskType. It returns an empty string when the
        /// task does not exist or when its type has no case below. When the query fails, the
        /// failure is logged and rethrown. UniqueResult throws if more than one task shares the id,
        /// and that is handled the same way.
        /// </summary>
        private string GetTaskTypeFqdnString(string taskId)
        {
            string result = string.Empty;

            try
            {
                using (var persistenceManager = new PersistenceManager())
                {
                    using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                    {
                        var queryString = "select t from Dorneno.Kcs.Tasks.Entities.Task t where t.Id = :TaskId";
                        var query = cdrPersistenceManager.Session.CreateQuery(queryString);
                        query.SetParameter("TaskId", taskId);
                        query.SetTimeout(-1);
                        var task = query.UniqueResult<Dorneno.Kcs.Tasks.Entities.Task>();

                        if ((object)task != null)
                        {
                            switch (task.TaskType)
                            {
                                case Dorneno.Kcs.Tasks.Dtos.TaskType.CallbackNote:
                                    {
                                        result = "Dorneno.Kcs.Tasks.Entities.CallbackNote";
                                        break;
                                    }
                                case Dorneno.Kcs.Tasks.Dtos.TaskType.Appointment:
                                    {
                                        result = "Dorneno.Kcs.Tasks.Entities.Appointment";
                                        break;
                                    }
                                case Dorneno.Kcs.Tasks.Dtos.TaskType.Assignment:
                                    {
                                        result = "Dorneno.Kcs.Tasks.Entities.Assignment";
                                        break;
                                    }
                                case Dorneno.Kcs.Tasks.Dtos.TaskType.ReportImprovement:
                                    {
                                        result = "Dorneno.Kcs.Tasks.Entities.ReportImprovement";
                                        break;
                                    }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                WriteLog("ERROR", e.Message);
                throw;
            }

            return result;
        }

        /// <summary>
        /// Enum counterpart of GetTaskTypeFqdnString. The fallback value is
        /// EntityFqdn.Dorneno_Kcs_Tasks_Entities_RelatedEntity rather than empty, and errors are
        /// logged, not thrown.
        /// </summary>
        private EntityFqdn GetTaskTypeFqdnEnum(string taskId)
        {
            EntityFqdn result = EntityFqdn.Dorneno_Kcs_Tasks_Entities_RelatedEntity;

            try
            {
                using (var persistenceManager = new PersistenceManager())
                {
                    using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                    {
                        var queryString = "select t from Dorneno.Kcs.Tasks.Entities.Task t where t.Id = :TaskId";
                        var query = cdrPersistenceManager.Session.CreateQuery(queryString);
                        query.SetParameter("TaskId", taskId);
                        query.SetTimeout(-1);
                        var task = query.UniqueResult<Dorneno.Kcs.Tasks.Entities.Task>();

                        if ((object)task != null)
                        {
                            switch (task.TaskType)
                            {
                                case Dorneno.Kcs.Tasks.Dtos.TaskType.CallbackNote:
                                    {
                                        result = EntityFqdn.CallbackNote;
                                        break;
                                    }
                                case Dorneno.Kcs.Tasks.Dtos.TaskType.Appointment:
                                    {
                                        result = EntityFqdn.Appointment;
                                        break;
                                    }
                                case Dorneno.Kcs.Tasks.Dtos.TaskType.Assignment:
                                    {
                                        result = EntityFqdn.Assignment;
                                        break;
                                    }
                                case Dorneno.Kcs.Tasks.Dtos.TaskType.ReportImprovement:
                                    {
                                        result = EntityFqdn.ReportImprovement;
                                        break;
                                    }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                WriteLog("ERROR", e.Message);
            }

            return result;
        }

        /// <summary>
        /// Lists every contact moment whose StartDate is later than its EndDate, across the whole
        /// table; the period is ignored. Rows with a null start or end never satisfy the comparison
        /// in SQL, so they are never listed.
        /// </summary>
        private Dictionary<EntityFqdn, List<BaseEntity>> CheckCorrectAutoSaveContactHistory()
        {
            Dictionary<EntityFqdn, List<BaseEntity>> correctionDataList = new Dictionary<EntityFqdn, List<BaseEntity>>();

            using (var persistenceManager = new PersistenceManager())
            {
                using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                {
                    var queryString = "select c from Dorneno.Kcs.ContactHistory.Entities.ContactMoment c where c.StartDate > c.EndDate";
                    var query = cdrPersistenceManager.Session.CreateQuery(queryString);
                    query.SetTimeout(-1);
                    var contactHistoryList = query.List<ContactMoment>();

                    if ((object)contactHistoryList != null && contactHistoryList.Count > 0)
                    {
                        correctionDataList.Add(EntityFqdn.ContactHistory, contactHistoryList.ToList<BaseEntity>());
                    }
                }
            }

            return correctionDataList;
        }

        /// <summary>
        /// Runs the check's query again in its own session and repairs what it finds now, instead
        /// of what the result holds. The result only has to be non-empty to trigger the fix.
        /// </summary>
        private void FixCorrectAutoSaveContactHistory(DataCorrectionCheckResult dataCorrectionCheckResult)
        {
            if ((object)dataCorrectionCheckResult != null && (object)dataCorrectionCheckResult.CorrectionDataList != null && dataCorrectionCheckResult.CorrectionDataList.Any())
            {
                using (var persistenceManager = new PersistenceManager())
                {
                    using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                    {
                        // Because the condition is re-evaluated, a moment fixed by another run
                        // since the check is not touched twice.
                        var queryString = "select c from Dorneno.Kcs.ContactHistory.Entities.ContactMoment c where c.StartDate > c.EndDate";
                        var query = cdrPersistenceManager.Session.CreateQuery(queryString);
                        query.SetTimeout(-1);

                        foreach (ContactMoment contactMoment in query.List<ContactMoment>())
                        {
                            // StartDate has a value here because the query's comparison excludes
                            // null starts. The new end is derived from the start, and the old
                            // EndDate is discarded.
                            contactMoment.EndDate = CorrectEndDate(contactMoment.StartDate.Value);
                            cdrPersistenceManager.Save(contactMoment);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the given time shifted by the machine's current difference between local time
        /// and UTC. The difference is taken from now, not from the date being corrected, so for a
        /// date on the other side of a daylight saving switch the shift differs from that date's
        /// own offset.
        /// </summary>
        private DateTime CorrectEndDate(DateTime endDate)
        {
            var date = DateTime.Now;
            var utcDate = DateTime.UtcNow;

            // For example, at UTC+2 a start of 10:00 gives an end of 12:00. With a zero offset the
            // end equals the start, which no longer matches StartDate > EndDate. A negative offset
            // leaves the end before the start, and the row is found again by the next check.
            TimeSpan timestampWithOffset = date - utcDate;
            return endDate.AddMilliseconds(timestampWithOffset.TotalMilliseconds);
        }

        /// <summary>
        /// Lists caller ids and phone-number external properties whose stored value ParseNumber
        /// would rewrite. All caller ids are loaded and compared in memory, so the cost grows with
        /// the table size. A value that cannot be parsed comes back from ParseNumber unchanged and
        /// is therefore never listed.
        /// </summary>
        private Dictionary<EntityFqdn, List<BaseEntity>> CheckCorrectPhoneNumberRecognition()
        {
            Dictionary<EntityFqdn, List<BaseEntity>> correctionDataList = new Dictionary<EntityFqdn, List<BaseEntity>>();

            using (var persistenceManager = new PersistenceManager())
            {
                using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                {
                    //Caller ids
                    var queryString = "select c from Dorneno.Kcs.Phone.Entities.CallerId c";
                    var query = cdrPersistenceManager.Session.CreateQuery(queryString);
                    query.SetTimeout(-1);
                    // No date filter applies to this check; every CallerId row is compared.
                    var callerIdList = query.List<CallerId>();
                    List<CallerId> tempCallerIdList = new List<CallerId>();

                    if (callerIdList != null && callerIdList.Count > 0)
                    {
                        foreach (CallerId callerId in callerIdList)
                        {
                            // A number counts as wrong only when the normalised form differs from
                            // the stored text. For example, a stored value already in E.164 form
                            // compares equal and is left out.
                            string correctPhoneNumber = ParseNumber(callerId.PhoneNumber);

                            if (correctPhoneNumber != callerId.PhoneNumber)
                            {
                                tempCallerIdList.Add(callerId);
                            }
                        }
                    }

                    if (tempCallerIdList.Count > 0)
                    {
                        correctionDataList.Add(EntityFqdn.Dorneno_Kcs_Phone_Entities_CallerId, tempCallerIdList.ToList<BaseEntity>());
                    }

                    string queryString1 = "select e from Dorneno.Kcs.Core.Entities.ExternalProperty e where e.PropertyName like :PropertyName";
                    var query1 = cdrPersistenceManager.Session.CreateQuery(queryString1);
                    query1.SetTimeout(-1);
                    // The pattern is wrapped in '%' on both sides, so longer property names that
                    // contain this text, such as the PHONENUMBERS paths, also match.
                    query1.SetParameter("PropertyName", "%DORNENO.KCS.PERSONS.DTOS.PERSONDTO.PHONENUMBER%");

                    var externalPropertyList = query1.List<ExternalProperty>();
                    var tempextPropertyList = new List<ExternalProperty>();

                    if (externalPropertyList != null && externalPropertyList.Count > 0)
                    {
                        foreach (ExternalProperty externalProperty in externalPropertyList)
                        {
                            string correctPhoneNumber = ParseNumber(externalProperty.PropertyValue);

                            if (correctPhoneNumber != externalProperty.PropertyValue)
                            {
                                tempextPropertyList.Add(externalProperty);
                            }
                        }
                    }

                    if (tempextPropertyList.Count > 0)
                    {
                        correctionDataList.Add(EntityFqdn.Dorneno_Kcs_Core_Entities_ExternalProperty, tempextPropertyList.ToList<BaseEntity>());
                    }
                }
            }

            return correctionDataList;
        }

        /// <summary>
        /// Recomputes the normalised number for each listed entity rather than keeping the value
        /// from the check, and saves it. An entity whose value no longer parses is saved with its
        /// text unchanged.
        /// </summary>
        private void FixCorrectPhoneNumberRecognition(DataCorrectionCheckResult dataCorrectionCheckResult)
        {
            if (dataCorrectionCheckResult != null && dataCorrectionCheckResult.CorrectionDataList != null && dataCorrectionCheckResult.CorrectionDataList.Any())
            {
                using (var persistenceManager = new PersistenceManager())
                {
                    using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                    {
                        foreach (var correctionDataList in dataCorrectionCheckResult.CorrectionDataList)
                        {
                            var entityFqdn = correctionDataList.Key;
                            if (entityFqdn == EntityFqdn.Dorneno_Kcs_Core_Entities_ExternalProperty)
                            {
                                foreach (var entity in correctionDataList.Value)
                                {
                                    var extProperty = (ExternalProperty)entity;
                                    // Properties and caller ids go through the same ParseNumber
                                    // rules, so both end in E.164 form when parsing succeeds.
                                    string correctPhoneNumber = ParseNumber(extProperty.PropertyValue);

                                    extProperty.PropertyValue = correctPhoneNumber;
                                    cdrPersistenceManager.Save(extProperty);
                                }
                            }
                            else if (entityFqdn == EntityFqdn.Dorneno_Kcs_Phone_Entities_CallerId)
                            {
                                foreach (var entity in correctionDataList.Value)
                                {
                                    var callerId = (CallerId)entity;
                                    string correctPhoneNumber = ParseNumber(callerId.PhoneNumber);

                                    callerId.PhoneNumber = correctPhoneNumber;
                                    cdrPersistenceManager.Save(callerId);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Normalises a phone number to E.164 using the phone number library with "NL" as the
        /// default region. Null, empty or inputs of four characters or fewer come back unchanged.
        /// When the first parse is not a valid number, the method strips spaces, drops a leading
        /// "00" and, if still invalid and shorter than 10 characters, prefixes "071". A parse
        /// exception is swallowed.
        /// </summary>
        private string ParseNumber(string rawInput)
        {
            // retVal keeps the original text, so any path that never reaches a valid number
            // returns the input exactly as given, spaces included, rather than the trimmed
            // variant.
            string retVal = rawInput;
            try
            {
                // Short values are not sent to the parser; for example "1234" is returned as is.
                if (!String.IsNullOrEmpty(rawInput)
                    && rawInput.Length > 4)
                {
                    PhoneNumberUtil util = PhoneNumberUtil.GetInstance();
                    // The region only matters for numbers without an international prefix. For
                    // example "06 12345678" is read as a national number and, if the library
                    // treats it as valid, formats as "+31612345678".
                    PhoneNumber parsedNumber = util.Parse(rawInput, "NL");

                    // Check if this number is NL fixed or mobile phone number
                    if (!util.IsValidNumber(parsedNumber))
                    {
                        // Remove any spaces contained in the original input
                        rawInput = rawInput.Replace(" ", "");

                        // Remove any '00' at the start of the number, prior to parsing for a second time
                        if (rawInput.StartsWith("00"))
                        {
                            // Only the two characters are removed; no '+' is added. The remaining
                            // digits are parsed with region "NL" again, not as an international
                            // number.
                            rawInput = rawInput.Substring(2);
                        }

                        // This second parse works on the trimmed text, so a number that was only
                        // invalid because of inner spaces can pass here.
                        parsedNumber = util.Parse(rawInput, "NL");

                        // Check if this number is NL local number, if so append national '071' and parse for a third time
                        if (!util.IsValidNumber(parsedNumber)
                            && rawInput.Length < 10)
                        {
                            // Only inputs still invalid and shorter than ten characters get the
                            // prefix. For example "123456" becomes "071123456"; longer inputs are
                            // parsed again unchanged.
                            rawInput = "071" + rawInput;
                        }

                        // A parse exception at any of the three Parse calls jumps to the empty
                        // catch and returns the original input.
                        parsedNumber = util.Parse(rawInput, "NL");
                    }

                    if (util.IsValidNumber(parsedNumber))
                    {
                        // Only a valid number is formatted. An invalid result of the last parse
                        // leaves retVal as the original input.
                        retVal = util.Format(parsedNumber, PhoneNumberFormat.E164);
                    }
                }
            }
            catch
            {
                // The rawInput may contain a non-valid number
            }

            return retVal;
        }

        /// <summary>
        /// Lists employee contact moments inside the period that have no RequiredCallbackDate but
        /// link to a CallbackNote object. The moment's StartDate must be on or after the period
        /// start and its EndDate on or before the period end. The ObjectType match ignores case.
        /// </summary>
        private Dictionary<EntityFqdn, List<BaseEntity>> CheckCorrectRequiredCallbackDateTask()
        {
            Dictionary<EntityFqdn, List<BaseEntity>> correctionDataList = new Dictionary<EntityFqdn, List<BaseEntity>>();

            using (var persistenceManager = new PersistenceManager())
            {
                using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                {
                    var criteria = cdrPersistenceManager.Session.CreateCriteria(typeof(ContactMoment), "ContactMoment");
                    // The left outer join can return one row per linked object, so a moment with
                    // several matching objects appears more than once in the raw list.
                    criteria.CreateAlias("ContactMoment.Objects", "co", JoinType.LeftOuterJoin)
                        .Add(Restrictions.Eq("ContactMoment.ContactType", ContactTypeOption.Medewerker))
                        .Add(Restrictions.Ge("ContactMoment.StartDate", _startDate))
                        .Add(Restrictions.Le("ContactMoment.EndDate", _endDate))
                        .Add(Restrictions.IsNull("ContactMoment.RequiredCallbackDate"))
                        .Add(Restrictions.InsensitiveLike("co.ObjectType", "Dorneno.Kcs.Tasks.Entities.CallbackNote"));
                    criteria.SetTimeout(-1);
                    // Distinct removes the repeats the join produces. Within one NHibernate
                    // session the same row maps to the same instance, which is what Distinct
                    // compares.
                    var moments = criteria.List<ContactMoment>().Distinct().ToList();

                    if (moments != null && moments.Count > 0)
                    {
                        correctionDataList.Add(EntityFqdn.ContactHistory, moments.ToList<BaseEntity>());
                    }
                }
            }

            return correctionDataList;
        }

        /// <summary>
        /// Copies each referenced task's RequiredCallbackDate onto the contact moments found by the
        /// check. The task id is taken from the first linked object of each moment. Ids are queried
        /// ten at a time and every slice's moments are written through SaveStatelessData. A task
        /// whose date is null leaves the moment's date null, so the next check lists that moment
        /// again.
        /// </summary>
        private void FixCorrectRequiredCallbackDateTask(DataCorrectionCheckResult dataCorrectionCheckResult)
        {
            if (dataCorrectionCheckResult != null && dataCorrectionCheckResult.CorrectionDataList != null && dataCorrectionCheckResult.CorrectionDataList.Any())
            {
                using (var persistenceManager = new PersistenceManager())
                {
                    using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                    {
                        // Needs the ContactHistory key from the check; any result without it
                        // throws KeyNotFoundException.
                        List<BaseEntity> contactMomentList = dataCorrectionCheckResult.CorrectionDataList[EntityFqdn.ContactHistory];
                        // Duplicate task ids are removed so each task is queried once even when
                        // several moments point to it.
                        IEnumerable<string> taskIdList = contactMomentList.Select(m => ((ContactMoment)m).Objects[0].ObjectId).Distinct();
                        List<string> selectedTaskIdList = null;

                        if (taskIdList != null)
                        {
                            selectedTaskIdList = taskIdList.ToList<string>();
                        }

                        if (selectedTaskIdList.Any())
                        {
                            // Slicing keeps the IN list at ten ids per query. For example 25 ids
                            // become three queries of 10, 10 and 5.
                            var list = SliceList(selectedTaskIdList);
                            foreach (var partTaskIdList in list)
                            {
                                // The projection returns rows as object arrays, with the id at
                                // position 0 and RequiredCallbackDate at position 1, which the
                                // loop below indexes.
                                var queryString = "select t.Id, t.RequiredCallbackDate from Dorneno.Kcs.Tasks.Entities.Task t where t.Id in (:taskIds) ";
                                var query = cdrPersistenceManager.Session.CreateQuery(queryString);
                                query.SetTimeout(-1);
                                query.SetParameterList("taskIds", partTaskIdList);

                                var taskQueryResultsList = query.List();
                                List<ContactMoment> tempContactHistoryList = new List<ContactMoment>();

                                foreach (var dynamicTask in taskQueryResultsList)
                                {
                                    if (dynamicTask != null)
                                    {
                                        // Several moments can share a task, and every one that
                                        // references the row's id gets that task's date.
                                        var selectedContactMomentList = contactMomentList.Where(cm => ((ContactMoment)cm).Objects != null && ((ContactMoment)cm).Objects.Count > 0 && ((ContactMoment)cm).Objects[0].ObjectId == ((object[])(dynamicTask))[0] as string);

                                        if (selectedContactMomentList != null && selectedContactMomentList.Count() > 0)
                                        {
                                            foreach (ContactMoment contactMoment in selectedContactMomentList)
                                            {
                                                // The 'as' cast yields null for a missing date, so
                                                // such moments keep no callback date.
                                                contactMoment.RequiredCallbackDate = ((object[])(dynamicTask))[1] as Nullable<DateTime>;
                                                tempContactHistoryList.Add(contactMoment);
                                            }
                                        }
                                    }
                                }
                                // Saved once per slice, so a failure in a later slice leaves
                                // earlier slices already handed to the stateless save.
                                SaveStatelessData(tempContactHistoryList);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes contact moments through the Cdr manager's stateless save in batches. Null entries
        /// are skipped, the batch is flushed each time the counter reaches 100, and any remainder
        /// is flushed at the end. An empty input makes no save call.
        /// </summary>
        private void SaveStatelessData(List<ContactMoment> contactMomentList)
        {
            int count = 0;
            List<ContactMoment> updateList = new List<ContactMoment>();

            using (var persistenceManager = new PersistenceManager())
            {
                using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                {
                    foreach (ContactMoment contactMoment in contactMomentList)
                    {
                        if ((object)contactMoment != null)
                        {
                            updateList.Add(contactMoment);

                            // The counter is compared before it is incremented, and it is reset
                            // right after each flush.
                            if (count == 100)
                            {
                                cdrPersistenceManager.SaveStateLessData<Dorneno.Kcs.ContactHistory.Entities.ContactMoment>(updateList);
                                updateList.Clear();
                                count = 0;
                            }
                            count++;
                        }
                    }

                    // The tail that never reached the flush point is written here.
                    if (updateList.Count > 0)
                    {
                        cdrPersistenceManager.SaveStateLessData<Dorneno.Kcs.ContactHistory.Entities.ContactMoment>(updateList);
                    }
                }
            }
        }

        /// <summary>
        /// Splits a list into consecutive chunks of at most ten, keeping order. For example 23 ids
        /// give ranges 0–9, 10–19 and 20–22; an empty list gives no chunks.
        /// </summary>
        private List<List<string>> SliceList(List<string> taskIdList)
        {
            var sliced = new List<List<string>>();
            for (int i = 0; i < taskIdList.Count; i += 10)
            {
                sliced.Add(taskIdList.GetRange(i, Math.Min(10, taskIdList.Count - i)));
            }

            return sliced;
        }

        /// <summary>
        /// Checks report product names in two stages and first deletes Product and Faq rows whose
        /// id is null. Report products are grouped by ProductId, and the check is found when any
        /// group's first row has an empty Detail. Only if none has, it looks for product ids in
        /// report contact history that have no Product row. In both cases the key is added with an
        /// empty list, because the fix recomputes everything itself.
        /// </summary>
        private Dictionary<EntityFqdn, List<BaseEntity>> CheckCorrectNameProductFAQ()
        {
            Dictionary<EntityFqdn, List<BaseEntity>> correctionDataList = new Dictionary<EntityFqdn, List<BaseEntity>>();

            using (var persistenceManager = new PersistenceManager())
            {
                using (IPersistenceManager reportPersistenceManager = persistenceManager.ReportPersistenceManager())
                {
                    //Remove bad data (will create issues later on) [ProductId is null]
                    var queryString = "delete from Dorneno.Kcs.Reports.Entities.Product p where p.ProductId is null";
                    // These deletes run during the check, not the fix, so merely checking changes
                    // the Report database.
                    var query = reportPersistenceManager.Session.CreateQuery(queryString);
                    query.SetTimeout(-1);
                    query.ExecuteUpdate();

                    queryString = "delete from Dorneno.Kcs.Reports.Entities.Faq f where f.FaqId is null";
                    query = reportPersistenceManager.Session.CreateQuery(queryString);
                    query.SetTimeout(-1);
                    query.ExecuteUpdate();

                    //Products - check Detail is null
                    queryString = "select p from Dorneno.Kcs.Reports.Entities.Product p where p.ProductId is not null";
                    query = reportPersistenceManager.Session.CreateQuery(queryString);

                    //get all products and sources from report
                    query.SetTimeout(-1);
                    // Grouping makes each ProductId one unit: the first row of a group decides
                    // whether the whole group counts as wrong, and the fix later renames every row
                    // in it.
                    var productGroupList = query.List<Dorneno.Kcs.Reports.Entities.Product>().GroupBy(pdc => pdc.ProductId).Select(products => new
                                                                                                                                            {
                                                                                                                                                ProductId = products.Key,
                                                                                                                                                ProductList = products.ToList()
                                                                                                                                            }).ToList();

                    var temporalSourcesList = query.List<Dorneno.Kcs.Reports.Entities.Product>().GroupBy(pdc => pdc.ObjectSource).Select(sources => new
                                                                                                                        {
                                                                                                                            Source = sources.Key
                                                                                                                        }).ToList();

                    List<Dorneno.Kcs.Reports.Entities.Product> tempProductList = new List<Dorneno.Kcs.Reports.Entities.Product>();

                    if (productGroupList != null && productGroupList.Count > 0)
                    {
                        foreach (var productItem in productGroupList)
                        {
                            if (productItem.ProductList != null && productItem.ProductList.Count > 0)
                            {
                                // Only the first row per group is inspected. A group whose first
                                // row has a Detail but whose later rows do not is not counted.
                                if (string.IsNullOrEmpty(((Dorneno.Kcs.Reports.Entities.Product)(productItem.ProductList[0])).Detail))
                                {
                                    tempProductList.Add((Dorneno.Kcs.Reports.Entities.Product)(productItem.ProductList[0]));
                                }
                            }
                        }

                        if (tempProductList.Count > 0)
                        {
                            // The added list is empty, but the key alone makes CheckData report
                            // Failed.
                            correctionDataList.Add(EntityFqdn.Dorneno_Kcs_Reports_Entities_Product, new List<BaseEntity>());
                        }
                    }

                    // The missing-product stage is reached only when no product is wrong, so one
                    // check run reports at most one of the two stages.
                    if (tempProductList.Count == 0)
                    {
                        //Adding missing Products
                        queryString = "select c from Dorneno.Kcs.Reports.Entities.ContactHistory c where c.ProductId <> ''";
                        query = reportPersistenceManager.Session.CreateQuery(queryString);

                        //get all products and sources from report
                        query.SetTimeout(-1);
                        // Contact history rows with an empty ProductId are excluded by the query;
                        // the rest are grouped per ProductId.
                        var contactHistoryGroupList = query.List<Dorneno.Kcs.Reports.Entities.ContactHistory>()
                            .GroupBy(c => c.ProductId)
                            .Select(pdc => new
                            {
                                ContactHistoryProductId = pdc.Key,
                                ContactHistoryPdcList = pdc.ToList()
                            }).ToList();

                        List<string> productIdList = new List<string>();

                        //ADD missing Products to Report products
                        if (productGroupList != null)
                        {
                            foreach (var productItem in productGroupList)
                            {
                                productIdList.Add(productItem.ProductId);
                            }
                        }

                        List<string> contactHistoryProductIdList = new List<string>();

                        foreach (var chProductItem in contactHistoryGroupList)
                        {
                            // A contact history product id that has no group in the Report
                            // products is counted as missing.
                            if (!productIdList.Contains(chProductItem.ContactHistoryProductId))
                            {
                                contactHistoryProductIdList.Add(chProductItem.ContactHistoryProductId);
                            }
                        }

                        if (contactHistoryProductIdList.Count > 0)
                        {
                            // Found missing products are marked with an empty ContactHistory list,
                            // just as wrong products were marked above.
                            correctionDataList.Add(EntityFqdn.ContactHistory, new List<BaseEntity>());
                        }
                    }
                }
            }
            return correctionDataList;
        }

        /// <summary>
        /// Repairs report products in two steps, whichever stage the check reported. First, every
        /// group whose first row has an empty Detail gets a name from GetProductName for that row's
        /// ObjectSource, written to all rows of the group. Then each contact history product id
        /// with no Product row gets a new Product. The new row uses the first source that yields a
        /// real name.
        /// </summary>
        private void FixCorrectNameProductFAQ(DataCorrectionCheckResult dataCorrectionCheckResult)
        {
            if ((object)dataCorrectionCheckResult != null && (object)dataCorrectionCheckResult.CorrectionDataList != null && dataCorrectionCheckResult.CorrectionDataList.Any())
            {
                using (var persistenceManager = new PersistenceManager())
                {
                    using (IPersistenceManager reportPersistenceManager = persistenceManager.ReportPersistenceManager())
                    {
                        //get all products and sources from report
                        string queryString = "select p from Dorneno.Kcs.Reports.Entities.Product p where p.ProductId is not null";
                        var query = reportPersistenceManager.Session.CreateQuery(queryString);
                        query.SetTimeout(-1);
                        // The products are loaded again here, so rows changed since the check are
                        // judged on their current Detail.
                        var temporalProductGroupList = query.List<Dorneno.Kcs.Reports.Entities.Product>()
                            .GroupBy(pdc => pdc.ProductId)
                            .Select(products => new
                            {
                                ProductId = products.Key,
                                ProductList = products.ToList()
                            }).ToList();

                        // The distinct ObjectSource values of existing products are the candidate
                        // sources tried when creating missing products.
                        var temporalSourcesList = query.List<Dorneno.Kcs.Reports.Entities.Product>()
                                    .GroupBy(pdc => pdc.ObjectSource)
                                    .Select(sources => new
                                    {
                                        Source = sources.Key
                                    }).ToList();

                        int wrongProductCount = 0;

                        //FIX wrong Products
                        if (temporalProductGroupList != null && temporalProductGroupList.Count > 0)
                        {
                            foreach (var productItem in temporalProductGroupList)
                            {
                                if (productItem.ProductList != null && productItem.ProductList.Count > 0)
                                {
                                    if (string.IsNullOrEmpty(((Dorneno.Kcs.Reports.Entities.Product)(productItem.ProductList[0])).Detail))
                                    {
                                        wrongProductCount++;
                                    }
                                }
                            }

                            // The counting pass only decides whether the rename pass runs; both
                            // passes test the same first-row condition.
                            if (wrongProductCount > 0)
                            {
                                foreach (var productItem in temporalProductGroupList)
                                {
                                    if (productItem.ProductList != null && productItem.ProductList.Count > 0)
                                    {
                                        if (string.IsNullOrEmpty(((Dorneno.Kcs.Reports.Entities.Product)(productItem.ProductList[0])).Detail))
                                        {
                                            //we have found an error; rebuild product name from source configuration
                                            string correctProductName = GetProductName(productItem.ProductId, ((Dorneno.Kcs.Reports.Entities.Product)(productItem.ProductList[0])).ObjectSource);

                                            // All rows of the group get the same name, even rows
                                            // that already had a Detail. If GetProductName returns
                                            // empty or null, the rows are saved with that empty
                                            // name and the group will be counted again.
                                            foreach (Dorneno.Kcs.Reports.Entities.Product product in productItem.ProductList)
                                            {
                                                product.Detail = correctProductName;
                                                reportPersistenceManager.Save(product);
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        //ADD missing Products
                        queryString = "select c from Dorneno.Kcs.Reports.Entities.ContactHistory c where c.ProductId <> ''";
                        query = reportPersistenceManager.Session.CreateQuery(queryString);
                        query.SetTimeout(-1);
                        // This step always runs, even when the check only reported wrong names.
                        var contactHistoryGroupList = query.List<Dorneno.Kcs.Reports.Entities.ContactHistory>()
                            .GroupBy(c => c.ProductId)
                            .Select(pdc => new
                            {
                                ContactHistoryProductId = pdc.Key,
                                ContactHistoryPdcList = pdc.ToList()
                            }).ToList();

                        List<string> productIdList = new List<string>();

                        if (temporalProductGroupList != null)
                        {
                            foreach (var productItem in temporalProductGroupList)
                            {
                                productIdList.Add(productItem.ProductId);
                            }
                        }

                        List<string> contactHistoryProductIdList = new List<string>();

                        foreach (var chProductItem in contactHistoryGroupList)
                        {
                            if (!productIdList.Contains(chProductItem.ContactHistoryProductId))
                            {
                                contactHistoryProductIdList.Add(chProductItem.ContactHistoryProductId);
                            }
                        }

                        if (contactHistoryProductIdList.Count > 0)
                        {
                            //Create missing Product
                            foreach (var chProductItem in contactHistoryGroupList)
                            {
                                if (contactHistoryProductIdList.Contains(chProductItem.ContactHistoryProductId))
                                {
                                    // Sources are tried in the order the grouping produced them. A
                                    // source whose lookup fails returns empty or the id and is
                                    // skipped.
                                    foreach (string tempSourceKey in temporalSourcesList.Select(b => b.Source))
                                    {
                                        string correctProductName = GetProductName(chProductItem.ContactHistoryProductId, tempSourceKey);

                                        // A name equal to the id is rejected because several
                                        // lookups return the id itself when nothing is found. Only
                                        // a name that actually resolved creates a product.
                                        if (!String.IsNullOrEmpty(correctProductName) && correctProductName != chProductItem.ContactHistoryProductId)
                                        {
                                            // The new row copies the creator and start date of the
                                            // first contact history entry for that product and
                                            // starts with Count 1.
                                            var product = new Dorneno.Kcs.Reports.Entities.Product
                                                          {
                                                              Detail = correctProductName,
                                                              ProductId = chProductItem.ContactHistoryProductId,
                                                              ObjectSource = tempSourceKey,
                                                              UserId = chProductItem.ContactHistoryPdcList[0].CreatedById,
                                                              Count = 1,
                                                              ViewedDate = chProductItem.ContactHistoryPdcList[0].StartDate
                                                          };

                                            reportPersistenceManager.Save(product);
                                            // One product is created per missing id. Without the
                                            // break, every source that resolved a name would add
                                            // another row.
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <returns>product name</returns>
        private string GetProductName(string productId, string productSource)
        {
            // Resolves a product's display name through the lookup for its source. Comparison is
            // case-insensitive because the source is upper-cased. Any exception, such as a missing
            // setting key or an unreachable feed, is logged and leaves the empty default. Sources
            // without a case also return empty.
            string productName = string.Empty;

            try
            {
                // Settings are read before the switch for every source, including ones that have
                // no case below.
                IDictionary<string, string> handlerSettings = Dorneno.Kcs.Configuration.ConfigurationSettings.GetSettingsForHandler(productSource);
                // DrupalCms1, SimSearch1-3, GXinternal, RedKiwi and WordPress from Sources have no
                // case here, so products from them always get an empty name.
                switch (productSource.ToUpper())
                {
                    case "DORNENO.KCS.PRODUCTS.DRUPALCMS":
                        // The whole feed is downloaded once per helper instance and cached in
                        // _drupalProducts; later ids are looked up in memory.
                        if (_drupalProducts == null)
                        {
                            _drupalProducts = GetDrupalProductNames(handlerSettings);
                        }
                        // TryGetValue sets productName to null when the id is absent, so this
                        // source returns null rather than empty for an unknown product.
                        if (_drupalProducts != null)
                            _drupalProducts.TryGetValue(productId, out productName);

                        break;
                    case "DORNENO.KCS.PRODUCTS.GXPUBLIC":
                        productName = GetGXPublicProductNames(productId, handlerSettings);
                        break;
                    case "DORNENO.KCS.PRODUCTS.JALDETRO":
                        productName = GetJaldetroProductName(productId, handlerSettings);
                        break;
                    case "DORNENO.KCS.PRODUCTS.IXPERION":
                        productName = GetIxperionProductNames(productId, handlerSettings);
                        break;
                    case "DORNENO.KCS.PRODUCTS.SAMENWERKENDECATALOGI":
                        productName = GetSamenwerkendeCatalogiProductNames(productId, handlerSettings);
                        break;
                    case "DORNENO.KCS.PRODUCTS.SDUVIND":
                        productName = GetSduVindProductName(productId, handlerSettings);
                        break;
                    case "DORNENO.KCS.PRODUCTS.SIMSEARCH":
                        productName = GetSimSearchProductName(productId, handlerSettings);
                        break;
                    case "DORNENO.KCS.PRODUCTS.SIMSITE":
                        productName = GetSimSiteProductName(productId, handlerSettings);
                        break;
                    // The three Typo3 source names share one lookup and differ only in the
                    // settings read for each.
                    case "DORNENO.KCS.PRODUCTS.TYPO3":
                    case "DORNENO.KCS.PRODUCTS.TYPO31":
                    case "DORNENO.KCS.PRODUCTS.TYPO32":
                        productName = GetTypo3ProductName(productId, handlerSettings);
                        break;
                }
            }
            catch (Exception e)
            {
                // Only the message is logged; the caller receives whatever productName held when
                // the exception was thrown, normally the empty default.
                WriteLog("ERROR", e.Message);
            }

            return productName;
        }

        /// <summary>
        /// Downloads the whole product feed from the BASEURL setting and maps each product's id to
        /// its title. Without BASEURL, or with an empty response, the result is an empty
        /// dictionary. For each p:scproduct node the id comes from p:productID under the third
        /// child of its first child, and the title from dcterms:title under the first child of that
        /// first child. Products lacking either part are stored with an empty id or name.
        /// </summary>
        private Dictionary<string, string> GetDrupalProductNames(IDictionary<string, string> handlerSettings)
        {
            string url;
            string userName;
            string password;
            Dictionary<string, string> drupalProducts = new Dictionary<string, string>();

            // Credentials and the certificate callback are applied only for https URLs. A plain
            // http request is sent without authentication.
            if (handlerSettings.TryGetValue("BASEURL", out url))
            {
                bool isSSLPage = url.StartsWith("https", StringComparison.OrdinalIgnoreCase);
                string strXml;
                using (var webClient = new KcsWebClient())
                {
                    if (isSSLPage)
                    {
                        IgnoreCertification();
                        if (handlerSettings.TryGetValue("USERNAME", out userName) &&
                            handlerSettings.TryGetValue("PASSWORD", out password))
                        {
                            webClient.NetworkAuthentication(userName, password);
                        }
                    }

                    // A download error is not caught here; it reaches GetProductName, which logs
                    // it and leaves the cache null.
                    strXml = webClient.DownloadString(url);
                }

                if (!string.IsNullOrEmpty(strXml))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(strXml);

                    XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
                    nsmgr.AddNamespace("p", "http://standaarden.overheid.nl/product/terms/");
                    nsmgr.AddNamespace("dcterms", "http://purl.org/dc/terms/");
                    nsmgr.AddNamespace("overheid", "http://standaarden.overheid.nl/owms/terms/");
                    // The "p" prefix must match the namespace registered above, or SelectNodes
                    // finds nothing and the dictionary stays empty.
                    XmlNodeList productNodelist = doc.SelectNodes("//p:scproduct", nsmgr);

                    if (productNodelist != null)
                    {
                        if (productNodelist.Count > 0)
                        {
                            foreach (XmlNode node in productNodelist)
                            {
                                if (node != null && node.HasChildNodes && node.ChildNodes != null && node.ChildNodes.Count > 0)
                                {
                                    string name = "";
                                    string id = "";

                                    if (node.ChildNodes[0] != null && node.ChildNodes[0].HasChildNodes && node.ChildNodes[0].ChildNodes != null && node.ChildNodes[0].ChildNodes.Count > 0)
                                    {
                                        XmlNodeList metaNodes = node.ChildNodes[0].ChildNodes;

                                        if (metaNodes != null && metaNodes.Count > 0)
                                        {
                                            // The id sits in the third meta child, so a meta block
                                            // with two or fewer children gives the product an
                                            // empty id.
                                            if (metaNodes.Count > 2)
                                            {
                                                var node2 = metaNodes[2];
                                                if (node2 != null)
                                                {
                                                    var node3 = node2.SelectSingleNode("p:productID", nsmgr);
                                                    if (node3 != null)
                                                    {
                                                        id = node3.InnerText;
                                                    }
                                                }
                                            }


                                            // The title is read from the first meta child
                                            // independently of the id, so a product can get a
                                            // title with an empty id or the reverse.
                                            var node0 = metaNodes[0];
                                            if (node0 != null)
                                            {
                                                var node4 = node0.SelectSingleNode("dcterms:title", nsmgr);
                                                if (node4 != null)
                                                {
                                                    name = node4.InnerText;
                                                }
                                            }
                                        }
                                    }

                                    // Dictionary.Add throws on a second product with the same id,
                                    // including a second one with an empty id. GetProductName then
                                    // logs the error and the cache stays null.
                                    drupalProducts.Add(id, name);
                                }
                            }
                        }
                    }
                }
            }
            return drupalProducts;
        }

        /// <summary>
        /// Registers ValidateServerCertificate as the process-wide certificate callback. Removing
        /// the delegate before adding it keeps exactly one registration however often this runs,
        /// because removing an absent delegate does nothing.
        /// </summary>
        private void IgnoreCertification()
        {
            System.Net.ServicePointManager.ServerCertificateValidationCallback -= ValidateServerCertificate;
            System.Net.ServicePointManager.ServerCertificateValidationCallback += ValidateServerCertificate;
        }

        /// <summary>
        /// Accepts a certificate only when the platform reported no policy errors, so any name
        /// mismatch or chain problem still fails the request.
        /// </summary>
        private static bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        private string GetGreenValleyProductName(string Id, IDictionary<string, string> HandlerSettings)
        {
            string productName = Id;

            using (KcsWebClient kcsWebClient = new KcsWebClient())
            {
                kcsWebClient.NetworkAuthentication(HandlerSettings["LOGINNAME"], HandlerSettings["PASSWORD"]);

                string url = HandlerSettings["XMLURL"].Replace("%ID%", Id);
                string strXml = kcsWebClient.DownloadString(url);

                XmlDocument doc = new XmlDocument();

                if (!string.IsNullOrEmpty(strXml))
                {
                    doc.LoadXml(strXml);
                    if (doc != null)
                    {
                        XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
                        nsmgr.AddNamespace("atom", "http://www.w3.org/2005/Atom");
                        nsmgr.AddNamespace("os", "http://a9.com/-/spec/opensearch/1.1/");

                        productName = GetXpathString(doc.DocumentElement, "meta/objectname", nsmgr);
                    }
                }
            }

            return productName;
        }

        /// <summary>
        /// Fetches one product's XML from the XMLURL setting, with "%ID%" replaced by the id, and
        /// returns the text of the root's title child. It returns the id when the response is
        /// empty. It returns an empty string when the document has no title element.
        /// </summary>
        private string GetGXPublicProductNames(string Id, IDictionary<string, string> HandlerSettings)
        {
            string productName = Id;
            using (KcsWebClient kcsWebClient = new KcsWebClient())
            {
                // A missing XMLURL setting throws KeyNotFoundException, which GetProductName
                // catches and logs.
                string url = HandlerSettings["XMLURL"].Replace("%ID%", Id);
                string strXml = kcsWebClient.DownloadString(url);

                XmlDocument doc = new XmlDocument();

                if (!string.IsNullOrEmpty(strXml))
                {
                    doc.LoadXml(strXml);
                    if (doc != null)
                    {
                        XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
                        nsmgr.AddNamespace("atom", "http://www.w3.org/2005/Atom");
                        nsmgr.AddNamespace("os", "http://a9.com/-/spec/opensearch/1.1/");

                        // The namespace manager is passed but the path has no prefix, so only an
                        // unqualified title element directly under the root matches.
                        productName = GetXpathString(doc.DocumentElement, "title", nsmgr);
                    }
                }
            }

            return productName;
        }

        /// <summary>
        /// Looks the product up through ServiceSingleton and returns its Name, or the id when no
        /// entity comes back. Credentials and service address are copied into the singleton only on
        /// the first call in the process, so later calls reuse them even if the settings differ.
        /// PRODUCTTABSETTINGS is written on every call.
        /// </summary>
        private string GetJaldetroProductName(string Id, IDictionary<string, string> HandlerSettings)
        {
            string productName = Id;

            // After SingletonInit is set, changes to USERNAME, PASSWORD, APPLICATIONID or
            // WEBSERVICEURL have no effect until the process restarts.
            if (!ServiceSingleton.SingletonInit)
            {
                ServiceSingleton.UserName = HandlerSettings["USERNAME"];
                ServiceSingleton.AppId = HandlerSettings["APPLICATIONID"];
                ServiceSingleton.ServiceUrl = HandlerSettings["WEBSERVICEURL"];
                ServiceSingleton.Password = HandlerSettings["PASSWORD"];
                ServiceSingleton.SingletonInit = true;
            }

            ServiceSingleton.ProductTabsConfiguration = HandlerSettings["PRODUCTTABSETTINGS"];

            EntityTO product = ServiceSingleton.GetEntity(Id);

            if (product != null)
            {
                productName = product.Name;
            }

            return productName;
        }

        /// <summary>
        /// Returns the inner text of the first node matching the XPath relative to node, or an
        /// empty string when nothing matches. This overload cannot resolve prefixed names; the next
        /// one takes a namespace manager for that.
        /// </summary>
        private string GetXpathString(XmlNode node, string xPathQuery)
        {
            string text = string.Empty;
            var dcTitleNode = node.SelectSingleNode(xPathQuery);
            if (dcTitleNode != null)
            {
                text = dcTitleNode.InnerText;
            }
            return text;
        }

        /// <summary>
        /// Same as the overload above, but prefixes in the query are resolved through nsm. An
        /// unregistered prefix makes SelectSingleNode throw.
        /// </summary>
        private string GetXpathString(XmlNode node, string xPathQuery, XmlNamespaceManager nsm)
        {
            string text = string.Empty;
            var dcTitleNode = node.SelectSingleNode(xPathQuery, nsm);
            if (dcTitleNode != null)
            {
                text = dcTitleNode.InnerText;
            }
            return text;
        }

        /// <summary>
        /// Fetches the product XML from XMLURL with "%ID%" replaced and returns the root's titel
        /// child. It returns the id for an empty response and an empty string when titel is absent.
        /// </summary>
        private string GetIxperionProductNames(string Id, IDictionary<string, string> HandlerSettings)
        {
            string productName = Id;
            using (KcsWebClient kcsWebClient = new KcsWebClient())
            {
                string url = HandlerSettings["XMLURL"].Replace("%ID%", Id);
                string strXml = kcsWebClient.DownloadString(url);

                XmlDocument doc = new XmlDocument();

                if (!string.IsNullOrEmpty(strXml))
                {
                    doc.LoadXml(strXml);

                    if (doc != null)
                    {
                        productName = GetStringValue(doc.DocumentElement, "titel");
                    }
                }
            }

            return productName;
        }

        private static string GetStringValue(XmlNode xn, string xpath)
        {
            XmlNode xnSub = xn.SelectSingleNode(xpath);
            if (xnSub != null)
            {
                // An attribute's InnerText and Value are normally the same; the explicit branch
                // makes the attribute case return Value.
                if (xnSub.NodeType != XmlNodeType.Attribute)
                {
                    return xnSub.InnerText;
                }
                else
                {
                    return xnSub.Value;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Fetches the product XML from XMLURL and reads dcterms:title from
        /// overheidproduct:meta/overheidproduct:owmskern of the first scproduct node. The id is
        /// kept as the result when the response is empty or that path does not exist. An owmskern
        /// without a title gives an empty string.
        /// </summary>
        private string GetSamenwerkendeCatalogiProductNames(string Id, IDictionary<string, string> HandlerSettings)
        {
            string productName = Id;
            using (KcsWebClient kcsWebClient = new KcsWebClient())
            {
                string url = HandlerSettings["XMLURL"].Replace("%ID%", Id);
                string strXml = kcsWebClient.DownloadString(url);

                if (!string.IsNullOrEmpty(strXml))
                {
                    // The euro sign is replaced by its numeric character reference before parsing,
                    // so it reaches the XML parser as a reference rather than as the raw
                    // character.
                    strXml = strXml.Replace("€", "&#8364;");

                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(strXml);

                    XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
                    nsmgr.AddNamespace("overheidproduct", "http://standaarden.overheid.nl/product/terms/");
                    nsmgr.AddNamespace("dcterms", "http://purl.org/dc/terms/");
                    nsmgr.AddNamespace("overheid", "http://standaarden.overheid.nl/owms/terms/");
                    // The leading '//' searches the whole document, so the first scproduct at any
                    // depth is used.
                    XmlNode ctxproduct = doc.SelectSingleNode("//overheidproduct:scproduct", nsmgr);

                    if (ctxproduct != null)
                    {
                        var ctxkern = ctxproduct.SelectSingleNode("overheidproduct:meta/overheidproduct:owmskern", nsmgr);

                        if (ctxkern != null)
                        {
                            productName = GetXpathString(ctxkern, "dcterms:title", nsmgr);
                        }
                    }
                }
            }

            return productName;
        }

        /// <summary>
        /// Builds the product request from fixed parts, with the ACCOUNT_ID and
        /// PRODUCT_COLLECTION_ID settings and the id appended as query values. It returns the name
        /// child of page/product, or the id when the response is empty or the name is missing.
        /// </summary>
        private string GetSduVindProductName(string Id, IDictionary<string, string> HandlerSettings)
        {
            string productName = Id;
            using (KcsWebClient kcsWebClient = new KcsWebClient())
            {
                // The invariant culture only affects formatting of the written values; all parts
                // written here are already strings.
                StringWriter sw = new StringWriter(CultureInfo.InvariantCulture);
                kcsWebClient.AddWebHeaderCollectionPart(string.Empty);
                sw.Write("http://xml.sduconnect.nl/product.xml");
                sw.Write("?account_id=");
                sw.Write(HandlerSettings["ACCOUNT_ID"]);
                sw.Write("&view=product");
                sw.Write("&product_id=");
                sw.Write(Id);
                sw.Write("&product_collection_id=");
                sw.Write(HandlerSettings["PRODUCT_COLLECTION_ID"]);

                string strXml = kcsWebClient.DownloadString(sw.ToString());

                XmlDocument doc = new XmlDocument();

                if (!string.IsNullOrEmpty(strXml))
                {
                    doc.LoadXml(strXml);
                    XmlNode node = doc.SelectSingleNode("page/product");

                    if (node != null)
                    {
                        // A product node without a name child keeps the id as the name instead of
                        // becoming empty.
                        productName = (node.SelectSingleNode("name") != null) ? node.SelectSingleNode("name").InnerText : Id;
                    }
                }
            }

            return productName;
        }

        /// <summary>
        /// Fetches an Atom/OpenSearch feed from XMLURL with "%ID%" and "%customerid%" replaced. It
        /// returns the title of the first entry. The default is empty rather than the id, so an
        /// unresolved lookup is rejected by the name check in FixCorrectNameProductFAQ.
        /// </summary>
        private string GetSimSiteProductName(string Id, IDictionary<string, string> HandlerSettings)
        {
            // Starting empty means a failed lookup gives "", which GetProductName passes on
            // unchanged.
            string productName = string.Empty;

            using (KcsWebClient kcsWebClient = new KcsWebClient())
            {
                string url = HandlerSettings["XMLURL"].Replace("%ID%", Id);
                url = url.Replace("%customerid%", HandlerSettings["CUSTOMERID"]);

                string strXml = kcsWebClient.DownloadString(url);

                if (!string.IsNullOrEmpty(strXml))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(strXml);

                    XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
                    nsmgr.AddNamespace("atom", "http://www.w3.org/2005/Atom");
                    nsmgr.AddNamespace("os", "http://a9.com/-/spec/opensearch/1.1/");

                    XmlNode totalResults = doc.SelectSingleNode("atom:feed/os:totalResults", nsmgr);
                    XmlNode startIndex = doc.SelectSingleNode("atom:feed/os:startIndex", nsmgr);
                    XmlNode itemsPerPage = doc.SelectSingleNode("atom:feed/os:itemsPerPage", nsmgr);

                    // The entry is read only when the feed has all three OpenSearch paging
                    // elements; a feed missing any of them gives an empty name.
                    if (totalResults != null && startIndex != null && itemsPerPage != null)
                    {
                        XmlNodeList feeds = doc.SelectNodes("atom:feed/atom:entry", nsmgr);

                        if (feeds != null && feeds.Count > 0)
                        {
                            productName = GetXpathString(feeds[0], "atom:title", nsmgr);
                        }
                    }
                }
            }

            return productName;
        }

        /// <summary>
        /// Fetches the product XML from XMLURL with "%ID%" replaced and returns the root's name
        /// child. It returns an empty string, not the id, when the response is empty or the element
        /// is missing.
        /// </summary>
        private string GetTypo3ProductName(string Id, IDictionary<string, string> HandlerSettings)
        {
            string productName = string.Empty;
            using (KcsWebClient kcsWebClient = new KcsWebClient())
            {
                string url = HandlerSettings["XMLURL"].Replace("%ID%", Id);
                string strXml = kcsWebClient.DownloadString(url);

                if (!string.IsNullOrEmpty(strXml))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(strXml);

                    // The unprefixed overload is used, so a name element in a default namespace
                    // would not match.
                    productName = GetXpathString(doc.DocumentElement, "name");
                }
            }

            return productName;
        }

        /// <summary>
        /// Queries the OPENSEARCHURL setting with "%q%" replaced by the id. It loads the returned
        /// HTML with HtmlAgilityPack and takes the text of the first link inside the results list.
        /// The id is returned when no such link exists.
        /// </summary>
        private string GetSimSearchProductName(string Id, IDictionary<string, string> HandlerSettings)
        {
            string productName = Id;

            using (KcsWebClient kcsWebClient = new KcsWebClient())
            {
                kcsWebClient.AddWebHeaderCollectionPart(string.Empty);

                // create HTTPUrl
                string replace = "%q%";
                // Convert.ToString turns a null setting value into an empty string, which the next
                // test then skips. A missing key still throws KeyNotFoundException.
                string url = Convert.ToString(HandlerSettings["OPENSEARCHURL"]).Replace(replace, Id);
                if (!string.IsNullOrEmpty(url))
                {

                    // download HTML content from site
                    WebRequest myWebRequest = WebRequest.Create(url);

                    // For https addresses the static callback of the Core KcsWebClient is
                    // registered, not this class's IgnoreCertification.
                    if (url.StartsWith("https", StringComparison.OrdinalIgnoreCase))
                    {
                        // The callback is registered after the request object is created but
                        // before GetResponse, which is when the connection is made.
                        Dorneno.Kcs.Core.Global.KcsWebClient.IgnoreCertification();
                    }

                    string content;
                    using (WebResponse myWebResponse = myWebRequest.GetResponse())
                    {
                        content = new StreamReader(myWebResponse.GetResponseStream()).ReadToEnd();
                    }

                    // load the content into the document
                    HtmlDocument htmlDocument = new HtmlDocument();
                    htmlDocument.LoadHtml(content);

                    // The match needs the class attribute to be exactly "searchresults
                    // results_left"; another order or extra classes do not match.
                    HtmlNode htmlStartPageUrl = htmlDocument.DocumentNode.SelectSingleNode("//ul[@class='searchresults results_left']//a");

                    if (htmlStartPageUrl != null)
                    {
                        productName = htmlStartPageUrl.InnerText;
                    }
                }
            }

            return productName;
        }

        /// <summary>
        /// Checks manual links in two stages in the Native store. First it lists every
        /// EntityLinkDetail whose ObjectData does not contain "BaseDto". Only if there are none, it
        /// counts EntityLink rows that repeat the same SourceId and TargetId. Both stages report
        /// under the EntityLinkDetail key, the second one with an empty list.
        /// </summary>
        private Dictionary<EntityFqdn, List<BaseEntity>> CheckCorrectManualLinkUnlink()
        {
            Dictionary<EntityFqdn, List<BaseEntity>> correctionDataList = new Dictionary<EntityFqdn, List<BaseEntity>>();

            using (var persistenceManager = new PersistenceManager())
            {
                using (IPersistenceManager nativePersistenceManager = persistenceManager.NativePersistenceManager())
                {
                    //EntityLinkDetail
                    string queryString = "select eld from Dorneno.Kcs.Core.Entities.EntityLinkDetail eld where eld.ObjectData not like :predicate";
                    var query = nativePersistenceManager.Session.CreateQuery(queryString);
                    // Rows with a null ObjectData are not listed, because NOT LIKE against null is
                    // not true in SQL.
                    query.SetParameter("predicate", "%BaseDto%");
                    query.SetTimeout(-1);
                    var entityLinkDetailList = query.List<EntityLinkDetail>().ToList();

                    // When old-format details exist, the duplicate count is skipped for this run,
                    // although the fix still removes duplicates.
                    if (entityLinkDetailList != null && entityLinkDetailList.Count > 0)
                    {
                        correctionDataList.Add(EntityFqdn.Dorneno_Kcs_Core_Entities_EntityLinkDetail, entityLinkDetailList.ToList<BaseEntity>());
                    }
                    else
                    {
                        //EntityLink duplicate/old entries
                        queryString = "select el from Dorneno.Kcs.Core.Entities.EntityLink el";
                        query = nativePersistenceManager.Session.CreateQuery(queryString);
                        query.SetTimeout(-1);
                        // Every link is loaded and grouped in memory by its source and target
                        // pair.
                        var entityLinkGroupListWithDuplicatesList = query.List<EntityLink>()
                            .GroupBy(link => new
                            {
                                link.SourceId,
                                link.TargetId
                            })
                            .Select(duplicates => new
                            {
                                duplicates.Key,
                                duplicateList = duplicates.ToList()
                            }).ToList();

                        //determine count
                        int totalDuplicateCount = 0;
                        foreach (var duplicates in entityLinkGroupListWithDuplicatesList)
                        {
                            if (duplicates.duplicateList.Count > 1)
                            {
                                // Each group adds its size minus one. For example groups of 3, 1
                                // and 2 links give 2 + 0 + 1 = 3 duplicates.
                                totalDuplicateCount = totalDuplicateCount + duplicates.duplicateList.Count - 1;
                            }
                        }

                        if (totalDuplicateCount > 0)
                        {
                            // An empty list under this key still makes the result Failed. The fix
                            // then skips the detail rewrite because the list has no items.
                            correctionDataList.Add(EntityFqdn.Dorneno_Kcs_Core_Entities_EntityLinkDetail, new List<BaseEntity>());
                        }
                    }
                }
            }
            return correctionDataList;
        }

        /// <summary>
        /// Removes outdated duplicate links, then rewrites each listed link detail's XML into a
        /// serialized partial BaseDto. Duplicates are found again from the current table, not taken
        /// from the check result. The detail step uses the check's list and requires its
        /// EntityLinkDetail key, which this check always uses.
        /// </summary>
        private void FixCorrectManualLinkUnlink(DataCorrectionCheckResult dataCorrectionCheckResult)
        {
            if ((object)dataCorrectionCheckResult != null && (object)dataCorrectionCheckResult.CorrectionDataList != null && dataCorrectionCheckResult.CorrectionDataList.Any())
            {
                using (var persistenceManager = new PersistenceManager())
                {
                    using (IPersistenceManager nativePersistenceManager = persistenceManager.NativePersistenceManager())
                    {
                        //EntityLink duplicate/old entries
                        string queryString = "select el from Dorneno.Kcs.Core.Entities.EntityLink el";
                        var query = nativePersistenceManager.Session.CreateQuery(queryString);
                        query.SetTimeout(-1);
                        // This grouping repeats the check's grouping, so the fix removes
                        // duplicates even when the check stopped at its first stage.
                        var entityLinkGroupListWithDuplicatesList = query.List<EntityLink>()
                            .GroupBy(link => new
                            {
                                link.SourceId,
                                link.TargetId
                            })
                            .Select(duplicates => new
                            {
                                duplicates.Key,
                                duplicateList = duplicates.ToList()
                            }).ToList();

                        //determine count
                        int totalDuplicateCount = 0;
                        foreach (var duplicates in entityLinkGroupListWithDuplicatesList)
                        {
                            if (duplicates.duplicateList.Count > 1)
                            {
                                totalDuplicateCount = totalDuplicateCount + duplicates.duplicateList.Count - 1;
                            }
                        }

                        if (totalDuplicateCount > 0)
                        {
                            //Fix Duplicates
                            foreach (var duplicates in entityLinkGroupListWithDuplicatesList)
                            {
                                if (duplicates.duplicateList.Count > 1)
                                {
                                    // Within a group only rows older than the newest
                                    // LastChangedDate are removed. Rows that share the newest time
                                    // all stay. For example dates 1, 2 and 2 delete one row and
                                    // keep two.
                                    var latestTimestamp = duplicates.duplicateList.OrderByDescending(d => d.LastChangedDate).First().LastChangedDate;

                                    List<string> outDatedLinkIdList = duplicates.duplicateList.Where(l => l.LastChangedDate < latestTimestamp).ToList().Select(entity => entity.Id).ToList<string>();

                                    // Deletes run in chunks of ten ids through a bulk HQL delete,
                                    // which goes straight to the database.
                                    foreach (List<string> partLinkIdList in SliceList(outDatedLinkIdList))
                                    {
                                        queryString = "delete from Dorneno.Kcs.Core.Entities.EntityLink where EntityLinkId in (:LinkIdList)";
                                        var deleteQuery = nativePersistenceManager.Session.CreateQuery(queryString);
                                        deleteQuery.SetParameterList("LinkIdList", partLinkIdList);
                                        deleteQuery.SetTimeout(-1);
                                        deleteQuery.ExecuteUpdate();
                                    }
                                }
                            }
                        }

                        //Fix EntityLinkDetail
                        if (dataCorrectionCheckResult.CorrectionDataList[EntityFqdn.Dorneno_Kcs_Core_Entities_EntityLinkDetail].Count > 0)
                        {
                            // Each entry must be an EntityLinkDetail; the foreach casts every item
                            // and throws on any other type.
                            foreach (EntityLinkDetail eld in dataCorrectionCheckResult.CorrectionDataList[EntityFqdn.Dorneno_Kcs_Core_Entities_EntityLinkDetail])
                            {
                                if (!String.IsNullOrEmpty(eld.ObjectData))
                                {
                                    XmlDocument doc = new XmlDocument();
                                    // ObjectData that is not well-formed XML throws here, and
                                    // FixData passes the exception to its caller.
                                    doc.LoadXml(eld.ObjectData);
                                    BaseDto baseDto = new BaseDto();

                                    var objectSource = GetXpathString(doc.DocumentElement, "ObjectSource");
                                    // An ObjectSource listed in Sources is replaced by its new
                                    // name; an unknown or empty one is copied over as it is.
                                    if (!String.IsNullOrEmpty(objectSource) && Sources.ContainsKey(objectSource))
                                    {
                                        Sources.TryGetValue(objectSource, out baseDto.ObjectSource);
                                    }
                                    else
                                    {
                                        baseDto.ObjectSource = objectSource;
                                    }
                                    baseDto.Id = GetXpathString(doc.DocumentElement, "Id");
                                    // When the stored XML has no StringRepresentation, the Id is
                                    // used as the display text.
                                    baseDto.StringRepresentation = (String.IsNullOrEmpty(GetXpathString(doc.DocumentElement, "StringRepresentation")) ? baseDto.Id : GetXpathString(doc.DocumentElement, "StringRepresentation"));
                                    // The detail is marked partial because it keeps only source,
                                    // id and display text, not the whole object.
                                    baseDto.Partial = true;
                                    // The new serialized text contains "BaseDto", so the check's
                                    // NOT LIKE query no longer lists this detail.
                                    eld.ObjectData = ObjectSerializer.SerializeToString(baseDto);

                                    nativePersistenceManager.Save(eld);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lists every notification message that is not the one with the smallest Id among messages
        /// of the same note, so exactly one message per note is left out. For example a note with
        /// messages a &lt; b &lt; c lists b and c. The result is stored under the Note key.
        /// </summary>
        private Dictionary<EntityFqdn, List<BaseEntity>> CheckCorrectMessageNotification()
        {
            Dictionary<EntityFqdn, List<BaseEntity>> correctionDataList = new Dictionary<EntityFqdn, List<BaseEntity>>();

            using (var persistenceManager = new PersistenceManager())
            {
                using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                {
                    //Notification message duplicates
                    var queryString = "select nm FROM Dorneno.Kcs.Notes.Entities.NotificationMessageEntity nm WHERE nm.Id NOT IN(SELECT MIN(nm.Id) FROM Dorneno.Kcs.Notes.Entities.NotificationMessageEntity nm GROUP BY nm.NoteEntity.Id)";
                    // The grouping happens in the subquery on the database, so the whole table is
                    // not loaded to find the survivors.
                    var query = cdrPersistenceManager.Session.CreateQuery(queryString);
                    query.SetTimeout(-1);
                    var notificationMessageList = query.List<NotificationMessageEntity>();

                    if (notificationMessageList != null && notificationMessageList.Count > 0)
                    {
                        correctionDataList.Add(EntityFqdn.Note, notificationMessageList.ToList<BaseEntity>());
                    }
                }
            }
            return correctionDataList;
        }

        /// <summary>
        /// Deletes every message the check listed, one Delete call per entity, through a new Cdr
        /// session. The smallest-Id message of each note is never in the list, so it survives.
        /// </summary>
        private void FixCorrectMessageNotification(DataCorrectionCheckResult dataCorrectionCheckResult)
        {
            if ((object)dataCorrectionCheckResult != null && (object)dataCorrectionCheckResult.CorrectionDataList != null && dataCorrectionCheckResult.CorrectionDataList.Any())
            {
                using (var persistenceManager = new PersistenceManager())
                {
                    using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                    {
                        // Requires the Note key from the check result; a result without it throws
                        // KeyNotFoundException.
                        foreach (var entity in dataCorrectionCheckResult.CorrectionDataList[EntityFqdn.Note])
                        {
                            var notificationMessageEntity = (NotificationMessageEntity)entity;

                            cdrPersistenceManager.Delete(notificationMessageEntity);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Finds the Native application setting whose key, upper-cased, is QUICKLINKSETTINGS. It is
        /// reported only when the first such row has a non-empty value. After a successful fix the
        /// value is empty, so the check reports Success.
        /// </summary>
        private Dictionary<EntityFqdn, List<BaseEntity>> CheckConvertQuickLinkToLink()
        {
            Dictionary<EntityFqdn, List<BaseEntity>> correctionDataList = new Dictionary<EntityFqdn, List<BaseEntity>>();

            using (var persistenceManager = new PersistenceManager())
            {
                using (IPersistenceManager nativePersistenceManager = persistenceManager.NativePersistenceManager())
                {
                    //Retrieve setting with Quick Link configuration
                    var queryString = "SELECT a FROM Dorneno.Kcs.Configuration.Entities.ApplicationSetting a WHERE upper(a.Key) = :Key";
                    var query = nativePersistenceManager.Session.CreateQuery(queryString);
                    query.SetParameter("Key", "QUICKLINKSETTINGS");
                    query.SetTimeout(-1);
                    var quickLinkList = query.List<ApplicationSetting>();

                    // Only the first matching row's value is tested, and only the first is used by
                    // the fix.
                    if (quickLinkList != null && quickLinkList.Count > 0 && !string.IsNullOrEmpty(quickLinkList[0].Value))
                    {
                        correctionDataList.Add(EntityFqdn.ApplicationSetting, quickLinkList.ToList<BaseEntity>());
                    }
                }
            }

            return correctionDataList;
        }

        /// <summary>
        /// Turns each QuickLink element in the stored setting into a Link row in Cdr, then clears
        /// the setting in Native. The setting text must have no XML attributes or entity
        /// references. Every '=' and '&amp;' is replaced with a placeholder before parsing, which
        /// would break both. Each QuickLink needs Url and Title children, or the element access
        /// throws.
        /// </summary>
        private void FixConvertQuickLinkToLink(DataCorrectionCheckResult dataCorrectionCheckResult)
        {
            if ((object)dataCorrectionCheckResult != null && (object)dataCorrectionCheckResult.CorrectionDataList != null && dataCorrectionCheckResult.CorrectionDataList.Any())
            {
                // The 'as' cast gives null for an unexpected entity type, and the method then does
                // nothing.
                ApplicationSetting quickLinkApplicationSetting = dataCorrectionCheckResult.CorrectionDataList[EntityFqdn.ApplicationSetting][0] as ApplicationSetting;

                if (quickLinkApplicationSetting != null)
                {
                    // The placeholders keep raw '&' characters in URLs from failing the XML parse.
                    // Descendants finds QuickLink elements at any depth.
                    var quickLinkContainerSetting = XDocument.Parse(quickLinkApplicationSetting.Value.Replace("=", XML_SYMBOL_EQUAL).Replace("+", XML_SYMBOL_PLUS).Replace("&", XML_SYMBOL_AND)).Descendants("QuickLink");

                    if (quickLinkContainerSetting != null && quickLinkContainerSetting.Count() > 0)
                    {
                        using (var persistenceManager = new PersistenceManager())
                        {
                            using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                            {
                                foreach (XElement quickLinkSetting in quickLinkContainerSetting)
                                {
                                    // Placeholders are restored only in the Url; a Title keeps any
                                    // placeholder text in place of '&', '=' or '+'.
                                    string quickLinkUrl = quickLinkSetting.Element("Url").Value.Replace(XML_SYMBOL_EQUAL, "=").Replace(XML_SYMBOL_PLUS, "+").Replace(XML_SYMBOL_AND, "&");

                                    quickLinkUrl = !quickLinkUrl.StartsWith("http", StringComparison.OrdinalIgnoreCase) ? "http://" + quickLinkUrl : quickLinkUrl;

                                    // Each link is created with a fixed creator id taken from the
                                    // literal below, the current local time and ShowOnDashboard
                                    // set.
                                    Dorneno.Kcs.Links.Entities.Link link = new Dorneno.Kcs.Links.Entities.Link
                                                            {
                                                                Title = quickLinkSetting.Element("Title").Value,
                                                                Description = string.Empty,
                                                                Url = quickLinkUrl,
                                                                CreatedById = "ac47b52f48d749168362245833f47307",
                                                                LastChangedDate = DateTime.Now,
                                                                ShowOnDashboard = true
                                                            };

                                    cdrPersistenceManager.Save(link);
                                }

                                //Clear setting
                                using (IPersistenceManager nativePersistenceManager = persistenceManager.NativePersistenceManager())
                                {
                                    // The setting is cleared only after all links are saved. If
                                    // the loop throws, the setting keeps its value and the check
                                    // still reports it.
                                    quickLinkApplicationSetting.Value = string.Empty;
                                    nativePersistenceManager.Save(quickLinkApplicationSetting);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Finds the DEFAULTQUESTIONS and DEFAULTANSWERS variables under the contact history Cdr
        /// namespace, matched case-insensitively. It reports them together when the first returned
        /// row has a value.
        /// </summary>
        private Dictionary<EntityFqdn, List<BaseEntity>> CheckConvertQuestionAnswerToXml()
        {
            Dictionary<EntityFqdn, List<BaseEntity>> correctionDataList = new Dictionary<EntityFqdn, List<BaseEntity>>();

            using (var persistenceManager = new PersistenceManager())
            {
                using (IPersistenceManager nativePersistenceManager = persistenceManager.NativePersistenceManager())
                {
                    //Retrieve setting with Default Questions & Answers configuration
                    var queryString = "SELECT c FROM Dorneno.Kcs.Configuration.Entities.ConfigurationVariable c WHERE upper(c.NamespaceFqdn)=:Fqdn and upper(c.Name)  in (:Names)";
                    var query = nativePersistenceManager.Session.CreateQuery(queryString);
                    query.SetParameter("Fqdn", "DORNENO.KCS.CONTACTHISTORY.CDR");
                    // Names are matched upper-cased, so stored names in any case are found.
                    query.SetParameterList("Names", new[] { "DEFAULTQUESTIONS", "DEFAULTANSWERS" });
                    query.SetTimeout(-1);
                    var questionsAndanswersList = query.List<ConfigurationVariable>();

                    // Only the first row's value is tested, so a non-empty second row with an
                    // empty first is not reported.
                    if (questionsAndanswersList != null && questionsAndanswersList.Count > 0 && !string.IsNullOrEmpty(questionsAndanswersList[0].Value))
                    {
                        correctionDataList.Add(EntityFqdn.ConfigurationVariable, questionsAndanswersList.ToList<BaseEntity>());
                    }
                }
            }

            return correctionDataList;
        }

        /// <summary>
        /// For each listed variable, turns its text into an XML list and writes it to the matching
        /// CONTACTQUESTIONS or CONTACTANSWERS variable in the same namespace. It then empties the
        /// source variable. A variable with an empty value, or whose target variable does not
        /// exist, is left unchanged, so the check will list it again.
        /// </summary>
        private void FixConvertQuestionAnswerToXml(DataCorrectionCheckResult dataCorrectionCheckResult)
        {
            if ((object)dataCorrectionCheckResult != null && (object)dataCorrectionCheckResult.CorrectionDataList != null && dataCorrectionCheckResult.CorrectionDataList.Any())
            {
                using (var persistenceManager = new PersistenceManager())
                {
                    using (IPersistenceManager nativePersistenceManager = persistenceManager.NativePersistenceManager())
                    {
                        foreach (var entity in dataCorrectionCheckResult.CorrectionDataList[EntityFqdn.ConfigurationVariable])
                        {
                            var variable = entity;
                            // Names are compared upper-cased; any other name falls out of the
                            // switch without changes.
                            string tempName = ((ConfigurationVariable)variable).Name.ToUpperInvariant();

                            switch (tempName)
                            {
                                case ("DEFAULTQUESTIONS"):
                                    if (string.IsNullOrEmpty(((ConfigurationVariable)variable).Value))
                                    {
                                        // Inside the switch, continue moves the outer foreach to
                                        // the next variable.
                                        continue;
                                    }

                                    // Split with a character array cuts on each newline character
                                    // separately. For example "a\r\nb" gives "a", "" and "b", and
                                    // each part becomes its own element, empty ones included.
                                    string[] praellelRichTextQuestionList = ((ConfigurationVariable)variable).Value.Split(Environment.NewLine.ToArray());

                                    if ((praellelRichTextQuestionList == null) || (praellelRichTextQuestionList.Length == 0))
                                    {
                                        continue;
                                    }

                                    string contactQuestionsXmlString = "<ContactQuestions>";
                                    foreach (string input in praellelRichTextQuestionList)
                                    {
                                        // Each question gets a new id, from a GUID without dashes,
                                        // and the source variable's LastChangedDate as yyyy-MM-dd.
                                        // Its text goes through EncodeSpecialCharacter before it
                                        // is placed in the single-quoted attribute. A null
                                        // LastChangedDate makes .Value throw.
                                        contactQuestionsXmlString += string.Format("<ContactQuestion Id='{0}' LastChangedDate='{1}' Question='{2}'/>", Guid.NewGuid().ToString().Replace("-", ""), ((BaseEntity)variable).LastChangedDate.Value.ToString("yyyy-MM-dd"), Dorneno.Kcs.Core.Global.ExtensionMethods.EncodeSpecialCharacter(input));
                                    }

                                    contactQuestionsXmlString = contactQuestionsXmlString + "</ContactQuestions>";

                                    // The target is looked up in the same namespace, and only its
                                    // first match receives the XML.
                                    var query1 = nativePersistenceManager.Session.CreateQuery("SELECT c FROM Dorneno.Kcs.Configuration.Entities.ConfigurationVariable c WHERE upper(c.NamespaceFqdn)=:Fqdn and upper(c.Name)=:Name");
                                    query1.SetParameter("Fqdn", "DORNENO.KCS.CONTACTHISTORY.CDR");
                                    query1.SetParameter("Name", "CONTACTQUESTIONS");
                                    query1.SetTimeout(-1);
                                    var contactQuestionsList = query1.List<ConfigurationVariable>();

                                    if (contactQuestionsList != null && contactQuestionsList.Count > 0)
                                    {
                                        // The target is saved before the source is emptied, so a
                                        // failure between the two saves leaves the source text in
                                        // place.
                                        contactQuestionsList[0].Value = contactQuestionsXmlString;
                                        nativePersistenceManager.Save(contactQuestionsList[0]);
                                        ((ConfigurationVariable)variable).Value = string.Empty;
                                        nativePersistenceManager.Save((ConfigurationVariable)variable);
                                    }

                                    break;

                                // Same steps as the questions case, writing ContactAnswer elements
                                // with an Answer attribute to CONTACTANSWERS.
                                case ("DEFAULTANSWERS"):
                                    if (string.IsNullOrEmpty(((ConfigurationVariable)variable).Value))
                                    {
                                        continue;
                                    }

                                    // The same per-character split applies here, so CR and LF each
                                    // end an answer.
                                    string[] praellelRichTextAnswerList = ((ConfigurationVariable)variable).Value.Split(Environment.NewLine.ToArray());

                                    if ((praellelRichTextAnswerList == null) || (praellelRichTextAnswerList.Length == 0))
                                    {
                                        continue;
                                    }

                                    string contactAnswersXmlString = "<ContactAnswers>";
                                    foreach (string input in praellelRichTextAnswerList)
                                    {
                                        contactAnswersXmlString += string.Format("<ContactAnswer Id='{0}' LastChangedDate='{1}' Answer='{2}'/>", Guid.NewGuid().ToString().Replace("-", ""), ((BaseEntity)variable).LastChangedDate.Value.ToString("yyyy-MM-dd"), Dorneno.Kcs.Core.Global.ExtensionMethods.EncodeSpecialCharacter(input));
                                    }

                                    contactAnswersXmlString = contactAnswersXmlString + "</ContactAnswers>";

                                    var query2 = nativePersistenceManager.Session.CreateQuery("SELECT c FROM Dorneno.Kcs.Configuration.Entities.ConfigurationVariable c WHERE upper(c.NamespaceFqdn)=:Fqdn and upper(c.Name)=:Name");
                                    query2.SetParameter("Fqdn", "DORNENO.KCS.CONTACTHISTORY.CDR");
                                    query2.SetParameter("Name", "CONTACTANSWERS");
                                    query2.SetTimeout(-1);
                                    var contactAnswersList = query2.List<ConfigurationVariable>();

                                    // Without a CONTACTANSWERS variable, nothing is saved and
                                    // DEFAULTANSWERS keeps its text.
                                    if (contactAnswersList != null && contactAnswersList.Count > 0)
                                    {
                                        contactAnswersList[0].Value = contactAnswersXmlString;
                                        nativePersistenceManager.Save(contactAnswersList[0]);
                                        ((ConfigurationVariable)variable).Value = string.Empty;
                                        nativePersistenceManager.Save((ConfigurationVariable)variable);
                                    }
                                    break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Looks for old indexed property paths in two places and stops at the first place that has
        /// them. It first looks in the Native EXTERNALDATAPROPERTIES setting, which counts when its
        /// text contains either the person or the organization phone path. Only if that finds
        /// nothing does it list Cdr external properties whose name starts with the person
        /// PHONENUMBERS path. Those are stored under the ConfigurationVariable key.
        /// </summary>
        private Dictionary<EntityFqdn, List<BaseEntity>> CheckCorrectPropertyFQDN()
        {
            WriteLog("INFO", "CorrectPropertyFQDN: Checking started...");
            Dictionary<EntityFqdn, List<BaseEntity>> correctionDataList = new Dictionary<EntityFqdn, List<BaseEntity>>();

            using (var persistenceManager = new PersistenceManager())
            {
                using (IPersistenceManager nativePersistenceManager = persistenceManager.NativePersistenceManager())
                {
                    //Retrieve setting with FQDN data
                    var queryString = "SELECT a FROM Dorneno.Kcs.Configuration.Entities.ApplicationSetting a WHERE upper(a.Key)=:Key";
                    var query = nativePersistenceManager.Session.CreateQuery(queryString);
                    // The key is compared upper-cased; only the first matching setting is
                    // examined.
                    query.SetParameter("Key", "EXTERNALDATAPROPERTIES");
                    query.SetTimeout(-1);
                    var extDataPropertiesList = query.List<ApplicationSetting>();

                    if (extDataPropertiesList != null && extDataPropertiesList.Count > 0)
                    {
                        string extDataProperties = extDataPropertiesList[0].Value;

                        // Both the setting text and the search strings are upper-case here, so the
                        // old paths are found in any letter case.
                        if (!string.IsNullOrEmpty(extDataProperties) && (extDataProperties.ToUpperInvariant().Contains("DORNENO.KCS.PERSONS.DTOS.PERSONDTO.PHONENUMBERS[0].PHONENUMBER.NUMBER") || extDataProperties.ToUpperInvariant().Contains("DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.PHONENUMBERSDTOS[0].NUMBER")))
                        {
                            correctionDataList.Add(EntityFqdn.ApplicationSetting, extDataPropertiesList.ToList<BaseEntity>());
                        }
                    }
                    else
                    {
                        // This message is logged only when no setting row exists; a row without
                        // old paths finds nothing and logs nothing.
                        WriteLog("INFO", "CorrectPropertyFQDN: Didn't find old value in ApplicationSetting");
                    }
                }
            }

            //Retrieve ExternalProperty entries with FQDN
            if (!correctionDataList.Any())
            {
                using (var persistenceManager = new PersistenceManager())
                {
                    // Despite its name, this manager is the Cdr one, where ExternalProperty rows
                    // live.
                    using (IPersistenceManager nativePersistenceManager = persistenceManager.CdrPersistenceManager())
                    {
                        var queryString = "select e from Dorneno.Kcs.Core.Entities.ExternalProperty e where upper(e.PropertyName) like :PropertyName";
                        var query = nativePersistenceManager.Session.CreateQuery(queryString);
                        query.SetTimeout(-1);
                        // Renamed properties end in PHONENUMBER without the trailing S, so once
                        // fixed they no longer match this prefix.
                        query.SetParameter("PropertyName", "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.PHONENUMBERS%");
                        var externalPropertyList = query.List<ExternalProperty>();

                        if (externalPropertyList != null && externalPropertyList.Any())
                        {
                            correctionDataList.Add(EntityFqdn.ConfigurationVariable, externalPropertyList.ToList<BaseEntity>());
                        }
                        else
                        {
                            WriteLog("INFO", "CorrectPropertyFQDN: Didn't find old value in ExternalProperty");
                        }
                    }
                }
            }

            WriteLog("INFO", "CorrectPropertyFQDN: Checking completed...");
            return correctionDataList;
        }

        /// <summary>
        /// Renames properties with old indexed paths to their new upper-case names in Cdr, then
        /// rewrites the same paths inside the EXTERNALDATAPROPERTIES text in Native. It reads
        /// nothing from the check's lists; it only needs a non-empty result to start, and it
        /// applies all eight mappings each time.
        /// </summary>
        private void FixCorrectPropertyFQDN(DataCorrectionCheckResult dataCorrectionCheckResult)
        {
            if ((object)dataCorrectionCheckResult != null && (object)dataCorrectionCheckResult.CorrectionDataList != null && dataCorrectionCheckResult.CorrectionDataList.Any())
            {
                WriteLog("INFO", "CorrectPropertyFQDN: Fixing started...");

                // Each key is an old indexed path and each value its new name, used both for
                // renaming properties and for replacing text in the setting.
                Dictionary<string, string> newValueList = new Dictionary<string, string>();
                newValueList.Add("Dorneno.Kcs.Persons.Dtos.PersonDto.PhoneNumbers[0].PhoneNumber.Number", "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.PHONENUMBER");
                newValueList.Add("Dorneno.Kcs.Persons.Dtos.PersonDto.PhoneNumbers[1].PhoneNumber.Number", "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.PRIVATENUMBER");
                newValueList.Add("Dorneno.Kcs.Persons.Dtos.PersonDto.PhoneNumbers[2].PhoneNumber.Number", "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.MOBILENUMBER");
                newValueList.Add("Dorneno.Kcs.Persons.Dtos.PersonDto.EmailAddresses[0].EmailAddress.Address", "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.EMAILADDRESS");

                newValueList.Add("Dorneno.Kcs.Organizations.Dtos.OrganizationDto.PhoneNumbersDtos[0].Number", "DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.PHONENUMBER");
                newValueList.Add("Dorneno.Kcs.Organizations.Dtos.OrganizationDto.FaxNumbersDtos[0].Number", "DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.FAXNUMBER");
                newValueList.Add("Dorneno.Kcs.Organizations.Dtos.OrganizationDto.Websites[0]", "DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.WEBSITE");
                newValueList.Add("Dorneno.Kcs.Organizations.Dtos.OrganizationDto.EmailAddressesDtos[0].Address", "DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.EMAILADDRESS");

                using (var persistenceManager = new PersistenceManager())
                {
                    using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                    {
                        foreach (var newValue in newValueList)
                        {
                            // Properties are matched by exact upper-case equality, unlike the
                            // check's prefix match, so only the eight listed paths are renamed.
                            var queryString = "select e from Dorneno.Kcs.Core.Entities.ExternalProperty e where upper(e.PropertyName) =:PropertyName";
                            var query = cdrPersistenceManager.Session.CreateQuery(queryString);
                            query.SetTimeout(-1);
                            // The old path is upper-cased for the comparison, so stored names in
                            // any case match.
                            query.SetParameter("PropertyName", newValue.Key.ToUpperInvariant());
                            var externalPropertyList = query.List<ExternalProperty>();

                            if (externalPropertyList != null && externalPropertyList.Any())
                            {
                                foreach (ExternalProperty externalProperty in externalPropertyList)
                                {
                                    // For example a property named with the PhoneNumbers[1] path
                                    // is renamed to the PRIVATENUMBER name.
                                    externalProperty.PropertyName = newValue.Value;
                                    cdrPersistenceManager.Save(externalProperty);
                                }
                            }
                        }
                    }
                }

                // The setting is updated in a separate Native session after all Cdr properties are
                // saved.
                using (var persistenceManager = new PersistenceManager())
                {
                    using (IPersistenceManager nativePersistenceManager = persistenceManager.NativePersistenceManager())
                    {
                        var queryString = "SELECT a FROM Dorneno.Kcs.Configuration.Entities.ApplicationSetting a WHERE upper(a.Key)=:Key";
                        var query = nativePersistenceManager.Session.CreateQuery(queryString);
                        query.SetParameter("Key", "EXTERNALDATAPROPERTIES");
                        query.SetTimeout(-1);
                        var extDataPropertiesList = query.List<ApplicationSetting>();

                        if (extDataPropertiesList != null && extDataPropertiesList.Count > 0)
                        {
                            string extDataProperties = extDataPropertiesList[0].Value;

                            if (!string.IsNullOrEmpty(extDataProperties))
                            {
                                foreach (var newValue in newValueList)
                                {
                                    // The setting text is replaced twice: once for the exact-case
                                    // path and once for its upper-case form. A path stored in any
                                    // other mix of case stays unchanged. For example
                                    // "...PersonDto.PhoneNumbers[0].PhoneNumber.Number" becomes
                                    // "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.PHONENUMBER".
                                    extDataProperties = extDataProperties.Replace(newValue.Key, newValue.Value);
                                    extDataProperties = extDataProperties.Replace(newValue.Key.ToUpperInvariant(), newValue.Value);
                                }

                                extDataPropertiesList[0].Value = extDataProperties;
                                // The setting is saved even when no replacement changed its text.
                                nativePersistenceManager.Save(extDataPropertiesList[0]);
                            }
                        }
                    }
                }

                WriteLog("INFO", "CorrectPropertyFQDN: Fixing completed...");
            }
        }

        /// <summary>
        /// Lists themes whose lower-cased Description contains the find text. An empty find falls
        /// back to the old theme image prefix. Only the Description is searched, and every theme is
        /// loaded to be compared in memory.
        /// </summary>
        private Dictionary<EntityFqdn, List<BaseEntity>> CheckCorrectThemeImagePath(string find)
        {
            // The default must match the default in FixCorrectThemeImagePath, or the fix would
            // look for different text than the check found.
            if (string.IsNullOrEmpty(find))
            {
                find = "src=\"images/theme/";
            }

            WriteLog("INFO", "CorrectThemeImagePath: Checking started...");
            Dictionary<EntityFqdn, List<BaseEntity>> correctionDataList = new Dictionary<EntityFqdn, List<BaseEntity>>();

            using (var persistenceManager = new PersistenceManager())
            {
                using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                {
                   var queryString = "SELECT t FROM Dorneno.Kcs.Themes.Entities.Theme t";
                   var query = cdrPersistenceManager.Session.CreateQuery(queryString);
                   query.SetTimeout(-1);
                   var themesList = query.List<Theme>();

                    if (themesList != null && themesList.Any())
                    {
                        // Only the Description is lower-cased, not find, so a find containing
                        // upper-case letters never matches.
                        var themesToFix = themesList.Where(t => t.Description.ToLowerInvariant().Contains(find)).ToList();
                        // Themes without a match give an empty result and a Success status, with
                        // nothing logged for that case.
                        if (themesToFix.Any())
                        {
                            correctionDataList.Add(EntityFqdn.Theme, themesToFix.ToList<BaseEntity>());
                        }
                    }
                    else
                    {
                        WriteLog("INFO", "CorrectThemeImagePath: Didn't find old image path");
                    }
                }
            }

            WriteLog("INFO", "CorrectThemeImagePath: Checking completed...");
            return correctionDataList;
        }

        /// <summary>
        /// Replaces find with replace in the Description of every theme the check listed. Empty
        /// arguments fall back to rewriting the old image prefix into the assets path. For example
        /// src="images/theme/logo.png" becomes src="assets/images/theme/logo.png". Each theme is
        /// loaded again by Id in the fix's own session before saving.
        /// </summary>
        private void FixCorrectThemeImagePath(DataCorrectionCheckResult dataCorrectionCheckResult, string find, string replace)
        {
            if (string.IsNullOrEmpty(find))
            {
                find = "src=\"images/theme/";
            }

            // The default replacement keeps the src=" prefix, so the attribute stays well formed
            // after the swap.
            if (string.IsNullOrEmpty(replace))
            {
                replace = "src=\"assets/images/theme/";
            }

            if ((object)dataCorrectionCheckResult != null && (object)dataCorrectionCheckResult.CorrectionDataList != null && dataCorrectionCheckResult.CorrectionDataList.Any())
            {
                WriteLog("INFO", "CorrectThemeImagePath: Fixing started...");

                using (var persistenceManager = new PersistenceManager())
                {
                    using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                    {
                        // Requires the Theme key from the check; a result from another check
                        // throws KeyNotFoundException.
                        foreach (var entity in dataCorrectionCheckResult.CorrectionDataList[EntityFqdn.Theme])
                        {
                            // Reloading by Id means the replace works on the current Description
                            // rather than the copy held from the check's closed session.
                            var queryString = "SELECT t FROM Dorneno.Kcs.Themes.Entities.Theme t WHERE t.Id=:Id";
                            var query = cdrPersistenceManager.Session.CreateQuery(queryString);
                            query.SetTimeout(-1);
                            query.SetParameter("Id", ((BaseEntity)entity).Id);
                            var themesList = query.List<Theme>();

                            if (themesList != null && themesList.Any())
                            {
                                // Replace is case-sensitive here, while the check compared
                                // lower-cased text, so differently cased occurrences are saved
                                // unchanged.
                                themesList[0].Description = themesList[0].Description.Replace(find, replace);
                                cdrPersistenceManager.Save(themesList[0]);
                            }
                        }
                    }
                }

                WriteLog("INFO", "CorrectThemeImagePath: Fixing completed...");
            }
        }

        /// <summary>
        /// Signature of UpdatedLog handlers; logType is "ERROR" or "INFO" in the calls this class
        /// makes.
        /// </summary>
        public delegate void UpdateLog(string logType, string logInfo);

        #endregion
    }
}
