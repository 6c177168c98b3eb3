/*
 * Reports an indexing status code together with a description that defaults to an empty string.
 */
using ValnoRo.AiIntegration.Enums;

namespace ValnoRo.AiIntegration.DataModels
{
    public class CurrentIndexStatusInfo
    {
        public IndexingProcessStatus Code { get; set; }
        public string Description { get; set; } = string.Empty;
    }
}
