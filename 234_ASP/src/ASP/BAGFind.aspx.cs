namespace ASP
{
    using System;
    using System.Web;
    using System.Xml;
    using System.Text;
    using Dorneno.DornenoApp;
    using Dorneno.TorraDex;
    using Dorneno.SydaFen;


    /// <summary>
    /// Page that looks up a single register record, either by map coordinates or by record number,
    /// and writes the formatted HTML straight to the response instead of rendering a control tree.
    /// </summary>
    public class bagfind_aspx : Dorneno.TorraDex.DornenoBasePage, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler
    {
        /// <summary>
        /// Render is overridden so the page has no markup of its own. Unauthenticated requests, and
        /// requests whose parameters are missing or fail to parse, get an empty response body.
        /// </summary>
        protected override void Render(System.Web.UI.HtmlTextWriter writer)
        {
            string xStr = Request.QueryString["x"];
            string yStr = Request.QueryString["y"];
            string idStr = Request.QueryString["id"];
            if (Request.IsAuthenticated)
            {
                // Coordinates take precedence. When both x and y are present, id is ignored even
                // if it is also supplied.
                if (!String.IsNullOrEmpty(xStr) && !String.IsNullOrEmpty(yStr))
                {
                    int x;
                    int y;
                    // Non-numeric or out-of-range values for Int32 fail TryParse, and nothing is
                    // written.
                    if (int.TryParse(xStr, out x) && int.TryParse(yStr, out y))
                    {
                        // Coordinates that fail the RD check are dropped silently, with no "not
                        // found" message.
                        if (Dorneno.Geo.GeoBAG.ValidRDCoordinates(x, y))
                        {
                            using (Dorneno.Geo.BAGObject bagobj = new Dorneno.Geo.BAGObject())
                            {
                                App app = Dorneno.TorraDex.Common.DornenoApp;
                                XmlDocument resultDoc;
                                // The 25 is passed through to FindByLocation as given. It is the
                                // only extra argument that the id lookup does not take.
                                if (bagobj.FindByLocation(app, x, y, 25, out resultDoc))
                                {
                                    // Both branches run the same transform with the same schema
                                    // and stylesheet names, so a change to the output format has
                                    // to be made in both places.
                                    String resulthtml = app.DBXML.TransformXmlData(resultDoc, "bag.xsd", "bag.xslt", true, true);
                                    // The html string is passed by ref, so FormatHtmlIScroll may
                                    // replace it. The StringBuilder that comes back is what gets
                                    // written.
                                    StringBuilder newResultHtml = Dorneno.TorraDex.CommonShared.FormatHtmlIScroll(app, ref resulthtml);
                                    writer.Write(newResultHtml.ToString());
                                }
                                else
                                    writer.Write("<html><head><title>BAG Zoeken</title></head><body style='overflow: hidden; scrollbars: none; margin: 0px; padding-left: 5px;padding-top: 5px; padding-right: 5px;font-family:sans-serif;font-size:10pt'>Geen BAG object gevonden op locatie " + x.ToString() + ", " + y.ToString() + "</body></html>");
                            }
                        }
                    }
                }
                else if (!String.IsNullOrEmpty(idStr))
                {
                    long id;
                    // Record numbers are parsed as Int64. A value outside that range, or one that
                    // is not numeric, produces no output.
                    if (long.TryParse(idStr, out id))
                    {
                        using (Dorneno.Geo.BAGObject bagobj = new Dorneno.Geo.BAGObject())
                        {
                            App app = Dorneno.TorraDex.Common.DornenoApp;
                            XmlDocument resultDoc;
                            if (bagobj.FindById(app, id, out resultDoc))
                            {
                                String resulthtml = app.DBXML.TransformXmlData(resultDoc, "bag.xsd", "bag.xslt", true, true);
                                StringBuilder newResultHtml = Dorneno.TorraDex.CommonShared.FormatHtmlIScroll(app, ref resulthtml);
                                writer.Write(newResultHtml.ToString());
                            }
                            else
                                writer.Write("<html><head><title>BAG Zoeken</title></head><body style='overflow: hidden; scrollbars: none; margin: 0px; padding-left: 5px;padding-top: 5px; padding-right: 5px;font-family:sans-serif;font-size:10pt'>BAG object met identificatie " + id.ToString() + " niet gevonden</body></html>");
                        }
                    }
                }
            }
        }
        #region Autogenerated fields to access other ASP.NET server controls
        #region Fields to access controls with IDs in this document

        #endregion

        #region Fields to access controls with IDs in master pages of this document

        protected new global_asax ApplicationInstance
        {
            get
            {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }

        protected System.Web.Profile.DefaultProfile Profile
        {
            get
            {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }

        #endregion

        #region Fields to access other controls in compilation (dependent upon)
        #endregion

        #endregion

        #region Autogenerated methods
        /// <summary>
        ///  Used internally as part of the framework implementation.
        ///  Usage of this property
        ///  from your application code is not supported since it may
        ///  change or disappear without notice.
        /// </summary>
        private void __BuildControlTree(bagfind_aspx __ctrl)
        {
            // View state, its MAC and event validation are all turned off. The page posts nothing
            // back and builds its output entirely from the query string.
            __ctrl.EnableTheming = false;
            __ctrl.Theme = "";
            __ctrl.EnableViewState = false;
            __ctrl.EnableEventValidation = false;
            __ctrl.EnableViewStateMac = false;
            this.InitializeCulture();
        }

        /// <summary>
        ///  Used internally as part of the framework implementation.
        ///  Usage of this property
        ///  from your application code is not supported since it may
        ///  change or disappear without notice.
        /// </summary>
        protected override void FrameworkInitialize()
        {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(__fileDependencies);
            // Request validation is disabled for this page, so query values reach the handler
            // without ASP.NET's built-in input screening.
            typeof(System.Web.UI.Control).GetProperty("ValidateRequestMode")?.SetValue(this, 1, null);
        }

        /// <summary>
        ///  Used internally as part of the framework implementation.
        ///  Usage of this property
        ///  from your application code is not supported since it may
        ///  change or disappear without notice.
        /// </summary>
        public override int GetTypeHashCode()
        {
            return 5381;
        }
        #endregion

        /// <summary>
        ///  Used internally as part of the framework implementation.
        ///  Usage of this property
        ///  from your application code is not supported since it may
        ///  change or disappear without notice.
        /// </summary>
        public override void ProcessRequest(System.Web.HttpContext context)
        {
            base.ProcessRequest(context);
        }
        private static bool __initialized;
        private static object __fileDependencies;

        /// <summary>
        ///  Used internally as part of the framework implementation.
        ///  Usage of this property
        ///  from your application code is not supported since it may
        ///  change or disappear without notice.
        /// </summary>
        public bagfind_aspx()
        {
            this.AppRelativeVirtualPath = "~/BAGFind.aspx";
            // The dependency list is built once per AppDomain and kept in a static field. Every
            // later instance reuses the same wrapped list.
            if ((__initialized == false))
            {
                string[] dependencies;
                dependencies = new string[1];
                dependencies[0] = "~/BAGFind.aspx";
                __fileDependencies = this.GetWrappedFileDependencies(dependencies);
                __initialized = true;
            }
        }
    }
}
