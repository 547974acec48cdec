/*
 * Serves as the shared base for objects that are read from and written to Finesse XML. It is
 * itself an HttpContent, so an instance can be posted directly, and its body is the XML text from
 * the derived class's Command. Reading goes the other way through FromXml, which derived classes
 * implement with GetXPathValue, TryParseEnum and GetParticipantsValue. Outgoing values pass
 * through XmlFormat, which escapes each argument with XmlEncode and strips characters XML 1.0 does
 * not allow before placing them into a format template.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Net.Http.Headers;
using System.Xml;


namespace Dorneno.Kcs.Phone.Cisco
{
    public abstract class BaseCiscoFinesseObject : HttpContent
    {
        private readonly static log4net.ILog Logger = log4net.LogManager.GetLogger(typeof(BaseCiscoFinesseObject));

        /// <summary>
        /// XML body of the request. SerializeToStreamAsync and TryComputeLength each read it again,
        /// so it is rebuilt from the current property values on every access.
        /// </summary>
        public abstract string Command { get; }

        public abstract void FromXml(string xml);

        protected BaseCiscoFinesseObject()
        {

        }

        /// <summary>
        /// FromXml is dispatched virtually from the base constructor, so the derived override runs
        /// before the derived constructor body, and that body must not reset what FromXml has set.
        /// </summary>
        protected BaseCiscoFinesseObject(string xml)
        {
            FromXml(xml);
        }

        protected override System.Threading.Tasks.Task SerializeToStreamAsync(System.IO.Stream stream,System.Net.TransportContext context)
        {
            // Writes the Command text on a separate task; disposing the writer when writing ends
            // flushes its buffer into the stream.
            return System.Threading.Tasks.Task.Factory.StartNew(() =>
             {
                 using (System.IO.StreamWriter w = new System.IO.StreamWriter(stream))
                 {
                     w.Write(this.Command);
                 }
             });
        }
        protected override bool TryComputeLength(out long length)
        {

            // This reports the UTF-8 byte count, matching the encoding the StreamWriter uses.
            length = Encoding.UTF8.GetByteCount(this.Command);


            // Returning true gives the request a known Content-Length.
            return true;
        }


        /// <summary>
        /// Escapes every argument with XmlEncode before formatting, so the template's own markup
        /// stays as it is and only the inserted values are encoded. The args array is changed in
        /// place. Arguments the template does not reference are still encoded but left out of the
        /// result.
        /// </summary>
        protected string XmlFormat(string dialogCommand, params string[] args)
        {
            for (var i = 0; i < args.Length; i++)
            {
                args[i] = XmlEncode(args[i]);
            }
            return string.Format(dialogCommand, args);
        }


        /// <summary>
        /// Returns the InnerText of the first matching node, which joins the text of all its
        /// descendants. A null document or no match gives null, never an empty string.
        /// </summary>
        protected string GetXPathValue(XmlDocument xmlDocument, string xpathQuery)
        {
            string returnValue = null;
            if (xmlDocument != null)
            {

                XmlNode node = xmlDocument.SelectSingleNode(xpathQuery);
                if (node != null)
                    returnValue = node.InnerText;

            }
            return returnValue;
        }

        /// <summary>
        /// Parses case-insensitively by member name or number. On failure it logs an error and
        /// returns default(T), the enum's zero value, so callers cannot tell a failed parse from a
        /// real zero member.
        /// </summary>
        protected T TryParseEnum<T>(string value) where T : struct
        {
            T result = default(T);
            if (!Enum.TryParse(value, true, out result))
            {
                Logger.ErrorFormat("Could not parse enum value '{0}' for type '{1}'", value, typeof(T));
            }
            return result;
        }

        /// <summary>
        /// Returns null, not an empty list, when the query matches nothing or the matched node
        /// holds no Participant elements. Each Participant must carry all six child elements read
        /// below; if one is missing, SelectSingleNode returns null and the InnerText read throws.
        /// Both times are parsed with Convert.ToDateTime under the current culture, and Actions is
        /// not set.
        /// </summary>
        protected List<Participant> GetParticipantsValue(XmlDocument xmlDocument, string xpathQuery)
        {
            List<Participant> returnValue = null;
            XmlNode node = xmlDocument.SelectSingleNode(xpathQuery);
            if (node != null)
            {
                // The ".//" makes this search only below the matched node rather than the whole
                // document.
                XmlNodeList xnParticipantList = node.SelectNodes(".//Participant");
                if (xnParticipantList != null && xnParticipantList.Count > 0)
                {
                    returnValue = new List<Participant>();
                    for (var j = 0; j < xnParticipantList.Count; j++)
                    {
                        if (xnParticipantList[j] != null)
                        {
                            returnValue.Add(new Participant()
                                                {
                                                    MediaAddress = xnParticipantList[j].SelectSingleNode("mediaAddress").InnerText,
                                                    MediaAddressType = xnParticipantList[j].SelectSingleNode("mediaAddressType").InnerText,
                                                    State = TryParseEnum<ParticipantState>(xnParticipantList[j].SelectSingleNode("state").InnerText),
                                                    StateCause = xnParticipantList[j].SelectSingleNode("stateCause").InnerText,
                                                    StartTime = Convert.ToDateTime(xnParticipantList[j].SelectSingleNode("startTime").InnerText),
                                                    StateChangeTime = Convert.ToDateTime(xnParticipantList[j].SelectSingleNode("stateChangeTime").InnerText),
                                                });
                        }
                    }

                }

            }
            return returnValue;
        }


        /// <summary>
        /// Walks from the end so that removing a character does not shift the indexes still to be
        /// visited. Keeps tab, LF, CR, 0x20 to 0xD7FF and 0xE000 to 0xFFFD; every other UTF-16 code
        /// unit is removed, including each surrogate half. An empty input returns string.Empty.
        /// </summary>
        private string StripInvalidXmlChars(string sValue)
        {
            if (sValue.Length > 0)
            {
                StringBuilder sb = new StringBuilder(sValue);
                for (var i = sb.Length - 1; i >= 0; i--)
                {
                    uint val = sb[i];

                    if ((val < 0x20 && val != 0x9 && val != 0xA && val != 0xD) || ((val > 0xD7FF) && (val < 0xE000)) || (val > 0xFFFD))
                    {
                        sb.Remove(i, 1);
                    }
                }
                return sb.ToString();
            }
            return string.Empty;
        }

        protected string XmlEncode(string toEncode)
        {
            return XmlEncode(toEncode, false);
        }

        /// <summary>
        /// Works on a StringBuilder copy, so a null input yields an empty result rather than an
        /// exception.
        /// </summary>
        protected string XmlEncode(string toEncode, bool encodeUnicode)
        {
            var sbToEncode = new StringBuilder(toEncode);

            // The ampersand must be replaced first; if it came later, the & of each entity written
            // below would become &amp;.
            sbToEncode.Replace("&", "&amp;");
            sbToEncode.Replace(">", "&gt;");
            sbToEncode.Replace("<", "&lt;");
            sbToEncode.Replace("\"", "&quot;");
            sbToEncode.Replace("'", "&apos;");
            sbToEncode.Replace("€", "&#x20AC;");
            sbToEncode.Replace("\u000b", String.Empty);
            sbToEncode.Replace("\u000c", String.Empty);

            if (encodeUnicode)
            {
                // We need ANSI encoding, because UTF-8 always returns more than 127 bytes. 1252 is Windows-1252 (Western European)
                var encoding = Encoding.GetEncoding(1252);

                // Runs from the end so an inserted entity never shifts characters not yet checked,
                // and the ASCII entity text is never visited again.
                for (var i = sbToEncode.Length - 1; i >= 0; i--)
                {
                    var charFromString = sbToEncode[i];
                    var Ucharvalue = (int)charFromString;

                    if (Ucharvalue > 127)
                    {
                        // Check to see if ANSI is OK, but first we have to convert the char to string, because GetBytes does not accept a char
                        var output = encoding.GetString(encoding.GetBytes(charFromString.ToString()));
                        // A character that code page 1252 cannot represent comes back as an ASCII
                        // substitute, so a result at or below 127 marks it for an entity. By
                        // contrast 'é' (233) exists in 1252, round-trips unchanged and stays a raw
                        // character.
                        if (output[0] <= 127)
                        {
                            sbToEncode.Remove(i, 1);
                            // The code point is written as at least four lowercase hex digits, so
                            // 'Ā' (256) becomes "&#x0100;".
                            sbToEncode.Insert(i, string.Format("&#x{0:x4};", Ucharvalue));
                        }
                    }
                }

            }

            // Stripping runs last, after all escaping and entity insertion.
            return StripInvalidXmlChars(sbToEncode.ToString());

        }


    }
}
