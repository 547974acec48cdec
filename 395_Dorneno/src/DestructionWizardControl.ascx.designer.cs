// The controls its markup declares (the markup is not in the first commit).

public partial class DestructionWizardControl
{
    protected global::TabControl Tab1;
}
