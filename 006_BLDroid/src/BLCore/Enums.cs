namespace SELVADEX.BL
{
    /// <summary>
    /// 角色类型
    /// </summary>
    public enum RoleTypeIds
    {
        CourseTeacher = 11,
        Student = 12,
        Child = Student,
        Parent = 13,
    }

    /// <summary>
    /// 附件图片的缩放方式
    /// </summary>
    public enum AttachmentResizeModeEnum
    {
        FixWidth = 1,
        Original = 2,
    }
}
