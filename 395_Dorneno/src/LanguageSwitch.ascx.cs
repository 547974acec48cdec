/*
 * Writes the language-switch buttons directly as HTML in Render: one image per configured
 * language, or nothing when the configured languages equal the default language. Each image
 * carries the language's localized label, an id made from the upper-cased code and a
 * SwitchLanguage click handler, and the current language gets an extra class. Because base.Render
 * is not called, this markup is the control's entire output.
 */
using System;
using System.Diagnostics;
using System.Web;
using System.Web.UI;
using Dorneno.QuanoBex;

public partial class LanguageSwitch : System.Web.UI.UserControl
{
    protected override void Render(HtmlTextWriter writer)
    {
        try
        {
            if (string.Compare(QuanoBexGlobal.Application.Config.DefaultLanguage, QuanoBexGlobal.Application.Config.Languages, true) != 0)
            {
                string[] saLanguages = QuanoBexGlobal.Application.Config.Languages.Split(new char[] { '|' });
                string sCodeId = string.Empty;
                for (int i = 0; i < saLanguages.Length; i++)
                {
                    // The lower-cased code names the image file, while the label and id use the
                    // upper-cased original.
                    sCodeId = saLanguages[i].ToLower();
                    if (sCodeId.Length > 0)
                    {
                        // Example: with the US locale on, code en uses Images/Languages/us.png,
                        // while its id stays LANGUAGE_EN.
                        if (QuanoBexGlobal.Application.Config.USLocale && string.Compare(sCodeId, "EN", true) == 0)
                            sCodeId = "us";

                        writer.Write("<img src=\"Images/Languages/" + sCodeId + ".png\" ");

                        // The current language gets "btnactive" alongside "toolbar_button" in
                        // the single class attribute of the tag.
                        string sClass = "toolbar_button";
                        // The current language is compared with the code as configured, ignoring
                        // case.
                        if (string.Compare(Resources.Language, saLanguages[i], true) == 0)
                            sClass = "btnactive toolbar_button";
                        string sVarLabel = Resources.LoadString("LANGUAGE", saLanguages[i].ToUpper());
                        writer.Write("alt=\"" + sVarLabel + "\" title=\"" + sVarLabel + "\" class=\"" + sClass + "\" onclick=\"SwitchLanguage(this)\" id=\"LANGUAGE_" + saLanguages[i].ToUpper() + "\"/>");
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // If an exception occurs after some images were written, those images stay in the
            // output.
            System.Diagnostics.Trace.WriteLine(ex);
        }
    }
}
