/*
 * Carries the display name, mail-format id, stylesheet URLs, template name and logo for the pages.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;

namespace ValnoRo.DoubleOptIn.BusinessObjects.Settings.Design
{
    public class DesignSettings
    {
        public string CompanyDisplayName { get; set; }
        public Guid ConfirmationMailFormatId { get; set; }
        public string CustomCssUrl { get; set; }
        public string DefaultCssUrl { get; set; }
        public string DesignTemplate { get; set; }
        /// <summary>
        /// XmlSerializer cannot serialize Image, so the logo is excluded and is null after loading.
        /// </summary>
        [XmlIgnore]
        public Image Logo { get; set; }

        public string DownloadDefaultCss(string designTemplate)
        {
            return "";
        }
        public void Reset()
        {
        }
        public void ShowPreview()
        {
        }
    }
}
