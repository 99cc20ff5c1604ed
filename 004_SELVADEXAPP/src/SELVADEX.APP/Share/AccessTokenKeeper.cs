using Android.Content;
using Android.OS;
using Com.Jalvabex.Talnenex.Sdk.Auth;

namespace SELVADEX.APP
{
    /// <summary>
    /// 微博授权令牌的本地保存(SharedPreferences)
    /// </summary>
    public static class AccessTokenKeeper
    {
        private const string PreferencesName = "com_jalvabex_sdk_android";
        private const string KeyAccessToken = "access_token";

        public static void writeAccessToken(Context context, Oauth2AccessToken token)
        {
            if (context == null || token == null)
            {
                return;
            }
            var editor = context.GetSharedPreferences(PreferencesName, FileCreationMode.Private).Edit();
            editor.PutString(KeyAccessToken, token.Token);
            editor.Commit();
        }

        public static Oauth2AccessToken readAccessToken(Context context)
        {
            if (context == null)
            {
                return null;
            }
            var token = context.GetSharedPreferences(PreferencesName, FileCreationMode.Private).GetString(KeyAccessToken, "");
            if (string.IsNullOrEmpty(token))
            {
                return null;
            }
            var bundle = new Bundle();
            bundle.PutString(KeyAccessToken, token);
            return Oauth2AccessToken.ParseAccessToken(bundle);
        }
    }
}
