using System.Collections.Generic;
using System.Threading.Tasks;
using ValnoRo.Teams.BusinessObjects;
using ValnoRo.Teams.Classes;

namespace ValnoRo.Teams.Interfaces
{
	/// <summary>
	/// Teams on/off state, system account state, contact lookup and message sending.
	/// </summary>
	public interface ITeamsController
	{
        bool IsTeamsActive();
		void SetTeamsActiveState(bool state);

		bool IsSystemAccountActive();
		void SetSystemAccountActiveState(bool state);

		/// <summary>
		///     Previously Called: GetAllTeamsContactsAsync
		/// </summary>
		/// <param name="tokenType"></param>
		/// <returns></returns>
		Task<List<UserDisplayHelper>> GetTeamsContactsAsync(TeamsTokenType tokenType);

		/// <summary>
		///     Deprecated, don't use!
		/// </summary>
		/// <param name="tableName"></param>
		/// <param name="id"></param>
		/// <returns></returns>
		TeamsRecordInfo CreateTeamsRecordInfo(string tableName, object id);

		/// <summary>
		///     Sends Teams Message
		/// </summary>
		/// <param name="tokenType">the action will be performed with the specified token type</param>
		/// <param name="receiverIds"></param>
		/// <param name="caption"></param>
		/// <param name="message"></param>
		/// <param name="teamsRecordInfo"></param>
		/// <param name="addressIdForContact">
		///     optional. This parameter is needed when teamsRecordInfo is linked to a record form
		///     Gardatra.Addresses.
		/// </param>
		/// <returns></returns>
		Task<bool> SendMessage(TeamsTokenType tokenType, List<string> receiverIds, string caption, string message,
			TeamsRecordInfo teamsRecordInfo, int? addressIdForContact = null);

		/// <summary>
		/// Shows a dialog for sending the given record over Teams.
		/// </summary>
		void ShowTeamsSendRecordDialog(TeamsRecordInfo record);
	}
}
