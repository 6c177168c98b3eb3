/*
 * Holds the parts used to build a browser item's URL or path, and ToString joins them according to
 * the Mode and ModeDetail pair.
 */
namespace ValnoRo.UserControlLib.Classes
{
    public class BrowserItemSettings
    {
        #region Enums

        public enum UrlMode
        {
            UrlDataField,
            FixUrl,
        }

        public enum UrlModeDetail
        {
            SingleField,
            FormatString,
            GardatraSystemPath,
            FixPath,
        }
        
        #endregion

        /// <summary>
        /// Only four Mode and ModeDetail pairs produce text, and any other pair, such as
        /// UrlDataField with FixPath, returns an empty string. Null parts concatenate as empty, so
        /// ConstantPart "a" with a null DynamicPart gives "a". SingleField mode returns SingleField
        /// itself, including null.
        /// </summary>
        public override string ToString()
        {
            if (Mode == UrlMode.UrlDataField && ModeDetail == UrlModeDetail.SingleField)
            {
                return SingleField;
            }
            else if (Mode == UrlMode.UrlDataField && ModeDetail == UrlModeDetail.FormatString)
            {
                return ConstantPart + DynamicPart;
            }
            else if (Mode == UrlMode.FixUrl && ModeDetail == UrlModeDetail.GardatraSystemPath)
            {
                // The literal "System" is joined directly to FixedPathName with no separator, and
                // FixedPath is not used in this case.
                return "System" + FixedPathName;
            }
            else if (Mode == UrlMode.FixUrl && ModeDetail == UrlModeDetail.FixPath)
            {
                return FixedPath + FixedPathName;
            }
            return string.Empty;
        }

        #region Properties

        public string SingleField { get; set; }

        public string ConstantPart { get; set; }

        public string DynamicPart { get; set; }

        public string FixedPath { get; set; }

        public string FixedPathName { get; set; }

        public UrlMode Mode { get; set; }

        public UrlModeDetail ModeDetail { get; set; }

        #endregion
    }
}
