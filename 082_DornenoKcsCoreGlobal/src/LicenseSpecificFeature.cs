/*
 * Licensable features with explicit numbers. Module features run 0 to 20 with 3 to 14 unused, and
 * special features start at 100, so a new member needs an unused number in its group.
 */
namespace Dorneno.Kcs.Core.Global
{
    public enum LicenseSpecificFeature
    {
        ShoppingBasket = 0,
        Phone = 1,
        Script = 2,
        Theme = 15,
        SocialMedia = 16,
        Ticket = 17,
        Chat = 18,
        Issue = 19,
        Domain = 20,
        //For special features
        AVGPrivacy = 100,
        Wallboard = 101,
        LocalGroup = 102,
        ForwardSession = 103,
        Suggestion = 104,
        Viewer = 105,
        SecureEmail = 106,
        Role = 107,
        CallerRecentActivity = 108,
        PersonDeeplink = 109,
        AI= 110,
        Caching = 111
    }
}
