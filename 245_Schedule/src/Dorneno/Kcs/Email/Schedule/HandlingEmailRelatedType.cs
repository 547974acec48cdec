namespace Dorneno.Kcs.Email.Schedule
{
    /// <summary>The HANDLINGEMAILRELATEDTYPE setting: 0 leaves task reply mails alone, 1 (CTP) hands them on.</summary>
    public enum HandlingEmailRelatedType
    {
        None = 0,
        CTP = 1
    }
}
