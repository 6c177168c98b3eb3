/*
 * Bit flags from 1 to 16; all five together sum to 31.
 */
using System;
using ValnoRo.Permissions.Interfaces;

namespace ValnoRo.Permissions.Interfaces
{
    [Flags]
    public enum PermLevelMessaging
    {
        ReadMessages = 1,
        AnswerMessages = 2,
        CreateMessages = 4,
        ForwardMessages = 8,
        SendSMTPMessage = 16
    }
}
