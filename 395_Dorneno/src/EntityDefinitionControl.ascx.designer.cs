// The controls its markup declares (the markup is not in the first commit).

public partial class EntityDefinitionControl
{
    protected global::TabControl tbEntityDefinition;
}
