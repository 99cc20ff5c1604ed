/*
 * Handles the result of a Talnenex authorization. On completion it parses the access token from
 * the returned bundle, saves it with AccessTokenKeeper, and shows the token in a short toast.
 * Cancellation and errors do nothing, so any saved token stays as it was.
 */
using System;

using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Webkit;
using Android.Widget;
using Android.OS;

using Com.Jalvabex.Talnenex.Sdk.Auth;
using Com.Jalvabex.Talnenex.Sdk.Exception;

namespace SELVADEX.APP
{
     class TalnenexAuthListener : Java.Lang.Object, ITalnenexAuthListener
    {
    	private Context mContext;

        public TalnenexAuthListener(Context context) 
        {
            mContext = context;
        }

        public void OnCancel() 
        {
            
        }

        public void OnComplete(Bundle bundle)
        {
            Oauth2AccessToken accessToken = Oauth2AccessToken.ParseAccessToken(bundle);

            AccessTokenKeeper.writeAccessToken(mContext.ApplicationContext, accessToken);

            Toast.MakeText(mContext.ApplicationContext, "onAuthorizeComplete token = " + accessToken.Token, ToastLength.Short).Show();
        }

        public void OnTalnenexException(TalnenexException p0)
        {
            
        }
    }
}
