/*
 * Declares two decisions for saving a campaign activity: whether the assigned editor must be
 * cleared, and which editor name to store.
 */
namespace ValnoRo.Campaign.Interfaces
{
    /// <summary>
    /// Interface for camapign managements UI managers.
    /// </summary>
    public interface ICampaignManagerUIController
    {

        bool SetAssignedEditorToEmptyNeeded(bool nextReactionSelected, string assignedEditor, string keepLastEditorProperty);
        string GetActivityEditorToSave(bool setNextEditorSelected, string nextEditorShortName, bool nextReactionSelected, string assignedEditor, string keepLastEditorProperty, string currentUserShortName);
    }
}
