/*
 * Reads XML templates embedded in the executing assembly as manifest resources and fills their
 * %NAME% placeholders. A caller fetches a template by kind and optional version, then calls
 * ReplaceXmlTemplateMacro once per placeholder. A missing resource or a read error yields an empty
 * string.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;

using Dorneno.EvdaBex;

namespace Dorneno.Geo
{
public class WFSGlobal
{
#region "Xml Templates"
    public enum XmlTemplate
    {
        FeatureType,
        GetCapabilities,
        DescribeCT,
        GetFeature,
        Feature,
        GetFeatureCount,
        Exception
    };

    public static StringBuilder GetXmlTemplate(XmlTemplate xt, WFSVersion wv = WFSVersion.Default)
    {
        return new StringBuilder(GetXmlTemplateString(xt, wv));
    }

    public static string GetXmlTemplateString(XmlTemplate xt, WFSVersion wv = WFSVersion.Default)
    {
        try
        {
            string sResName = "Dorneno.Geo.Templates." + xt.ToString();
            // The default version reads the unsuffixed resource, e.g.
            // "Dorneno.Geo.Templates.GetFeature.xml"; any other version appends "-" plus its text
            // before ".xml".
            if (wv != WFSVersion.Default)
                sResName = sResName + "-" + DornenoGlobal.EnumToString(wv);

            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(sResName + ".xml"))
            {
                if (stream != null)
                    using (StreamReader reader = new StreamReader(stream))
                        return reader.ReadToEnd();
            }
        }
        catch (Exception ex)
        {
            Trace.Write(ex);
        }
        // Callers cannot tell a missing resource from a failed read.
        return string.Empty;
    }

    public enum XmlTemplateMacro
    {
        WFSVERSION,
        ASPX,
        FEATURETYPES,
        FNAME,
        FTITLE,
        FABSTRACT,
        BBOXLOWER,
        BBOXUPPER,
        EPSG,
        FID,
        FLOC,
        FIELDS,
        FCOUNT,
        TS,
        FEATURES,
        EXTRAFIELDS
    };

    public static void ReplaceXmlTemplateMacro(StringBuilder sb, XmlTemplateMacro xtm, string sValue)
    {
        // Replaces every occurrence; placeholders without a value stay in the text.
        sb.Replace("%" + xtm.ToString() + "%", sValue);
    }

    public static string ReplaceXmlTemplateMacro(string sTemplate, XmlTemplateMacro xtm, string sValue)
    {
        return sTemplate.Replace("%" + xtm.ToString() + "%", sValue);
    }
#endregion

    public static string StripNameSpacePrefix(string sValue)
    {
        if (!string.IsNullOrEmpty(sValue))
            sValue = sValue.Substring(sValue.LastIndexOf(':') + 1);
        return sValue;
    }
}
}
