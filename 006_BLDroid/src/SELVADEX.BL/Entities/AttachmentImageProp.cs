namespace SELVADEX.BL
{
    /// <summary>
    /// Holds the values only; nothing here clamps MaxWidth or JpegQuality.
    /// </summary>
    public class AttachmentImageProp
    {
        /// <summary>
        /// 最大宽度
        /// </summary>
        public int MaxWidth { get; set; }
        /// <summary>
        /// 质量：0-100
        /// </summary>
        public int JpegQuality { get; set; }
    }
}
