/*
 * Lets a settings screen edit, check and store the AI provider configuration. It holds one
 * AiSettingsModel and listens to its PropertyChanged event to note unsaved edits. The settings
 * controller is resolved from the container on each Load, Save and model-list call. Load swaps in
 * the stored settings and subscribes to the new object. Save hands the current object to the
 * controller and clears the unsaved flag only on success.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using ValnoRo.AiIntegration.DataModels;
using ValnoRo.AiIntegration.Interfaces;

namespace ValnoRo.AiIntegration.ViewModels
{
    public class AiSettingsProviderConfigViewModel
    {
        /// <summary>
        /// Set by any property change on AiSettings, including a model preselected by
        /// GetModelsThatBelongToTheProvider, and cleared only by a successful Save.
        /// </summary>
        private bool _areChangesUnsaved;
        public AiSettingsModel AiSettings { get; set; }

        public AiSettingsProviderConfigViewModel()
        {
            AiSettings = new AiSettingsModel();
            AiSettings.PropertyChanged += AiSettingsOnPropertyChanged;
        }


        public bool Save(bool isAiEnabled)
        {
            IAiSettingsControllerUI aiSettingsControllerUI = GardatraMain.Container.ResolveType<IAiSettingsControllerUI>();
            var isSaved = aiSettingsControllerUI.SaveProviderSettings(AiSettings, isAiEnabled);
            if (isSaved) _areChangesUnsaved = false;
            return isSaved;
        }

        public bool Load()
        {
            IAiSettingsControllerUI aiSettingsControllerUI = GardatraMain.Container.ResolveType<IAiSettingsControllerUI>();
            AiSettings = aiSettingsControllerUI.LoadProviderSettings();
            AiSettings.PropertyChanged += AiSettingsOnPropertyChanged;

            return true;
        }

        public bool IsSavingRecommended()
        {
            return _areChangesUnsaved;
        }

        /// <summary>
        /// Both IONOS and GardatraAi use the IONOS model list. The first model is preselected only
        /// if none is chosen yet, and an empty list leaves Model null.
        /// </summary>
        public ReadOnlyCollection<AiModel> GetModelsThatBelongToTheProvider(AiProvider selectedProvider)
        {
            var aiSettingsControllerUi = GardatraMain.Container.ResolveType<IAiSettingsControllerUI>();
            // A model chosen under another provider stays selected after switching, because
            // preselection happens only when Model is null or has a null Id.
            var lastSelectedModel = AiSettings.Model?.Id;
            ReadOnlyCollection<AiModel> models;
            if (selectedProvider == AiProvider.IONOS || selectedProvider == AiProvider.GardatraAi)
            {
                models = aiSettingsControllerUi.GetIonosModels();
                if (lastSelectedModel == null)
                    AiSettings.Model = models.FirstOrDefault();
            }
            else
            {
                models = aiSettingsControllerUi.GetOpenAiModels();
                if (lastSelectedModel == null)
                    AiSettings.Model = models.FirstOrDefault();
            }

            return models;
        }

        public ReadOnlyCollection<AiProvider> GetListWithProviders()
        {
            var items = new System.Collections.Generic.List<AiProvider>();
            // Enum.GetValues returns the members sorted by underlying value, so the list follows
            // that order.
            foreach (AiProvider item in System.Enum.GetValues(typeof(AiProvider)))
            {
                items.Add(item);
            }

            return new ReadOnlyCollection<AiProvider>(items);
        }

        public ReadOnlyCollection<string> GetReasoningEffortLevels()
        {
            return new ReadOnlyCollection<string>(
                new System.Collections.Generic.List<string>{ "none", "low", "medium", "high" }
            );
        }

        /// <summary>
        /// A key is always required, and the Azure provider also needs both a deployment and a
        /// resource. Example: Azure with a key but an empty AzureResource gives false, while any
        /// other provider with a key gives true whatever the Azure fields hold.
        /// </summary>
        public bool IsConfigValid()
        {
            bool isValidAzure = false;
            isValidAzure = (AiSettings.Provider != AiProvider.Azure) ||
                           (!string.IsNullOrEmpty(AiSettings.AzureDeployment) &&
                            !string.IsNullOrEmpty(AiSettings.AzureResource));
            return !string.IsNullOrEmpty(AiSettings.Key) & isValidAzure;
        }

        private void AiSettingsOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _areChangesUnsaved = true;
        }
    }
}
