/// <summary>
/// Holds the classes and interfaces of the campaign management plugin (CampaignBased Customer Relation Management).
/// </summary>
/// <docgen>
/// Holds the classes and interfaces of the campaign management plugin (CampaignBased Customer Relation Management).
/// </docgen>

namespace ValnoRo.Campaign.Interfaces
{
    /// <summary>
    /// UI entry points of the campaign management that work on the database currently open.
    /// </summary>
    public interface ICampaignManagerUI
    {
		/// <summary>
		/// Display the campaign administration for the currently laded Gardatra database.
		/// </summary>
		/// <returns></returns>
		bool DisplayCampainAdministration();

        /// <summary>
        /// Counts the number of campaign entries for the address.
        /// </summary>
        /// <param name="addressID"></param>
        /// <returns></returns>
        int CountCampaignEntriesForAddress(int addressID);

        /// <summary>
        /// Show the campaign list for the contact with the given id
        /// </summary>
        /// <param name="addressID">The address whose assoziated campaigns are to be displayed.</param>
        void DisplayActivityListForAddress(int addressID);

        /// <summary>
        /// Display a dialog with which the current address can be added to campaigns.
        /// </summary>

        void AddAddressToCampaign();

        /// <summary>
        /// Overload for adding with a link caption and link; the source record and address are
        /// optional and default to null.
        /// </summary>
        void AddAddressToCampaign(string gardatraLinkCaption, string gardatraLink, ValnoRo.Database.Data.ReadOnlyDynamicClass source = null, ValnoRo.Database.Data.Address address = null);

    }
}
