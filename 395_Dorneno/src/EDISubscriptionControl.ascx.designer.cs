// The controls its markup declares (the markup is not in the first commit).

public partial class EDISubscriptionControl
{
    protected global::TabControl tbEDISubscription;
}
