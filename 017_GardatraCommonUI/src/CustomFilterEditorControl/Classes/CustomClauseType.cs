/*
 * Custom filter clause kinds numbered from 100; the third implicitly gets 102.
 */
namespace Gardatra.CommonUI.CustomFilterEditorControl.Classes
{
    public enum CustomClauseType
    {
        KeywordIsDirect = 100,
        KeywordIsNotDirect = 101,
        KeywordIsDirectOrNotDirect
    }
}
