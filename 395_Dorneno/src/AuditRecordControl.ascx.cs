/*
 * Prepares the audit-trail control: on each load it builds two tabs and then checks an ADFS
 * authentication value and timestamp passed in the query string. Only when
 * CommonWeb.VerifyAdfsAuthToken accepts them is the query token kept in m_sToken and stored as a
 * user variable under AUDITTRAILAUTH for the joined login name. The markup reads AuthUserName,
 * AdfsAuth and Token afterwards, so their values reflect this load's verification.
 */
using System;
using System.Diagnostics;
using Dorneno.ADFS;
using Dorneno.QuanoBex;
using Dorneno.EvdaBex;
using System.Web.Security;

/// <summary>
/// Audit Record Control
/// </summary>
public partial class Controls_AuditRecordControl : System.Web.UI.UserControl
{
    #region Private Fields
    
    /// <summary>
    /// Holds the query token only after a successful verification; otherwise it stays empty, and
    /// Token encodes that empty value.
    /// </summary>
    private string m_sToken = string.Empty;
    private bool m_bAdfsAuth; // True if the user's ADFS / SSO login can be verified.
    private readonly string AUDITTRAILAUTH = "AUDITTRAILAUTH";

    #endregion

    #region Protected Methods

    protected void Page_Load(object sender, EventArgs e)
    {
        LoadStrings();

        // The auth value and its timestamp t are passed unchanged to the verifier.
        string sAuth = Request.QueryString["auth"];
        string sTimestamp = Request.QueryString["t"];

        m_bAdfsAuth = CommonWeb.VerifyAdfsAuthToken(QuanoBexGlobal.Application, sAuth, sTimestamp, true);

        if (m_bAdfsAuth)
        {
            m_sToken = Request.QueryString["token"];
            // Stored under the joined login name with the AUDITTRAILAUTH key.
            QuanoBexGlobal.Application.User.SetUserVar(UserIdentity.JoinLoginName, AUDITTRAILAUTH, m_sToken);
        }
    }

    protected void LoadStrings()
    {
        try
        {
            // Unlike the other controls, this checks that a user exists rather than that the user
            // is approved; with no member logged in, no tabs are added.
            if (Membership.GetUser() == null)
            {
                return;
            }

            // Needs at least two pipe-separated parts; a shorter resource throws, and the catch
            // logs it after the first tab may already have been added.
            string[] saTabs = Resources.LoadString("AUDITTRAIL_TABS")
                        .Split(new char[] { '|' });
            AuditTrailTab.TabClickFunction = "MyTabClick";
            AuditTrailTab.SelectedIndex = 0;

            AuditTrailTab.AddTab(saTabs[0], "divAuditSummuryContainer", "divAuditSummuryContainer");
            AuditTrailTab.AddTab(saTabs[1], "divAuditCustom", "divAuditCustom");
        }
        catch (Exception ex)
        {
            System.Diagnostics.Trace.WriteLine(ex);
        }
    }

    public string AuthUserName
    {
        get { return (DornenoGlobal.JSEncodeQuoted(UserIdentity.JoinLoginName)); }
    }

    public string AdfsAuth
    {
        get
        {
            // Reflects the result computed in Page_Load; read before that point, it is false.
            if (!m_bAdfsAuth)
            {
                return ("false");
            }
            return ("true");
        }
    }

    public string Token
    {
        get { return (DornenoGlobal.JSEncodeQuoted(m_sToken)); }
    }

    #endregion Public Methods
}
