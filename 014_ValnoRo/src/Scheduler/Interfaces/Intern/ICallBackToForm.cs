/*
 * Passed to InitFrontEndForm so text messages can reach the form.
 */
namespace ValnoRo.Scheduler.Interfaces.Intern
{
	public interface ICallBackToForm
	{
		void ShowMessage(string message);
	}
}
