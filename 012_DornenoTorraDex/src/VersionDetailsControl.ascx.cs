/*
 * Shows the details of one stored version of a file, picked by the query string keys B,
 * VERSIONMAJOR and VERSIONMINOR. Page_Load checks the key and the version numbers, resolves the
 * item, checks view rights and then calls LoadFileVersion. LoadFileVersion fills tblDetails only
 * when database file storage is enabled. It first adds a two-row header and then one row per
 * representation of the version. The version number, creator and date cells are shared across all
 * representation rows and sit only on the first one. When LoadFileVersion does not report success
 * the request ends in a 404, and a missing view right ends in a 403.
 */
namespace Dorneno.TorraDex
{
    using System;
    using System.Web;
    using System.Web.UI.HtmlControls;
    using Dorneno.DornenoApp;
    using Dorneno.EvdaBex;
    using Dorneno.GaltaNia;

    /// <summary>
    /// Page detailing (a lot) informationof a specific version of a file
    /// </summary>
    [Obsolete("Details of a file version is too technical for a normal user. Besides that, it only works when App.Config.DatabaseFileStorage is enabled", false)]
    public partial class VersionDetailsControl : System.Web.UI.UserControl
    {
        /// <summary>
        /// Resource class used for every localized header text fetched through
        /// GetGlobalResourceObject.
        /// </summary>
        private const string RESOURCE_CLASS = "VersionManagement";
        private const string CSS_CLASS = "class";
        /// <summary>
        /// Passed to the HtmlTableCell constructor so that header cells render as th elements
        /// instead of td.
        /// </summary>
        private const string HTML_HEADERTAG = "th";

        /// <summary>
        /// Application context taken when the control is built; it supplies the storage
        /// configuration and the current user's language for date formatting.
        /// </summary>
        private App m_App = Common.DornenoApp;
        /// <summary>
        /// Resolved in Page_Load and read by LoadFileVersion, so LoadFileVersion can only run after
        /// Page_Load has assigned it.
        /// </summary>
        private IGaltaNiaBlob m_dib;
        /// <summary>
        /// Both version parts start at -1 and are overwritten from the query string in Page_Load.
        /// </summary>
        private int m_iVersionMajor = -1;
        private int m_iVersionMinor = -1;

        /// <summary>
        /// Handles the Page_Load event
        /// </summary>
        /// <param name="sender">object sender, which causes the PageLoad request</param>
        /// <param name="e">event argument</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            bool bResult = false;
            string strBlobKey = DornenoGlobal.ConvertNullAndTrim(this.Request.QueryString["B"]);
            // The parsed numbers go into fields rather than parameters because LoadFileVersion
            // reads them directly.
            m_iVersionMajor = DornenoGlobal.ConvertNullToInt32(this.Request.QueryString["VERSIONMAJOR"]);
            m_iVersionMinor = DornenoGlobal.ConvertNullToInt32(this.Request.QueryString["VERSIONMINOR"]);
            if (strBlobKey.Length > 0 && DornenoGlobal.IsVersionNumber(m_iVersionMajor, m_iVersionMinor))
            {
                m_dib = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(strBlobKey, m_App, "BLOB") as IGaltaNiaBlob;
                // A nonexistent item leaves bResult false, so it ends in the same 404 as an empty
                // key or invalid version numbers.
                if (m_dib.Exists)
                {
                    if (m_dib.Rights.MayView)
                    {
                        bResult = this.LoadFileVersion();
                    }
                    else
                    {
                        // Missing view rights give 403, which is kept separate from the 404 used
                        // for every other failure.
                        throw new HttpException(403, "Unauthorized access to file.");
                    }
                }
            }

            // bResult is still false for an empty key, invalid version numbers, a nonexistent
            // item, or when LoadFileVersion returned false because database file storage is
            // disabled.
            if (!bResult)
            {
                throw new HttpException(404, "File not found");
            }
        }

