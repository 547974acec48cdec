/*
 * Base for the admin API controllers. It supplies CustomerId and Language, read lazily from the
 * request headers, and an App whose user language follows the request. It also holds thread-static
 * right labels that LoadResources fills for the rights builders. Each value is cached on the
 * controller instance after its first read, so one controller works with one customer and one
 * language.
 */
using Dorneno.DornenoApp;
using Dorneno.Join.Management.Common;
using Dorneno.Join.Management.Controllers;
using System;
using System.Web;
using System.Web.Http;

namespace Dorneno.Join.Management.Controllers
{
    [RequestValidator]
    public class BaseController : ApiController
    {
        /// <summary>
        /// Per-thread static labels for the right columns, filled by LoadResources; they hold the
        /// language of the last request on that thread that loaded them.
        /// </summary>
        [ThreadStatic] internal static string NoAccessDescription = string.Empty;
        [ThreadStatic] internal static string CreateDescription = string.Empty;
        [ThreadStatic] internal static string ReadDescription = string.Empty;
        [ThreadStatic] internal static string DeleteDescription = string.Empty;
        [ThreadStatic] internal static string UpdateDescription = string.Empty;
        [ThreadStatic] internal static string HandleDescription = string.Empty;

        private bool m_bRecordSqlForUnitTesting;
        private App m_App;
        public string m_sCustomerId;
        public string m_sLanguage;

        public string CustomerId
        {
            get
            {
                // Null marks "not yet read", so any non-null result from HeaderData is kept for
                // the controller's lifetime.
                if (m_sCustomerId == null)
                {
                    m_sCustomerId = HeaderData.CustomerId(Request);
                } return m_sCustomerId;
            }
        }

        public string Language
        {
            get
            {
                if (m_sLanguage == null)
                {
                    m_sLanguage = HeaderData.Language(Request);
                }
                return m_sLanguage;
            }
        }
        /// <summary>
        /// Overwrites the current thread's static labels with text in the request language.
        /// </summary>
        internal void LoadResources()
        {
            // Create takes the ADD column header and Update the CHANGE one, matching the Add and
            // Change right ids; Handle uses a form button text instead of a column header.
            NoAccessDescription = App.LoadString("LIST_COLUMNHEADER_ITEMRIGHT_NOACCESS", Language);
            CreateDescription = App.LoadString("LIST_COLUMNHEADER_ITEMRIGHT_ADD", Language);
            ReadDescription = App.LoadString("LIST_COLUMNHEADER_ITEMRIGHT_READ", Language);
            DeleteDescription = App.LoadString("LIST_COLUMNHEADER_ITEMRIGHT_DELETE", Language);
            UpdateDescription = App.LoadString("LIST_COLUMNHEADER_ITEMRIGHT_CHANGE", Language);
            HandleDescription = App.LoadString("EDITFORMBUTTON_HANDLE", Language);
        }

        public App App
        {
            get
            {
                if (m_App == null)
                {
                    // On first use the shared web App is taken and its user's language is set to
                    // the request language; an App supplied through the setter skips this and
                    // keeps its own language.
                    m_App = Dorneno.EvdaBex.CommonWeb.DornenoApp;
                    m_App.User.Language = Language;
                }
                return m_App;
            }
            set
            {
                m_App = value;
            }
        }

        protected void StartSqlRecording(String sRecordedFileName)
        {
        }

        protected void StopSqlRecording()
        {
        }
    }
}
