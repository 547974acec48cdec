// The controls its markup declares (the markup is not in the first commit).

public partial class TemplateControl
{
    protected global::TabControl Tab1;
    protected global::TabControl SubTabActionCodes;
}
