/*
 * Turns an array of typed extended property values from the connect entity service into a dynamic
 * ExpandoObject whose members are the property names, and gives derived entities lookups by name.
 * The array constructor stores the values, builds the expando, and only then exposes it through
 * BbExtendedProperties. The identifier constructor builds no expando, so both lookups then fall
 * back to their defaults. TryParse and TryParseBool read the expando through its dictionary view
 * and swallow any failure.
 */
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using Ent = Dorneno.BB.ConnectServiceWrapper.ConnectEntityService;

namespace Dorneno.BB.BerichtenEntity
{
    public class BaseEntity
    {
        private Ent.ExtendedPropertyValue[] ExtendedPropertyValues;
        private ExpandoObject BbExpandoObject { get; set; }
        public dynamic BbExtendedProperties { get; set; }
        public string CollectionIdentifier { get; set; }
        public string Identifier { get; set; }

        public BaseEntity(Ent.ExtendedPropertyValue[] extendedPropertyValues)
        {
            ExtendedPropertyValues = extendedPropertyValues;
            CreatePropertiesFromExtendedProp();
            // This must follow the build step, because it takes a reference to the expando just
            // created; members added later through either property are seen by both.
            BbExtendedProperties = BbExpandoObject;
        }

        public BaseEntity(string sIdentifier, string sCollectionIdentifier)
        {
            Identifier = sIdentifier;
            CollectionIdentifier = sCollectionIdentifier;
        }

        public bool TryParseBool(string prop)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(prop))
                {
                    return false;
                }
                // A missing key gives a default pair whose null Value makes ToString throw, and
                // the catch turns that into false; a stored bool true becomes "True" and parses
                // back to true, while text such as "yes" gives false.
                var sProp = BbExpandoObject.FirstOrDefault(e => e.Key == prop).Value.ToString();
                var bProp = false;
                bool.TryParse(sProp, out bProp);
                return bProp;
            }
            catch { }
            return false;
        }

        public string TryParse(string prop)
        {
            try
            {
                // A stored DateTime comes back in the current culture's format; a missing key or
                // missing expando ends in the catch and yields an empty string.
                var returnObj = BbExpandoObject.FirstOrDefault(e => e.Key == prop);
                return (returnObj.Value.ToString());
            }
            catch { }
            return string.Empty;
        }

        internal void CreatePropertiesFromExtendedProp()
        {
            // Each call starts a new expando, so calling this again leaves BbExtendedProperties on
            // the earlier object.
            BbExpandoObject = new ExpandoObject();
            if (ExtendedPropertyValues != null && ExtendedPropertyValues.Any())
            {
                var propList = BbExpandoObject as IDictionary<string, object>;
                foreach (var prop in ExtendedPropertyValues)
                {
                    // Values of any other class are skipped.
                    switch (prop.GetType().Name)
                    {
                        case "ExtendedPropertyStringValue":
                            {
                                var sValue = prop as Ent.ExtendedPropertyStringValue;
                                if (sValue != null)
                                {
                                    // Add throws ArgumentException when two values share a name,
                                    // and that escapes the constructor.
                                    propList.Add(prop.Name, sValue.Value);
                                }
                            }
                            break;

                        case "ExtendedPropertyBooleanValue":
                            {
                                var bValue = prop as Ent.ExtendedPropertyBooleanValue;
                                if (bValue != null)
                                {
                                    propList.Add(prop.Name, bValue.Value);
                                }
                            }
                            break;

                        case "ExtendedPropertyDateTimeValue":
                            {
                                var dValue = prop as Ent.ExtendedPropertyDateTimeValue;
                                if (dValue != null)
                                {
                                    propList.Add(prop.Name, dValue.Value);
                                }
                            }
                            break;

                        case "ExtendedPropertyIntegerValue":
                            {
                                var iValue = prop as Ent.ExtendedPropertyIntegerValue;
                                if (iValue != null)
                                {
                                    propList.Add(prop.Name, iValue.Value);
                                }
                            }
                            break;
                    }
                }
            }
        }
    }
}
