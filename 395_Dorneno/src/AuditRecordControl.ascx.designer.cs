// The controls its markup declares (the markup is not in the first commit).

public partial class Controls_AuditRecordControl
{
    protected global::TabControl AuditTrailTab;
}
