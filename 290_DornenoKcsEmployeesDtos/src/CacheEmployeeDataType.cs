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
        Adfs,
        CompleteCache,
        Delta,
        Email,
        LyncPhoneNumbersAndNotes,
        LyncPicture,
        Native,
    }
}
