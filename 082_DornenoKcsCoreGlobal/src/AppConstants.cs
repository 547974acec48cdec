/*
 * Fixed absolute Windows paths under C:\JOINKLANTCONTACT for uploaded files, cached employee
 * pictures, entity templates, the spell-check dictionary and resources. Only some of them end with
 * a backslash.
 */
namespace Dorneno.Kcs.Core.Global;

public class AppConstants
{
    public const string FileEntityUploadPath = @"C:\JOINKLANTCONTACT\FILES\";
    public const string EmployeePictureCachePath = @"C:\JOINKLANTCONTACT\WEB\DORNENO.KCS.WEB\ASSETS\IMAGES\EMPLOYEE";
    public const string EntityTemplatePath = @"C:\JOINKLANTCONTACT\RESOURCES\ENTITYTEMPLATE\";
    public const string SpellCheckDictionaryPath = @"C:\JOINKLANTCONTACT\RESOURCES\SPELLDICTIONARY";
    public const string ResourceUploadPath = @"C:\JOINKLANTCONTACT\RESOURCES\";
}
