/*
 * Catalog that loads each .ascx file in ~/DornenoParts as a web part, leaving out a fixed set of
 * files and, for view clients, the input control. It returns their descriptions sorted by title.
 * The description list and a table mapping each description to its part are cached together per UI
 * culture and view-client status. GetWebPart depends on that table, so
 * GetAvailableWebPartDescriptions must run on the same instance first.
 */
using System;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using System.Collections;
using System.IO;

using Dorneno.EvdaBex;
using System.Web.UI;

namespace Dorneno.SydaFen
{
/// <summary>
/// Catalog that lists the .ascx controls in ~/DornenoParts as web parts a user may add.
/// </summary>
public class DornenoCatalogPart : CatalogPart
{
	public class WebpartsByTitle : IComparer<WebPartDescription>
	{
		/// <summary>
		/// Sorts descriptions by title with a culture-sensitive, case-sensitive comparison; any
		/// exception, such as a null description, is swallowed and the pair is treated as equal.
		/// </summary>
		int IComparer<WebPartDescription>.Compare(WebPartDescription x, WebPartDescription y)
		{
			int iRet = 0;

			try
			{
				iRet = String.Compare(x.Title, y.Title);
			}
			catch
			{
			}
			return iRet;
		}
	}

    /// <summary>
    /// Maps each description object to its web part; it is filled by LoadParts or taken from the
    /// cache.
    /// </summary>
    private Hashtable m_htWebparts = new Hashtable();
    private string m_sFileLocation = string.Empty;

    public DornenoCatalogPart()
    {
    }

    public string FileLocation
    {
        get
        {
            // The folder path is resolved on first use and kept for the life of this instance.
            if (m_sFileLocation.Length == 0)
                m_sFileLocation = System.Web.HttpContext.Current.Server.MapPath("~/DornenoParts");

            return m_sFileLocation;
        }
    }

    public override WebPartDescriptionCollection GetAvailableWebPartDescriptions()
    {
        return DornenoParts();
    }


    private WebPartDescriptionCollection DornenoParts()
    {
		// Both cache entries are keyed by UI culture and view-client status and must be present together, because
		// GetWebPart looks a part up by the description object that was cached with it.
		string sKey = Page.UICulture + (TorraDex.Common.DornenoApp.User.IsViewclient() ? "_viewclient" : string.Empty);
		// Both entries must be present, because a cached list without its matching table would
		// leave GetWebPart unable to find parts.
		if (System.Web.HttpRuntime.Cache["DornenoPartsDescriptions_" + sKey] != null && System.Web.HttpRuntime.Cache["DornenoParts_" + sKey] != null)
		{	
			m_htWebparts = (Hashtable)System.Web.HttpRuntime.Cache["DornenoParts_" + sKey];
			return (WebPartDescriptionCollection)System.Web.HttpRuntime.Cache["DornenoPartsDescriptions_" + sKey];
		} 
        else
        {	
			// A fresh load is stored under both keys, so later requests with the same culture and
			// status reuse the same part objects.
			WebPartDescriptionCollection wcColl = LoadParts();

			System.Web.HttpRuntime.Cache["DornenoPartsDescriptions_" + sKey] = wcColl;
			System.Web.HttpRuntime.Cache["DornenoParts_" + sKey] = m_htWebparts;
			return wcColl;
		}
    }

	private bool ShowWebPartInD53(string sWebPartFileName)
	{
		bool bShow = true;
		// Upper-casing makes the match ignore case, so "DecosLinkControl.ascx" is hidden.
		string sName = sWebPartFileName.ToUpper();
		 
		if (
			sName == "DECOSLINKCONTROL.ASCX" ||
			sName == "DECOSSEARCHADDRESSCONTROL.ASCX" ||
			sName == "DECOSSEARCHNUMBERCONTROL.ASCX" ||
			sName == "DECOSFULLTEXTSEARCHCONTROL.ASCX"
			)
		{
			bShow = false;
		}

		return bShow;
	}

    private WebPartDescriptionCollection LoadParts()
    {
        // The table is rebuilt so it matches exactly the list this call returns.
        m_htWebparts = new Hashtable();

        List<WebPartDescription> alDornenoZaak = new List<WebPartDescription>();

        try
        {
            if ((FileLocation != null) && (FileLocation.Length > 0))
            {
                DirectoryInfo info = new DirectoryInfo(FileLocation);
                if (info.Exists)
                {
                    GenericWebPart dornenoZaak = null;
                    System.Web.UI.Control control1 = null;
                    // An empty UserControl is created only so its LoadControl can load each .ascx
                    // file.
                    UserControl loader = new UserControl();
                    foreach (FileInfo file in info.GetFiles("*.ascx"))
                    {
                        try
                        {
							// The input control is skipped only for view clients; every other file
							// goes on to the name check.
							if (
								String.Compare(file.Name, "decosinputcontrol.ascx", true) != 0 ||
								!TorraDex.Common.DornenoApp.User.IsViewclient()
								)
							{
								if (ShowWebPartInD53(file.Name))
								{
									control1 = loader.LoadControl("~/DornenoParts/" + file.Name);
									// A unique ID is set before wrapping, so each generated part
									// has its own ID.
									control1.ID = DornenoGlobal.DornenoGetUID();

										// CreateWebPart wraps a control that is not itself a
										// WebPart in a GenericWebPart.
										dornenoZaak = WebPartManager.CreateWebPart(control1);

									if (dornenoZaak != null)
									{
										WebPartDescription description = new WebPartDescription(
											dornenoZaak);
										alDornenoZaak.Add(description);
										m_htWebparts[description] = dornenoZaak;
									}
								}
							}
                        }
                        catch (System.Exception e)
                        {
                            // A control that fails to load is traced and skipped, so the rest of
                            // the catalog still loads.
                            System.Diagnostics.Trace.WriteLine(e);
                        }
                    }
                    if (alDornenoZaak.Count > 0)
                        alDornenoZaak.Sort(new WebpartsByTitle());
                }
            }
        }
        catch (System.Exception ee)
        {
            System.Diagnostics.Trace.WriteLine(ee);
        }

        // If the folder is missing or the scan fails, an empty collection is returned and the
        // table stays empty.
        return new WebPartDescriptionCollection(alDornenoZaak);
    }


    public override System.Web.UI.WebControls.WebParts.WebPart GetWebPart(WebPartDescription description)
    {
        // A description that is not in the table gives null, because a Hashtable returns null for
        // a missing key.
        return (WebPart)m_htWebparts[description];
    }
}
}
