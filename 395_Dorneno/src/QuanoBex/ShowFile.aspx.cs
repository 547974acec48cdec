using System;
using Dorneno.QuanoBex;
using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using static Dorneno.TorraDex.Common;
using Dorneno.GaltaNia;
using VelviVia.Mapping;

namespace QuanoBex
{
  public partial class ShowFile : AdminBasePage
  {
    /// <summary>
    /// Filled by InitAndAuthorizeApp through ref; all config and database access on this page goes
    /// through it.
    /// </summary>
    private App m_App;

    protected void Page_Load(object sender, EventArgs e)
    {
      string sFileData = string.Empty;
      string sRelativeFolder = string.Empty;
      string sFileName = string.Empty;
      string sPhysicalFilePath = string.Empty;
      bool bExport = false;

      try
      {
        string sRemoteIP = DornenoGlobal.GetRemoteIP(Context);

        string sToken = QuanoBexGlobal.GetTokenFromIP(sRemoteIP);

        bool bIsAdmin = QuanoBexGlobal.InitAndAuthorizeApp(ref m_App, sToken, Context);
        string sOriginalFileName = string.Empty;

        // Redirect is called with endResponse false, so the request does not stop on its own; the
        // return is what keeps the file from being served.
        if (bIsAdmin == false)
        {
          System.Diagnostics.Trace.WriteLine(string.Format("InitAndAuthorizeApp failed. sToken {0} remote ip {1}", sToken, sRemoteIP), "ERROR");

          // Redirect to No Access page
          Response.Redirect("Error.aspx?id=NOACCESS&replace1=ShowFile.aspx", false);
          return;
        }

        string sItemKey = string.Empty;

        // Filedata format: RootFolder|FileName or FileName
        sFileData = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(Request.QueryString["FileData"]);
        
        string sKey = sFileData;
        if(string.IsNullOrEmpty(sFileData))
        {
          sItemKey = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(Request.QueryString["I"]);
          sKey = sItemKey;
        }

        // With neither value present, the caller is sent to the no-access error page.
        if (string.IsNullOrEmpty(sKey))
        {
          System.Diagnostics.Trace.WriteLine("PrimaryKey or FileData empty: " + DornenoGlobal.ConvertNullAndTrim(sKey), "ERROR");

          // Redirect to No Access page
          Response.Redirect("Error.aspx?id=NOACCESS&replace1=File", false);

          return;
        }

        if (!string.IsNullOrEmpty(sFileData))
        {
          // For example "REPORTROOT|a.pdf" gives folder REPORTROOT and file a.pdf, and parts after
          // a second "|" are ignored. A plain "a.pdf" leaves the folder empty, which maps to the
          // default folder below.
          if (sFileData.Contains("|"))
          {
            // Split on |
            string[] sTmpArr = sFileData.Split('|');
            sRelativeFolder = sTmpArr[0];
            sFileName = sTmpArr[1];
          }
          else
          {
            sFileName = sFileData;
          }
        }
        else if (!string.IsNullOrEmpty(sItemKey))
        {
          // Files requested by item key are always sent as attachments.
          bExport = true;
          sOriginalFileName = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(Request.QueryString["FileName"]);

          string sType = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(Request.QueryString["Type"]);
          // Type CONFIGEDITOR, in any case, serves the FileName value itself, and other types get
          // a name from GetFileName. Without a Type the file name stays empty and the method
          // returns below.
          if( !string.IsNullOrEmpty(sType) )
          {
             if (string.Compare(sType, "CONFIGEDITOR", true) == 0)
             {
                sFileName = sOriginalFileName;
             }
             else
             {
               sFileName = GetFileName(sItemKey, sType);
             }
          }

          sFileName = DornenoGlobal.StripIlligalDirChars(sFileName);
        }

        // Nothing is written, not even an error page, when no file name could be found.
        if (string.IsNullOrEmpty(sFileName))
        {
          return;
        }

        // When no download name was given, the served file's own name is shown.
        if (string.IsNullOrEmpty(sOriginalFileName))
        {
          sOriginalFileName = sFileName;
        }

        sOriginalFileName = DornenoGlobal.StripIlligalDirChars(sOriginalFileName);

        // The check runs on the name before it is joined to a folder; a rejected name ends the
        // request with only a trace.
        if (!m_App.Config.IsAllowedSubPath(sFileName))
        {
          System.Diagnostics.Trace.WriteLine($"Invalid file: {sFileName}", "WARNING");
          return;
        }

        // Only REPORTROOT and DESTRUCTIONLISTROOT, in any case, select their own folders; any
        // other value, including empty, maps to CommonPath. Destruction list files are always sent
        // as attachments.
        switch (sRelativeFolder.ToUpper())
        {
          case "REPORTROOT":
            sRelativeFolder = m_App.Config.ReportRoot;
            break;
          case "DESTRUCTIONLISTROOT":
            sRelativeFolder = m_App.Config.DestructionListRoot;
            bExport = true;
            break;
          default:
            sRelativeFolder = m_App.Config.CommonPath;
            break;
        }

        // If the chosen config folder is empty, the file name alone is used as the path.
        if (sRelativeFolder.Length > 0)
        {
          sPhysicalFilePath = DornenoGlobal.AssemblePath(sRelativeFolder, sFileName);
        }
        else
        {
          sPhysicalFilePath = sFileName;
        }

        // Write file to Response
        WriteFileToResponse(sPhysicalFilePath, sOriginalFileName, bExport);
      }
      catch (System.Exception ex)
      {
        System.Diagnostics.Trace.WriteLine(ex);
      }
    }

