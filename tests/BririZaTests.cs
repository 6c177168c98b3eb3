/*
 * Exercises BririZa helpers that need no running host. It checks the XML round trip of
 * BuildHierarchyConfig and how Init merges a saved config into the current field list. It also
 * checks how an item shows and parses its action through resource keys, how symbol names are
 * cleaned of characters a file name cannot hold, and how the vCard field mapping is saved to a
 * settings file and loaded again.
 */
using System.IO;
using APClipboard.Vcard;
using APDatabaseUI.SelectionListManager;
using BririZa.BuildHierarchy;
using Xunit;

namespace Gardatra.Tests
{
    /// <summary>
    /// 006 BririZa jobs that run without the host.
    /// </summary>
    public class BririZaTests
    {
        /// <summary>
        /// Sets only type, name and action, which are all the config tests compare.
        /// </summary>
        private static BuildHierarchyItem Item(ItemType type, string name, ActionType action) =>
            new BuildHierarchyItem { Type = type, Name = name, Action = action };

        [Fact]
        public void BuildHierarchyConfigRoundTripsThroughXmlAndMergesIntoTheCurrentFields()
        {
            var saved = new BuildHierarchyConfig { SingleAddressHandling = SingleAddressHandlingType.AskUser };
            saved.FieldList.Add(Item(ItemType.Field, "COMPANY1", ActionType.Move));
            saved.FieldList.Add(Item(ItemType.Field, "CITY0", ActionType.Ignore));
            saved.FieldList.Add(Item(ItemType.Field, "GONE", ActionType.Move));
            saved.SubTableList.Add(Item(ItemType.SubTable, "CONTACTS", ActionType.Copy));

            // SaveToString and LoadFromString must keep the address handling, the order of the
            // fields and each item's action.
            var loaded = BuildHierarchyConfig.LoadFromString(saved.SaveToString());
            Assert.Equal(SingleAddressHandlingType.AskUser, loaded.SingleAddressHandling);
            Assert.Equal(new[] { "COMPANY1", "CITY0", "GONE" }, loaded.FieldList.ConvertAll(i => i.Name).ToArray());
            Assert.Equal(ActionType.Move, loaded.FieldList[0].Action);
            Assert.Equal(ActionType.Copy, loaded.SubTableList[0].Action);

            // The current schema: CITY0 has become a hierarchy field, STREET0 is new.
            var current = new BuildHierarchyConfig();
            current.FieldList.Add(Item(ItemType.Field, "COMPANY1", ActionType.Ignore));
            current.FieldList.Add(Item(ItemType.HierarchyField, "CITY0", ActionType.Ignore));
            current.FieldList.Add(Item(ItemType.Field, "STREET0", ActionType.Ignore));
            current.SubTableList.Add(Item(ItemType.SubTable, "CONTACTS", ActionType.Ignore));
            // Init takes the single-address handling and the actions of the loaded config onto the
            // current config's items.
            current.Init(loaded);

            Assert.Equal(SingleAddressHandlingType.AskUser, current.SingleAddressHandling);
            // The expected actions pin the merge. COMPANY1 takes Move from the saved config, the
            // hierarchy field CITY0 ends as Copy instead of the saved Ignore, and the new STREET0
            // keeps Ignore. GONE, absent from the current list, is not added, so the count stays
            // 3.
            Assert.Equal(new[] { ActionType.Move, ActionType.Copy, ActionType.Ignore }, current.FieldList.ConvertAll(i => i.Action).ToArray());
            Assert.Equal(3, current.FieldList.Count);
            Assert.Equal(ActionType.Copy, current.SubTableList[0].Action);
        }

        [Fact]
        public void BuildHierarchyItemShowsAndParsesItsActionThroughTheResources()
        {
            var item = Item(ItemType.Field, "COMPANY1", ActionType.Ignore);
            // The shown text equals the resource key of the action.
            Assert.Equal("RES_ActionCombo_Ignore", item.DisplayAction);

            // Parsing matches the resource key without regard to case.
            item.DisplayAction = "res_actioncombo_move";
            Assert.Equal(ActionType.Move, item.Action);

            item.DisplayAction = "something else";
            // Text that matches no action leaves the previous action, Move, in place.
            Assert.Equal(ActionType.Move, item.Action);
        }

        [Fact]
        public void SymbolNamesLoseTheCharactersAFileNameCannotHold()
        {
            // Slash and colon count as wrong signs, while a space and a digit do not. With an
            // empty replacement they are simply removed.
            Assert.True(SelectionManagerHelper.HaveSymbolnameWrongSigns("a/b:c"));
            Assert.False(SelectionManagerHelper.HaveSymbolnameWrongSigns("Logo 2"));
            Assert.Equal("abc", SelectionManagerHelper.ReplaceIllegalCharacter("a/b:c", string.Empty));
        }

        [Fact]
        public void VcardMappingIsSavedAndLoadedAgain()
        {
            // The file sits in a new random folder under the temp path. The finally block deletes
            // that folder with its contents and resets the static SettingsFile to null, so the
            // path does not carry over into other tests.
            var file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "VcardSettings.xml");
            Vcardsettings.SettingsFile = file;
            try
            {
                // In the list built by this constructor, index 8 is the EMAIL row and index 4 the
                // TEL;WORK row. The test maps only EMAIL to a Gardatra field.
                var settings = new Vcardsettings(true);
                var email = settings.VcardConfigDefinitions[8];
                Assert.Equal("EMAIL", email.VcardFieldInfo.VcardRowName);
                email.GardatraFieldInfo = new Field_Def_Gardatra("EMAIL0", "E-Mail");
                settings.SaveSettings();

                var loaded = Vcardsettings.LoadSettings();
                Assert.Equal(settings.VcardConfigDefinitions.Count, loaded.VcardConfigDefinitions.Count);
                Assert.Equal("TEL;WORK", loaded.VcardConfigDefinitions[4].VcardFieldInfo.Key);
                Assert.Equal("EMAIL0", loaded.VcardConfigDefinitions[8].GardatraFieldInfo.LogicalName);
                // A row that was never mapped loads back with a null Gardatra field.
                Assert.Null(loaded.VcardConfigDefinitions[0].GardatraFieldInfo);
            }
            finally
            {
                Vcardsettings.SettingsFile = null;
                Directory.Delete(Path.GetDirectoryName(file), true);
            }
        }
    }
}
