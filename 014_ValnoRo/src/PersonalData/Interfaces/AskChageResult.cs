/*
 * Answer returned by AskPbdChangeFieldOption; its six members run implicitly from 0 to 5.
 */
namespace ValnoRo.PersonalData.Interfaces
{
    public enum AskChageResult
    {
        Cancel,
        Change,
        DontChange,
        WeissNicht,
        Background,
        CreateDialog
    }
}
