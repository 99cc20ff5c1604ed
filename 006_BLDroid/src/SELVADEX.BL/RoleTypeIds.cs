namespace SELVADEX.BL
{
    /// <summary>
    /// 角色类型
    /// </summary>
    public enum RoleTypeIds
    {
        Teacher = 11, CourseTeacher = Teacher, SafeWardUser = Parent,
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