        /// <summary>
        /// Returns true after filling tblDetails. When database file storage is disabled it returns
        /// false and leaves the table untouched.
        /// </summary>
        private bool LoadFileVersion()
        {
            bool bResult = false;
            if (m_App.Config.DatabaseFileStorageEnabled)
            {
                // Rows render in the order they are added to tblDetails, so both header rows must
                // go in before any data row.
                this.AddDetailsHeaderRow();
                var iDbFile = m_dib.DatabaseBlob.GetFileVersion(m_iVersionMajor, m_iVersionMinor);
                HtmlTableRow rowVersion = new HtmlTableRow();
                // The row ID is the first primary key value of the version record.
                // CreateRepresentationDetailsRow later overwrites it when this row receives the
                // first representation.
                rowVersion.ID = iDbFile.PrimaryKey[0].Value;
                rowVersion.Attributes.Add(CSS_CLASS, "versionMgmtNormalWithoutHand");

                var representations = iDbFile.FileRepresentations;
                var representationCount = representations.Count;

                HtmlTableCell cellVersion = new HtmlTableCell();
                cellVersion.Attributes.Add(CSS_CLASS, "versionMgmtCell");
                cellVersion.InnerText = iDbFile.VersionNumber;
                // The three version cells span every representation row so they appear once beside
                // the stack. For example, with 3 representations RowSpan is 3, and the second and
                // third rows start directly with representation cells.
                cellVersion.RowSpan = representationCount;
                cellVersion.VAlign = "top";
                rowVersion.Controls.Add(cellVersion);

                HtmlTableCell cellCreator = new HtmlTableCell();
                cellCreator.Attributes.Add(CSS_CLASS, "versionMgmtCell");
                cellCreator.InnerText = iDbFile.VersionCreator;
                cellCreator.RowSpan = representationCount;
                cellCreator.VAlign = "top";
                rowVersion.Controls.Add(cellCreator);

                HtmlTableCell cellDate = new HtmlTableCell();
                cellDate.Attributes.Add(CSS_CLASS, "versionMgmtCell");
                cellDate.InnerText = DornenoDate.DateFormat(iDbFile.LastModified, true, true, m_App.User.Language, false);
                cellDate.RowSpan = representationCount;
                cellDate.VAlign = "top";
                rowVersion.Controls.Add(cellDate);

                // The largest size across the representations picks one shared unit, so every size
                // in this version uses the same unit. For example, sizes 900 and 5000000 are both
                // shown in the unit GetSuitableUnit chooses for 5000000. With no representations,
                // -1 is passed on.
                long largestFileSize = -1;
                for (int i = 0; i < representationCount; i++)
                {
                    long fileSize = representations[i].DBinary.FileSize;
                    if (fileSize > largestFileSize)
                    {
                        largestFileSize = fileSize;
                    }
                }
                DornenoGlobal.SizeUnit suUnit = DornenoGlobal.GetSuitableUnit(largestFileSize);

                // With zero representations no data row is added, but the method still returns
                // true.
                for (int i = 0; i < representationCount; i++)
                {
                    var representation = representations[i];
                    //First row of representations
                    if (i == 0)
                    {
                        // The first representation is appended to rowVersion, which already holds
                        // the spanning cells, so its five cells line up under the Representations
                        // header. Later representations get fresh rows.
                        this.CreateRepresentationDetailsRow(representation, rowVersion, suUnit);
                        tblDetails.Controls.Add(rowVersion);
                    }
                    else
                    {
                        tblDetails.Controls.Add(this.CreateRepresentationDetailsRow(representation, new HtmlTableRow(), suUnit));
                    }
                }
                bResult = true;
            }
            return bResult;
        }

        /// <summary>
        /// The top header row has three cells with RowSpan 2 and a Representations cell with
        /// ColSpan 5. The second row, from CreateRepresentationHeaderRow, holds the five
        /// sub-headers. ColSpan 5 must match the five cells built there and in
        /// CreateRepresentationDetailsRow.
        /// </summary>
        private void AddDetailsHeaderRow()
        {
            HtmlTableRow rowHeader = new HtmlTableRow();
            rowHeader.Attributes.Add(CSS_CLASS, "versionMgmtHeader");
            
            HtmlTableCell cellVersion = new HtmlTableCell(HTML_HEADERTAG);
            cellVersion.Attributes.Add(CSS_CLASS, "versionMgmtHeader");
            cellVersion.InnerText = (string) this.GetGlobalResourceObject(RESOURCE_CLASS, "header_VersionNumber");
            cellVersion.RowSpan = 2;
            rowHeader.Controls.Add(cellVersion);

            HtmlTableCell cellCreator = new HtmlTableCell(HTML_HEADERTAG);
            cellCreator.Attributes.Add(CSS_CLASS, "versionMgmtHeader");
            cellCreator.InnerText = (string)this.GetGlobalResourceObject(RESOURCE_CLASS, "header_VersionCreator");
            cellCreator.RowSpan = 2;
            rowHeader.Controls.Add(cellCreator);

            HtmlTableCell cellDate = new HtmlTableCell(HTML_HEADERTAG);
            cellDate.Attributes.Add(CSS_CLASS, "versionMgmtHeader");
            cellDate.InnerText = (string)this.GetGlobalResourceObject(RESOURCE_CLASS, "header_LastModified");
            cellDate.RowSpan = 2;
            rowHeader.Controls.Add(cellDate);

            HtmlTableCell cellRepresentations = new HtmlTableCell(HTML_HEADERTAG);
            cellRepresentations.Attributes.Add(CSS_CLASS, "versionMgmtHeader");
            cellRepresentations.InnerText = (string)this.GetGlobalResourceObject(RESOURCE_CLASS, "header_Representations");
            cellRepresentations.ColSpan = 5;
            rowHeader.Controls.Add(cellRepresentations);

            tblDetails.Controls.Add(rowHeader);
            tblDetails.Controls.Add(this.CreateRepresentationHeaderRow());
        }

