/*
 * Static helpers for Android size-unit conversion and for checking whether a string looks like a
 * web address. The conversions read the display density from the given Context's resources, so the
 * same input gives different results on different devices.
 */
using Android.Util;
using Android.Content;

using Java.Util.Regex;

namespace BasedComs.Droid.Commons
{
    public class Utils
    {
        // SP设置单位转换
        public static float GetDimension(Context context, ComplexUnitType unit, float value)
        {
            // Delegates to TypedValue.ApplyDimension, so the unit passed in, not a fixed one,
            // decides how value is scaled.
            return TypedValue.ApplyDimension(unit, value, context.Resources.DisplayMetrics);
        }

       

        //判断是否是链接
        public static bool IsWebUrl(string str)
        {
            // Accepts only http, ftp or https followed by "://", then either dot-separated name
            // parts ending in 2 to 6 letters or four dotted groups of 1 to 3 digits, optional
            // colon-number ports and an optional path.
            string reg = @"((http|ftp|https)://)(([a-zA-Z0-9\._-]+\.[a-zA-Z]{2,6})|([0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}))(:[0-9]{1,4})*(/[a-zA-Z0-9\&%_\./-~-]*)?";
            Pattern p = Pattern.Compile(reg, RegexOptions.CaseInsensitive);
            Matcher m = p.Matcher(str);
            // Matches() requires the whole string to fit the pattern; a URL embedded in other text
            // returns false.
            return m.Matches();

        }

        /// <summary>
        /// 根据手机的分辨率从 dip 的单位 转成为 px(像素)
        /// </summary>
        /// <param name="context"></param>
        /// <param name="dipValue"></param>
        /// <returns></returns>

        public static int Dip2Px(Context context, float dipValue)
        {
            float scale = context.Resources.DisplayMetrics.Density;
            // Adding 0.5 before the int cast rounds positive values to nearest: density 1.5 and 3
            // dip gives 4.5 + 0.5 = 5 px.
            return (int)(dipValue * scale + 0.5f);
        }

        /// <summary>
        /// 根据手机的分辨率从 px(像素) 的单位 转成为 dp
        /// </summary>
        /// <param name="context"></param>
        /// <param name="pxValue"></param>
        /// <returns></returns>
        public static int Px2Dip(Context context, float pxValue)
        {
            float scale = context.Resources.DisplayMetrics.Density;
            // Same rounding in reverse: 45 px at density 1.5 gives 30 + 0.5, truncated by the cast
            // to 30 dp.
            return (int)(pxValue / scale + 0.5f);
        }
    }
}
