/*
 * XSLT extension functions that turn the first node of a node-set into an XML date string or an
 * integer, falling back to fixed values when the node is absent or cannot be read.
 */
using System;
using System.Xml;
using System.Xml.XPath;

namespace Dorneno.Integrations.Common.Xml
{
    public class XslExtension
    {
        /// <summary>
        /// Expects digits laid out as four of year, two of month, two of day, then optionally two
        /// each of hour, minute and second.
        /// </summary>
        public string ConvertDate(XPathNodeIterator nodeit)
        {
            // An empty node-set gives the text "No date found" rather than a date.
            if (nodeit.MoveNext())
            {
                try
                {
                    DateTime date = default(DateTime);
                    if (nodeit.Current != null)
                    {
                        var year = nodeit.Current.Value.Substring(0, 4);
                        var month = nodeit.Current.Value.Substring(4, 2);
                        var day = nodeit.Current.Value.Substring(6, 2);

                        // A value of 9 to 13 characters makes a Substring throw, which the catch
                        // turns into DateTime.MinValue.
                        if (nodeit.Current.Value.Length > 8)
                        {
                            var hour = nodeit.Current.Value.Substring(8, 2);
                            var minutes = nodeit.Current.Value.Substring(10, 2);
                            var seconds = nodeit.Current.Value.Substring(12, 2);

                            date = DateTime.Parse(year + "-" + month + "-" + day + " " + hour + ":" + minutes + ":" + seconds);
                        }
                        else
                        {
                            date = DateTime.Parse(year + "-" + month + "-" + day);
                        }
                    }

                    return XmlConvert.ToString(date);
                }
                catch
                {
                    return XmlConvert.ToString(DateTime.MinValue);
                }
            }
            return "No date found";
        }

        /// <summary>
        /// Only the first node is read; "042" gives 42.
        /// </summary>
        public Int32 ConvertNumber(XPathNodeIterator nodeit)
        {
            if (nodeit.MoveNext())
            {
                try
                {
                    int number = 0;
                    // An empty value gives 0 without attempting a conversion.
                    if (nodeit.Current != null && !string.IsNullOrEmpty(nodeit.Current.Value))
                    {
                        number = Convert.ToInt32(nodeit.Current.Value);
                    }
                    return number;
                }
                catch
                {
                    return 0;
                }
            }
            return 0;
        }
    }
}
