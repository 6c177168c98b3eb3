/*
 * Contract for showing and reading AI settings, encrypting keys, and listing prompts and available
 * OpenAI models.
 */
using ValnoRo.AiIntegration.DataModels;
using System.Collections.Generic;

namespace ValnoRo.AiIntegration.Interfaces
{
	public interface IAiSettingsController
	{
		bool IsSetUp { get; }
		void ShowAiExpandSummarizeSettings();
		AiSettingsModel GetSystemAiSettings();
		string EncryptKey(string key);
		/// <summary>
		/// A list of pairs rather than a dictionary, so keys may repeat.
		/// </summary>
		List<KeyValuePair<string, string>> GetPrompts();
		System.Collections.ObjectModel.ReadOnlyCollection<IAiModel> GetOpenAiModels();
	}
}
