/*
 * Parses and writes the text form of a destination setting. Standard stores one input mask Guid as
 * "InputMaskAdd|guid", and Custom stores two as "InputMaskOpenInputMaskAdd|open|add". ToString
 * only yields resource text for the mode.
 */
using ValnoRo.Properties;
using System;
using System.Linq;

namespace ValnoRo.UserControlLib.Classes
{
    [Serializable]
    public class FkDestinationDefinition
    {
        public enum Mode
        {
            Standard,
            Custom
        }

        /// <summary>
        /// Input matching neither prefix, including an empty string, yields Standard with both
        /// Guids empty.
        /// </summary>
        public static FkDestinationDefinition FromString(string val)
        {
            var def = new FkDestinationDefinition
            {
                DestinationMode = Mode.Standard
            };


            if (val.StartsWith("InputMaskAdd|"))
            {
                // The Guid after the prefix is the add mask. Standard mode writes an empty one and
                // stays Standard.
                var value = val.Split('|').LastOrDefault();
                if (value != null)
                {
                    Guid guid;
                    // Custom is chosen here only for a parseable, non-empty Guid, which goes into
                    // InputMaskAdd while InputMaskOpen stays empty.
                    if (Guid.TryParse(value, out guid) && guid != Guid.Empty)
                    {
                        def.DestinationMode = Mode.Custom;
                        def.InputMaskAdd = guid;
                    }
                }
            }

            else if ( !string.IsNullOrEmpty(val) && val.StartsWith("InputMaskOpenInputMaskAdd|"))
            {
                 string[] strParts = null;
                if (!string.IsNullOrEmpty(val))
                {
                    strParts = val.Split('|');
                }
                // Three parts switch to Custom even if either Guid fails to parse, and a Guid that
                // fails stays Guid.Empty. With any other part count the result stays Standard.
                if (strParts != null && strParts.Length == 3)
                {
                    def.DestinationMode = Mode.Custom;
                    Guid guidOpen;
                    Guid guidAdd;
                    if (Guid.TryParse(strParts[1], out guidOpen))
                    {
                        def.InputMaskOpen = guidOpen;
                    }
                    if (Guid.TryParse(strParts[2], out guidAdd))
                    {
                        def.InputMaskAdd = guidAdd;
                    }
                }
            }
            return def;
        }

        public override string ToString()
        {
            if (DestinationMode == Mode.Custom)
            {
                return Resources.DestinationModeCustomStr;
            }
            return Resources.DestinationModeStandardStr;
        }

        public string ToSerializedString()
        {
            if (DestinationMode == Mode.Custom)
            {
                // Guids are formatted in the default hyphenated form, which Guid.TryParse in
                // FromString accepts.
                return string.Format("InputMaskOpenInputMaskAdd|{0}|{1}", InputMaskOpen, InputMaskAdd);
            }
            // Standard writes only InputMaskAdd, and InputMaskOpen is dropped.
            return string.Format("InputMaskAdd|{0}", InputMaskAdd);
        }

        #region Properties

        public Mode DestinationMode { get; set; }

        public Guid InputMaskOpen { get; set; }

        public Guid InputMaskAdd { get; set; }

        #endregion
    }
}
