using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Linq;

namespace Dorneno.Kcs.Web.Api.Helper
{
    /// <summary>
    /// Processes GML in a special way: Dorneno.Geo indicates the source coordinate system inside a geo response.
    /// This GML reader will convert the coordinates between EPSG:28992 and EPSG:4326 depending on the TargetCoordinateSystem.
    /// It also fixes geo-responses that use the Intergraph namespace by replacing it with the wfs namespace.
    /// </summary>
    public class GeoStreamReader : StreamReader
    {
        /// <summary>
        /// Kept only so it can be released on dispose; all reading goes through the base
        /// StreamReader.
        /// </summary>
        private Stream m_sInputStream;
        private const int m_iBufferSize = 16384;
        /// <summary>
        /// One read chunk of 16384 chars; a tag or coordinate list may be split across chunks, so
        /// unfinished text is carried over in m_sBufferedText.
        /// </summary>
        private char[] m_acBuffer;
        /// <summary>
        /// True between a complete "&lt;gml:coordinates ...&gt;" start tag and its closing tag; it
        /// persists across ReadString calls so a long coordinate list can span chunks.
        /// </summary>
        private bool m_bInsideCoordinatesBlock;
        const string STARTCOORDINATES = "<gml:coordinates";
        const string ENDCOORDINATES = "</gml:coordinates>";
        /// <summary>
        /// Matches the leading space and quote, so the code between the quote and the next quote is
        /// taken as the EPSG number.
        /// </summary>
        const string EPSGREQUEST = " srsName=\"EPSG:";  // request to Dorneno.Geo to respond with coordinates in the request's coordinate system
        const string EPSGRESPONSE = "epsg.xml#";        // response of Dorneno.Geo, indicating the source coordinate system in its response
        const string EPSGRESPONSEFORMAT = "#{0}\"";     // format of the EPSG source indication
        /// <summary>
        /// Text of eight characters or more between the delimiters is not taken as an EPSG code.
        /// </summary>
        const int EPSG_MAXCODELENGTH = 8;
        const int EPSG_RD = 28992;      // Rijksdriehoek
        const int EPSG_LATLONG = 4326;  // Shapes put into Dorneno.Geo as latlong
        const string GMGMLFEATURECOLLECTION = "gmgml:FeatureCollection";
        const string GMGMLNS = "\"http://www.intergraph.com/geomedia/gml\"";
        const string WFSFEATURECOLLECTION = "wfs:FeatureCollection";
        const string WFSNS = "\"http://www.opengis.net/wfs\"";
        /// <summary>
        /// Built as one exact string, so a root element with other attribute order or spacing is
        /// left as it is.
        /// </summary>
        const string GMGMLSTART = @"<" + GMGMLFEATURECOLLECTION + " xmlns=" + GMGMLNS;
        const string GMGMLEND = @"</" + GMGMLFEATURECOLLECTION + ">";
        const string WFSSTART = @"<" + WFSFEATURECOLLECTION + " xmlns=" + WFSNS + @" xmlns:wfs=" + WFSNS;
        const string WFSEND = @"</" + WFSFEATURECOLLECTION + ">";

        /// <summary>
        /// Both stay -1 until set; CanConvert is false until one is 28992 and the other 4326.
        /// </summary>
        int m_iSourceCoordinateSystem = -1;
        int m_iTargetCoordinateSystem = -1;
        string m_sProcessedText = string.Empty;
        string m_sBufferedText = string.Empty;
        /// <summary>
        /// Defaults follow the GML coordinates defaults (decimal ".", cs ",", ts " "); each start
        /// tag without these attributes resets them.
        /// </summary>
        string m_sCoordinatesDecimal = ".";
        string m_sCoordinatesCS = ",";
        string m_sCoordinatesTS = " ";

