namespace ValnoRo.PersonalData.Classes
{
    /// <summary>
    /// Settings of the dialog asking how to go on when a blocked record is edited.
    /// </summary>
    public class OverwritePreferenceDialogHelper
    {
    }
}
