/*
 * Lets callers open the Teams settings dialog.
 */
namespace ValnoRo.Teams.Interfaces
{
	public interface ITeamsSettings
	{
		void ShowTeamsSettingsDialog();
	}
}
