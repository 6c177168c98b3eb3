namespace Gardatra.APUtil.Dialogs
{
    /// <summary>
    /// What the native client does with a changed personal-data field: nothing, change it in the
    /// background, or open the transfer dialog. The numbers cross COM as int.
    /// </summary>
    public enum APChangeResult
    {
        Cancel = 0,
        Background = 1,
        CreateDialog = 2
    }
}
