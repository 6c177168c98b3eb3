/*
 * Bundles the double-opt-in settings groups (database, template, design, form layout, general,
 * mobile server and view conversion) into one object built on Serializer<DoubleOptInSettings>. The
 * constructor creates every group, and GetDefaultSettings depends on that, because its nested
 * initializers write into those existing instances. ConvertSettings brings settings whose Version
 * is below 1 up to the current layout.
 */
using System;
using System.Collections.Generic;
using ValnoRo.DoubleOptIn.BusinessObjects.Settings.Database;
using ValnoRo.DoubleOptIn.BusinessObjects.Settings.Design;
using ValnoRo.DoubleOptIn.BusinessObjects.Settings.General;
using ValnoRo.DoubleOptIn.BusinessObjects.Settings.Layout;
using ValnoRo.DoubleOptIn.BusinessObjects.Settings.Layout.ViewItems;
using ValnoRo.DoubleOptIn.BusinessObjects.Settings.MobileServer;
using ValnoRo.DoubleOptIn.BusinessObjects.Settings.ViewConversion;
using ValnoRo.Utilities;

namespace ValnoRo.DoubleOptIn.BusinessObjects.Settings
{
    /// <summary>
    /// Gardatra DoubleOptIn Settings of Database, Design and Formular
    /// </summary>
    public class DoubleOptInSettings : Serializer<DoubleOptInSettings>, IDoubleOptInSettings
    {
        /// <summary>
        /// This is the current settings layout number. Neither the constructor nor
        /// GetDefaultSettings sets Version, so a newly built object reports 0.
        /// </summary>
        public const int DOI_SETTINGS_VERSION = 1;

        #region Public Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public DoubleOptInSettings()
        {
            // Each group is created here so that no group property is null after construction.
            // This also gives the nested initializers in GetDefaultSettings (General = { ... }) an
            // object to fill; without it they would throw NullReferenceException.
            Database = new DatabaseSettings();
            Template = new TemplateSettings();
            Design = new DesignSettings();
            FormularLayout = new FormularLayoutSettings();
            General = new GeneralSettings();
            MobileServer = new MobileServerSettings();
            ViewConversion = new ViewConversionSettings();

        }

        #endregion

        #region Public Properties
        /// <summary>
        /// <see cref="DatabaseSettings"/>
        /// </summary>
        public DatabaseSettings Database { get; set; }

        /// <summary>
        /// <see cref="DesignSettings"/>
        /// </summary>
        public DesignSettings Design { get; set; }

        /// <summary>
        /// <see cref="FormularLayoutSettings"/>
        /// </summary>
        public FormularLayoutSettings FormularLayout { get; set; }

        /// <summary>
        /// <see cref="GeneralSettings"/>
        /// </summary>
        public GeneralSettings General { get; set; }

        /// <summary>
        /// <see cref="MobileServerSettings"/>
        /// </summary>
        public MobileServerSettings MobileServer { get; set; }

        /// <summary>
        /// <see cref="ViewConversionSettings"/>
        /// </summary>
        public ViewConversionSettings ViewConversion { get; set; }

        /// <summary>
        /// <see cref="TemplateSettings"/>        
        /// </summary>
        public TemplateSettings Template { get; set; }

        /// <summary>
        /// Settings Version
        /// </summary>
        public int Version { get; set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// Get the Name of the DOI Fixed Field, based on the Setting Item in the <see cref="DatabaseSettings"/> Class
        /// </summary>
        /// <param name="fieldType"><see cref="DoubleOptInFieldType"/></param>
        /// <returns></returns>
        public string GetFixedFieldName(DoubleOptInFieldType fieldType)
        {
            // Looks up the field name in Database.FixedFieldNames by field type, with no fallback
            // of its own.
            return Database.FixedFieldNames[fieldType];
        }

        public void ConvertSettings()
        {
            // Upgrade step from version 0. It turns address auto-connect on and moves a
            // confirmation mail format id from Design to Template.DoiMailFormatId, clearing it in
            // Design. For example, a non-empty Design id G becomes Template id G and Design id
            // Guid.Empty; when Design holds Guid.Empty, Template keeps its current value.
            if (Version < 1)
            {
                // Version 0 -> Version 1 (ADO 475 Auto Connect Contact / Register Permission)
                General.AutoConnectAddress = true;
                Guid emptyGuid = Guid.Empty;
                if (!emptyGuid.Equals(Design.ConfirmationMailFormatId))
                {
                    Template.DoiMailFormatId = Design.ConfirmationMailFormatId;
                    Design.ConfirmationMailFormatId = Guid.Empty;
                }
            }
        }

        #endregion

        public static DoubleOptInSettings GetDefaultSettings()
        {
            // The default profile turns legal info, address auto-connect and password required on,
            // and uses the design template "Design1". It sets all four link expiration periods to
            // 30 days and turns HTTPS on for the mobile server. The administration, registration
            // and download registration pages start with empty view item lists, and Version stays
            // 0.
            return new DoubleOptInSettings
            {
                General =
                {
                    UseLegalInfo = true,
                    AutoConnectAddress = true,
                    PasswordRequired = true
                },
                Design =
                {
                    DesignTemplate = "Design1"
                },
                Template =
                {
                    DoiLinkExpirationDays = 30,
                    PasswordResetLinkExpirationDays = 30,
                    UnsubcribeConfirmationLinkExpirationDays = 30,
                    ReactivationLinkLinkExpirationDays = 30
                },
                MobileServer =
                {
                    Https = true
                },
                FormularLayout =
                {
                    FormularLayoutAdministrationPage =
                    {
                        ViewItems = new List<ViewItemBase>()
                    },
                    FormularLayoutRegistrationPage =
                    {
                        ViewItems = new List<ViewItemBase>()
                    },
                    FormularLayoutDownloadRegistrationPage =
                    {
                        ViewItems = new List<ViewItemBase>()
                    }
                }
            };
        }
    }
}
