/*
 * Shows a map in an iframe for one item or map layer, together with a button bar. The caller sets
 * ItemKey, ItemType and, if needed, HandlerUI and CoordinateSystem before load. Page_Load then
 * loads the map scripts and builds the iframe URL from the item or layer key, the minimum zoom and
 * the coordinate system. It adds buttons that depend on the interface mode, preview mode, item
 * kind and edit rights. For items that are not map layers, it also passes the folder locations
 * book key to client script. Any exception during load is only written to the trace.
 */
using System;
using System.Diagnostics;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.Geo;

namespace Dorneno.TorraDex
{
    public partial class MapView : System.Web.UI.UserControl
    {
        #region Private Membervariables

        private string m_sItemKey = string.Empty;
        private string m_sItemType = string.Empty;
        /// <summary>
        /// Defaults to false, which selects the case user button set.
        /// </summary>
        private bool m_bHandlerUI;
        private App m_App;
        /// <summary>
        /// Starts at the enum default; the CoordinateSystem getter fills it when first needed.
        /// </summary>
        private EPSG m_CoordinateSystem;

        #endregion

        #region Public Properties

        public string ItemKey {
            get { return m_sItemKey; }
            set { m_sItemKey = value; } 
        }

        public string ItemType 
        {
            get { return m_sItemType; }
            set { m_sItemType = value; }
        }

        public bool MapPreviewMode
        {
            // Preview mode depends only on the control's client ID being "MapPreview". In that
            // mode the location and search buttons are left out.
            get { return this.ClientID == "MapPreview"; }
        }

        /// <summary>
        /// The coordinate system used for map display, if not set it is calculated.
        /// </summary>
        public EPSG CoordinateSystem
        {
            get 
            {
                // Computed only while the value is still Unknown and an item key is set, then
                // cached. With no item key it stays Unknown.
                if (m_CoordinateSystem == EPSG.Unknown && !string.IsNullOrEmpty(this.ItemKey))
                    m_CoordinateSystem = DornenoGMap.MapCoordinateSystemNeeded(this.DornenoApp, this.ItemKey, this.ItemType);
                
                return m_CoordinateSystem; 
            }
            set { m_CoordinateSystem = value; }
        }

        /// <summary>
        /// If true (the default) the subtype of map buttons appropriate for handler map view are
        /// displayed, else those for a case user. The button bar for a handler always has the same
        /// buttons, regardless the user/location available.
        /// </summary>
        public bool HandlerUI
        {
            get { return m_bHandlerUI; }
            set { m_bHandlerUI = value; }
        }

        #endregion

        #region Page Life Cycle Events

        /// <summary>
        /// Page_Load
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                Common.IncludeJSFile(this.Page, "scanviewer.js");
                Common.IncludeJSFile(this.Page, "mapviewer.js");
                Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.Event.js");
                
                // The item is read from the expiring cache. It supplies the key, type and parent
                // book for the iframe URL and for the button rules.
                IGaltaNia diItem = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(this.ItemKey, this.DornenoApp, this.ItemType);

                string sSrc = "pdok/kaart.html";
                // For type GEOMAPLAYER the item key is a map layer key and is sent as ml. Other
                // types send the item key, type, parent book and minimum zoom.
                bool bLayerMode = (this.ItemType == "GEOMAPLAYER");

                if (bLayerMode)
                    sSrc += "?ml=" + HttpUtility.UrlEncode(this.ItemKey); // Map layer
                else
                    sSrc += "?I=" + HttpUtility.UrlEncode(diItem.ItemKey) + "&T=" + HttpUtility.UrlEncode(diItem.ItemType) + "&BK=" + HttpUtility.UrlEncode(diItem.ParentItem) + "&MZ=" + MinimumZoom(diItem.ParentItem, this.ItemType); // Map item

                // Read before the Google Maps override below, so it holds the computed system. The
                // world button uses it to decide whether to show its disabled form.
                bool bWorldMap = (this.CoordinateSystem == EPSG.WorldMercator);

                // When Google Maps is the standard map, world mercator is forced. This affects
                // both the CS parameter and the later button checks.
                if (this.DornenoApp.Config.GeoStandardMap == Config.GeoMapType.Google_Maps)
                {
                    CoordinateSystem = EPSG.WorldMercator;
                }
                
