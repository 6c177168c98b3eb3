/*
 * Holds filter and sort options for an activity address query as public fields with defaults, so a
 * caller sets only the values it needs. None of the options is applied here; the class only
 * carries them to whatever reads them.
 */
using System;
using System.Collections.Generic;

namespace ValnoRo.Campaign
{
    public class ActivityAdressInfoFilter
    {
        public enum CampainStateFilterType { NoFilter, ReadyForRun, Running }
        public enum DeadLineFilterType { NoFilter, UntilNextXDays, UntilDate, FromDate, BetweenDates }
        public enum ActivityGroupOrUserFilterType { AllUserAndGroups, CurrentUser, CurrentUserOrGroup,Unchecked }
        public enum RunningActivityEditorFilterType { All, Open, Processor, ProcessorIsCurrentUser, OpenOrProcessor, OpenOrProcessorIsCurrentUser , Unchecked }
        public enum OrderByType { NoOrder, DeadlineDesc, DeadlineAsc }

        public DeadLineFilterType DeadLineFilter = DeadLineFilterType.NoFilter;
        public ActivityGroupOrUserFilterType ActivityGroupOrUserValue = ActivityGroupOrUserFilterType.AllUserAndGroups;
        public CampainStateFilterType CampainStateFilterValue = CampainStateFilterType.NoFilter;
        public RunningActivityEditorFilterType RunningActivityEditorValue = RunningActivityEditorFilterType.All;
        public int DeadLineUntilNextXDays = 3;
        public OrderByType OrderByValue = OrderByType.NoOrder;
        /// <summary>
        /// Both dates are set to today's local date at midnight when the instance is created. A
        /// filter kept past midnight still holds the earlier day.
        /// </summary>
        public DateTime DeadLineDateValue1 = DateTime.Now.Date;
        public DateTime DeadLineDateValue2 = DateTime.Now.Date;

        #region --- Properties ---

        public string AssignedToUserName = "";
        public Guid CampaignGUID = Guid.Empty;
        public Guid ActivityGUID = Guid.Empty;

        /// <summary>
        /// Null means no single address id was set. AdressIDs, an auto-property, also stays null
        /// until it is assigned.
        /// </summary>
        public int? AdressID;

        public int? MainId;

        public IEnumerable<int> AdressIDs { get; set; }

        public bool DisableReloadObjects { get; set; }

        public DateTime? DateCreate { get; set; }
        #endregion
    }
}
