using System;
using System.Xml;
using System.Xml.XPath;

namespace Dorneno.Integrations.Common.Xml
{
    public class XslExtension
    {
        public string ConvertDate(XPathNodeIterator nodeit)
        {
            if (nodeit.MoveNext())
            {
                try
                {
                    DateTime date = default(DateTime);
                    if (nodeit.Current != null)
                    {
                        var year = nodeit.Current.OuterXml.Substring(0, 4);
                        var month = nodeit.Current.OuterXml.Substring(4, 2);
                        var day = nodeit.Current.OuterXml.Substring(6, 2);

                        if (nodeit.Current.OuterXml.Length > 8)
                        {
                            var hour = nodeit.Current.OuterXml.Substring(8, 2);
                            var minutes = nodeit.Current.OuterXml.Substring(10, 2);
                            var seconds = nodeit.Current.OuterXml.Substring(12, 2);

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

        public Int32 ConvertNumber(XPathNodeIterator nodeit)
        {
            if (nodeit.MoveNext())
            {
                try
                {
                    int number = 0;
                    if (nodeit.Current != null && !string.IsNullOrEmpty(nodeit.Current.OuterXml))
                    {
                        number = Convert.ToInt32(nodeit.Current.OuterXml);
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
