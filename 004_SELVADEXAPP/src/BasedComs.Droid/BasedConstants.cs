namespace BasedComs.Droid
{
    /// <summary>
    /// 界面间传值(Intent Extra)的键
    /// </summary>
    public static class BasedConstants
    {
        public const string TitleKey = "TitleKey";
        public const string BackStringKey = "BackStringKey";
        public const string StringLabelKey = "StringLabelKey";
        public const string StringLabelKey2 = "StringLabelKey2";
        public const string JsonDataStrKey = "JsonDataStrKey";
        public const string CompanyIDKey = "CompanyIDKey";
    }
}