    /// <summary>
    /// Clears buffered output and quits without writing if the file is missing. Otherwise it sets
    /// the content type and, for exports, an attachment header with the quoted display name, then
    /// flushes once so headers go out before the file body.
    /// </summary>
    private void WriteFileToResponse(string sFileToWrite, string sFileNameToDisplay, bool bExport)
    {
      if (!string.IsNullOrEmpty(sFileToWrite))
      {
        Response.Clear();

        if (!System.IO.File.Exists(sFileToWrite))
        {
          System.Diagnostics.Trace.WriteLine(string.Format("File does not exist: {0}", sFileToWrite), "WARNING");
          return;
        }

        Response.ContentType = GetMimeType(System.IO.Path.GetExtension(sFileToWrite));

        if( bExport)
        {
          Response.AddHeader("Content-Disposition", "attachment; filename=\""+sFileNameToDisplay+"\"");
        }

        Response.Flush();
        Response.WriteFile(sFileToWrite);

        try
        {
          // Flush response, catch System.Net.HttpListenerException: Unable to wait for the IO operation to complete
          Response.Flush();
        }
        catch { }
      }
    }

    /// <summary>
    /// Maps an extension to a Content-Type, ignoring case; any unlisted extension, or none, gets
    /// application/octet-stream.
    /// </summary>
    private string GetMimeType(string sExtension)
    {
      string sMimeType = string.Empty;
      try
      {
        switch (sExtension.ToLower())
        {
          case ".html":
          case ".htm":
            sMimeType = "text/html";
            // Setting the charset here is a side effect on the response, done only for HTML files.
            Response.Charset = "UTF-8";
            break;
          case ".doc":
            sMimeType = "application/msword";
            break;
          case ".xml":
            sMimeType = "text/xml";
            break;
          case ".pdf":
            sMimeType = "application/pdf";
            break;
          default:
            sMimeType = "application/octet-stream";
            break;
        }
      }
      catch (System.Exception ex)
      {
        System.Diagnostics.Trace.WriteLine(ex);
      }

      return sMimeType;
    }

    /// <summary>
    /// Gives the download name for an item key: a ConnectSystem description for
    /// SYSTEMCONFIGURATION, SUBJECT1 of the ITEM row for WORKFLOW, and PROFILE_NAME for
    /// ITEMPROFILE. Any errors are traced, and the name found so far is returned.
    /// </summary>
    private string GetFileName(string sItemKey, string sItemType)
    {
      string sSubject = string.Empty;
      string sName = string.Empty;
      try
      {
        if (string.Compare(sItemType, "SYSTEMCONFIGURATION", true) == 0)
        {
          ConnectSystem connectSystem = new ConnectSystem(m_App, sItemKey);
          sName = connectSystem.Description;
        }
        else
        {
          if (string.Compare(sItemType, "WORKFLOW", true) == 0)
          {
            // The key goes through SqlEncode before it is joined into the query text.
            sSubject = "SELECT SUBJECT1 FROM ITEM WHERE ITEM_KEY=" + m_App.DataConn.SqlEncode(sItemKey);
          }
          else if (string.Compare(sItemType, "ITEMPROFILE", true) == 0)
          {
            sSubject = "SELECT PROFILE_NAME FROM ITEMPROFILE WHERE ITEMPROFILE_KEY = " + m_App.DataConn.SqlEncode(sItemKey);
          }

          sName = m_App.DataConn.SqlFirstString(sSubject);
        }

        // ".xml" is added only when a name was found, so a workflow subject "Approve" becomes
        // "Approve.xml" before truncation.
        if (sName.Length > 0)
        {
          sName += ".xml";
        }

        if (string.Compare(sItemType, "WORKFLOW", true) == 0)
        {
          sName = DornenoGlobal.TruncateLongFileName(sName);
        }
      }
      catch (System.Exception ex)
      {
        System.Diagnostics.Trace.WriteLine(ex);
      }

      return sName;
    }
  }
}
