using System;
using System.ComponentModel;
using ValnoRo.Utilities;

namespace ValnoRo.TableTemplates.BusinessObjects
{
    /// <summary>
    /// Global input mask settings, serialized through the base Serializer; both animations are on
    /// by default.
    /// </summary>
    [Serializable]
    public class InputMaskGlobalSettings : Serializer<InputMaskGlobalSettings>
    {
        /// <summary>
        /// bool to determine if Animation is allowed on Group Events
        /// </summary>
        [LocalizedCategory("Category_Common")]
        [LocalizedDescription("AllowGroupExpandAnimation_Description")]
        [LocalizedDisplayName("AllowGroupExpandAnimation_DisplayName")]
        [DefaultValue(true)]
        public bool AllowGroupExpandAnimation { get; set; }

        /// <summary>
        /// bool to determine if Animation is allowed on Tabtransition
        /// </summary>
        [LocalizedCategory("Category_Common")]
        [LocalizedDescription("AllowTabTransitionAnimation_Description")]
        [LocalizedDisplayName("AllowTabTransitionAnimation_DisplayName")]
        [DefaultValue(true)]
        public bool AllowTabTransitionAnimation { get; set; }

        /// <summary>
        /// FileName and FilePath are hidden from property grids, as they are not user settings.
        /// </summary>
        [Browsable(false)]
        public string FileName { get; set; }

        [Browsable(false)]
        public string FilePath { get; set; }

        /// <summary>
        /// default constructor to get default values
        /// </summary>
        public InputMaskGlobalSettings()
        {
            // Set explicitly because DefaultValue only affects designers and serialization, not
            // the field values.
            AllowGroupExpandAnimation = true;
            AllowTabTransitionAnimation = true;
        }
    }
}
