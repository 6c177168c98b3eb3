/*
 * Lists the selectable AI providers. Each member carries an EnumDisplayName attribute whose string
 * is used for display, so the attribute text, not the member name, is what changes the shown
 * label.
 */
using ValnoRo.Utilities;

namespace ValnoRo.AiIntegration.DataModels
{
    /// <summary>
    /// Available AI service providers.
    /// </summary>
    public enum AiProvider
    {
        [EnumDisplayName("Enum_AiProvider_OpenAI")]
        OpenAI = 0,
        [EnumDisplayName("Enum_AiProvider_Azure")]
        Azure = 1,
        [EnumDisplayName("Enum_AiProvider_Ionos")]
        IONOS = 2,
        [EnumDisplayName("Enum_AiProvider_GardatraAi")]
        GardatraAi = 3,
        [EnumDisplayName("Enum_AiProvider_OpenRouter")]
        OpenRouter = 4
    }
}
