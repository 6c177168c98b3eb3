/*
 * Describes a selectable AI model by display name, id, token limit and reasoning flag, and defines
 * equality by id and name.
 */
namespace ValnoRo.AiIntegration.DataModels
{
    public class AiModel
    {
        public virtual string Name { get; private set; }
        public virtual string Id { get; private set; }
        public virtual int MaxTokens { get; private set; }
        public virtual bool ReasoningModel { get; private set; }

        public AiModel(string name, string id, int maxTokens, bool reasoningModel)
        {
            Name = name;
            Id = id;
            MaxTokens = maxTokens;
            ReasoningModel = reasoningModel;
        }

        /// <summary>
        /// Two instances are equal when both Id and Name match, while MaxTokens and ReasoningModel
        /// are ignored. The Model setter in AiSettingsModel therefore treats such an instance as no
        /// change.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is AiModel objAsModel)
            {
                return objAsModel.Id == Id && objAsModel.Name == Name;
            }
            return false;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
