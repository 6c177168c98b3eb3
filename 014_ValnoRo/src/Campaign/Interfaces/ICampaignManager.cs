using System;
using System.Collections.Generic;
using ValnoRo;
using DevExpress.Xpo;

//Campaign Management contains all the business objects and logic for gardatra campaigns
namespace ValnoRo.Campaign.Interfaces
{
    ///<summary>
    ///CampaignManager is the main API of the campaign management.
    ///It encapsulates the database access to campaign management elements.
    /// </summary>
	public interface ICampaignManager
    {

        /// <summary>
        /// Access to the campaign run methods.
        /// </summary>
        IRunManager RunManager { get; }
		
		/// <summary>
		/// retruns a AdressActivity according to its ObjectID/GUID
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
        AdressActivity GetAddressActivity(Guid id);	
		
		/// <summary>
		/// A list of all variables.
		/// </summary>
        IList<Variable> Variables { get; }
		
		/// <summary>
		/// Create new variable.
		/// </summary>
		/// <param name="name">Name.</param>
		/// <param name="type">Type.</param>
		/// <returns></returns>
		Variable CreateVariable(string name, Variable.VariableTypes type);
		
		/// <summary>
		/// Access an activity type.
		/// </summary>
		/// <param name="activity">Known type.</param>
		/// <returns></returns>
		ActivityType GetActivityType(ActivityType.StandardTypes activity);
		
		/// <summary>
		/// A list of all available activity types.
		/// </summary>
        IList<ActivityType> ActivityTypes { get; }
		
		/// <summary>
		/// Create new activity type.
		/// </summary>
		/// <returns></returns>
		ActivityType CreateActivityType();

        /// <summary>
        /// A list of all campaigns.
        /// </summary>
        IList<Campaign> Campaigns { get; }
        /// <summary>
        /// Create new campaign.
        /// </summary>
        /// <returns></returns>
        Campaign CreateCampaign();
		
		/// <summary>
		/// Writes all changes to the database.
		/// </summary>
		void Save();
		
		/// <summary>
		/// Undos all changes to the database (since last commit).
		/// </summary>
		void Rollback();
		
		/// <summary>
		/// Deletes an object.
        /// </summary>
		/// <param name="objectToDelete"></param>
        void DeleteObject(XPLiteObject objectToDelete);

        /// <summary>
        /// A list of all reactions of the campaign.
        /// </summary>
        /// <param name="c">The campaign targeted.</param>
        /// <returns></returns>
        IList<Reaction> ReactionsOfCampaign(Campaign c);

		/// <summary>
		/// Returns an object according to it's ID.
		/// </summary>
		/// <typeparam name="ClassType"></typeparam>
		/// <param name="id"></param>
		/// <returns>Campaign management object.</returns>
        ClassType GetObjectByKey<ClassType>(Guid id);

        /// <summary>
        /// creates new campaign with existing structure (for template idea)
        /// </summary>
        /// <param name="source">template</param>
        /// <returns>new instance with elements</returns>
        Campaign CreateCampaignFromExisting(Campaign source);

        //PerformanceFlags
        bool UseClientSideLoading { get; }

        /// <summary>
        /// Settable flag; the shown code only lets callers set and read it.
        /// </summary>
        bool DoSaveData { get; set; }

        #region Campaign Management method

        #region Reaction methods
        /// <summary>
        /// add a new reaction between two activities
        /// </summary>
        /// <returns>Reaction Object</returns>
        Reaction AddReaction(Activity source, Activity destination, string name);
        /// <summary>
        /// Overload that takes only the source activity and no destination or name.
        /// </summary>
        Reaction AddReaction(Activity source);
        #endregion

        #region variable right methods
        /// <summary>
        /// creates a new variable right to the given variable
        /// </summary>
        /// <returns>VariableRight Object</returns>
        VariableRight AddVariableRight(Activity source, VariableLink link, VariableRight.RightFlag right);
        /// <summary>
        /// Looks up the right that matches the link in a collection the caller passes in, so
        /// repeated lookups can reuse a loaded collection.
        /// </summary>
        VariableRight GetRightForVariableLink(XPCollection<VariableRight> variableRights, VariableLink link);
        #endregion

        #region HistoryEntry methods
        /// <summary>
        /// The name is spelled "GetHistroy"; callers must use that spelling.
        /// </summary>
        IList<HistoryEntry> GetHistroy(AdressActivity adressActivity);
        /// <summary>
        /// Records that the reaction was chosen for the address activity, together with the
        /// editor's name.
        /// </summary>
        HistoryEntry AddToHistory(AdressActivity adressActivity, Reaction reaction, string editor);
        #endregion

        #region variable value methods
        /// <summary>
        /// Reads from a collection of values passed in by the caller; the campaign is given as well
        /// as the address activity.
        /// </summary>
        string GetVariableValue(Variable variable, XPCollection<VariableValue> variableValues, AdressActivity adressActivity, Campaign campaign);
        /// <summary>
        /// Writes the new value as a string into the collection passed in and returns the stored
        /// VariableValue.
        /// </summary>
        VariableValue SetVariableValue(VariableLink link, string newValue, XPCollection<VariableValue> variableValues, AdressActivity adressActivity);
        #endregion

        #region Activity methods
        /// <summary>
        /// Creates a new Activity of a specific type
        /// </summary>
        /// <param name="name">Name of the Activity.</param>
        /// <param name="type">Type of the Activity.</param>
        /// <returns>The created Activity.</returns>
        Activity AddActivity(string name, ActivityType type, Campaign campaign);
        /// <summary>
        /// Overload with no name and no type.
        /// </summary>
        Activity AddActivity(Campaign campaign);
        #endregion

        #region VariableLink methods
        /// <summary>
        /// links a a variable to the campaign
        /// </summary>
        /// <returns>VariableLink</returns>
        VariableLink AddVariable(Variable variable, Campaign campaign);
        #endregion
        #endregion

        /// <summary>
        /// checks, if the given address is already an active (!!!) member of the campaign
        /// </summary>
        /// <param name="addressId">gardatra address id</param>
        /// <param name="campaign">campaign</param>
        /// <returns>true if already in, false otherwise</returns>
        bool IsAdressAssigned(int addressId, Campaign campaign, XPCollection<AdressActivity> adressLinksActive);
        /// <summary>
        /// adds an address to a campaign by calling the campaignmanager.queryToCampaign-method
        /// respects the preference, if an address can be asigned multiple times to the same campaign
        /// </summary>
        /// <param name="AddressId"></param>
        /// <returns></returns>
        AdressActivity AddAddressToCampaign(int AddressId, Campaign campaign);

        /// <summary>
        /// Picks the start activity from a collection passed in by the caller, using the given
        /// start ID.
        /// </summary>
        Activity GetStartActivity(XPCollection<Activity> activities, Guid START_AID);

        /// <summary>
        /// Counts the activities that use the type, for example before DeleteActivityType is
        /// called.
        /// </summary>
        int GetCountActivitiesWithActivityType(ActivityType activityType);

        void DeleteActivityType(ActivityType activityType);

        /// <summary>
        /// Maps integer keys to integer values for the links of an address activity.
        /// </summary>
        Dictionary<int, int> GetActivityDataLinks(AdressActivity activity);

        /// <summary>
        /// Returns the activities from the collection passed in that are not active, using the
        /// given start ID.
        /// </summary>
        List<Activity> GetInactiveActivities(XPCollection<Activity> activities, Guid startAid);

        /// <summary>
        /// Links a contact by integer ID to the activity with the given GUID.
        /// </summary>
        void AddActivityLink(Guid actGuid, int contactId);
    }
}
