// Stand-in for Telerik Reporting's report definition reader (.trdx), which is not served here: an element names a
// report item type of this assembly, its attributes set the item's text, number and yes/no properties, and the
// elements under its `Items` element become its items; elements of other types are passed over.
using System;
using System.IO;
using System.Xml;

namespace Telerik.Reporting.XmlSerialization
{
    public class ReportXmlSerializer
    {
        public object Deserialize(Stream stream)
        {
            var xd = new XmlDocument();
            xd.Load(stream);
            return Read(xd.DocumentElement);
        }

        private static ReportItemBase Read(XmlElement xe)
        {
            Type type = typeof(ReportItemBase).Assembly.GetType("Telerik.Reporting." + xe.LocalName);
            if (type == null || type.IsAbstract || !typeof(ReportItemBase).IsAssignableFrom(type))
                return null;
            var item = (ReportItemBase)Activator.CreateInstance(type);
            foreach (XmlAttribute attribute in xe.Attributes)
            {
                var property = type.GetProperty(attribute.LocalName);
                if (property == null || !property.CanWrite)
                    continue;
                Type target = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                if (target == typeof(string) || target == typeof(object))
                    property.SetValue(item, attribute.Value);
                else if (target == typeof(bool) || target == typeof(int) || target == typeof(double))
                    property.SetValue(item, Convert.ChangeType(attribute.Value, target, System.Globalization.CultureInfo.InvariantCulture));
            }
            foreach (XmlNode xnItems in xe.ChildNodes)
            {
                if (xnItems.LocalName != "Items")
                    continue;
                foreach (XmlNode xnChild in xnItems.ChildNodes)
                {
                    var child = xnChild is XmlElement ? Read((XmlElement)xnChild) : null;
                    if (child != null)
                        item.Items.Add(child);
                }
            }
            return item;
        }
    }
}