        /// <summary>
        /// Code page 1252 is fixed for decoding, whatever the stream's real encoding.
        /// </summary>
        public GeoStreamReader(Stream s) : base(s, Encoding.GetEncoding(1252))
        {
            m_acBuffer = new char[m_iBufferSize];
            m_sInputStream = s;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_acBuffer = null;
                m_sInputStream = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Returns the converted text of one chunk, which may be empty while text is held back for
        /// the next call, and null once the stream and the carry-over are both exhausted.
        /// </summary>
        public string ReadString()
        {
            if (EndOfStream && string.IsNullOrEmpty(m_sBufferedText))
            {
                return null;
            }

            // read from stream and process result
            int iRead = 0;
            try
            {
                iRead = base.Read(m_acBuffer, 0, m_iBufferSize);
            }
            catch (Exception e)
            {
                // A read failure is traced and passed on, so the caller does not take the
                // output so far for the whole.
                Trace.Write(e);
                throw;
            }
            FilterInputText(iRead);
            return ProcessedInputText;
        }

        /// <summary>
        /// Output lags input by one step: each pass moves the previous carry-over into the output
        /// and keeps the current text as the new carry-over, so a match split at a chunk edge can
        /// still be found.
        /// </summary>
        private void FilterInputText(int iRead)
        {
            m_sProcessedText = string.Empty;
            string sInputText = iRead > 0 ? new string(m_acBuffer, 0, iRead) : string.Empty;
            FixIntergraphWfs(ref sInputText);

            // cascade processing until we have verified that no more conversion can be done:
            // loop while block processed and nextblock available:
            bool bCascade = true;
            while (bCascade)
            {
                bCascade = false;
                // EPSG codes are only looked for outside a coordinates block, so numbers inside
                // coordinates are never changed.
                if (!m_bInsideCoordinatesBlock)
                {
                    TryGetSourceCoordinatesSystem(ref sInputText, EPSGREQUEST, @"""");
                    TryGetSourceCoordinatesSystem(ref sInputText, EPSGRESPONSE, @"""");
                }
                // ConvertCoordinates returns true only after a whole block is closed; the loop
                // then runs again so further blocks in the same text are handled in this call.
                if (CanConvert)
                {
                    bCascade = ConvertCoordinates(ref sInputText);
                }
                m_sProcessedText += m_sBufferedText;
                // Runs after the carry-over moves to the output, so only text that will no longer
                // change is rewritten.
                ReplaceEpsgSourceCoordinateSystem();
                m_sBufferedText = sInputText;
                sInputText = string.Empty;
            }
        }

        private void FixIntergraphWfs(ref string sInputText)
        {
            // replace Intergraph wfs-namespace request with wfs namespace:
            ReplaceText(ref sInputText, GMGMLSTART, WFSSTART);
            // replace closing tag:
            ReplaceText(ref sInputText, GMGMLEND, WFSEND);
        }

        /// <summary>
        /// Searches the carry-over and new text together so a match split between them is still
        /// replaced.
        /// </summary>
        private void ReplaceText(ref string sInputText, string sFind, string sReplace)
        {
            // find &sFind in current input, (partially) process and re-buffer if needed:
            string sTest = m_sBufferedText + sInputText;
            int iEpsg = sTest.IndexOf(sFind);
            // A match at index 0 is replaced too, so text that starts exactly with sFind is
            // rewritten.
            while (iEpsg >= 0)
            {
                // first fully in buffered part?
                if (iEpsg + sFind.Length <= m_sBufferedText.Length)
                {
                    m_sBufferedText = m_sBufferedText.Replace(sFind, sReplace);
                }
                // first fully in wip part?
                else if (iEpsg >= m_sBufferedText.Length)
                {
                    sInputText = sInputText.Replace(sFind, sReplace);
                }
                // split found over buffer/current input-text:
                else
                {
                    // find remainder in input part
                    sInputText = sInputText.Substring(iEpsg + sFind.Length - m_sBufferedText.Length);

                    // rebuffer start of sFind-match within current buffer and append sReplace
                    m_sBufferedText = m_sBufferedText.Substring(0, iEpsg) + sReplace;
                }

                // search for other occurrances
                sTest = m_sBufferedText + sInputText;
                iEpsg = sTest.IndexOf(sFind);
            }
        }

        /// <summary>
        /// Rewrites "#28992"" to "#4326"" (or the reverse) so the output names the system its
        /// coordinates are now in.
        /// </summary>
        private void ReplaceEpsgSourceCoordinateSystem()
        {
            // EPSG source response processing: use request output coordinate system as response source system
            if (CanConvert)
            {
                string sEpsgSource = string.Format(EPSGRESPONSEFORMAT, m_iSourceCoordinateSystem);
                int iSourceEpsg = m_sProcessedText.IndexOf(sEpsgSource);
                if (iSourceEpsg >= 0)
                {
                    m_sProcessedText = m_sProcessedText.Replace(sEpsgSource, string.Format(EPSGRESPONSEFORMAT, m_iTargetCoordinateSystem));
                }
            }
        }

        /// <summary>
        /// Returns true only when a closing tag was reached; otherwise the unconverted remainder
        /// stays in sInputText to be joined with the next chunk.
        /// </summary>
        private bool ConvertCoordinates(ref string sInputText)
        {
            string sText = m_sBufferedText + sInputText;
            int iStartPos = 0;
            bool bFirst = false;

            // start block processing conversion
            if (!m_bInsideCoordinatesBlock)
            {
                // inside coordinates block?
                int iCoordinatesStart = sText.IndexOf(STARTCOORDINATES);
                // A match whose next character is neither '>' nor whitespace is another element,
                // so the search moves on past it.
                while (iCoordinatesStart >= 0 && iCoordinatesStart + STARTCOORDINATES.Length < sText.Length &&
                       sText[iCoordinatesStart + STARTCOORDINATES.Length] != '>' &&
                       !char.IsWhiteSpace(sText[iCoordinatesStart + STARTCOORDINATES.Length]))
                    iCoordinatesStart = sText.IndexOf(STARTCOORDINATES, iCoordinatesStart + 1);
                // bFirst means this call opened a block, so no tuple separator goes before the
                // first converted tuple.
                bFirst = iCoordinatesStart >= 0;
                if (bFirst)
                {
                    iStartPos = iCoordinatesStart + STARTCOORDINATES.Length;
                    if (iStartPos < sText.Length)
                    {
                        int iCoordinatesEnd = -1;
                        // Only "<gml:coordinates>" or "<gml:coordinates" plus whitespace count, so
                        // longer names that share the prefix are not matched.
                        if (sText[iStartPos] == '>')
                        {
                            iCoordinatesEnd = iStartPos;
                        }
                        else if ((char.IsWhiteSpace(sText[iStartPos])))
                        {
                            iCoordinatesEnd = sText.IndexOf('>', iStartPos + 1);
                        }
                        if (iCoordinatesEnd >= iStartPos)
                        {
                            // found ">"
                            m_bInsideCoordinatesBlock = true;
                            // read and parse the options: decimal cs ts
                            string sOptions = sText.Substring(iStartPos, iCoordinatesEnd - iStartPos);
                            ParseCoordinatesBlockAttributes(sOptions);

                            iStartPos = iCoordinatesEnd + 1;
                        }
                    }

                    // The start tag is not complete yet: text before it becomes carry-over and the
                    // tag stays as input to be retried with more text.
                    if (!m_bInsideCoordinatesBlock)
                    {
                        m_sBufferedText = sText.Substring(0, iCoordinatesStart);
                        sInputText = sText.Substring(iCoordinatesStart);
                        return false;
                    }
                }
            }

            if (m_bInsideCoordinatesBlock)
            {
                // find end of, or any part that can be processed:
                int iEndPos;
                if (iStartPos < sText.Length)
                {
                    iEndPos = sText.IndexOf(ENDCOORDINATES, iStartPos);
                    if (iEndPos < 0)
                    {
                        // block incomplete: find part to process within the current input:
                        if (m_sCoordinatesTS == " ")
                        {
                            iEndPos = sText.Length - 1;
                            while (iEndPos > iStartPos && !char.IsWhiteSpace(sText[iEndPos]))
                                iEndPos--;
                        }
                        else
                        {
                            iEndPos = sText.LastIndexOf(m_sCoordinatesTS);
                        }
                        // Nothing safe to convert yet; an empty range is converted and all of the
                        // text stays as input. At end of stream the whole rest is converted.
                        if (EndOfStream)
                            iEndPos = sText.Length;
                        else if (iEndPos < iStartPos)
                            iEndPos = iStartPos;
                    }
                    else
                    {
                        m_bInsideCoordinatesBlock = false;
                    }
                    // pick coordinates to convert:
                    string sCoordinatesTuples = sText.Substring(iStartPos, iEndPos - iStartPos);
                    // replace input block with processed coordinates:
                    m_sBufferedText = sText.Substring(0, iStartPos) + ConvertCoordinatesList(ref sCoordinatesTuples, bFirst);
                    // whatever follows the processed (partial) coordinates block is treated as input-text again
                    sInputText = sText.Substring(iEndPos);

                    if (!m_bInsideCoordinatesBlock)
                    {
                        m_sBufferedText += ENDCOORDINATES;
                        // The closing tag is added to the carry-over and removed from the input so
                        // it is neither copied twice nor searched again.
                        sInputText = sInputText.Substring(ENDCOORDINATES.Length);
                        return true;
                    }
                }
                else
                {
                    // end of buffered part:
                    m_sBufferedText = sText;
                    sInputText = string.Empty;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads "x,y" tuples and writes them in the target system; the first pair that fails to
        /// parse stops the list, and a tuple that fails to convert is left out.
        /// </summary>
        private string ConvertCoordinatesList(ref string sCoordinatesList, bool bFirstTuple)
        {
            StringBuilder sb = new StringBuilder();
            // clear first blanks before processing tuples:
            TrimStartTS(ref sCoordinatesList);
            // iterate whole list
            string[] asTuple;
            double[] adbTuple = new double[2];
            while ((asTuple = GetNextTuple(ref sCoordinatesList)) != null )
            {
                // convert text-pair to double-pair
                if (!double.TryParse(asTuple[0], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out adbTuple[0])
                    || !double.TryParse(asTuple[1], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out adbTuple[1]))
                {
                    System.Diagnostics.Trace.WriteLine(string.Format("Numeric conversion failed in ({0},{1})", asTuple[0], asTuple[1]), "WARNING");
                    // produce incomplete list because numbers are corrupt: break
                    break;
                }
                int iTupleStart = sb.Length;
                // add TS char
                if ((sb.Length > 0) || !bFirstTuple)
                {
                    sb.Append(m_sCoordinatesTS);
                }
                // convert one tuple:
                switch (m_iTargetCoordinateSystem)
                {
                    case EPSG_LATLONG:
                        try
                        {
                            // RD values are rounded to whole metres before conversion; the outputs
                            // are written to index 1 then 0, so the latitude/longitude order in
                            // the output follows the order of those two out arguments.
                            GeoBAG.RDToLatLong(Convert.ToInt32(Math.Round(adbTuple[0])), Convert.ToInt32(Math.Round(adbTuple[1])), out adbTuple[1], out adbTuple[0]);
                            sb.AppendFormat("{0}{1}{2}", FormatDouble(adbTuple[0]), m_sCoordinatesCS, FormatDouble(adbTuple[1]));
                        }
                        catch (Exception e)
                        {
                            // produce incomplete list because convert failed
                            sb.Length = iTupleStart;
                            System.Diagnostics.Trace.Write(e);
                        }
                        break;
                    case EPSG_RD:
                        try
                        {
                            GeoBAG.LatLongToRD(adbTuple[1], adbTuple[0], out int X, out int Y);
                            sb.AppendFormat("{0}{1}{2}", X, m_sCoordinatesCS, Y);
                        }
                        catch (Exception e)
                        {
                            // produce incomplete list because convert failed
                            sb.Length = iTupleStart;
                            System.Diagnostics.Trace.Write(e);
                        }
                        break;
                }
            }
            return sb.ToString();
        }

        private string FormatDouble(double dbl)
        {
            // Prints at least one and at most eight decimals, e.g. 52.1 becomes "52.1" and
            // 5.123456789 becomes "5.12345679".
            string sRet = dbl.ToString("0.0#######", System.Globalization.CultureInfo.InvariantCulture);
            if (m_sCoordinatesDecimal != ".")
            {
                sRet = sRet.Replace(".", m_sCoordinatesDecimal);
            }
            return sRet;
        }

        private void TrimStartTS(ref string sCoordinatesList)
        {
            if (m_sCoordinatesTS == " ")
            {
                // With the default separator, any mix of spaces, tabs and line breaks counts as
                // separator.
                sCoordinatesList = sCoordinatesList.TrimStart(WHITESPACE);
            }
            else
            {
                // trim TS-string at the start of the remaining list
                while (sCoordinatesList.StartsWith(m_sCoordinatesTS))
                {
                    sCoordinatesList = sCoordinatesList.Substring(m_sCoordinatesTS.Length);
                }
            }
        }

        private string[] GetNextTuple(ref string sCoordinatesList)
        {
            // empty string is end of list:
            if (string.IsNullOrWhiteSpace(sCoordinatesList)) return null;

            // next TS index:
            int iNextTuple;
            if (m_sCoordinatesTS == " ")
            {
                iNextTuple = sCoordinatesList.IndexOfAny(WHITESPACE);
            }
            else
            {
                iNextTuple = sCoordinatesList.IndexOf(m_sCoordinatesTS);
            }

            // take substring up to TS or end of string (last tuple)
            string sTuple;
            if (iNextTuple < 0)
            {
                sTuple = sCoordinatesList;
                sCoordinatesList = null;
            }
            else
            {
                sTuple = sCoordinatesList.Substring(0, iNextTuple);
                sCoordinatesList = sCoordinatesList.Substring(iNextTuple);
                TrimStartTS(ref sCoordinatesList);
            }

            // split tuple into pair
            string[] asTuple = sTuple.Split(m_sCoordinatesCS.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            // A tuple with fewer than two parts ends the list; parts beyond two are ignored.
            if (asTuple.Length >= 2)
            {
                if (m_sCoordinatesDecimal != ".")
                {
                    for (int j = 0; j < asTuple.Length; j++)
                    {
                        // Changes a custom decimal mark to "." so the invariant-culture parse
                        // reads it.
                        asTuple[j] = asTuple[j].Replace(m_sCoordinatesDecimal, ".");
                    }
                }
                return asTuple;
            }
            return null;
        }

        private void ParseCoordinatesBlockAttributes(string sCoordinatesBlockAttributes)
        {
            m_sCoordinatesDecimal = GetAttr(ref sCoordinatesBlockAttributes, "decimal", ".");
            m_sCoordinatesCS = GetAttr(ref sCoordinatesBlockAttributes, "cs", ",");
            m_sCoordinatesTS = GetAttr(ref sCoordinatesBlockAttributes, "ts", " ");
        }

        /// <summary>
        /// Plain text search, so for instance "cs=" may also match inside a longer attribute name
        /// that ends in "cs".
        /// </summary>
        private string GetAttr(ref string sCoordinatesBlockAttributes, string sAttrName, string sDefault)
        {
            if (sCoordinatesBlockAttributes.Length > 0)
            {
                // find start of attr value, the find length until closing `"`
                int iStartAttr = sCoordinatesBlockAttributes.IndexOf(sAttrName + "=\"");
                if (iStartAttr >= 0)
                {
                    iStartAttr += sAttrName.Length + 2;
                    int iEndAttr = sCoordinatesBlockAttributes.IndexOf('\"', iStartAttr);
                    // An empty value such as ts="" falls back to the default.
                    if (iEndAttr > iStartAttr)
                    {
                        return sCoordinatesBlockAttributes.Substring(iStartAttr, iEndAttr - iStartAttr);
                    }
                }
            }
            return sDefault;
        }

        private void TryGetSourceCoordinatesSystem(ref string sInputText, string sLeftDelimiter, string sRightDelimiter)
        {
            // get first block within current input:
            string sText = m_sBufferedText + sInputText;
            // The search stops at the first coordinates block so coordinate text is never read as
            // an EPSG code.
            int iEndSearch = sText.IndexOf(STARTCOORDINATES);
            if (iEndSearch < 0) iEndSearch = sText.Length;

            // surround current-input with left/right delimiters:
            int iStartEpsgCode = sText.IndexOf(sLeftDelimiter, 0, iEndSearch);
            // found match?
            if (iStartEpsgCode >= 0)
            {
                iStartEpsgCode += sLeftDelimiter.Length;
                int iEndEpsgCode = sText.IndexOf(sRightDelimiter, iStartEpsgCode);
                int iLength = iEndEpsgCode - iStartEpsgCode;
                if (iLength > 0 && iLength <= EPSG_MAXCODELENGTH)
                {
                    // test number
                    string sEpsgCode = sText.Substring(iStartEpsgCode, iLength);
                    if (uint.TryParse(sEpsgCode, out uint iEpsgCode) && iEpsgCode > 0)
                    {
                        // memorize source (if not output-coordinatesystem in request)
                        // and allways replace output-coordinatesystem with target system
                        if (!CanConvert || (int)iEpsgCode != m_iTargetCoordinateSystem)
                        {
                            m_iSourceCoordinateSystem = (int)iEpsgCode;
                        }
                        if (CanConvert)
                        {
                            // The code in the text is replaced by the target system, so a request
                            // asks for, and a response announces, the converted system.
                            m_sBufferedText = sText.Substring(0, iStartEpsgCode) + m_iTargetCoordinateSystem.ToString() + sRightDelimiter;    // ... 28992" ...
                            sInputText = sText.Substring(iEndEpsgCode + sRightDelimiter.Length);    // gml+"...
                        }
                    }
                }
            }
        }

        private bool CanConvert
        {
            get
            {
                return 
                    (m_iSourceCoordinateSystem == EPSG_LATLONG && m_iTargetCoordinateSystem == EPSG_RD) ||
                    (m_iSourceCoordinateSystem == EPSG_RD && m_iTargetCoordinateSystem == EPSG_LATLONG);
            }
        }

        private bool NoConversionNeeded
        {
            get { return m_iTargetCoordinateSystem > 0 && m_iTargetCoordinateSystem == m_iSourceCoordinateSystem; }
        }

        private string ProcessedInputText
        {
            get
            {
                string sText = m_sProcessedText;
                // After end of stream the next result is null, telling the caller there is no more
                // output.
                m_sProcessedText = ((EndOfStream) ? null : string.Empty);
                return sText;
            }
        }

        public override void Close()
        {
            base.Close();
        }

        public int SourceCoordinateSystem
        {
            get { return m_iSourceCoordinateSystem; }
        }

        public int TargetCoordinateSystem
        {
            get { return m_iTargetCoordinateSystem; }
            set { m_iTargetCoordinateSystem = value; }
        }

        private static char[] WHITESPACE = new char[] { ' ', '\r', '\n', '\t' };
    }
}
