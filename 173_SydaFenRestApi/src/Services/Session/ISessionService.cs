/*
 * Declares reads of user settings, either one by id or all in a string-keyed dictionary.
 */
using System.Collections.Generic;

namespace SydaFen.RestApi.Services.Session
{
    public interface ISessionService : IBaseApiService
    {
        object GetUserSettingById(string id);

        Dictionary<string, dynamic> GetAllUserSettings();
    }
}
