/*
 * Five modes, numbered 0 to 4 in declaration order, QuickPrint first.
 */
namespace Gardatra.CommonUI.Dialogs
{
    public enum DlgChooseFormatMode
    {
        QuickPrint,
        SingleLetter,
        EMail,
        SerialLetterTemplate,
        OutlookAddinMail
    }
}
