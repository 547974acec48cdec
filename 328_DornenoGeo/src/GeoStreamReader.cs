/*
 * Reads GML/WFS text in chunks through ReadString from a Windows-1252 StreamReader and rewrites it
 * on the way. gmgml feature-collection tags become WFS ones, WFS 2 / GML 3.2 markup can be mapped
 * to WFS 1 / GML 2 forms, and tuples inside gml:coordinates blocks are reprojected from the source
 * EPSG code found in the text to TargetCoordinateSystem. Each chunk passes through
 * FilterInputText, where every step works on m_sBufferedText (the previous round's text, still
 * held back) joined with the new text, so a tag or tuple split across two reads is still matched;
 * held-back text is emitted one round later. State such as being inside a coordinates or
 * pandgeometrie element, the parsed separators and the source code carries across calls, so chunks
 * must be read in order from one reader, with TargetCoordinateSystem and Wfs2to1 set before the
 * first ReadString.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using Dorneno.Geo;

namespace Dorneno.Geo
{
    /// <summary>
    /// Summary description for GeoStreamReader.
    /// </summary>
    public class GeoStreamReader : StreamReader
	{
		/// <summary>
		/// Source EPSG code; stays -1 until read from an srsName in the text or set by Wfs2to1, and
		/// CanConvert treats any value of zero or below as unknown.
		/// </summary>
		private int m_iSourceCoordinateSystem = -1;
		/// <summary>
		/// Target EPSG code from TargetCoordinateSystem; while it stays -1, CanConvert is false, so
		/// no coordinates or srsName codes are rewritten.
		/// </summary>
		private int m_iTargetCoordinateSystem = -1;
		/// <summary>
		/// Count of tuples for which GeoCommon.FromLongLat returned false; exposed as
		/// OutsideValidRange and never reset.
		/// </summary>
		private int m_iOutsideValidRange;
		private Stream m_sInputStream;

		/// <summary>
		/// Number of chars requested from each base read.
		/// </summary>
		private const int m_iBufferSize = 0x4000; // 16 k
		/// <summary>
		/// Twice the read size, so WFS XML mode can keep appending single chars after a full 16k
		/// read, looking for a closing '&gt;', without running past the array.
		/// </summary>
		private char[] m_acBuffer;
		private string m_sProcessedText = string.Empty;
		/// <summary>
		/// Text of the previous round held back from output; searches run on this plus the new
		/// input so that matches spanning a chunk boundary are found, and FilterInputText emits it
		/// on its next pass.
		/// </summary>
		private string m_sBufferedText = string.Empty;

		/// <summary>
		/// True after a gml:coordinates start tag whose end tag has not been reached yet, so the
		/// next chunk continues the tuple list.
		/// </summary>
		private bool m_bInsideCoordinatesBlock;
		private const string STARTCOORDINATES = "<gml:coordinates";
		private const string ENDCOORDINATES = "</gml:coordinates>";
		private const string EPSGREQUEST = " srsName=\"EPSG:";
		private const string EPSGRESPONSE  = "epsg.xml#";
		private const string EPSGRESPONSEFORMAT = "#{0}\"";
        /// <summary>
        /// Codes longer than this between the delimiters are ignored by
        /// TryGetSourceCoordinatesSystem.
        /// </summary>
        private const int EPSG_MAXCODELENGTH = 8;

        private const string GMGMLFEATURECOLLECTION = "gmgml:FeatureCollection";
        private const string GMGMLNS = "\"http://www.intergraph.com/geomedia/gml\"";
        private const string WFSFEATURECOLLECTION = "wfs:FeatureCollection";
        private const string WFSNS = "\"http://www.opengis.net/wfs\"";
        private const string GMGMLSTART = "<" + GMGMLFEATURECOLLECTION + " xmlns=" + GMGMLNS;
        private const string GMGMLEND = "</" + GMGMLFEATURECOLLECTION + ">";
        private const string WFSSTART = "<" + WFSFEATURECOLLECTION + " xmlns=" + WFSNS + " xmlns:wfs=" + WFSNS;
        private const string WFSEND = "</" + WFSFEATURECOLLECTION + ">";

        private const string PANDGEOMETRIE = "bag:pandgeometrie";
		private const string PANDGEOMETRIESTART = "<" + PANDGEOMETRIE + ">";
		private const string PANDGEOMETRIEEND = "</" + PANDGEOMETRIE + ">";
		/// <summary>
		/// True when a pandgeometrie start tag was seen without its end tag, so following input is
		/// dropped until the end tag appears.
		/// </summary>
		private bool m_bInsidePandGeometrie;
        private const string BAGSTART = "<bag:";
        private const string BAGEND = "</bag";

        private const string FEATUREMEMBER = "<gml:featureMember>";
        private const string STARTFEATURECOLLECTION = "<" + WFSFEATURECOLLECTION + " xmlns";
        private const string ENDFEATURECOLLECTION = "</" + WFSFEATURECOLLECTION + ">";

        private string m_sRequestUrl;
        private int m_iStartIndex = -1;
        /// <summary>
        /// Set when the start index is above zero; m_bSuppressOutput starts equal to it and is
        /// cleared at the first feature member.
        /// </summary>
        private bool m_bContinuationPage;
        private bool m_bSuppressOutput;

        private int m_iNumberMatched = -1;
        private int m_iNumberReturned = -1;

        private bool m_bWfs2to1;
        private bool m_bReadWfsXml;

        /// <summary>
        /// Decimal mark, coordinate separator and tuple separator of the current coordinates block,
        /// taken from its decimal, cs and ts attributes; the defaults are '.', ',' and a space.
        /// </summary>
        private string m_sCoordinatesDecimal = ".";
        private string m_sCoordinatesCS = ",";
        private string m_sCoordinatesTS = " ";
        /// <summary>
        /// Set to 2 or 3 when TransformWfs2 strips an srsDimension attribute; GetNextTuple takes
        /// three values per tuple when it is 3.
        /// </summary>
        private int m_iSrsDimension = -1;
        /// <summary>
        /// The next attribute of a WFS 2 collection; a non-empty value makes NeedsPaging true.
        /// </summary>
        private string m_sWfsNextPage;

        /// <summary>
        /// Used when the tuple separator is a space, so that any whitespace char separates tuples.
        /// </summary>
        private static char[] WHITESPACE = new[] { ' ', '\r', '\n', '\t' };

        /// <summary>
        /// Constructor for GeoStreamReader
        /// </summary>
        /// <param name="s"> Stream to conevert</param>
        public GeoStreamReader(Stream s): base(s, Encoding.GetEncoding(1252))
		{
			m_acBuffer = new char[m_iBufferSize * 2];
			m_sInputStream = s;
		}

        /// <summary>
        /// For a page read from a later start index, output is suppressed until SuppressWfsOutput
        /// reaches the first feature member, so the page header is dropped.
        /// </summary>
        public GeoStreamReader(Stream s, string sRequestUrl, int iStartIndex) : this(s)
        {
            m_sRequestUrl = sRequestUrl;
            m_iStartIndex = iStartIndex;
            m_bContinuationPage = iStartIndex > 0;
            m_bSuppressOutput = m_bContinuationPage;
        }

        /// <summary>
        /// Drops the references to the buffer and stream before base disposal, which closes the
        /// stream.
        /// </summary>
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
		/// Read a block of text and do coordinate conversions
		/// </summary>
		/// <returns>converted block of text</returns>
		public string ReadString()
		{
			// Returns null only when the stream is exhausted and nothing is held back; otherwise a
			// read of zero chars still runs FilterInputText, which flushes m_sBufferedText.
			if ((this.EndOfStream) && string.IsNullOrEmpty(m_sBufferedText))
            {
                return (null);
            }

			int iRead = 0;
			try
			{
				iRead = base.Read(m_acBuffer, 0, m_iBufferSize);
				// Checked on each chunk until set: a chunk starting with "<wfs:" or "<?xml"
				// switches on WFS XML mode for the rest of the stream.
				if (!m_bReadWfsXml && m_acBuffer[0] == '<' && iRead > 4)
				{
					string sStart = new string(m_acBuffer, 0, 5);
					m_bReadWfsXml = sStart == "<wfs:" || sStart == "<?xml";
				}
				if (m_bReadWfsXml)
				{
					// In WFS XML mode the chunk is extended one char at a time until it ends with
					// '>', the buffer is full or the stream ends, so a chunk usually stops at the
					// end of a tag.
					while (!EndOfStream && iRead < m_iBufferSize * 2 && m_acBuffer[iRead - 1] != '>')
					{
						m_acBuffer[iRead] = (char) base.Read();
						iRead++;
					}
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
				throw;
			}
			FilterInputText(iRead);

			return ProcessedInputText;
		}

		/// <summary>
		/// Parse inputted stream for conversions
		/// </summary>
		/// <param name="iRead">number of characters read into the buffer</param>
		private void FilterInputText(int iRead)
		{
            // Order matters: tag renames and WFS 2 rewrites run first, so that the srsName and
            // coordinates searches below see the WFS 1 forms they look for.
            m_sProcessedText = String.Empty;
            string sInputText = iRead > 0 ? new String(m_acBuffer, 0, iRead) : String.Empty;
            FixIntergraphWfs(ref sInputText);
            if (Wfs2to1)
            {
                TransformWfs2(ref sInputText);
                RemovePandGeometrie(ref sInputText);
            }
            // Each pass emits the held-back text and holds back the rest of the input;
            // ConvertCoordinates returns true after closing a block, and another pass then scans
            // the remainder, which may hold more blocks.
            bool bHasMore = true;
            while (bHasMore)
            {
                bHasMore = false;
                // The srsName search is skipped mid-block, since the text then starts inside a
                // coordinate list.
                if (!m_bInsideCoordinatesBlock)
                {
                    TryGetSourceCoordinatesSystem(ref sInputText, EPSGREQUEST, "\"");
                    TryGetSourceCoordinatesSystem(ref sInputText, EPSGRESPONSE, "\"");
                }

                if (CanConvert)
                {
                    bHasMore = ConvertCoordinates(ref sInputText);
                }
                // ReplaceEpsgSourceCoordinateSystem works on text already moved to output, so
                // every '#code"' occurrence there is rewritten, not only the first one handled by
                // the srsName search.
                m_sProcessedText += m_sBufferedText;
                ReplaceEpsgSourceCoordinateSystem();
                m_sBufferedText = sInputText;
                sInputText = string.Empty;
            }
        }

        /// <summary>
        /// Removes every bag:pandgeometrie element, tags and content, from the held-back plus new
        /// text. An element whose end tag has not arrived is cut at its start, and
        /// m_bInsidePandGeometrie makes later calls drop input until the end tag shows. Exceptions
        /// are traced and swallowed, leaving the text as far as it had been changed.
        /// </summary>
        private void RemovePandGeometrie(ref string sInputText)
        {
            try
            {
                if (m_bInsidePandGeometrie)
                {
                    int iEnd = sInputText.IndexOf(PANDGEOMETRIEEND);
                    if (iEnd >= 0)
                    {
                        m_bInsidePandGeometrie = false;
                        iEnd += PANDGEOMETRIEEND.Length;
                        sInputText = sInputText.Substring(iEnd);
                    }
                    else
                    {
                        sInputText = string.Empty;
                        return;
                    }
                }
                // Example: held back "a<bag:pandgeometrie>x" and input "y</bag:pandgeometrie>b"
                // give a start inside the held-back part, so the held-back text becomes "a" and
                // the input "b".
                string sCurrent = m_sBufferedText + sInputText;
                int iStart;
                while ((iStart = sCurrent.IndexOf(PANDGEOMETRIESTART)) >= 0)
                {
                    int iEnd = sCurrent.IndexOf(PANDGEOMETRIEEND, iStart + 1);
                    if (iEnd >= 0)
                    {
                        m_bInsidePandGeometrie = false;
                        iEnd += PANDGEOMETRIEEND.Length;
                        sCurrent = sCurrent.Substring(0, iStart) + sCurrent.Substring(iEnd);
                    }
                    else
                    {
                        m_bInsidePandGeometrie = true;
                        sCurrent = sCurrent.Substring(0, iStart);
                    }
                    // When the removed part began in the held-back text, that text is cut at the
                    // start and everything after moves to the input, keeping held-back plus input
                    // equal to sCurrent.
                    if (iStart < m_sBufferedText.Length)
                        m_sBufferedText = m_sBufferedText.Substring(0, iStart);
                    sInputText = sCurrent.Substring(m_sBufferedText.Length);
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        /// <summary>
        /// Renames the gmgml feature-collection start and end tags to the WFS ones, putting the wfs
        /// namespace declarations in place of the gmgml one.
        /// </summary>
        private void FixIntergraphWfs(ref string sInputText)
        {
            ReplaceText(ref sInputText, GMGMLSTART, WFSSTART);
            ReplaceText(ref sInputText, GMGMLEND, WFSEND);
        }

        /// <summary>
        /// Rewrites WFS 2 / GML 3.2 markup into WFS 1 / GML 2 markup with plain string
        /// replacements: members become featureMember, gml:id becomes fid, pos and posList become
        /// gml:coordinates blocks with explicit decimal, cs and ts attributes, surfaces become
        /// polygons, and URN srsNames take the epsg.xml# form that TryGetSourceCoordinatesSystem
        /// looks for.
        /// </summary>
        private void TransformWfs2(ref string sInputText)
        {
            // Paging counts are read only from a chunk holding the collection start tag; next is
            // read only when both counts are present, and a count that fails to parse is left at
            // 0.
            if (sInputText.IndexOf(STARTFEATURECOLLECTION) >= 0)
            {
                var sNumberMatched = GetAttr(ref sInputText, "numberMatched", string.Empty);
                var sNumberReturned = GetAttr(ref sInputText, "numberReturned", string.Empty);
                if ((sNumberMatched.Length > 0) && (sNumberReturned.Length > 0))
                {
                    Int32.TryParse(sNumberMatched, out m_iNumberMatched);
                    Int32.TryParse(sNumberReturned, out m_iNumberReturned);
                    m_sWfsNextPage = GetAttr(ref sInputText, "next", string.Empty);
                }
            }
            ReplaceText(ref sInputText, "<wfs:FeatureCollection xmlns:xs=\"http://www.w3.org/2001/XMLSchema\" xmlns:wfs=\"http://www.opengis.net/wfs/2.0\" xmlns:", "<wfs:FeatureCollection xmlns=\"http://www.opengis.net/wfs\" xmlns:wfs=\"http://www.opengis.net/wfs\" xmlns:gml=\"http://www.opengis.net/gml\" xmlns:");
            ReplaceText(ref sInputText, "\" xmlns:gml=\"http://www.opengis.net/gml/3.2\" ", "\" ");
            ReplaceText(ref sInputText, "wfs:member>", "gml:featureMember>");
            ReplaceText(ref sInputText, " gml:id=\"", " fid=\"");
            ReplaceText(ref sInputText, "<gml:posList>", "<gml:coordinates xmlns:gml=\"http://www.opengis.net/gml\" decimal=\".\" cs=\",\" ts=\" \">");
            ReplaceText(ref sInputText, "</gml:posList>", ENDCOORDINATES);
            ReplaceText(ref sInputText, "<gml:pos>", "<gml:coordinates xmlns:gml=\"http://www.opengis.net/gml\" decimal=\".\" cs=\",\" ts=\" \">");
            ReplaceText(ref sInputText, "</gml:pos>", ENDCOORDINATES);
            // Removing the attribute records the dimension for GetNextTuple; when both attributes
            // occur in one chunk, 2 is kept because it is checked last.
            if (ReplaceText(ref sInputText, " srsDimension=\"3\"", string.Empty))
                m_iSrsDimension = 3;
            if (ReplaceText(ref sInputText, " srsDimension=\"2\"", string.Empty))
                m_iSrsDimension = 2;
            ReplaceText(ref sInputText, "gml:MultiSurface", "gml:MultiPolygon");
            ReplaceText(ref sInputText, "gml:surfaceMember>", "gml:polygonMember>");
            ReplaceText(ref sInputText, "gml:exterior>", "gml:outerBoundaryIs>");
            ReplaceText(ref sInputText, " srsName=\"urn:ogc:def:crs:EPSG::", " srsName=\"http://www.opengis.net/gml/srs/epsg.xml#");
            // While a next page exists the closing collection tag is removed, so the next page's
            // features can follow this output.
            if (NeedsPaging)
                ReplaceText(ref sInputText, ENDFEATURECOLLECTION, string.Empty);
            // Continuation pages drop their header up to the first feature member.
            if (m_bSuppressOutput)
                SuppressWfsOutput(ref sInputText);
        }

        /// <summary>
        /// Only the held-back part is checked for a gml:featureMember: if one is there, output
        /// resumes from it and suppression ends; otherwise all held-back text is discarded, and a
        /// member in the new input is found on a later round once it has become held-back text.
        /// </summary>
        private void SuppressWfsOutput(ref string sInputText)
        {
            try
            {
                string sCurrent = m_sBufferedText + sInputText;
                var iPos = -1;
                var iFeatureIndex = -1;
                bool bFeatureFound = false;
                do
                {
                    iFeatureIndex = sCurrent.IndexOf(FEATUREMEMBER, iFeatureIndex + 1);
                    bFeatureFound = (iFeatureIndex >= 0) && (iFeatureIndex < m_sBufferedText.Length);
                    if (bFeatureFound && (iPos < 0))
                        iPos = iFeatureIndex;
                } while (bFeatureFound && (iPos < 0));

                if (iPos >= 0)
                {
                    m_bSuppressOutput = false;
                    m_sBufferedText = m_sBufferedText.Substring(iPos);
                }
                else
                    m_sBufferedText = string.Empty;

            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        /// <summary>
        /// Replaces sFind in held-back plus input text and reports whether any match was seen. A
        /// match wholly inside one part is replaced throughout that part; a match spanning the
        /// boundary puts the replacement at the end of the held-back text and cuts the input after
        /// the match. The search restarts until nothing matches, so sReplace must not contain
        /// sFind.
        /// </summary>
        private bool ReplaceText(ref string sInputText, string sFind, string sReplace)
        {
            bool bFound = false;
            string sCurrent = m_sBufferedText + sInputText;
            int iPos = sCurrent.IndexOf(sFind);
            while (iPos >= 0)
            {
                bFound = true;
                if (iPos + sFind.Length <= m_sBufferedText.Length)
                    m_sBufferedText = m_sBufferedText.Replace(sFind, sReplace);
                else if (iPos >= m_sBufferedText.Length)
                    sInputText = sInputText.Replace(sFind, sReplace);
                else
                {
                    // Example: held back "ab<gml:po" (9 chars), input "s>1 2" and sFind
                    // "<gml:pos>" give iPos 2; the input becomes "1 2" and the held-back text "ab"
                    // plus the replacement.
                    sInputText = sInputText.Substring(iPos + sFind.Length - m_sBufferedText.Length);
                    m_sBufferedText = m_sBufferedText.Substring(0, iPos) + sReplace;
                }
                sCurrent = m_sBufferedText + sInputText;
                iPos = sCurrent.IndexOf(sFind);
            }
            return (bFound);
        }

        /// <summary>
        /// Replaces each '#source"' in the output with '#target"', so every srsName in the
        /// epsg.xml# form names the target system.
        /// </summary>
        private void ReplaceEpsgSourceCoordinateSystem()
        {
            if (CanConvert)
            {
                // CRS from response
                string sSearchFor = string.
                    Format(EPSGRESPONSEFORMAT, m_iSourceCoordinateSystem);
                if (m_sProcessedText.IndexOf(sSearchFor) >= 0)
                {
                    m_sProcessedText = m_sProcessedText.Replace(sSearchFor, string.
                        Format(EPSGRESPONSEFORMAT, m_iTargetCoordinateSystem));
                }
            }
        }

        /// <summary>
        /// Finds the next gml:coordinates block in held-back plus input text and converts its tuple
        /// list, leaving converted text up to the stop point in m_sBufferedText and the rest in
        /// sInputText. It returns true only after the end tag has been copied; false means the tag
        /// or list continues in a later chunk or no block was found.
        /// </summary>
        private bool ConvertCoordinates(ref string sInputText)
		{
            string sCurrent = m_sBufferedText + sInputText;
			int index = 0;
            bool bFirstTuple = false;

            if (!m_bInsideCoordinatesBlock)
            {
                int iStart = sCurrent.IndexOf(STARTCOORDINATES);
                // A match whose next character is neither '>' nor whitespace is another element,
                // so the search moves on past it.
                while (iStart >= 0 && iStart + STARTCOORDINATES.Length < sCurrent.Length &&
                       sCurrent[iStart + STARTCOORDINATES.Length] != '>' &&
                       !Char.IsWhiteSpace(sCurrent[iStart + STARTCOORDINATES.Length]))
                    iStart = sCurrent.IndexOf(STARTCOORDINATES, iStart + 1);
                // bFirstTuple marks that the list starts in this text, so no separator is written
                // before its first tuple; a continued list gets one, because its separator was
                // left in the input and trimmed off.
                bFirstTuple = iStart >= 0;
                if (bFirstTuple)
                {
                    index = iStart + STARTCOORDINATES.Length;
                    if (index < sCurrent.Length)
                    {
                        int iEnd = -1;
                        if (sCurrent[index] == '>')
                            iEnd = index;
                        else if (Char.IsWhiteSpace(sCurrent[index]))
                            iEnd = sCurrent.IndexOf('>', index + 1);
                        // In WFS 2 mode the values carry no tuple separator, so the whole block
                        // stays in the input until its end tag arrives.
                        if (iEnd >= index && (!Wfs2to1 || EndOfStream || sCurrent.IndexOf(ENDCOORDINATES, iEnd) >= 0))
                        {
                            m_bInsideCoordinatesBlock = true;
                            string sAttrs = sCurrent.Substring(index, iEnd - index);
                            ParseCoordinatesBlockAttributes(sAttrs);
                            index = iEnd + 1; // skip '>'
                        }
                    }
                    // An incomplete start tag goes back to the input whole, so it is parsed again
                    // once the next chunk is appended.
                    if (!m_bInsideCoordinatesBlock)
                    {
                        m_sBufferedText = sCurrent.Substring(0, iStart);
                        sInputText = sCurrent.Substring(iStart);
                        return (false);
                    }
                }
            }
			
			if (m_bInsideCoordinatesBlock)
			{
				if (index < sCurrent.Length)
				{
					int iEnd = sCurrent.IndexOf(ENDCOORDINATES, index);
					if (iEnd >= 0)
						m_bInsideCoordinatesBlock = false;
					else
					{
                        // If the end tag is not in the text yet, the list is cut at the last tuple
                        // separator. The incomplete last tuple stays in the input and is converted
                        // together with the next chunk; at the end of the stream the whole rest is converted.
                        if (m_sCoordinatesTS == " ")
                        {
                            // Example: "1,2 3,4 5," with no end tag stops at the space before
                            // "5,", so "1,2 3,4" is converted and " 5," stays in the input.
                            iEnd = sCurrent.Length - 1;
                            while (iEnd > index && !Char.IsWhiteSpace(sCurrent[iEnd]))
                                iEnd--;
                        }
                        else
						    iEnd = sCurrent.LastIndexOf(m_sCoordinatesTS);
						// An iEnd below index means no separator after the start, so nothing is
						// converted this round and all the text stays in the input.
						if (EndOfStream)
							iEnd = sCurrent.Length;
						else if (iEnd < index)
							iEnd = index;
					}
                    string sCoordinatesList = sCurrent.Substring(index, iEnd - index);
                    // The converted list takes the place of the raw one in the held-back text,
                    // which FilterInputText emits next.
                    m_sBufferedText = sCurrent.Substring(0, index) + ConvertCoordinatesList(ref sCoordinatesList, bFirstTuple);
					sInputText = sCurrent.Substring(iEnd);
					if (m_bInsideCoordinatesBlock)
						return (false);
                    // The end tag moves from the input onto the converted text, so the next pass
                    // starts right after it.
                    m_sBufferedText += ENDCOORDINATES;
                    sInputText = sInputText.Substring(ENDCOORDINATES.Length);
                    return (true);
				}
				else
				{
					// With the start tag at the very end of the text, all of it is held back and
					// the list begins in the next chunk.
					m_sBufferedText = sCurrent;
					sInputText = string.Empty;
				}
			}
            return (false);
		}

        // sample coordinatesList "505747.96,6844495.42 226038.1200000001,578497.91 226052.225,578484.816 226052.2,578501.378 226038.26,578501.5 226032.96,578498.03 226038.1200000001,578497.91"
        private string ConvertCoordinatesList(ref string sCoordinatesList, bool bFirstTuple)
        {
            // Parses the first two values of each tuple with the invariant culture, reprojects
            // them when the source and target codes differ, and writes them as "x,y" joined by the
            // block's tuple separator; any third value is not written.
            StringBuilder sbConverted = new StringBuilder();
            TrimStartTS(ref sCoordinatesList);
            string[] asTuple;
            double[] adXY = new double[2];
            // The loop ends when GetNextTuple returns null, at an empty list or at a tuple with
            // fewer than two values.
            while ((asTuple = GetNextTuple(ref sCoordinatesList)) != null)
            {
                // A value that fails to parse stops the loop, so that tuple and all later ones are
                // left out of the result.
                if (!Double.TryParse(asTuple[0], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out adXY[0]) ||
                    !Double.TryParse(asTuple[1], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out adXY[1]))
                {
                    Trace.WriteLine(string.Format("Numeric conversion failed in ({0},{1})", asTuple[0], asTuple[1]), "WARNING");
                    break;
                }
                Dorneno.Geo.EPSG fromSys = (Dorneno.Geo.EPSG)m_iSourceCoordinateSystem;
                // Example: with no conversion, the list "1,2 3,4" gives "1,2 3,4" when bFirstTuple
                // is true and " 1,2 3,4" when it is false.
                if (sbConverted.Length > 0 || !bFirstTuple)
                    sbConverted.Append(m_sCoordinatesTS);
                if (m_iSourceCoordinateSystem != m_iTargetCoordinateSystem)
                {
                    Dorneno.Geo.EPSG toSys = (Dorneno.Geo.EPSG)m_iTargetCoordinateSystem;
                    // Between two systems that are not LatLong, the point goes through long/lat:
                    // ToLongLat from the source, then FromLongLat to the target. What gets written
                    // is whatever adXY holds after these calls.
                    if ((fromSys != Dorneno.Geo.EPSG.LatLong) && (toSys != Dorneno.Geo.EPSG.LatLong))
                    {
                        GeoCommon.ToLongLat(adXY, fromSys);
                        fromSys = Dorneno.Geo.EPSG.LatLong;
                    }
                    if (fromSys == Dorneno.Geo.EPSG.LatLong)
                    {
                        // A false result is counted but the point is still written.
                        if (!GeoCommon.FromLongLat(adXY, toSys))
                            m_iOutsideValidRange++;
                    }
                    else // toSys == WGS84
                    {
                        GeoCommon.ToLongLat(adXY, fromSys);
                    }
                }
                sbConverted.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "{0},{1}", adXY[0], adXY[1]);
            }
            return (sbConverted.ToString());
        }

        /// <summary>
        /// Strips leading tuple separators; with a space separator, any leading whitespace is
        /// stripped instead.
        /// </summary>
        private void TrimStartTS(ref string sCoordinatesList)
        {
            if (m_sCoordinatesTS == " ")
            {
                sCoordinatesList = sCoordinatesList.TrimStart(WHITESPACE);
                return;
            }
            while (sCoordinatesList.StartsWith(m_sCoordinatesTS))
            {
                sCoordinatesList = sCoordinatesList.Substring(m_sCoordinatesTS.Length);
            }
        }

        /// <summary>
        /// Split tuple (X,Y) string into array, and truncate sCoordinatesList
        /// </summary>
        /// <param name="sCoordinatesList"></param>
        /// <returns>tuple string-array if truncated segment into '2,2',{})</returns>
        private string[] GetNextTuple(ref string sCoordinatesList)
        {
            // Cuts the first tuple off the list and splits it by the cs chars, returning null for
            // a blank list or a tuple of fewer than two parts; the list becomes null once its last
            // tuple is taken.
            bool bIsEmpty = string.IsNullOrWhiteSpace(sCoordinatesList);
            if (bIsEmpty)
                return null;
            int iTS;
            string sTuple;
            string[] asXY;
            if (Wfs2to1)
            {
                // Values and tuples are both space-separated in WFS 2 mode, so a tuple ends after
                // a " 0.0" or " 0 " value if one exists, else after the second space, or the third
                // in 3D. Example: "1 2 3 4" in 2D gives "1 2" and leaves "3 4".
                iTS = sCoordinatesList.IndexOf(" 0.0"); // 2D or 3D, ends with 'M' value of '0'
                if (iTS > 0)
                    iTS += 4;
                else
                {
                    iTS = sCoordinatesList.IndexOf(" 0 ");
                    if (iTS > 0)
                        iTS += 2;
                }
                if (iTS <= 0)
                {
                    var iComma = sCoordinatesList.IndexOf(' ');
                    if (iComma > 0)
                        iTS = sCoordinatesList.IndexOf(' ', iComma + 1);
                    if (m_iSrsDimension == 3)
                        iTS = sCoordinatesList.IndexOf(' ', iTS + 1);
                }
            }
            else if (m_sCoordinatesTS == " ")
                iTS = sCoordinatesList.IndexOfAny(WHITESPACE);
            else
                iTS = sCoordinatesList.IndexOf(m_sCoordinatesTS);
            if (iTS < 0)
            {
                sTuple = sCoordinatesList;
                sCoordinatesList = null;
            }
            else
            {
                sTuple = sCoordinatesList.Substring(0, iTS);
                sCoordinatesList = sCoordinatesList.Substring(iTS);
                TrimStartTS(ref sCoordinatesList);
            }
            // In WFS 2 mode cs also holds a space, so "1 2" splits into two values.
            asXY = sTuple.Split(m_sCoordinatesCS.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            if (asXY.Length >= 2)
            {
                // A decimal mark other than '.' is swapped for '.' so that the invariant-culture
                // parse accepts the values.
                if (m_sCoordinatesDecimal != ".")
                {
                    for (int i = 0; i < asXY.Length; i++)
                        asXY[i] = asXY[i].Replace(m_sCoordinatesDecimal, ".");
                }
                return asXY;
            }
            return null;
        }

        /// <summary>
        /// Runs at each block start, so a missing or empty attribute sets its separator back to the
        /// default.
        /// </summary>
        private void ParseCoordinatesBlockAttributes(string sCoordinatesBlockAttributes)
        {
            m_sCoordinatesDecimal = GetAttr(ref sCoordinatesBlockAttributes, "decimal", ".");
            m_sCoordinatesCS = GetAttr(ref sCoordinatesBlockAttributes, "cs", ",");
            if (Wfs2to1) // x,y space space z (space space means 3D point is complete tuple)
                m_sCoordinatesCS += " "; // space seperates x,y,z
            m_sCoordinatesTS = GetAttr(ref sCoordinatesBlockAttributes, "ts", " ");
        }

        /// <summary>
        /// Returns the text between name=" and the next quote, or sDefault when the name is absent
        /// or the value is empty; the name is found by plain substring search. Example: '
        /// decimal="." cs="," ts=" "' with "ts" gives a single space.
        /// </summary>
        private string GetAttr(ref string sCoordinatesBlockAttributes, string sAttrName, string sDefault)
        {
            if (sCoordinatesBlockAttributes.Length > 0)
            {
                int iPos = sCoordinatesBlockAttributes.IndexOf(sAttrName + "=\"");
                if (iPos >= 0)
                {
                    iPos += sAttrName.Length + 2;
                    int iFirstQuot = sCoordinatesBlockAttributes.IndexOf('"', iPos);
                    if (iFirstQuot > iPos)
                        return (sCoordinatesBlockAttributes.Substring(iPos, iFirstQuot - iPos));
                }
            }
            return (sDefault);
        }

		/// <summary>
		/// Looks for sLeftDelimiter only before the first gml:coordinates start tag and reads the
		/// code up to sRightDelimiter. When conversion is possible, that code in the text becomes
		/// the target code and the held-back text ends right after it, so each call handles only
		/// the first occurrence in the text it searches.
		/// </summary>
		private void TryGetSourceCoordinatesSystem(ref string sInputText, string sLeftDelimiter, string sRightDelimiter)
		{
            string sCurrent = m_sBufferedText + sInputText;

            int iMaxPos = sCurrent.IndexOf(STARTCOORDINATES); // find requested SRS in the gml header definition
            if (iMaxPos < 0)
                iMaxPos = sCurrent.Length;
			int iPos = sCurrent.IndexOf(sLeftDelimiter, 0, iMaxPos);
			if (iPos >= 0)
			{
				iPos += sLeftDelimiter.Length;
				int iCloseQuot = sCurrent.IndexOf(sRightDelimiter, iPos);
				int iCrsLength = iCloseQuot - iPos;
				// Example: ' srsName="EPSG:1234"' yields a four-char code; a missing closing
				// delimiter gives a negative length and is ignored.
				if (iCrsLength > 0 && iCrsLength <= EPSG_MAXCODELENGTH)
				{
					string sCrs = sCurrent.Substring(iPos, iCrsLength);
					uint iCrs;
					if (uint.TryParse(sCrs, out iCrs) && iCrs != 0)
					{
						// A code equal to the target is kept out of the source, because an earlier
						// rewrite leaves the target code in the text and it is found again on the
						// next search.
						if (!CanConvert || iCrs != m_iTargetCoordinateSystem)
							m_iSourceCoordinateSystem = (int)iCrs;
                        if (CanConvert)
                        {
                            m_sBufferedText = sCurrent.Substring(0, iPos) +
                                    m_iTargetCoordinateSystem.ToString() + sRightDelimiter;
                            sInputText = sCurrent.Substring(iCloseQuot + sRightDelimiter.Length);
                        }
					}
				}
			}
		}

		/// <summary>
		/// Indicates whether there are both source and target SRS defined
		/// </summary>
		private bool CanConvert
		{
			// True only when both codes are positive and defined in the EPSG enum and, outside WFS
			// 2 mode, not equal by IsEqualCS. WFS 2 mode converts even between equal systems,
			// because posList values become "x,y" tuples only through ConvertCoordinates.
			get
			{
                if ((m_iSourceCoordinateSystem > 0) && (m_iTargetCoordinateSystem > 0)) // epsg > 0 are valid
                {
                    if (Wfs2to1 || !IsEqualCS(m_iTargetCoordinateSystem, m_iSourceCoordinateSystem))
                    {
                        if (Enum.IsDefined(typeof(Dorneno.Geo.EPSG), m_iSourceCoordinateSystem))
                        {
                            return (Enum.IsDefined(typeof(Dorneno.Geo.EPSG), m_iTargetCoordinateSystem));
                        }
                    }
                }
                return (false);
            }
		}

        /// <summary>
        /// Counts identical codes and the WebMercator and OpenLayersMercator pair, in either order,
        /// as the same system.
        /// </summary>
        private bool IsEqualCS(int iCS1, int iCS2)
        {
            if (iCS2 == iCS1)
                return (true);
            switch (iCS1)
            {
                case ((int)Dorneno.Geo.EPSG.WebMercator): return (iCS2 == (int)Dorneno.Geo.EPSG.OpenLayersMercator);
                case ((int)Dorneno.Geo.EPSG.OpenLayersMercator): return (iCS2 == (int)Dorneno.Geo.EPSG.WebMercator);
                default: return (false);
            }
        }

		/// <summary>
		/// True when a target is set and the source equals it by IsEqualCS.
		/// </summary>
		private bool NoConversionNeeded
		{
			get
			{
                return (m_iTargetCoordinateSystem > 0) && (IsEqualCS(m_iTargetCoordinateSystem, m_iSourceCoordinateSystem));
			}
		}
		/// <summary>
		/// The processed text ready to be returned
		/// </summary>
		private string ProcessedInputText
		{
			// Hands out the text built by the last FilterInputText and resets the field, to null
			// at end of stream or when EndOfStream throws.
			get
			{
				string sProcessedText = m_sProcessedText;

                try
                {
					m_sProcessedText = this.EndOfStream ? null : string.Empty;
                }
                catch (Exception ex)
                {
                    Trace.Write(ex);
                    m_sProcessedText = null;
                }
                
				return sProcessedText;
			}
		}

		public override void  Close()
		{
			base.Close();
		}

		/// <summary>
		/// Returned source SRS number
		/// </summary>
		public int SourceCoordinateSystem
		{
			get{ return m_iSourceCoordinateSystem;}
		}

		/// <summary>
		/// Target SRS number
		/// </summary>
		public int TargetCoordinateSystem
		{
			get { return m_iTargetCoordinateSystem; }
			// Text already returned is not affected by a change, and the header srsName is
			// rewritten only if this is set when that header is read.
			set
			{ 
                m_iTargetCoordinateSystem = value;
			}
		}
		/// <summary>
		/// Number of coordinates, which do fall outside the valid range
		/// </summary>
		public int OutsideValidRange
		{
			get{return m_iOutsideValidRange;}
		}

        /// <summary>
        /// True once a WFS 2 response carried a non-empty next attribute; it also makes
        /// TransformWfs2 drop the closing collection tag.
        /// </summary>
        public bool NeedsPaging
        {
            get
            {
                return (string.IsNullOrEmpty(m_sWfsNextPage) == false);
            }
        }

        /// <summary>
        /// Both stay -1 until a WFS 2 collection tag with both counts is read.
        /// </summary>
        public int NumberReturned { get { return m_iNumberReturned; } }
        public int NumberMatched { get { return m_iNumberMatched; } }
        public bool Wfs2to1 { 
            get { return m_bWfs2to1; } 
            // Turning it on also sets a default source code of 28992, which an srsName in the text
            // can replace.
            set
            {
                m_bWfs2to1 = value;
                if (value)
                {
                    m_iSourceCoordinateSystem = 28992;
                }
            }
        }
        /// <summary>
        /// True once a chunk started with "&lt;wfs:" or "&lt;?xml".
        /// </summary>
        public bool WfsXml { get { return m_bReadWfsXml; } }
    }
}
