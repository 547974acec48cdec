// The controls its markup declares (the markup is not in the first commit).

public partial class FormulaControl
{
    protected global::TabControl Tab1;
}