                // The coordinate system goes into the URL as its integer enum value.
                sSrc += "&CS=" + ((int)CoordinateSystem).ToString();

                this.mapframe.Attributes["src"] = sSrc;

                // In the handler view, the scan button bar is hidden and the no-data text is set.
                // The hidden field gives client script the mode as 1 or 0.
                if (this.HandlerUI)
                {
                    this.dbbScan.Visible = false;
                    this.hdnHandlerUI.Value = "1";
                    this.nodata.InnerText = this.DornenoApp.LoadString("MAP_NOCASEDATA");
                }
                else
                {
                    this.hdnHandlerUI.Value = "0";

                    this.dbbScan.DornenoStyle = true;

                    // Location and search buttons are added only outside preview mode. Zoom, world
                    // and legend buttons are added in both modes.
                    if (!this.MapPreviewMode)
                    {
                        // Handling map button.
                        if ((diItem is IGaltaNiaFolder) || diItem.ItemType == "COBJECT") // "Subzaaktype"
                        {
                            if (diItem.Rights.MayEdit)
                            {
                                // Check folder location only
                                bool bFolder = (diItem is GaltaNiaFolder);
                                string sFolderLocationBook;
                                string sFolderLocationsBookKey = this.DornenoApp.Config.FolderLocationsBookKey;
                                
                                // Check if treatment/case item is standalone item and is directly under map layer
                                bool bLocationItem = !(diItem is IGaltaNiaFolder) && DornenoGMap.LocationMayBeModified(this.DornenoApp, diItem.ItemKey, sFolderLocationsBookKey, out sFolderLocationBook);

                                bool bSetLocation = bLocationItem && DornenoGMap.IsLocationItem(diItem, false, true);

                                bool bShowReportKnop = diItem is IGaltaNiaFolder;

                                // A folder directly under the configured root book gets the
                                // disabled show-cases image and a script that only returns false.
                                bool bIsNewZaakButton = diItem is IGaltaNiaFolder && diItem.ParentItem == this.DornenoApp.Config.ZtcRootBookKey;

                                // The report button flag also depends on the user's related-items
                                // setting for this item type and parent.
                                bool bShowReportButton = bShowReportKnop && !bIsNewZaakButton && this.DornenoApp.User.MapShowRelatedItems(diItem.ItemType, diItem.ParentItem);

                                if (bShowReportKnop)
                                {
                                    // A stored user timestamp is reused. Without one, the current
                                    // UTC time is formatted and passed to mapShowCases.
                                    string sDatetime = string.IsNullOrEmpty(this.DornenoApp.User.MapShowCasesTimestamp) 
                                        ? DornenoGlobal.TimestampString(DateTime.UtcNow) 
                                        : this.DornenoApp.User.MapShowCasesTimestamp;

                                    this.dbbScan.AddButton(
                                        this.DornenoApp.LoadString("MAP_SHOWCASES"),
                                        "MAPSHOWCASES",
                                        bIsNewZaakButton ? "images/scanviewer/btn_map_showcases_disabled.gif" : "images/scanviewer/btn_map_showcases.gif",
                                        bShowReportButton,
                                        string.Empty,
                                        bIsNewZaakButton ? "return false;" : string.Format("return mapShowCases('{0}');", sDatetime), true, false
                                    );

                                }

                                // A folder counts as a location item whenever a folder locations
                                // book is configured, so it gets the active point button.
                                if (!bLocationItem && diItem is IGaltaNiaFolder && sFolderLocationsBookKey.Length > 0)
                                    bLocationItem = true;

                                // config point, address
                                if (bFolder)
                                {
                                    this.dbbScan.AddButton(
                                        this.DornenoApp.LoadString("MAP_ADDRESS"),
                                        "MAPADDRESS",
                                        "images/scanviewer/btn_map_address.gif",
                                        false, // Always visible
                                        string.Empty,
                                        "return mapAddress();", true, false
                                    );
                                }
                                else if (diItem is GaltaNiaFolder)
                                {
                                    this.dbbScan.AddButton(
                                        this.DornenoApp.LoadString("MAP_ADDRESS"),
                                        "MAPADDRESS",
                                        "images/scanviewer/btn_map_address_disabled.gif",
                                        false,
                                        string.Empty,
                                        "return false;", true, false
                                    );
                                }

                                // Location items get the active point button. Other items get a
                                // disabled image with a script that only returns false.
                                if (bLocationItem)
                                {
                                    this.dbbScan.AddButton(
                                        this.DornenoApp.LoadString("MAP_POINT"),
                                        "MAPPOINT",
                                        "images/scanviewer/btn_map_point.gif",
                                        bSetLocation,
                                        string.Empty,
                                        "return mapPoint();", true, false
                                    );
                                }
                                else
                                {
                                    this.dbbScan.AddButton(
                                        this.DornenoApp.LoadString("MAP_POINT"),
                                        "MAPPOINT",
                                        "images/scanviewer/btn_map_point_disabled.gif",
                                        false,
                                        string.Empty,
                                        "return false;", true, false
                                    );
                                }

                                this.dbbScan.AddSeparator();
                            }
                        }

                        this.dbbScan.AddButton(
                            this.DornenoApp.LoadString("EDITFORMBUTTON_SEARCH"),
                            "MAPSEARCH",
                            "images/scanviewer/btn_search.gif",
                            false, // Always visible
                            string.Empty,
                            "return mapSearch();", true, false
                        );
                    }

                    this.dbbScan.AddButton(
                        Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(this.GetGlobalResourceObject("SydaFen", "PNGViewer_ZOOMIN")),
                        "MAPZOOMIN",
                        "images/scanviewer/btn_zoomin.gif",
                        false, // Always visible
                        string.Empty,
                        "return mapZoomIn();", true, false
                    );

                    this.dbbScan.AddButton(
                        Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(this.GetGlobalResourceObject("SydaFen", "PNGViewer_ZOOMOUT")),
                        "MAPZOOMOUT",
                        "images/scanviewer/btn_zoomout.gif", 
                        false, // Always visible
                        String.Empty,
                        "return mapZoomOut();", true, false
                    );

                    this.dbbScan.AddSeparator();

                    // The world button appears only when configuration enables it. It uses its
                    // disabled form when the computed system is already world mercator.
                    if (this.DornenoApp.Config.GeoShowWorldMapButton)
                    {
                        if (bWorldMap)
                        {
                            this.dbbScan.AddButton(
                                this.DornenoApp.LoadString("MAP_WORLD"),
                                "MAPWORLD",
                                "images/scanviewer/btn_map_world_disabled.gif",
                                true, // Open world map disabled
                                string.Empty,
                                "return false;", true, false
                            );
                        }
                        else
                        {
                            this.dbbScan.AddButton(
                                this.DornenoApp.LoadString("MAP_WORLD"),
                                "MAPWORLD",
                                "images/scanviewer/btn_map_world.gif", 
                                CoordinateSystem == EPSG.WorldMercator, // Tooltip changes on map drawing
                                string.Empty,
                                "return mapWorld();", true, false
                            );
                        }
                    }

                    this.dbbScan.AddButton(
                        this.DornenoApp.LoadString("MAP_LEGEND"),
                        "MAPLEGEND",
                        "images/scanviewer/btn_map_legend.gif", 
                        false, // Always visible
                        string.Empty,
                        "return mapLegend();", true, false
                    );
                }

                if (!bLayerMode)
                {
                    // Client script reads the folder locations book key from this global variable,
                    // which is JS-encoded and quoted.
                    this.Page.ClientScript.RegisterClientScriptBlock(
                        this.GetType(),
                        "MapView",
                        "var m_sFolderLocationsBookKey=" + DornenoGlobal.JSEncodeQuoted(this.DornenoApp.Config.FolderLocationsBookKey) + ";\r\n",
                        true
                    );
                }
            }
            catch (Exception exc)
            {
                System.Diagnostics.Trace.Write(exc);
            }
        }

        #endregion

        #region Private Methods

        private int MinimumZoom(string sBookKey, string sItemType)
        {
            // Counts the book's children of the given type and converts that count to a minimum
            // zoom level through MapLayer.
            int iFeatureCount = this.DornenoApp.Item.CountChildren(sBookKey, sItemType, true);
            
            return Dorneno.Geo.MapLayer.MinZoomFromFeatureCount(iFeatureCount);
        }

        private App DornenoApp
        {
            get 
            {
                // Fetched from CommonShared on first use and then cached for the life of the
                // control.
                if (m_App == null)
                    m_App = CommonShared.DornenoApp;
                
                return m_App; 
            }
        }

        #endregion
    }
}
