namespace ValnoRo.Scheduler.Interfaces.Intern
{
	/// <summary>
	/// Definiert Funktionen,um von einer anderen Anwendung aus Commandos zu empfangen,
	/// wenn gerade ein Scheduler läuft. 
	/// </summary>
	public interface ICommandosToScheduler
	{
		/// <summary>
		/// The command arrives as free text; the receiver parses it.
		/// </summary>
		void SendCommandoToScheduler(string commando);
	}
}
