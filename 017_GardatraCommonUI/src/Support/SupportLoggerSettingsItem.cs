/*
 * One saved entry: a logger's process name and whether it is activated.
 */
using System;

namespace Gardatra.CommonUI.Support
{
    [Serializable]
    public class SupportLoggerSettingsItem
    {
        public bool IsActivated { get; set; }

        public string ProcessName { get; set; }
    }
}
