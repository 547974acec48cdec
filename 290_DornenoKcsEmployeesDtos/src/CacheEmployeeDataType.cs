namespace Dorneno.Kcs.Employees.Dtos
{
    /// <summary>
    /// None is member zero, so it is the default value of an unset field of this type.
    /// </summary>
    public enum CacheEmployeeDataType
    {
        None, 
        Skill, 
        Note, 
        Picture,
        Skills = Skill,
        PictureData = Picture,
        LyncPhoneNumbersAndNotes,
        LyncPicture,
        // The connectors that send whole employee records (ADFS, Embrace, SimSearch, BraneRa,
        // Plek, Delve, Atimo) name the full update, None, by these names.
        Adfs = None,
        CompleteCache = None,
        Delta = None,
        Email = None,
        Native = None,
    }
}
