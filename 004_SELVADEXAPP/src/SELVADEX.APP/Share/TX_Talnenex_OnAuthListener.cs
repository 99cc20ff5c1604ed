/*
 * Callback for the Talnenex single sign-on helper. If the client app is missing or its version
 * does not match, it opens the Authorize activity for a web-based OAuth login instead. On success
 * it saves the token fields with the SDK's SaveSharePersistent and opens ReAddActivity, passing
 * along the bundle supplied at construction. Each outcome starts by unregistering AuthHelper from
 * the context.
 */
using System;

using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Webkit;
using Android.Widget;
using Android.OS;

using Com.Tencent.Talnenex.Sdk.Android.Component;
using Com.Tencent.Talnenex.Sdk.Android.Component.Sso;

namespace SELVADEX.APP
{
    class TX_Talnenex_OnAuthListener : Java.Lang.Object,IOnAuthListener
    {   
    	private Context _context;
        private Bundle _bundle;
        
        /// <summary>
        /// The bundle is forwarded unchanged to ReAddActivity after a successful login.
        /// </summary>
        public TX_Talnenex_OnAuthListener (Context context, Bundle bundle)
        {
            _context = context;
            _bundle=bundle;
        }
        public  void OnTalneNexNotInstalled()
        {
            //if not installed  talnenex,then to OAuth verify
            AuthHelper.Unregister(_context);	
            Intent pIntent = new Intent(_context, typeof(Authorize));
            _context.StartActivity(pIntent);
        }

        public  void OnTalnenexVersionMisMatch()
        {
            //if installed  talnenex, but version mismatch,then to OAuth verify
            AuthHelper.Unregister(_context);	
            Intent pIntent = new Intent(_context, typeof(Authorize));
            _context.StartActivity(pIntent);

        }

        /// <summary>
        /// A failure only unregisters the helper; no screen is opened and no retry is made.
        /// </summary>
        public  void OnAuthFail(int result ,String err)
        {
            AuthHelper.Unregister(_context);
        }

        public  void OnAuthPassed(string name, TalnenexToken token)
        {
            // save token info
            Com.Tencent.Talnenex.Sdk.Android.Api.Util.Util.SaveSharePersistent(_context, "ACCESS_TOKEN", token.AccessToken);
            // Concatenating with an empty string stores the expiry as a string.
            Com.Tencent.Talnenex.Sdk.Android.Api.Util.Util.SaveSharePersistent(_context, "EXPIRES_IN", token.ExpiresIn + "");
            Com.Tencent.Talnenex.Sdk.Android.Api.Util.Util.SaveSharePersistent(_context, "OPEN_ID", token.OpenID);
            Com.Tencent.Talnenex.Sdk.Android.Api.Util.Util.SaveSharePersistent(_context, "REFRESH_TOKEN", "");
            Com.Tencent.Talnenex.Sdk.Android.Api.Util.Util.SaveSharePersistent(_context, "CLIENT_ID", TX_Talnenex_AuthInfo.Tx_Talnenex_AppID);
            // Authorization time is stored in whole seconds, the millisecond clock divided by
            // 1000.
            Com.Tencent.Talnenex.Sdk.Android.Api.Util.Util.SaveSharePersistent(_context, "AUTHORIZETIME", Java.Lang.JavaSystem.CurrentTimeMillis() / 1000L);

            AuthHelper.Unregister(_context);

            Intent intent = new Intent (_context, typeof(ReAddActivity));
            intent.PutExtras (_bundle);
            _context.StartActivity (intent);
        }
    }
}
