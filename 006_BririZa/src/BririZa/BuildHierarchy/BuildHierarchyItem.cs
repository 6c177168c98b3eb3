/*
 * One field or sub-table entry in a hierarchy config: its name, its type and the action to apply.
 * DisplayName, IsHierarchyText and DisplayAction are excluded from XML serialization.
 * DisplayAction translates Action to and from localized resource strings for display and editing.
 */
using System;
using Gardatra.APUtil.Helper;
using BririZa.Properties;
using System.Xml.Serialization;

namespace BririZa.BuildHierarchy
{
    [Serializable]
    public class BuildHierarchyItem : Serializer<BuildHierarchyItem>
    {
        [XmlIgnore]
        public string DisplayName { get; set; }

        public ItemType Type { get; set; }
        public string Name { get; set; }
        public ActionType Action { get; set; }
        public bool IsHierarchy { get { return (Type == ItemType.HierarchyField); } }

        [XmlIgnore]
        public string IsHierarchyText { get { return (Type == ItemType.HierarchyField) ? Resources.RES_Text_Yes : Resources.RES_Text_No; } }

        [XmlIgnore]
        public string DisplayAction
        {
            get
            {
                // Falls back to the Ignore text for any Action outside the three known values.
                string result = Resources.RES_ActionCombo_Ignore;

                switch (Action)
                {
                    case ActionType.Ignore:
                        result = Resources.RES_ActionCombo_Ignore;
                        break;
                    case ActionType.Move:
                        result = Resources.RES_ActionCombo_Move;
                        break;
                    case ActionType.Copy:
                        result = Resources.RES_ActionCombo_Copy;
                        break;
                }

                return result;
            }
            set
            {
                // Compares case-insensitively. Text that matches none of the three leaves Action
                // unchanged.
                if (String.Compare(value, Resources.RES_ActionCombo_Ignore, true) == 0)
                    Action = ActionType.Ignore;
                else if (String.Compare(value, Resources.RES_ActionCombo_Move, true) == 0)
                    Action = ActionType.Move;
                else if (String.Compare(value, Resources.RES_ActionCombo_Copy, true) == 0)
                    Action = ActionType.Copy;
            }
        }

        /// <summary>
        /// Returns DisplayName, which is excluded from XML serialization, so list displays depend
        /// on it being set in code.
        /// </summary>
        public override string ToString()
        {
            return DisplayName;
        }

        /// <summary>
        /// Copies all four settable properties, so the new item is independent of the source.
        /// </summary>
        public void MakeCopy(BuildHierarchyItem sourceData)
        {
            DisplayName = sourceData.DisplayName;
            Type = sourceData.Type;
            Name = sourceData.Name;
            Action = sourceData.Action;
        }
    }
}