        /// <summary>
        /// Builds the five sub-header cells in the same order as the data cells that
        /// CreateRepresentationDetailsRow appends.
        /// </summary>
        private HtmlTableRow CreateRepresentationHeaderRow()
        {
            HtmlTableRow rowInnerHeader = new HtmlTableRow();
            rowInnerHeader.Attributes.Add(CSS_CLASS, "versionMgmtInnerHeader");

            HtmlTableCell cellCreationDate = new HtmlTableCell(HTML_HEADERTAG);
            cellCreationDate.Attributes.Add(CSS_CLASS, "versionMgmtHeader");
            cellCreationDate.InnerText = (string)this.GetGlobalResourceObject(RESOURCE_CLASS, "header_CreationDate");
            rowInnerHeader.Controls.Add(cellCreationDate);

            HtmlTableCell cellExtension = new HtmlTableCell(HTML_HEADERTAG);
            cellExtension.Attributes.Add(CSS_CLASS, "versionMgmtHeader");
            cellExtension.InnerText = (string)this.GetGlobalResourceObject(RESOURCE_CLASS, "header_Extension");
            rowInnerHeader.Controls.Add(cellExtension);

            HtmlTableCell cellFileSize = new HtmlTableCell(HTML_HEADERTAG);
            cellFileSize.Attributes.Add(CSS_CLASS, "versionMgmtHeader");
            cellFileSize.InnerText = (string)this.GetGlobalResourceObject(RESOURCE_CLASS, "header_FileSize");
            rowInnerHeader.Controls.Add(cellFileSize);

            HtmlTableCell cellHash = new HtmlTableCell(HTML_HEADERTAG);
            cellHash.Attributes.Add(CSS_CLASS, "versionMgmtHeader");
            cellHash.InnerText = (string)this.GetGlobalResourceObject(RESOURCE_CLASS, "header_Hash");
            rowInnerHeader.Controls.Add(cellHash);

            HtmlTableCell cellFormat = new HtmlTableCell(HTML_HEADERTAG);
            cellFormat.Attributes.Add(CSS_CLASS, "versionMgmtHeader");
            cellFormat.InnerText = (string)this.GetGlobalResourceObject(RESOURCE_CLASS, "header_Format");
            rowInnerHeader.Controls.Add(cellFormat);

            return rowInnerHeader;
        }

        /// <summary>
        /// Appends five cells to the row it is given and returns that row. This lets the caller
        /// pass either the version row, which already holds the spanning cells, or a new empty row.
        /// </summary>
        private HtmlTableRow CreateRepresentationDetailsRow(Dorneno.EldeTra.Interfaces.IDbFileStorageFileRepresentation oRepresentation, HtmlTableRow rowRepresentation, DornenoGlobal.SizeUnit suUnit)
        {
            rowRepresentation.ID = oRepresentation.PrimaryKey[0].Value;

            HtmlTableCell cellCreationDate = new HtmlTableCell();
            cellCreationDate.Attributes.Add(CSS_CLASS, "versionMgmtInnerCell");
            // Uses the shorter DateFormat overload, unlike the version's last-modified date, which
            // is formatted with the user's language.
            cellCreationDate.InnerText = DornenoDate.DateFormat(oRepresentation.CreationDate, true);
            rowRepresentation.Controls.Add(cellCreationDate);

            HtmlTableCell cellExtension = new HtmlTableCell();
            cellExtension.Attributes.Add(CSS_CLASS, "versionMgmtInnerCell");
            cellExtension.InnerText = oRepresentation.Extension;
            rowRepresentation.Controls.Add(cellExtension);

            var dBinary = oRepresentation.DBinary;
            HtmlTableCell cellFileSize = new HtmlTableCell();
            cellFileSize.Attributes.Add(CSS_CLASS, "versionMgmtInnerCell");
            // Uses the unit passed in by the caller rather than one chosen per representation, so
            // sizes within one version stay comparable.
            cellFileSize.InnerText = DornenoGlobal.FormatFileSizeByUnit(dBinary.FileSize, suUnit);
            rowRepresentation.Controls.Add(cellFileSize);

            HtmlTableCell cellHash = new HtmlTableCell();
            cellHash.Attributes.Add(CSS_CLASS, "versionMgmtInnerCell");
            cellHash.InnerText = dBinary.Hash;
            rowRepresentation.Controls.Add(cellHash);

            HtmlTableCell cellFormat = new HtmlTableCell();
            cellFormat.Attributes.Add(CSS_CLASS, "versionMgmtInnerCell");
            cellFormat.InnerText = dBinary.Format;
            rowRepresentation.Controls.Add(cellFormat);

            return rowRepresentation;
        }
    }
}
