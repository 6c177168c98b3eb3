/*
 * Holds an AI model's name, id and token limit, all set through its constructor.
 */
namespace ValnoRo.AiIntegration.DataModels
{
	public class IAiModel
	{
		public virtual string Name { get; private set; }
		public virtual string Id { get; private set; }

		public virtual int MaxTokens { get; private set; }

		public IAiModel(string name, string id, int maxTokens)
		{
			Name = name;
			Id = id;
			MaxTokens = maxTokens;
		}

		/// <summary>
		/// Returns just the name, so the model displays by name.
		/// </summary>
		public override string ToString()
		{
			return Name;
		}
	}
}
