// The controls its markup declares (the markup is not in the first commit).

public partial class XmlSchema
{
    protected global::Dorneno.TorraDex.ObleRixSchemaControl xmlSchema;
}
