namespace ValnoRo.PersonalData.Classes
{
    /// <summary>
    /// Settings of the dialog asking how to go on when a blocked record is edited: the message
    /// shown and which of the choices Delete, Modify and RollBackToReference it offers.
    /// </summary>
    public class OverwritePreferenceDialogHelper
    {
        public OverwritePreferenceDialogHelper(string message, bool allowDelete, bool allowModify, bool allowRollBackToReference)
        {
            Message = message;
            AllowDelete = allowDelete;
            AllowModify = allowModify;
            AllowRollBackToReference = allowRollBackToReference;
        }

        public string Message { get; }

        public bool AllowDelete { get; }

        public bool AllowModify { get; }

        public bool AllowRollBackToReference { get; }
    }
}
