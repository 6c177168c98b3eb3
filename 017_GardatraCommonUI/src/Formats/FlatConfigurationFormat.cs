/*
 * Converts a format configuration, a list of groups each holding formats, into one flat list of
 * group header rows and format rows, and writes such a list back. Convert emits a header row for
 * each group except the first, followed by that group's formats sorted by OrderNumber. Save walks
 * the flat list, opens a new group at each header and appends the formats that follow it,
 * renumbering them. A round trip keeps a leading unnamed group: Convert drops the first group's
 * header, and Save recreates an unnamed group for formats that come before any header.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValnoRo;
using ValnoRo.FormatManager.BusinessObjects;
using Gardatra.CommonUI.Properties;

namespace Gardatra.CommonUI.Formats
{
    class FlatConfigurationFormat
    {
        string _name;

        public FlatConfigurationFormat()
        {
            IsVisible = true;
        }

        public string DisplayName { get; set; }

        public bool IsGroup { get; set; }

        public bool IsVisible { get; set; }

        /// <summary>
        /// For header rows the getter returns a fixed resource text and ignores any stored name;
        /// format rows return the stored name.
        /// </summary>
        public string Name
        {
            get
            {
                if (IsGroup)
                {
                    return Resources.FlatConfigurationFormat_Name_GRUPPIERUNG;
                }
                return _name;
            }
            set { _name = value; }
        }

        public string Parameter1 { get; set; }

        public Guid? DefaultMailAccount { get; set; }

        public bool IsSendTypeFromFormat { get; set; }

        public static List<FlatConfigurationFormat> Convert(FormatConfiguration configurationFormat)
        {
            List<FlatConfigurationFormat> ret = new List<FlatConfigurationFormat>();
            //If someone deletes a formatic, the root group is saved as first entry 
            //this seems to be a bug, but to get the formats correctly, we ignore the first entry
            bool ignoreFirst = true;
            foreach (ConfigurationGroup configurationGroup in configurationFormat.Groups)
            {
                if (!ignoreFirst)
                {
                    ret.Add(new FlatConfigurationFormat()
                    {
                        DisplayName = configurationGroup.DisplayName,
                        IsGroup = true,
                    });
                }
                else
                {
                    ignoreFirst = false;
                }

                foreach (ConfigurationFormat format in configurationGroup.Formats.OrderBy(f => f.OrderNumber))
                {
                    ret.Add(new FlatConfigurationFormat()
                    {
                        Name = format.Name,
                        DisplayName = format.DisplayName,
                        Parameter1 = format.Parameter1,
                        DefaultMailAccount = format.DefaultMailAccount,
                        IsVisible = format.IsVisible,
                        IsGroup = false
                    });
                }
            }
            return ret;
        }

        public static void Save(IEnumerable<FlatConfigurationFormat> flatConfiguration, FormatConfiguration format, IFormatConfigurationDialogProvider dialogProvider)
        {
            // Existing groups are cleared first, so the flat list fully replaces the stored
            // configuration.
            format.Groups.Clear();

            ConfigurationGroup currentGroup = null;
            int count = 0;
            bool first = true;

            var mailManager = GardatraMain.Container.ResolveType<ValnoRo.MailManager.Interfaces.IMailManagerControllerBridge>();

            foreach (FlatConfigurationFormat configurationFormat in flatConfiguration)
            {
                if (configurationFormat.IsGroup)
                {
                    // When the list starts with a header, an empty unnamed group is added ahead of
                    // it, so the first stored group is still the unnamed one that Convert skips.
                    // Example: rows [header A, format x] give groups [unnamed, A{x}].
                    if (first)
                    {
                        currentGroup = new ConfigurationGroup();
                        format.Groups.Add(currentGroup);
                    }
                    first = false;

                    currentGroup = new ConfigurationGroup()
                    {
                        DisplayName = configurationFormat.DisplayName,
                    };
                    format.Groups.Add(currentGroup);
                    count = 0;
                }
                else
                {
                    // Formats that appear before any header go into a new unnamed group, which
                    // mirrors the headerless first group produced by Convert.
                    if (currentGroup == null)
                    {
                        currentGroup = new ConfigurationGroup();
                        format.Groups.Add(currentGroup);
                        count = 0;
                    }

                    string myCurrentParam1 = configurationFormat.Parameter1;
                    // When the selected default send type equals the mail manager's
                    // user/system-account setting, a Parameter1 beginning with the mail manager's
                    // from-format part plus a space is saved as null; every other value is kept as
                    // given.
                    if (dialogProvider.CurrentSelectedDefaultSendType == mailManager.GetUseFormatUserSystemMailAccountSettings() 
                        && !string.IsNullOrWhiteSpace(myCurrentParam1)
                        && myCurrentParam1.StartsWith(mailManager.GetFromFormatPart() + " "))
                    {
                        myCurrentParam1 = null;
                    }

                    // count resets at each header or new group, so formats get OrderNumber 0, 1, 2
                    // and so on within each group in list order, which is the order Convert sorts
                    // by.
                    currentGroup.Formats.Add(new ConfigurationFormat()
                    {
                        DisplayName = configurationFormat.DisplayName,
                        Name = configurationFormat.Name,
                        Parameter1 = myCurrentParam1,
                        DefaultMailAccount = configurationFormat.DefaultMailAccount,
                        OrderNumber = count++,
                        IsVisible = configurationFormat.IsVisible
                    });

                    first = false;
                }
            }
        }
    }
}
