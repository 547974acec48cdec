// The controls its markup declares (the markup is not in the first commit).

public partial class FieldMappings
{
    protected global::IxtaVex.DornenoFieldMappingsControl dfm1;
}
