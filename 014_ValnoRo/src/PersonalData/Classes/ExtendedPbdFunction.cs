namespace ValnoRo.PersonalData.Classes
{
    /// <summary>
    /// An extended personal data function of the settings and the selection list it saves to.
    /// </summary>
    public class ExtendedPbdFunction
    {
        public string FunctionName { get; set; }

        public string SelectionListNameToSave { get; set; }
    }
}
