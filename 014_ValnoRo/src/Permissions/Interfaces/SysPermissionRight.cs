namespace ValnoRo.Permissions.Interfaces
{
    /// <summary>
    /// Permission levels of SysPermission.FormatManager, passed to IPermissionController.HasPermission.
    /// 1 edits system formats, 2 edits group formats, 4 edits all formats (as in TableTemplates.Membership).
    /// </summary>
    public static class SysPermissionRight
    {
        public const int ModifyAll = 4;

        public const int CreateDeleteFormatConfigurations = 8;
    }
}
