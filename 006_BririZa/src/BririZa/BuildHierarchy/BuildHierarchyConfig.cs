/*
 * Holds the settings for building a hierarchy: how single addresses are handled, plus one list of
 * field items and one of sub-table items. Init merges a saved config into the current lists by
 * copying each matching item's action. It keeps the current item set. MakeCopy instead replaces
 * both lists with item-by-item copies of the source, so the two objects share no lists or items.
 */
using System;
using System.Collections.Generic;
using Gardatra.APUtil.Helper;

namespace BririZa.BuildHierarchy
{
    [Serializable]
    public class BuildHierarchyConfig : Serializer<BuildHierarchyConfig>
    {
        /// <summary>
        /// Both lists start empty, not null, so Init and MakeCopy can loop over them without
        /// checks.
        /// </summary>
        public BuildHierarchyConfig()
        {
            SingleAddressHandling = SingleAddressHandlingType.Default;
            FieldList = new List<BuildHierarchyItem>();
            SubTableList = new List<BuildHierarchyItem>();
        }

        public SingleAddressHandlingType SingleAddressHandling { get; set; }
        public List<BuildHierarchyItem> FieldList { get; set; }
        public List<BuildHierarchyItem> SubTableList { get; set; }

        public void Init(BuildHierarchyConfig sourceData)
        {
            SingleAddressHandling = sourceData.SingleAddressHandling;

            // The current lists decide which items exist. Items missing from the source keep their
            // own Action, and source items not present here are ignored.
            foreach (BuildHierarchyItem item in FieldList)
            {
                // ItemType.Field only selects the source's FieldList. FindItem matches on name
                // alone, so hierarchy fields stored there are found too.
                BuildHierarchyItem sourceItem = sourceData.FindItem(ItemType.Field, item.Name);

                if (sourceItem != null)
                {
                    item.Action = sourceItem.Action;
                    // For example, a source item of type Field with Action Move, matched by a
                    // HierarchyField item here, ends up with Copy.
                    if (item.Type == ItemType.HierarchyField && sourceItem.Type == ItemType.Field)
                        item.Action = ActionType.Copy;
                }
            }
            foreach (BuildHierarchyItem item in SubTableList)
            {
                BuildHierarchyItem sourceItem = sourceData.FindItem(ItemType.SubTable, item.Name);

                if (sourceItem != null)
                {
                    item.Action = sourceItem.Action;
                }
            }
        }

        /// <summary>
        /// Does a linear, case-sensitive name search and returns the first hit. It returns null
        /// when nothing matches or when itemType is neither Field nor SubTable, because sourceList
        /// then stays null.
        /// </summary>
        private BuildHierarchyItem FindItem(ItemType itemType, string searchName)
        {
            BuildHierarchyItem result = null;
            List<BuildHierarchyItem> sourceList = null;

            switch (itemType)
            {
                case ItemType.Field:
                    sourceList = FieldList;
                    break;
                case ItemType.SubTable:
                    sourceList = SubTableList;
                    break;
            }

            if (sourceList != null)
            {
                foreach (BuildHierarchyItem item in sourceList)
                {
                    if (item.Name == searchName)
                    {
                        result = item;
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Unlike Init, this makes the object mirror the source completely, including items the
        /// current lists lacked.
        /// </summary>
        public void MakeCopy(BuildHierarchyConfig sourceData)
        {
            SingleAddressHandling = sourceData.SingleAddressHandling;
            FieldList = new List<BuildHierarchyItem>();
            SubTableList = new List<BuildHierarchyItem>();

            foreach (BuildHierarchyItem item in sourceData.FieldList)
            {
                BuildHierarchyItem newItem = new BuildHierarchyItem();
                newItem.MakeCopy(item);
                FieldList.Add(newItem);
            }
            foreach (BuildHierarchyItem item in sourceData.SubTableList)
            {
                BuildHierarchyItem newItem = new BuildHierarchyItem();
                newItem.MakeCopy(item);
                SubTableList.Add(newItem);
            }
        }
    }
}
