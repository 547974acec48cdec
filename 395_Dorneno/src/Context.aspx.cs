/*
 * Serves a JavaScript file instead of HTML: each request writes a _Config constructor and then
 * creates a global Config object from it. The values come from application configuration and
 * resources: the language list, each language code paired with its localized name, two fixed
 * pipe-separated lists, and flags for the email service, US locale and workflow rights. OnPreInit
 * marks the page as not needing authentication and sets the script content type before Page_Load
 * writes the body.
 */
using System;
using Dorneno.QuanoBex;
using Dorneno.DornenoApp;

public partial class Config : AdminBasePage
{
    /// <summary>
    /// Pipe-separated lists written verbatim into the script as CaseStructureMetaDataExtensionList
    /// and MetaDataExportFormatList.
    /// </summary>
    private const string METADATAEEXTENSIONLIST = ".metadata|.xml";
    private const string METADATAEXPORTFORMATLIST = "RIP|Sidecar";

    protected override void OnPreInit(EventArgs e)
    {
        NeedsAuthentication = false;
        // The content type is application/x-javascript when DornenoApp.Config.IsWebkit is true and
        // text/javascript otherwise.
        Response.ContentType = Dorneno.DornenoApp.Config.IsWebkit ? "application/x-javascript" : "text/javascript";
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();

        string sLanguagesWithString = "";
        string sLanguages = QuanoBexGlobal.Application.Config.Languages;

        sb.AppendLine("function _Config() {");
        // Languages is left empty when the configured list equals the default language, ignoring
        // case, which means only that one language is set up; otherwise the raw pipe-separated
        // list is written.
        if (string.Compare(QuanoBexGlobal.Application.Config.DefaultLanguage, QuanoBexGlobal.Application.Config.Languages, true) != 0)
        {
            sb.AppendLine(" this.Languages = '" + sLanguages + "';");
        }
        else
        {
            sb.AppendLine(" this.Languages = '';");
        }

        if (sLanguages.Length > 0)
        {
            // Empty parts, such as one after a trailing pipe, are skipped. Example: languages
            // NL|EN| give LanguagesWithString NL-x|EN-y, where x and y are the LANGUAGE resource
            // text for each code.
            foreach (string sLang in sLanguages.Split(new char[] { '|' }))
            {
                if (sLang.Length > 0)
                {
                    if (sLanguagesWithString.Length > 0)
                    {
                        sLanguagesWithString += "|";
                    }
                    sLanguagesWithString += sLang + "-" + Resources.LoadString("LANGUAGE", sLang);
                }
            }
        }
        sb.AppendLine(" this.LanguagesWithString='" + sLanguagesWithString + "';");

        sb.AppendLine(" this.CaseStructureMetaDataExtensionList='" + METADATAEEXTENSIONLIST + "';");
        sb.AppendLine(" this.MetaDataExportFormatList='" + METADATAEXPORTFORMATLIST + "';");
        // Flags are written as bare true or false, so the script receives boolean values, not
        // strings.
        sb.AppendLine(" this.EmailServiceIsDisabled = " + (DornenoApp.Config.EmailServiceIsDisabled ? "true" : "false") + ";");

        if (QuanoBexGlobal.Application.Config.USLocale)
            sb.AppendLine(" this.USLocale = true;");
        else
            sb.AppendLine(" this.USLocale = false;");
        if (QuanoBexGlobal.Application.Config.UseRightsOnWorkflows)
            sb.AppendLine(" this.UseRightsOnWorkflows = true;");
        else
            sb.AppendLine(" this.UseRightsOnWorkflows = false;");
        sb.AppendLine("}");

        // The script ends by creating the global instance, so loading it defines Config.
        sb.AppendLine("Config = new _Config();");
        Response.Write(sb.ToString());
    }

    private string Languages
    {
        get
        {
            return String.Join("|", Resources.Languages());
        }
    }
}
