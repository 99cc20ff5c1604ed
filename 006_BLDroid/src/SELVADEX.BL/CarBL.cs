/*
 * Keeps one lazily created CarBL in a static field and returns a fixed list of one-character
 * strings.
 */
using System.Collections.Generic;

namespace SELVADEX.BL
{
    public class CarBL : JG.AppCore.BLBase
    {
        public CarBL() { }

        private static CarBL mCarBL;

        public static CarBL GetInstance()
        {
            if(mCarBL==null)
            {
                mCarBL =new CarBL();
            }

            return mCarBL;
        }

        public List<string> GetProvinces()
        {
            // A new 31-item list is built on each call, so a caller may change its copy without
            // affecting later calls.
            return new List<string> { "京", "沪", "浙", "苏", "粤", "鲁", "晋", "冀", "豫", "川", "渝", "辽",
                "吉", "黑", "皖", "鄂", "湘", "赣", "闽", "陕", "甘", "宁", "蒙", "津", "贵", "云", "桂", "琼", "青", "新", "藏" };
        }
    }
}
