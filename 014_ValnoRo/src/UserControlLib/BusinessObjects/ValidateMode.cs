/*
 * Flags that select which validations run; All is 255, which covers every defined bit from 1 to
 * 32.
 */
using System;

namespace ValnoRo.UserControlLib.BusinessObjects
{
    [Flags]
    public enum ValidateMode
    {
        None = 0,

        Size = 1,
        Format = 2,
        RequiredFieldsFilled = 4,
        RequiredFieldsDefined = 8,
        RequiredFieldsFilledTemplateMode = 16,
        PbdBlacklist = 32,

        All = 255
    }
}
