using Dorneno.Kcs.SocialMedia.Entities;
using global::Facebook;
using log4net;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.SocialMedia.Facebook
{
    internal partial class FacebookHelper : IDisposable
    {
        private static ILog _logger;
        private FacebookSetting _facebookSetting;       
        private FacebookClient _singleTonFacebookObject = null;
        
        internal FacebookHelper(FacebookSetting facebookSetting)
        {
            this._facebookSetting = facebookSetting;
            _logger = log4net.LogManager.GetLogger(typeof(FacebookHelper));
        }
        
        private FacebookClient SingletonFacebookClient
        {
            get
            {
                if (_singleTonFacebookObject == null) 
                {
                    if (!_singletonFacebookClientList.ContainsKey(this._facebookSetting.PageId))
                    {
                        // Clients are keyed by page id only, so a later helper for the same page
                        // reuses the client built from the first helper's access token.
                        _singletonFacebookClientList.Add(this._facebookSetting.PageId, new FacebookClient(this._facebookSetting.PageAccessToken));
                    }
                    _singleTonFacebookObject = _singletonFacebookClientList[this._facebookSetting.PageId];
                }
                return _singleTonFacebookObject;
            }
            
        }

		public static void ClearSingletonFacebookClientList()
		{
			// Helpers that already cached a client in _singleTonFacebookObject keep using it after
			// this reset.
			_singletonFacebookClientList = new Dictionary<string, FacebookClient>(); 
		}
    }
}
