/*
 * Groups the colours and button images used by input-mask editors, with separate colours for
 * write-protected fields. Colours default to Color.Empty and images to null.
 */
using System.Drawing;

namespace ValnoRo.Styles.Classes
{
    public class StyleDefinitionInputmask
    {
        public Color EditBackColor { get; set; }
        public Color EditFontColor { get; set; }
        public Color EditWriteProtectedBackColor { get; set; }
        public Color EditWriteProtectedFontColor { get; set; }
        public Color ZipFieldBackColor { get; set; }
        public Image MailButtonImage { get; set; }
        public Image PhoneButtonImage { get; set; }
        public Image CalcButtonImage { get; set; }
        public Image WebBrowserImage { get; set; }
        public Image SkypeImage { get; set; }
        public Image AppRunImage { get; set; }
        public Image PlzImage { get; set; }
        public Image AiExpandImage { get; set; }
        public Image AiSummarizeImage { get; set; }
        /// <summary>
        /// The only member with an explicit default: borders are shown unless a caller sets this to
        /// false.
        /// </summary>
        public bool ShowControlBorderInView { get; set; } = true;
    }
}
