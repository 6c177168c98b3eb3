/*
 * Declares the UI-side AI settings service: global dialog, provider settings, model lists, key
 * encryption and stored prompts. The expand and summarize prompts each have a Save and a Load
 * method, and both Save methods take the isAiEnabled flag with the prompt.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using ValnoRo.AiIntegration.DataModels;

namespace ValnoRo.AiIntegration.Interfaces
{
    public interface IAiSettingsControllerUI
    {
        void ShowGlobalAiSettingsDialog();

        AiSettingsModel GetSystemAiSettings();

        string EncryptKey(string key);

        List<KeyValuePair<string, string>> GetPrompts();

        ReadOnlyCollection<AiModel> GetOpenAiModels();

        ReadOnlyCollection<AiModel> GetIonosModels();

        bool IsSetUp { get; }

        /// <summary>
        /// Returns bool, unlike the two prompt savers, so a caller can tell whether saving provider
        /// settings succeeded.
        /// </summary>
        bool SaveProviderSettings(AiSettingsModel providerSettings, bool isAiEnabled);

        void SaveExpandPrompt(bool isAiEnabled, string prompt);

        void SaveSummarizePrompt(bool isAiEnabled, string prompt);

        string LoadExpandPrompt();

        string LoadSummarizePrompt();

        AiSettingsModel LoadProviderSettings();
    }
}
