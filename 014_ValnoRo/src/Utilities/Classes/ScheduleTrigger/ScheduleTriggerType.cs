/*
 * Serializable set of repetition intervals a schedule trigger can use.
 */
using System;

namespace ValnoRo.Utilities.Classes.ScheduleTrigger
{
    [Serializable]
    public enum ScheduleTriggerType
    {
        Once,
        Hourly,
        MinuteByMinute,
        Daliy,
        Weekly
    }
}
