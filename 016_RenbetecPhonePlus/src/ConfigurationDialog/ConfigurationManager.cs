/*
 * Loads the PhonePlus settings from a JSON file whose path comes from the given adl filename. If
 * the file is missing, it logs this and starts from defaults. It reads the ADDRESSES table's
 * fields, sorted by user-level name, to build the phone/fax fields and the notes fields a user may
 * choose. The setters accept only user-level names found in those lists. Save writes the settings
 * back to the path computed from the same adl filename.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Renbetec.GardatraBase.Functions.Access.Ado;
using Renbetec.Common.Settings;
using Renbetec.Common.Util;
using Renbetec.PhonePlus.ConfigurationModel;

namespace Renbetec.PhonePlus.ConfigurationDialog
{
    public class ConfigurationManager
    {
        /// <summary>
        /// Kept so that Save resolves the same configuration path the constructor loaded from.
        /// </summary>
        private string _adlFilename;

        /// <summary>
        /// Both lists keep the sort order by UserLevelName from the constructor, so the selections
        /// taken from them follow that order too.
        /// </summary>
        private readonly List<FieldInfo> _availableNumberFields;
        private readonly List<FieldInfo> _availableRemarkFields;

        public PhonePlusSettings PhonePlusSettings { get; set; }

        public ConfigurationManager(ILogger logger, AdoAccess adoAccess, string adlFilename = null)
        {
            _adlFilename = adlFilename;

            // load settings
            string filePath = ConfigurationService.GetConfigurationFilePath(adlFilename);

            // Only a FileNotFoundException is caught; any other load failure propagates out of the
            // constructor.
            var addressFields = adoAccess.Info.GetTableByLogical("ADDRESSES").Fields.OrderBy(info => info.UserLevelName).ToList();

            try
            {
                PhonePlusSettings = JsonSettings<PhonePlusSettings>.Load(filePath);
            }
            catch (FileNotFoundException)
            {
                logger.Info($"Konfigurationsdatei nicht gefunden");
				PhonePlusSettings = new PhonePlusSettings();
            }			

            // Case-insensitive: a logical name such as "MobilePHONE" or "FAX2" qualifies.
            _availableNumberFields = addressFields.Where(info => info.LogicalName.Contains("phone", StringComparison.OrdinalIgnoreCase) || info.LogicalName.StartsWith("fax", StringComparison.OrdinalIgnoreCase)).ToList();
            // Uses the default culture-sensitive, case-sensitive StartsWith, so "NOTES1" qualifies
            // while "NOTESRTF" and "notes1" do not.
            _availableRemarkFields = addressFields.Where(p => p.LogicalName.StartsWith("NOTES") && !p.LogicalName.StartsWith("NOTESRTF")).ToList();
            
            // Older or partial JSON may leave these null; filling them lets the setters and
            // callers skip null checks.
            if(PhonePlusSettings.SelectedNumberFieldNames == null)
            {
                PhonePlusSettings.SelectedNumberFieldNames = new List<string>();
            }

            if(PhonePlusSettings.SelectedRemarkFieldName == null)
            {
                PhonePlusSettings.SelectedRemarkFieldName = string.Empty;
            }
			
            if(PhonePlusSettings.FormattingOptions == null)
            {
                PhonePlusSettings.FormattingOptions = new FormattingOptions();
            }
        }

        public List<string> AvailableNumberFieldNames { get => _availableNumberFields.Select(fieldInfo => fieldInfo.UserLevelName).ToList(); }
        public List<string> AvailableRemarkFieldNames { get => _availableRemarkFields.Select(fieldInfo => fieldInfo.UserLevelName).ToList(); }

        /// <summary>
        /// Returns false only for a non-empty name that matches no available notes field; the
        /// selection is cleared in that case as well.
        /// </summary>
        public bool SetRemarkField(string remarkField)
        {
            if(string.IsNullOrEmpty(remarkField))
            {
                PhonePlusSettings.SelectedRemarkFieldName = string.Empty;
                return true;
            }

            var selectedRemarkField = _availableRemarkFields.FirstOrDefault(fieldInfo => fieldInfo.UserLevelName == remarkField);

            if (selectedRemarkField == null)
            {
                PhonePlusSettings.SelectedRemarkFieldName = string.Empty;
                return false;
            }
            else
            {
                PhonePlusSettings.SelectedRemarkFieldName = selectedRemarkField.UserLevelName;
                return true;
            }
        }

        /// <summary>
        /// An empty or null list clears the selection and counts as success.
        /// </summary>
        public bool SetSelectedNumberFields(List<string> selectedNumberFieldsList)
        {
            if (selectedNumberFieldsList == null || selectedNumberFieldsList.Count == 0)
            {
                PhonePlusSettings.SelectedNumberFieldNames = new List<string>();
                return true;
            }

            // Names that are not known are dropped silently. Output order follows the available
            // fields, not the input. For example, ["Fax", "Bogus"] stores ["Fax"] and returns
            // true, while ["Bogus"] stores [] and returns false.
            var selectedNumberFields = _availableNumberFields.Where(fieldInfo => selectedNumberFieldsList.Contains(fieldInfo.UserLevelName)).ToList();

            if (selectedNumberFields.Count == 0)
            {
                PhonePlusSettings.SelectedNumberFieldNames = new List<string>();
                return false;
            }
            else
            {
                PhonePlusSettings.SelectedNumberFieldNames = selectedNumberFields.Select(fieldInfo => fieldInfo.UserLevelName).ToList();
                return true;
            }
        }

        public void SetStichwortField(StichwortOptions selectedKeyword)
        {
            PhonePlusSettings.StichwortOption = selectedKeyword;
        }

        public void Save()
        {
            // save settings
            string filePath = ConfigurationService.GetConfigurationFilePath(_adlFilename);
            PhonePlusSettings.Save(filePath);
        }
    }
}
