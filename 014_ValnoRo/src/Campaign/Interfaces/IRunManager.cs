using System;
using System.Collections.Generic;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using ValnoRo.Logging;
using ValnoRo.Utilities;

namespace ValnoRo.Campaign.Interfaces
{
    /// <summary>
    /// Provides methods to manage campaign runs (adding adresses to a campaign, setting activity values etc).
    /// </summary>
    public interface IRunManager
    {

        /// <summary>
        /// adds a given address with a starting activity in a  campaing
        /// </summary>
        /// <param name="adressId"></param>
        /// <param name="campaignToAdd"></param>
        /// <param name="startActivity"></param>
        /// <returns></returns>
        AdressActivity AdressToCampaign(int adressId, Campaign campaignToAdd, Activity startActivity, DateTime startDate);
        /// <summary>
        /// Overload that also links records to the new address activity.
        /// </summary>
        AdressActivity AdressToCampaign(int adressId, Campaign campaignToAdd, Activity startActivity, DateTime startDate, IEnumerable<AdressActivityLink> links);
        /// <summary>
        /// Overload that also sets starting values for campaign variables.
        /// </summary>
        AdressActivity AdressToCampaign(int adressId, Campaign campaignToAdd, Activity startActivity, DateTime startDate, IEnumerable<AdressActivityLink> links, Dictionary<VariableLink, string> variableValues);

        /// <summary>
        /// selects a reaction for a given activity of an adress
        /// </summary>
        /// <param name="aAId"></param>
        /// <param name="reactionChoose"></param>
        void ChooseLoopReaction(AdressActivity adressActiivity, Duration newDeadLine);

        /// <summary>
        /// choosed a reaction and activates the target activity
        /// </summary>
        /// <param name="adressActiivity"></param>
        /// <param name="reactionChoose"></param>
        void ChooseReaction(AdressActivity adressActiivity, Reaction reactionChoose);
        /// <summary>
        /// Actually used in Questionnaire / SMSQuestionnaire / SMSNotification/ SurveyAI
        /// </summary>
        /// <param name="adressActiivity"></param>
        /// <param name="reactionChoose"></param>
        /// <param name="deadline">Set last activation date of current activity to deadline (FixedDate)</param>
        void ChooseReaction(AdressActivity adressActiivity, Reaction reactionChoose, DateTime deadline);
        
        /// <summary>
        /// Adds a query to a campaing, for each query id an address activity should be created and
        /// the initial activity should be executed.
        /// </summary>
        /// <param name="campaign"></param>
        /// <param name="startActivity"></param>
        /// <returns>The amount of queries that where added.</returns>
        int QueryToCampaign(Campaign campaign, Activity startActivity, DateTime startDate);
        /// <summary>
        /// Overloads that add links, starting variable values, comments, an editor and an optional
        /// priority; a null priority passes no priority.
        /// </summary>
        int QueryToCampaign(Campaign campaign, Activity startActivity, DateTime startDate, IEnumerable<AdressActivityLink> links);
        int QueryToCampaign(Campaign campaign, Activity startActivity, DateTime startDate, IEnumerable<AdressActivityLink> links, Dictionary<VariableLink,string> variableValues);
        int QueryToCampaign(Campaign campaign, Activity startActivity, DateTime startDate, IEnumerable<AdressActivityLink> links, Dictionary<VariableLink,string> variableValues, string comments, string editor, CampaignPriority? priority);

        /// <summary>
        /// removes an address from a campaign.
        /// </summary>
        /// <param name="campaign"></param>
        /// <param name="adressIds"></param>
        void RemoveFromCampaign(int id, Campaign campaignRemoveFrom);
        
        /// <summary>
        /// Removes the given address activities, which may belong to different campaigns.
        /// </summary>
        void RemoveFromCampaigns(List<AdressActivity> adressesToRemove);
        /// <summary>
        /// Removes all addresses of the current record query from the given campaign.
        /// </summary>
        /// <param name="campaign">The campaign to remove addresses from.</param>
        /// <returns>The amount of adresses that where removed.</returns>
        int RemoveQueryFromCampaign(Campaign campaign);

        /// <summary>
        /// Retrieves all running activities.
        /// </summary>
        /// <returns></returns>
        IList<AdressActivity> RunningActivities(ActivityAdressInfoFilter filter);
        /// <summary>
        /// Server-side collection for grids over large result sets; it uses the same filter as
        /// RunningActivities.
        /// </summary>
        XPServerCollectionSource RunningActivitiesServerCollection(ActivityAdressInfoFilter filter);

        /// <summary>
        /// Retrieves the count of all activities for a given user.
        /// </summary>
        /// <returns></returns>
        int RunningActivitiesOfUser(bool onlyInEditMode);

        /// <summary>
        /// Writes the pending changes of the run.
        /// </summary>
        void SaveChanges();

        /// <summary>
        /// Passing true runs maintenance even when the maintenance settings would not run it.
        /// </summary>
        bool ExecuteMaintenance(bool ignoreMaintenanceSettings = false);

        /// <summary>
        /// Raised when the tasks of an activity have to be run.
        /// </summary>
        event Activity.ExecuteTaskHandler ExecuteTasks;

        /// <summary>
        /// Returns null if adress is allowed to be added to campaign; error message otherwise
        /// </summary>
        /// <param name="adressId"></param>
        /// <returns></returns>
        string InactiveAdressSelected(int adressId);

        /// <summary>
        /// Checks whether an inactive record is selected, by table logical name and record ID.
        /// </summary>
        bool InactiveRecordSelected(string tableLogicalName, object recordId);

        /// <summary>
        /// Checks whether the address is already in the campaign.
        /// </summary>
        bool IsAdressAssignedToCampaign(Campaign campaign, int adressId);

        /// <summary> removes the marked inactive addresses from selection, writes a log entry and returns the number of addresses still in query</summary>
        int InactiveAdressInQuerySelectedCount(out string message);


        /// <summary>
        /// Counts and ID lookups for lists; the filters follow the same rules as RunningActivities.
        /// </summary>
        int GetCountAdressActivitiesInCollection(ActivityAdressInfoFilter filter);
        int GetCountAdressLinksActive(Campaign campaign);
        int GetCountActivitiesUserAssigned(CriteriaOperator listFilter, string userName);
        int GetCountActivitiesUserIsEditor(CriteriaOperator listFilter, string userName);
        IList<Guid> GetQueriedActivityIds();
        /// <summary>
        /// Method form of the same performance flag that ICampaignManager offers as a property.
        /// </summary>
        bool UseClientSideLoading();

        /// <summary>
        /// Counts distinct campaigns that have automatic reactions, compared with the given
        /// campaign.
        /// </summary>
        int GetCountDistinctCampaignsWithAutoReactions(Campaign activityCampaign);
    }
}
