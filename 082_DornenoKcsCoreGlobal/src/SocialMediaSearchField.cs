/*
 * Upper-cased property paths into the social media DTO used as search field keys.
 */
namespace Dorneno.Kcs.Core.Global;

public class SocialMediaSearchField
{
    /// <summary>
    /// User fields sit under SOCIALMEDIA.USER and message fields under SOCIALMEDIA.MESSAGE.
    /// </summary>
    public const string USER_NAME = "DORNENO.KCS.SOCIALMEDIA.DTOS.SOCIALMEDIA.USER.NAME";
    public const string USER_MOBILE_NUMBER = "DORNENO.KCS.SOCIALMEDIA.DTOS.SOCIALMEDIA.USER.MOBILENUMBER";
    public const string USER_EMAIL_ADDRESS = "DORNENO.KCS.SOCIALMEDIA.DTOS.SOCIALMEDIA.USER.EMAILADDRESS";
    public const string MESSAGE = "DORNENO.KCS.SOCIALMEDIA.DTOS.SOCIALMEDIA.MESSAGE.MESSAGE";
    public const string MESSAGE_DATE = "DORNENO.KCS.SOCIALMEDIA.DTOS.SOCIALMEDIA.MESSAGE.DATETIME.";
}
