/*
 * Maps the three web-page content types to a link: one method returns the URL, the other opens it
 * in the in-app browser. Both switch on baseContent.Type and cast to the matching class, so Type
 * must agree with the object's real class or the cast throws.
 */
using System;

using JG.AppCore;

using SELVADEX.BL;


namespace SELVADEX.APP
{
    public class DoridForwordBL
    {
        public static string GetForwordLinkUrl(BaseContent baseContent)
        {
            switch (baseContent.Type)
            {
                case ContentType.WEBPAGE:
                    var web = (WebPageContent)baseContent;
                    return web.Url;
                case ContentType.SINGLEWEBPAGE:
                    var singleWeb = (SingleWebPageContent)baseContent;
                    return singleWeb.Url;
                case ContentType.MULTIWEBPAGE:
                    var multiWeb = (MultiWebPageContent)baseContent;
                    return multiWeb.Url;
                default:
                    // Content that is not one of the three web types yields an empty string rather
                    // than null.
                    return string.Empty;
            }
        }

        public static void RunToForwordUrl(Android.Content.Context context, BaseContent baseContent)
        {
            switch (baseContent.Type)
            {
                case ContentType.WEBPAGE:
                    var web = (WebPageContent)baseContent;
                    IntentUtil.RunToInnerBrowser(context, web, "1", "0");
                    break;
                case ContentType.SINGLEWEBPAGE:
                    var singleWeb = (SingleWebPageContent)baseContent;
                    // Single and multi page contents are first converted to WebPageContent, the
                    // type passed in the plain web case.
                    IntentUtil.RunToInnerBrowser(context, SingleWebPageContent.ToWebPageContent(singleWeb), "1", "0");
                    break;
                case ContentType.MULTIWEBPAGE:
                    var multiWeb = (MultiWebPageContent)baseContent;
                    IntentUtil.RunToInnerBrowser(context, MultiWebPageContent.MultiToWebPageContent(multiWeb), "1", "0");
                    break;
                default:
                    // Any other type throws with an expired-link message instead of doing nothing.
                    throw new OperationException("此链接已过期");
            }
        }
    }
}
